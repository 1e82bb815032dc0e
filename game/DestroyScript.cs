/// <summary>
/// Destroys its own game object a set number of seconds after it starts. The delay is 1 s unless
/// changed in the Inspector.
/// </summary>
[System.Serializable]
public class DestroyScript : UnityEngine.MonoBehaviour
{
    public float destroy;

    public DestroyScript()
    {
        this.destroy = 1f;
    }

    public virtual void Start()
    {
        UnityEngine.Object.Destroy(this.gameObject, this.destroy);
    }

    public virtual void Main()
    {
    }

}
