// Stand-in for the AdMob plugin's interstitial (AdmobVNTIS_Interstitial): no ad is fetched; showing
// one prints "[ad] interstitial" and raises OnAdOpened.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public event System.Action OnAdOpened;

	/// <summary>The interstitial object in the scene, else null.</summary>
	public static AdmobVNTIS_Interstitial _get()
	{
		Debug.Log("[ad] _get() interstitial");
		return (AdmobVNTIS_Interstitial)FindObjectOfType(typeof(AdmobVNTIS_Interstitial));
	}

	public static void _showInterstitialImmediately()
	{
		AdmobVNTIS_Interstitial ad = (AdmobVNTIS_Interstitial)FindObjectOfType(typeof(AdmobVNTIS_Interstitial));
		if (ad != null) ad.Show();
		else Debug.Log("[ad] interstitial: none in the scene");
	}

	void Start() { Show(); }

	void Show()
	{
		Debug.Log("[ad] interstitial");
		if (OnAdOpened != null) OnAdOpened();
	}
}
