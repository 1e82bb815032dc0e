/// <summary>
/// Returns to the "Main Menu" scene on a click: it shows the pressed sprite on mouse down, then on
/// release over the button restores the sprite, destroys two assigned objects and loads the scene.
/// </summary>
[System.Serializable]
public class BackToMainMenu : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform spawner;
    public UnityEngine.Transform enabler;
    public UnityEngine.Sprite DownClick;
    public UnityEngine.Sprite UpClick;

    public virtual void OnMouseDown()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.DownClick;
    }

    public virtual void OnMouseUpAsButton()
    {
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = this.UpClick;
        // Both transforms must be assigned in the Inspector. With either one null, reading
        // .gameObject throws and the scene load below never runs.
        UnityEngine.Object.Destroy(this.spawner.gameObject);
        UnityEngine.Object.Destroy(this.enabler.gameObject);
        // Loads by scene name, so that scene must be in the build's scene list.
        UnityEngine.Application.LoadLevel("Main Menu");
    }

    public virtual void Main()
    {
    }

}
