/// <summary>
/// Button that shows a pressed sprite on mouse down and, on a release over it, restores the sprite
/// and starts two crossfading clips. One fades in the vehicle selection and the other fades out the
/// level selection.
/// </summary>
[System.Serializable]
public class LevelSelectionFade : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite DownClick;
    public UnityEngine.Sprite UpClick;
    public UnityEngine.GameObject target;
    public UnityEngine.GameObject target1;

    public virtual void OnMouseDown()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.DownClick;
    }

    public virtual void OnMouseUpAsButton()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.UpClick;
        // target and target1 each need a legacy Animation component holding the named clip.
        this.target.animation.Play("VehicleSelFadeIn");
        this.target1.animation.Play("LevelSelFadeOut");
    }

    public virtual void Main()
    {
    }

}
