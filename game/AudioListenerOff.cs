[System.Serializable]
public class AudioListenerOff : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// While hovered, the sprite is tinted pure red (1, 0, 0) and its alpha is kept. Each channel
    /// is written through a copy, because Color is a struct and setting a field on the returned
    /// value would not change the renderer.
    /// </summary>
    public virtual void OnMouseEnter()
    {
        var r = 1f;
        UnityEngine.Color tempColor;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.r = r;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
        var g = 0f;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.g = g;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
        var b = 0f;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.b = b;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
    }

    /// <summary>
    /// On exit the tint goes back to white (1, 1, 1) with alpha unchanged.
    /// </summary>
    public virtual void OnMouseExit()
    {
        var r = 1f;
        UnityEngine.Color tempColor;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.r = r;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
        var g = 1f;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.g = g;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
        var b = 1f;
        tempColor = ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
        tempColor.b = b;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempColor;
    }

    /// <summary>
    /// Sets the global listener volume to 0, which mutes all audio.
    /// </summary>
    public virtual void OnMouseUpAsButton()
    {
        UnityEngine.AudioListener.volume = 0f;
    }

    public virtual void Main()
    {
    }

}
