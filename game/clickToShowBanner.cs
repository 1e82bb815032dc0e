/*
 * Clicking this object's collider shows the banner ad and a short toast.
 */
using UnityEngine;


public class clickToShowBanner : MonoBehaviour {

	void OnMouseDown() {
		AdmobVNTIS._showBanner();
		Toast.showText("You've just clicked showBanner", Toast.LENGTH_SHORT);
	}
}
