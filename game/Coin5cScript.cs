/// <summary>
/// When an object tagged Car enters its trigger, plays the pickup clip, adds 5 to the saved "Money"
/// total and destroys the coin.
/// </summary>
[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class Coin5cScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip coinClip;
    public int M;

    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D hit)
    {
        if (hit.gameObject.tag == "Car")
        {
            // Unlike the other coins, the sound starts before the money update. It plays from a
            // temporary object, so it still outlives the coin.
            UnityEngine.AudioSource.PlayClipAtPoint(this.coinClip, this.transform.position);
            UnityEngine.Object.Destroy(this.collider2D);
            // A missing "Money" key reads as 0, giving a stored total of 5.
            this.M = UnityEngine.PlayerPrefs.GetInt("Money");
            this.M += 5;
            UnityEngine.PlayerPrefs.SetInt("Money", this.M);
            UnityEngine.Object.Destroy(this.gameObject, 0f);
        }
    }

    public virtual void Main()
    {
    }

}
