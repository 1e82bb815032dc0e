/// <summary>
/// At start, makes the 2D physics skip contacts between this object and the first object tagged
/// Player. Both must have a Collider2D. Only that one Player object is excluded.
/// </summary>
[System.Serializable]
public class BulletIgnoreVehicles : UnityEngine.MonoBehaviour
{
    public BulletIgnoreVehicles()
    {
    }

    public virtual void Start()
    {
        UnityEngine.Transform vehicle;
        vehicle = UnityEngine.GameObject.FindGameObjectWithTag("Player").transform;
        UnityEngine.Physics2D.IgnoreCollision(vehicle.collider2D, this.collider2D);
    }

    public virtual void Main()
    {
    }

}
