/// <summary>
/// Mutes all game audio when its sprite is clicked, and tints the sprite red while the pointer is
/// over it. Unity sends these mouse messages only to objects with a collider. Each handler also
/// expects a SpriteRenderer on the same object.
/// </summary>
[System.Serializable]
public class AudioListenerOff : UnityEngine.MonoBehaviour
{
    public virtual void OnMouseEnter()
    {
        UnityEngine.Color tempColor;
        // Color is a struct, so each channel is read into a copy, changed and written back.
        // Setting r=1, g=0, b=0 this way gives pure red and leaves alpha as it was.
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.r = 1f;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.g = 0f;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.b = 0f;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
    }

    public virtual void OnMouseExit()
    {
        UnityEngine.Color tempColor;
        // Exit restores white (1, 1, 1) with alpha kept. A tint the sprite had before the hover is
        // not remembered, so it is lost.
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.r = 1f;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.g = 1f;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.b = 1f;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
    }

    public virtual void OnMouseUpAsButton()
    {
        // AudioListener.volume is a global static. Setting it to 0 silences every source in every
        // scene until something sets it again, such as the matching On button.
        UnityEngine.AudioListener.volume = 0f;
    }

    public virtual void Main()
    {
    }

}
