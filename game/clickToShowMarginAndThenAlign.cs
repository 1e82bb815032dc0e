/*
 * On click, gives an existing banner margins of 0.1 and 0, aligns it to the parent's bottom, then
 * shows a toast.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour
{
	void OnMouseDown()
	{
		AdmobVNTIS ad = AdmobVNTIS._get();
		if (ad != null) {
			ad.setMargins(0.1f, 0f);
			// The count argument 1 equals the length of the rule array.
			ad.setRules(new AdmobVNTIS.Rules[]{AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM}, 1);
			Toast.showText("You've just clicked margin&align", Toast.LENGTH_SHORT);
		}
	}
}
