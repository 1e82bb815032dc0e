/// <summary>
/// Turns this object every frame so its local x axis points at the mouse pointer. It finds the
/// angle in screen space from its own projected position.
/// </summary>
[System.Serializable]
public class GunRotate : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        UnityEngine.Vector3 screenPos;
        screenPos = UnityEngine.Camera.main.WorldToScreenPoint(this.transform.position);
        UnityEngine.Vector3 dir;
        // Both points are in pixels. The z part of dir does not affect the Atan2 angle.
        dir = UnityEngine.Input.mousePosition - screenPos;
        // Atan2 returns radians, and the 180/π factor turns them into degrees. With the mouse
        // straight above, dir is (0, k) and the angle is 90°.
        this.transform.rotation = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0f, 0f, UnityEngine.Mathf.Atan2(dir.y, dir.x) * 180f / UnityEngine.Mathf.PI));
    }

    public virtual void Main()
    {
    }

}
