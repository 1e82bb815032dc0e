/*
 * Switches the interstitial component on at start, then destroys any object named AdmobVNTISObject
 * in every frame it is found.
 */
using UnityEngine;

public class AdMobControl : MonoBehaviour {
	public AdmobVNTIS_Interstitial AdMob;

	void Start () {
		
		if(!AdMob.enabled){
			AdMob.enabled = true;
		}

	}

	void Update () {
		if(GameObject.Find ("AdmobVNTISObject")){
			GameObject destoryOnload = GameObject.Find ("AdmobVNTISObject");
			Object.Destroy (destoryOnload.gameObject);
		}
	}
}
