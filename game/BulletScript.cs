[System.Serializable]
public class BulletScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rigidbody2D rocket;
    public UnityEngine.Renderer flash;
    public float speed;

    public BulletScript()
    {
        this.speed = 10f;
    }

    public virtual void Start()
    {
        this.flash.renderer.enabled = false;
    }

    /// <summary>
    /// Spawns a copy of the rocket prefab at this transform and sends it along this transform's
    /// local right axis at speed units per second.
    /// </summary>
    public virtual void FireRocket()
    {
        var clone = (UnityEngine.Rigidbody2D)UnityEngine.Object.Instantiate(this.rocket, this.transform.position, this.transform.rotation);
        clone.velocity = this.transform.right * this.speed;
    }

    public virtual void Update()
    {
        // GetButtonDown is true only in the frame the button went down, so it is polled here in
        // Update, once a frame. The muzzle flash is shown for that one frame.
        if (UnityEngine.Input.GetButtonDown("Fire1"))
        {
            this.FireRocket();
            this.flash.renderer.enabled = true;
        }
        else
        {
            this.flash.renderer.enabled = false;
        }
    }

    public virtual void Main()
    {
    }

}
