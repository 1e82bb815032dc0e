/// <summary>
/// On start, looks up the objects named LevelSelector, CarSpawner and CarEnabler and schedules
/// them, plus the assigned This object, for destruction 0.1 s later.
/// </summary>
[System.Serializable]
public class Deleter : UnityEngine.MonoBehaviour
{
    private UnityEngine.GameObject VehicleSel;
    private UnityEngine.GameObject CarSpawn;
    private UnityEngine.GameObject CarEnab;
    public UnityEngine.GameObject This;

    public virtual void Start()
    {
        // GameObject.Find matches only active objects by exact name. An inactive or renamed object
        // is not found and so is not removed.
        this.VehicleSel = UnityEngine.GameObject.Find("LevelSelector");
        UnityEngine.Object.Destroy(this.VehicleSel, 0.1f);
        this.CarSpawn = UnityEngine.GameObject.Find("CarSpawner");
        UnityEngine.Object.Destroy(this.CarSpawn, 0.1f);
        this.CarEnab = UnityEngine.GameObject.Find("CarEnabler");
        UnityEngine.Object.Destroy(this.CarEnab, 0.1f);
        // This is an Inspector reference, so it must be set to take this object down with the
        // rest.
        UnityEngine.Object.Destroy(this.This, 0.1f);
    }

    public virtual void Main()
    {
    }

}
