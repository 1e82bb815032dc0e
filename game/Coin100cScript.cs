/// <summary>
/// When an object tagged Car enters its trigger, adds 100 to the saved "Money" total, plays the
/// pickup clip where the coin was and destroys the coin.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class Coin100cScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip coinClip;
    public int M;

    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D hit)
    {
        if (hit.gameObject.tag == "Car")
        {
            UnityEngine.Object.Destroy(this.collider2D);
            // A "Money" key that was never saved reads as 0, so the first such coin stores 100.
            this.M = UnityEngine.PlayerPrefs.GetInt("Money");
            this.M += 100;
            UnityEngine.PlayerPrefs.SetInt("Money", this.M);
            // PlayClipAtPoint plays on its own temporary object, so the sound goes on after this
            // coin is destroyed.
            UnityEngine.AudioSource.PlayClipAtPoint(this.coinClip, this.transform.position);
            UnityEngine.Object.Destroy(this.gameObject, 0f);
        }
    }

    public virtual void Main()
    {
    }

}
