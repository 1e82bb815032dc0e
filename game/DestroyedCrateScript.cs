/// <summary>
/// Breaks up a crate in steps: after 1 s it plays the "CrateDisappear" clip on its three pieces,
/// then it removes the whole object 0.5 s later. Each piece needs a legacy Animation component
/// holding that clip.
/// </summary>
[System.Serializable]
public class DestroyedCrateScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform right;
    public UnityEngine.Transform left;
    public UnityEngine.Transform center;

    public virtual System.Collections.IEnumerator Start()
    {
        // WaitForSeconds uses scaled time, so while timeScale is 0 the sequence stays paused.
        yield return new UnityEngine.WaitForSeconds(1f);
        this.right.transform.animation.Play("CrateDisappear");
        this.left.transform.animation.Play("CrateDisappear");
        this.center.transform.animation.Play("CrateDisappear");
        // The 0.5 s wait gives the clips time to run before the destroy. A longer clip would be
        // cut off.
        yield return new UnityEngine.WaitForSeconds(0.5f);
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public virtual void Main()
    {
    }

}
