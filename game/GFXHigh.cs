/// <summary>
/// Hover button that shows its pressed sprite while the pointer is over it and, when clicked,
/// switches the project to quality level 5.
/// </summary>
[System.Serializable]
public class GFXHigh : UnityEngine.MonoBehaviour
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
        // 5 is an index into the project's Quality Settings list, counted from 0, and must exist
        // there.
        UnityEngine.QualitySettings.SetQualityLevel(5);
    }

    public virtual void Main()
    {
    }

}
