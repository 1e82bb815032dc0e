/*
 * On click, places an existing banner at the left, centered vertically, then shows a toast. The
 * count 2 equals the number of rules passed.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
	
	void OnMouseDown() {
		AdmobVNTIS ad = AdmobVNTIS._get();
		if (ad != null) {
			ad.setRules(new AdmobVNTIS.Rules[]{AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL}, 2);
			Toast.showText("You've just clicked rules", Toast.LENGTH_SHORT);
		}
	}
}
