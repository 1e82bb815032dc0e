/*
 * On click, if a banner instance exists, sets both of its margins to 0.3 and shows a toast.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	
	void OnMouseDown() {
		AdmobVNTIS ad = AdmobVNTIS._get();
		if (ad != null) {
			ad.setMargins(0.3f, 0.3f);
			Toast.showText("You've just clicked margin", Toast.LENGTH_SHORT);
		}
	}
}
