/*
 * At start, hooks a long toast to the interstitial's opened event, but only if an instance already
 * exists. A click shows the interstitial immediately.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour
{
	void Start()
	{
		AdmobVNTIS_Interstitial ad = AdmobVNTIS_Interstitial._get ();
		if (ad != null) {
			ad.OnAdOpened+= callThisMethodWhenAdOpened;
		}
	}
		
	void OnMouseDown()
	{
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
	}
	
	void callThisMethodWhenAdOpened() {
		Toast.showText("this text show when AdOpened", Toast.LENGTH_LONG);
	}
	
}
