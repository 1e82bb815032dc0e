// Stand-in for the AdMob plugin's banner (AdmobVNTIS): no ad is fetched and nothing is shown; every
// call prints one [ad] line with what it was given.
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	/// <summary>The banner object in the scene, else null.</summary>
	public static AdmobVNTIS _get()
	{
		Debug.Log("[ad] _get()");
		return (AdmobVNTIS)FindObjectOfType(typeof(AdmobVNTIS));
	}

	public static void _showBanner() { Debug.Log("[ad] _showBanner()"); }

	public static void _hideBanner() { Debug.Log("[ad] _hideBanner()"); }

	public void setMargins(float horizontal, float vertical)
	{
		Debug.Log("[ad] setMargins(" + horizontal.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + vertical.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
	}

	public void setRules(Rules[] rules, int count)
	{
		Debug.Log("[ad] setRules(" + string.Join(" ", rules.Select(r => r.ToString())) + ", " + count + ")");
	}
}
