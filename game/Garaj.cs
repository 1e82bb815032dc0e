/*
 * Draws a garage screen with Unity's immediate-mode GUI. On it the player pages through up to
 * three cars and buys Power, Mass and Rotation levels for the car shown. All lasting state sits in
 * PlayerPrefs: the balance under "Money", the page count under "NamCar", and one level from 0 to 5
 * per stat and car under keys like "OptionCar_Power_2", whose suffix is CarWindow plus one. Each
 * GUI event, OnGUI rebuilds every control from those keys and from two fields: CarWindow, the page
 * shown, and NotMoney, the flag for a modal notice. A purchase raises a level and takes its price
 * from the balance, while a short balance raises the notice and disables the screen until its Ok
 * is pressed.
 */
using UnityEngine;

/// <summary>
/// Holds styles and a sound set in the Inspector. Of its own fields, the shown code writes only
/// CarWindow and NotMoney; it also writes the inherited enabled flag when leaving for the menu.
/// </summary>
public class Garaj : MonoBehaviour {
	
	/// <summary>
	/// Style of the top-right button that hands control to the Menu component.
	/// </summary>
	public GUIStyle Menu;
	/// <summary>
	/// Car_1G, Car_2G and Car_3G are the pictures for pages 0, 1 and 2. Each car box is drawn with
	/// an empty string, so the style alone supplies what is seen.
	/// </summary>
	public GUIStyle Car_1G;
	public GUIStyle Car_2G;
	public GUIStyle Car_3G;
	/// <summary>
	/// Style of the balance label in the top-left corner.
	/// </summary>
	public GUIStyle Text;
	/// <summary>
	/// Style of the price box above each upgrade button. It shows "Price: " with the amount, or
	/// "Price: No" once the stat is at level 5.
	/// </summary>
	public GUIStyle TextPrice;
	/// <summary>
	/// Right moves CarWindow up one page and Left moves it down one. Right is never drawn on the
	/// last page and Left never on the first, so the arrows cannot move CarWindow outside the pages
	/// that exist.
	/// </summary>
	public GUIStyle Right;
	public GUIStyle Left;
	
	/// <summary>
	/// Index of the page shown, 0 to 2. It picks both the car picture and which set of OptionCar
	/// keys the upgrade buttons read and write; page 0 uses the keys ending in _1. Only the arrow
	/// buttons change it, and its first value comes from the serialized field. A value outside 0 to
	/// 2 draws neither a car nor any upgrade column.
	/// </summary>
	public int CarWindow;
	public int CarNam;
	
	/// <summary>
	/// Styles of the three upgrade buttons, from left to right: Power, Mass and Rotation.
	/// </summary>
	public GUIStyle PowerG;
	public GUIStyle MassG;
	public GUIStyle RotG;
	/// <summary>
	/// Full-screen backdrop style, used by the first box drawn each pass.
	/// </summary>
	public GUIStyle BackGround;
	public GUIStyle BackDownBox;
	/// <summary>
	/// Sound played through the object's AudioSource on every button press. A purchase the balance
	/// cannot cover plays it twice, once for the press and once for the refusal.
	/// </summary>
	public AudioClip Click;
	public float w;
	public float s;
	public float a;
	public float d;
	
	/// <summary>
	/// Style of the "Have not money" message inside the modal notice.
	/// </summary>
	public GUIStyle NotMoneyText;
	/// <summary>
	/// Style of the full-screen layer drawn under the notice to dim the garage behind it.
	/// </summary>
	public GUIStyle Black50;
	/// <summary>
	/// Style of the notice's Ok button.
	/// </summary>
	public GUIStyle Button;
	/// <summary>
	/// Set by any purchase whose price exceeds the balance, and cleared only by the notice's Ok
	/// button. While it is true, OnGUI draws the notice on top and disables every other control.
	/// </summary>
	public bool NotMoney;
	
	void Start () {
	
	}
	
	/// <summary>
	/// Runs once per frame and stores 2 under "NamCar". Unity calls OnGUI after Update within a
	/// frame, so OnGUI reads 2 there and offers all three car pages.
	/// </summary>
	void Update () {
		PlayerPrefs.SetInt ("NamCar", 2);
	}
	
	/// <summary>
	/// Unity may call this several times per frame, once for each GUI event such as layout, repaint
	/// and mouse input. Drawing and click handling both happen here, and a button returns true only
	/// in the pass that handles its click. Sizes are fractions of Screen.width and Screen.height,
	/// and some are integer divisions, so positions scale with resolution but are truncated where
	/// an int is divided by an int.
	/// </summary>
	void OnGUI () {
		// While the money notice shows, the controls under it take no click.
		GUI.enabled = !NotMoney;
		// Drawn first so every later control paints over the backdrop.
		GUI.Box(new Rect (0,0,Screen.width,Screen.height),string.Empty,BackGround);
		// Unstyled panel behind the upgrade columns. Screen.width / 2000 is integer division, so x
		// is 0 on any screen under 2000 pixels wide. On 1280x720 the panel spans the full width,
		// starts at y about 389 and is about 343 tall.
		GUI.Box (new Rect (Screen.width / 2000, (Screen.height / 1.85f), (Screen.width / 1), (Screen.height / 2.1f)), string.Empty);	
		
		// Shows the stored balance; PlayerPrefs.GetInt returns 0 when "Money" has never been set.
		// With integer division the rect on 1280x720 is (6, 3, 128, 60).
		GUI.Box (new Rect (Screen.width / 200, Screen.height / 200, Screen.width / 10, Screen.height / 12), "Money: " + PlayerPrefs.GetInt ("Money"), Text);	
		
		// Exit button at the top right. On 1280x720 it sits at x about 1164 and is 106 by about
		// 85.
		if (GUI.Button (new Rect (Screen.width / 1.1f, Screen.height / 200, Screen.width / 12, Screen.height / 8.5f), string.Empty, Menu)) {
            audio.PlayOneShot(Click);
			// Enables the Menu component on the same GameObject, then disables this one. A
			// disabled MonoBehaviour no longer receives OnGUI, so the garage stops drawing from
			// the next GUI event on, though the rest of this pass still runs.
			transform.GetComponent<Menu>().enabled = true;
			enabled = false;
		}
		
		
		// With a count of 0 only Car_1G is drawn and no arrow appears, so this branch never
		// changes CarWindow. On 1280x720 the car picture fills (160, about 38, about 985, 360).
		if (PlayerPrefs.GetInt ("NamCar") == 0) {
		
		GUI.Box (new Rect (Screen.width / 8, Screen.height / 19f, Screen.width / 1.3f, Screen.height / 2), string.Empty, Car_1G);
		
		}
		// With two pages, page 0 draws only a right arrow and page 1 only a left one, so CarWindow
		// moves between 0 and 1.
		if (PlayerPrefs.GetInt ("NamCar") == 1) {
		
		if (CarWindow	== 0) {
		GUI.Box (new Rect (Screen.width / 8, Screen.height / 19f, Screen.width / 1.3f, Screen.height / 2), string.Empty, Car_1G);
		
		
		// On 1280x720 the right arrow sits at x about 1143 and y about 248, and is 128 by about
		// 164.
		if (GUI.Button (new Rect (Screen.width / 1.12f, Screen.height / 2.9f, Screen.width / 10, Screen.height / 4.4f), string.Empty, Right)) {
            audio.PlayOneShot(Click);
			CarWindow = 1;
		}
		}
		
		if (CarWindow	== 1) {
		GUI.Box (new Rect (Screen.width / 8, Screen.height / 19f, Screen.width / 1.3f, Screen.height / 2), string.Empty, Car_2G);
		
		
		// Left arrow at x = Screen.width / 100 in integer division, 12 on a 1280-wide screen, at
		// the same height and size as the right arrow.
		if (GUI.Button (new Rect (Screen.width / 100, Screen.height / 2.9f, Screen.width / 10, Screen.height / 4.4f), string.Empty, Left)) {
            audio.PlayOneShot(Click);
			CarWindow = 0;
		}
		}
		}
		
		
		
		// Three pages, the count Update stores: the right arrow walks CarWindow 0, 1, 2 and the
		// left arrow walks it back.
		if (PlayerPrefs.GetInt ("NamCar") == 2) {
		
		// First page: only a right arrow, so CarWindow cannot go below 0.
		if (CarWindow	== 0) {
		GUI.Box (new Rect (Screen.width / 8, Screen.height / 19f, Screen.width / 1.3f, Screen.height / 2), string.Empty, Car_1G);
		
		
		if (GUI.Button (new Rect (Screen.width / 1.12f, Screen.height / 2.9f, Screen.width / 10, Screen.height / 4.4f), string.Empty, Right)) {
            audio.PlayOneShot(Click);
			CarWindow = 1;
		}
		}
		
		// Middle page: both arrows are drawn, leading to page 2 or back to page 0.
		if (CarWindow	== 1) {
		GUI.Box (new Rect (Screen.width / 8, Screen.height / 19f, Screen.width / 1.3f, Screen.height / 2), string.Empty, Car_2G);
		
		
		if (GUI.Button (new Rect (Screen.width / 1.12f, Screen.height / 2.9f, Screen.width / 10, Screen.height / 4.4f), string.Empty, Right)) {
            audio.PlayOneShot(Click);
			CarWindow = 2;
		}
		
		if (GUI.Button (new Rect (Screen.width / 100, Screen.height / 2.9f, Screen.width / 10, Screen.height / 4.4f), string.Empty, Left)) {
            audio.PlayOneShot(Click);
			CarWindow = 0;
		}
		}
		
		// Last page: only a left arrow, so CarWindow cannot pass 2.
		if (CarWindow == 2) {
		GUI.Box (new Rect (Screen.width / 8, Screen.height / 19f, Screen.width / 1.3f, Screen.height / 2), string.Empty, Car_3G);
				
				
				if (GUI.Button (new Rect (Screen.width / 100, Screen.height / 2.9f, Screen.width / 10, Screen.height / 4.4f), string.Empty, Left)) {
				audio.PlayOneShot(Click);
				CarWindow = 1;
				}
		}
		}
		
		
		
		//------------------------------- 1 ----------------------------------
		
		if (CarWindow	== 0) {
		// Upgrade columns for page 0 read and write the keys ending in _1. Each stat has six
		// mutually exclusive blocks, one per level from 0 to 5, so exactly one price box and one
		// button appear for it. A stored level outside 0 to 5 matches no block, and that stat then
		// shows nothing.
		if (PlayerPrefs.GetInt ("OptionCar_Power_1") == 0) {
		// Left price box. On 1280x720 it starts at x 19 (1280 / 65 in integer division) and y
		// about 379, and is 320 wide and 90 tall, just above the button.
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		// The label shows the current level out of 5, and pressing the button tries to buy the
		// next level at the price shown above it.
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 0/5", PowerG)) {
				audio.PlayOneShot(Click);
				// Prices for levels 0 to 4 are 500, 1000, 2000, 4000 and 6000, so taking one stat
				// from 0 to 5 costs 13500 in all. The test is >=, so a balance equal to the price
				// buys the level and leaves 0.
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				// The level is written before the balance, and both values are read back from
				// PlayerPrefs rather than held in fields. For example, a balance of 1200 at level
				// 0 becomes level 1 with 700 left.
				int i = PlayerPrefs.GetInt ("OptionCar_Power_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    // The balance is below the price, so Click plays a second time and NotMoney is
                    // raised. Neither the level nor the balance is written, and from the next pass
                    // on every garage control is disabled until Ok is pressed.
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}	
		// The level checks run in sequence and each one rereads PlayerPrefs. A level bought in the
		// block above is therefore already seen here within the same pass, and the next price and
		// label are laid out at once.
		if (PlayerPrefs.GetInt ("OptionCar_Power_1") == 1) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 1/5", PowerG)) {
				audio.PlayOneShot(Click);
				// Level 1 to 2 costs 1000; for example, a balance of 2500 becomes 1500.
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Level 2 to 3 costs 2000, bringing the total spent on this stat to 3500.
		if (PlayerPrefs.GetInt ("OptionCar_Power_1") == 2) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 2/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Level 3 to 4 costs 4000; the step after it costs 6000, not a further doubling.
		if (PlayerPrefs.GetInt ("OptionCar_Power_1") == 3) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 4000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 3/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Last paid step, at 6000. After it the stat stands at 5 and the capped block below takes
		// over.
		if (PlayerPrefs.GetInt ("OptionCar_Power_1") == 4) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 4/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Level 5 is the top: the box shows "Price: No" and the button only plays Click. No key
		// changes here, so this screen never raises a stat past 5.
		if (PlayerPrefs.GetInt ("OptionCar_Power_1") == 5) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No" , TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 5/5", PowerG)) {
				audio.PlayOneShot(Click);
			}
		}
		
		
		
		
		// Middle column, with the same price ladder and rules as Power but stored under
		// "OptionCar_Mass_1". On 1280x720 the price box starts at x about 483 and the button at
		// about 533.
		if (PlayerPrefs.GetInt ("OptionCar_Mass_1") == 0) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 0/5", MassG)) {
				audio.PlayOneShot(Click);
				// Mass and Power spend from the same "Money" key, so buying one leaves less for
				// the other.
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Mass level 1 to 2 costs 1000, the same as the matching Power step.
		if (PlayerPrefs.GetInt ("OptionCar_Mass_1") == 1) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 1/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_1") == 2) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 2/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_1") == 3) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 4000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 3/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Last paid Mass step, at 6000; the next pass shows the capped block.
		if (PlayerPrefs.GetInt ("OptionCar_Mass_1") == 4) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 4/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Mass cap for page 0: pressing the button only plays the sound.
		if (PlayerPrefs.GetInt ("OptionCar_Mass_1") == 5) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No", TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 5/5", MassG)) {
				audio.PlayOneShot(Click);
			}
		}
		
		
		// Right column, stored under "OptionCar_Rotation_1". On 1280x720 the price box starts at x
		// about 934, and the 213-wide button starts at about 985 and ends near 1198, inside the
		// screen.
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_1") == 0) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 0/5", RotG)) {
				audio.PlayOneShot(Click);
				// Rotation spends from the same "Money" key as the other two stats. All three
				// stats on all three cars therefore draw on one balance.
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_1") == 1) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 1/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_1") == 2) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 2/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_1") == 3) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 4000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 3/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_1") == 4) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 4/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_1");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_1", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Rotation cap for page 0: the sound only, and no key changes.
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_1") == 5) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No" , TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 5/5", RotG)) {
				audio.PlayOneShot(Click);
			}
		}
		}
			
		
		
		
		// Page 1 has the same three columns, positions and prices as page 0, but every key ends in
		// _2. The second car's levels are therefore stored apart from the first car's, while the
		// balance is shared.
		if (CarWindow	== 1) {
		if (PlayerPrefs.GetInt ("OptionCar_Power_2") == 0) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 0/5", PowerG)) {
				audio.PlayOneShot(Click);
				// A purchase here touches only "OptionCar_Power_2" and "Money". For example, a
				// balance of exactly 500 at level 0 leaves 0 and shows Power 1/5 for this car
				// only.
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    // Refused purchase for page 1: the notice is raised and neither key is
                    // written.
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}	
		if (PlayerPrefs.GetInt ("OptionCar_Power_2") == 1) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 1/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Power_2") == 2) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 2/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Power_2") == 3) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 4000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 3/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Power_2") == 4) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 4/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Power cap for page 1: the sound only.
		if (PlayerPrefs.GetInt ("OptionCar_Power_2") == 5) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No" , TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 5/5", PowerG)) {
				audio.PlayOneShot(Click);
			}
		}
		
		
		
		// Page 1 Mass column, stored under "OptionCar_Mass_2".
		if (PlayerPrefs.GetInt ("OptionCar_Mass_2") == 0) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 0/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_2") == 1) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 1/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_2") == 2) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 2/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_2") == 3) {
		// This label is one literal rather than a concatenation, but it renders the same "Price:
		// 4000" text as the other level-3 boxes.
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: 4000", TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 3/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_2") == 4) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 4/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Mass cap for page 1.
		if (PlayerPrefs.GetInt ("OptionCar_Mass_2") == 5) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No", TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 5/5", MassG)) {
				audio.PlayOneShot(Click);
			}
		}
		
		
		
		// Page 1 Rotation column, stored under "OptionCar_Rotation_2". Its rects match page 0, so
		// switching pages swaps only which keys the same buttons use.
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_2") == 0) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 0/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_2") == 1) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 1/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_2") == 2) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 2/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_2") == 3) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 4000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 3/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_2") == 4) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 4/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_2");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_2", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Rotation cap for page 1.
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_2") == 5) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No", TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 5/5", RotG)) {
				audio.PlayOneShot(Click);
			}
		}
		
		}
		
		
		
		
		
		
		//------------------------------ 3 ----------------------------
		if (CarWindow == 2) {
		// Page 2 repeats the layout with keys ending in _3. It is drawn only when CarWindow is 2,
		// which the arrows reach only while "NamCar" reads 2.
		if (PlayerPrefs.GetInt ("OptionCar_Power_3") == 0) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 0/5", PowerG)) {
				audio.PlayOneShot(Click);
				// Same ladder for the third car. Maxing all three of its stats costs 3 × 13500 =
				// 40500 from the shared balance.
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    // Refused purchase for page 2: double Click and the notice, with nothing
                    // written.
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}	
		if (PlayerPrefs.GetInt ("OptionCar_Power_3") == 1) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 1/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Power_3") == 2) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 2/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Power_3") == 3) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 4000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 3/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Power_3") == 4) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 4/5", PowerG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Power_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Power_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Power cap for page 2.
		if (PlayerPrefs.GetInt ("OptionCar_Power_3") == 5) {
		GUI.Box (new Rect (Screen.width / 65, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No" , TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 18, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Power 5/5", PowerG)) {
				audio.PlayOneShot(Click);
			}
		}
		
		
		
		
		// Page 2 Mass column, stored under "OptionCar_Mass_3".
		if (PlayerPrefs.GetInt ("OptionCar_Mass_3") == 0) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 0/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_3") == 1) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 1/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_3") == 2) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 2/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_3") == 3) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 4000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 3/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Mass_3") == 4) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 4/5", MassG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Mass_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Mass_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Mass cap for page 2.
		if (PlayerPrefs.GetInt ("OptionCar_Mass_3") == 5) {
		GUI.Box (new Rect (Screen.width / 2.65f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No", TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 2.4f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Mass 5/5", MassG)) {
				audio.PlayOneShot(Click);
			}
		}
		
		
		// Page 2 Rotation column, stored under "OptionCar_Rotation_3".
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_3") == 0) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: " + 500, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 0/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 500) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 500;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 500) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_3") == 1) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 1000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 1/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 1000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 1000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 1000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_3") == 2) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 2000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 2/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 2000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 2000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 2000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_3") == 3) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 4000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 3/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 4000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 4000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 4000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_3") == 4) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: "+ 6000, TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 4/5", RotG)) {
				audio.PlayOneShot(Click);
				if (PlayerPrefs.GetInt ("Money") >= 6000) {
				int i = PlayerPrefs.GetInt ("OptionCar_Rotation_3");
				i += 1;
				PlayerPrefs.SetInt ("OptionCar_Rotation_3", i);
				i = PlayerPrefs.GetInt ("Money");
				i -= 6000;
				PlayerPrefs.SetInt ("Money",i);
				
				} else if (PlayerPrefs.GetInt ("Money") < 6000) {
                    audio.PlayOneShot(Click);
					NotMoney = true;	
				}
			}
		}
		// Rotation cap for page 2.
		if (PlayerPrefs.GetInt ("OptionCar_Rotation_3") == 5) {
		GUI.Box (new Rect (Screen.width / 1.37f, Screen.height / 1.9f, Screen.width / 4, Screen.height / 8), "Price: No" , TextPrice);		
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 6, Screen.height / 4), "Rot 5/5", RotG)) {
				audio.PlayOneShot(Click);
			}
		}
		
		}
			
		
		
		
		
		
		
		
		
		
			// Controls are re-enabled before the notice is drawn. Otherwise the GUI.enabled value
			// set at the top would also disable the Ok button, and NotMoney could not be cleared.
			GUI.enabled = true;
			// The notice comes last in the pass, so its layers paint over all the garage controls
			// drawn before it.
			if (NotMoney) {
			// Full-screen dimming layer between the garage and the message.
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, Black50);	
			// Message box. On 1280x720 it is (320, 102, 640, 102) after integer division.
			GUI.Box (new Rect (Screen.width / 4, Screen.height / 7, Screen.width / 2, Screen.height / 7), "Have not money",NotMoneyText);
			// Ok button, at x about 457 and y 288 on 1280x720, about 376 by 124.
			if (GUI.Button (new Rect (Screen.width / 2.8f, Screen.height / 2.5f, Screen.width / 3.4f, Screen.height / 5.8f),"Ok", Button)) {
                audio.PlayOneShot(Click);
				// Clearing the flag re-enables the garage controls from the next pass on.
				// Dismissing the notice leaves the balance and levels as they were.
				NotMoney = false;
			}
		}
	}
}
