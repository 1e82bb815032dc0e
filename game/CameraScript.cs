/// <summary>
/// Makes the camera follow a Player-tagged object at a fixed x/y offset. Camera holds the offsets
/// as serialized settings. CameraScript's Start coroutine finds the target after a short delay, and
/// LateUpdate then moves the camera after other scripts have moved things that frame.
/// </summary>
[System.Serializable]
public class Camera
{
    public bool enabled;
    public float verticalOffset;
    public float horizontalOffset;

    public Camera()
    {
        this.enabled = true;
        this.verticalOffset = 2f;
        this.horizontalOffset = 2f;
    }

}

[System.Serializable]
public class CameraScript : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Private and set only in Start, so with isNoTarget false the camera never moves.
    /// </summary>
    private UnityEngine.Transform target;
    public bool isNoTarget;
    public Camera settings;

    public CameraScript()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        // The 0.1 s wait leaves time for the Player object to be spawned before the tag search
        // runs.
        yield return new UnityEngine.WaitForSeconds(0.1f);
        if (this.isNoTarget)
        {
            this.target = UnityEngine.GameObject.FindWithTag("Player").transform;
        }
    }

    /// <summary>
    /// LateUpdate runs after every Update, so the camera uses the target's final position for the
    /// frame.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (this.target != null)
        {
            this.MoveCamera();
        }
    }

    public virtual void MoveCamera()
    {
        UnityEngine.Vector3 position;
        position = this.transform.position;
        // With the target at (10, 3) and both offsets 2, the camera moves to (12, 5). Its z is
        // kept, so the view depth is unchanged.
        position.x = this.target.position.x + this.settings.horizontalOffset;
        this.transform.position = position;
        position = this.transform.position;
        position.y = this.target.position.y + this.settings.verticalOffset;
        this.transform.position = position;
    }

    public virtual void Main()
    {
    }

}
