/// <summary>
/// Hover button that shows its pressed sprite while the pointer is over it and, when clicked,
/// switches the project to quality level 0.
/// </summary>
[System.Serializable]
public class GFXLow : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite DownClick;
    public UnityEngine.Sprite UpClick;

    public virtual void OnMouseEnter()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.DownClick;
    }

    public virtual void OnMouseExit()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.UpClick;
    }

    public virtual void OnMouseUpAsButton()
    {
        // Index 0 is the first entry in the project's Quality Settings list.
        UnityEngine.QualitySettings.SetQualityLevel(0);
    }

    public virtual void Main()
    {
    }

}
