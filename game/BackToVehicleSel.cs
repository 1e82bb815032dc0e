/// <summary>
/// Button that swaps to a pressed sprite on mouse down and, on release, restores normal time and
/// loads the "VehicleLevelSelector" scene.
/// </summary>
[System.Serializable]
public class BackToVehicleSel : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite DownClick;
    public UnityEngine.Sprite UpClick;

    public virtual void OnMouseDown()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.DownClick;
    }

    /// <summary>
    /// OnMouseUp fires even if the pointer is released off the sprite, so any press that started
    /// here leads to the load.
    /// </summary>
    public virtual void OnMouseUp()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.UpClick;
        // timeScale is global and survives scene loads. Resetting it keeps a paused game from
        // staying frozen in the next scene.
        UnityEngine.Time.timeScale = 1f;
        UnityEngine.Application.LoadLevel("VehicleLevelSelector");
    }

    public virtual void Main()
    {
    }

}
