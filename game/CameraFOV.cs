/// <summary>
/// Toggles the main camera between a zoomed and a normal orthographic size each time C is released,
/// easing toward the chosen size every frame.
/// </summary>
[System.Serializable]
public class CameraFOV : UnityEngine.MonoBehaviour
{
    public int zoom;
    public int normal;
    public float smooth;
    private bool isZoomed;

    public CameraFOV()
    {
        this.zoom = 10;
        this.normal = 15;
        this.smooth = 5f;
    }

    public virtual void Update()
    {
        // GetKeyUp is true only in the frame of release, so one press flips the state once.
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.C))
        {
            this.isZoomed = !this.isZoomed;
        }

        if (this.isZoomed)
        {
            // Lerp with t = deltaTime*smooth closes a share of the gap each frame. With size 15,
            // target 10, deltaTime 0.02 and smooth 5, t is 0.1, so the size becomes 14.5. The
            // curve eases in and only reaches the target once t is 1 or more.
            UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.zoom, UnityEngine.Time.deltaTime * this.smooth);
        }
        else
        {
            UnityEngine.Camera.main.orthographicSize = UnityEngine.Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, this.normal, UnityEngine.Time.deltaTime * this.smooth);
        }
    }

    public virtual void Main()
    {
    }

}
