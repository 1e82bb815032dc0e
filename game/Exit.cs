/// <summary>
/// Quit button: it shows a pressed sprite on mouse down, then restores the sprite and asks the
/// application to quit on release.
/// </summary>
[System.Serializable]
public class Exit : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite DownClick;
    public UnityEngine.Sprite UpClick;

    public virtual void OnMouseDown()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.DownClick;
    }

    /// <summary>
    /// OnMouseUp fires even when released off the button.
    /// </summary>
    public virtual void OnMouseUp()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.UpClick;
        // Application.Quit has no effect in the editor.
        UnityEngine.Application.Quit();
    }

    public virtual void Main()
    {
    }

}
