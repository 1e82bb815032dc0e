/*
 * Draws the main menu with Unity's immediate-mode GUI, rebuilt on every OnGUI call, as a small
 * state machine keyed by window: 0 is the title screen, 1 map selection, 2 car selection, 3
 * loading. Unlocks, the coin balance, the chosen car and best scores all live in PlayerPrefs, so
 * values written here persist between sessions and are read by the race scene's components.
 * NotMoney works as a modal flag: a purchase without enough money sets it, window 2 stops drawing
 * its car buttons while it is set, and its overlay's Ok button clears it.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public AudioClip Click;
	/// <summary>
	/// Divisors of the screen size for the loading box and the settings buttons; nothing here
	/// assigns them, so their values come from the inspector.
	/// </summary>
	public float w,s,a,d;
	/// <summary>
	/// Scene name that window 3 loads, set when a map button is pressed in window 1.
	/// </summary>
	public string NameLavel;
	/// <summary>
	/// window picks the screen; windowChoiseMachine is the car page in window 2, kept between 0 and
	/// 2 by the arrow buttons.
	/// </summary>
	public int window,windowChoiseMachine;
	public bool SettingBool;
	/// <summary>
	/// NotMoney blocks further purchases and hides the car buttons until its overlay's Ok button is
	/// pressed.
	/// </summary>
	public bool NotMoney,By;
	
	public GUIStyle Button,Setting;
	
	
	public GUIStyle Map_1;
	public GUIStyle Map_2;
	public GUIStyle Map_3;
	public GUIStyle Map_2_Close;
	public GUIStyle Map_3_Close;
	
	
	public GUIStyle Machine_1;
	public GUIStyle Machine_2;
	public GUIStyle Machine_3;
	public GUIStyle Machine_2_Close;
	public GUIStyle Machine_3_Close;
	
	public GUIStyle Right,Left;
	
	public GUIStyle BackGround,Black50;
	public GUIStyle Text,TextMoney,NotMoneyText;
	
	


	void Start () {
	
	}
	

	void Update () {


		// Holding A while the menu is open wipes every saved key, including coins, unlocks and
		// best scores: a development build's reset, never a player's.
		if (Debug.isDebugBuild && Input.GetKey (KeyCode.A)) {
				PlayerPrefs.DeleteAll();
				}
	
	}




//________________________________________________________________________ 






	void OnGUI()
	{
	
		// Immediate-mode controls draw in call order, so the full-screen background goes first and
		// everything after it sits on top.
		GUI.Box (new Rect (0,0,Screen.width,Screen.height),string.Empty,BackGround);

		//Window === 0 
		if (window == 0) {

					// Rects are fractions of the screen, so the layout scales with resolution: at
					// 1920x1080 this button starts at x≈548.6, y=216.
					if(GUI.Button(new Rect(Screen.width/3.5f,Screen.height/5,Screen.width/2.3f,Screen.height/4),"Play",Button))
							{
								audio.PlayOneShot(Click);
						window = 1;
							}	


					if(GUI.Button(new Rect(Screen.width/2.8f,Screen.height/1.68f,Screen.width/3.4f,Screen.height/5.8f),"Exit",Button))
							{
								audio.PlayOneShot(Click);
								Application.Quit();
							}

					// Hands control to the Garaj component on the same object and disables this
					// one, which stops this OnGUI from drawing.
					if(GUI.Button(new Rect(Screen.width/200,Screen.height/200,Screen.width/10,Screen.height/6),string.Empty, Setting))
							{
							audio.PlayOneShot(Click);
						gameObject.transform.GetComponent<Garaj>().enabled = true;
						enabled = false;
							}

					GUI.Box(new Rect(Screen.width/4,Screen.height/150,Screen.width/2,Screen.height/7),"Powerful race",Text);

						
	




		}
//End: Window === 0



//________________________________________________________________________ 




		//Window === 1 
		if (window == 1) {

			// GetInt returns 0 for a missing key, so a new player sees a balance of 0.
			GUI.Box(new Rect(Screen.width/200,Screen.height/200,Screen.width/10,Screen.height/12),"Money: "+PlayerPrefs.GetInt("Money"),TextMoney);
			
			// The summer map is always available; its label shows the stored best distance, 0
			// before any run.
			if(GUI.Button(new Rect(Screen.width/52,Screen.height/4,Screen.width/4,Screen.height/2.5f),"Best: "+PlayerPrefs.GetFloat("Best_Map_Summer"), Map_1))
			        {
				audio.PlayOneShot(Click);
						NameLavel = "Map_1_Summer";
						window = 2;
					}


			// Winter_By is 1 once bought; a missing key reads as 0 and shows the locked button,
			// and any other value draws neither button.
			if(PlayerPrefs.GetInt("Winter_By") == 1)
				{
					if(GUI.Button(new Rect(Screen.width/2.66f,Screen.height/4,Screen.width/4,Screen.height/2.5f),"Best: "+PlayerPrefs.GetFloat("Best_Map_Winter"), Map_2))
						{
					audio.PlayOneShot(Click);
							NameLavel = "Map_2_Winter";
							window = 2;
						}
				} else if(PlayerPrefs.GetInt("Winter_By") == 0)
					if(GUI.Button(new Rect(Screen.width/2.66f,Screen.height/4,Screen.width/4,Screen.height/2.5f),"35 000", Map_2_Close))
						{
							// Without braces the else-if binds to the inner money check, so while
							// NotMoney is set a click here does nothing; with 35000 or more the
							// map is marked bought, with less the not-enough-money overlay opens.
							if(!NotMoney)
							if(PlayerPrefs.GetInt("Money") >= 35000)
						{
								PlayerPrefs.SetInt("Winter_By",1);

							} else if(PlayerPrefs.GetInt("Money") < 35000)
							{
							NotMoney = true;
							}
						}


			// Same unlock scheme as the winter map, with Pustine_By and a 50000 threshold.
			if(PlayerPrefs.GetInt("Pustine_By") == 1)
			{
				if(GUI.Button(new Rect(Screen.width/1.37f,Screen.height/4,Screen.width/4,Screen.height/2.5f),"Best: "+PlayerPrefs.GetFloat("Best_Map_Pustine"), Map_3))
				{
				audio.PlayOneShot(Click);
					NameLavel = "Map_1_Pustine";
					window = 2;
				}
			} else if(PlayerPrefs.GetInt("Pustine_By") == 0)
				if(GUI.Button(new Rect(Screen.width/1.37f,Screen.height/4,Screen.width/4,Screen.height/2.5f),"50 000", Map_3_Close))
				{
				if(!NotMoney)
					if(PlayerPrefs.GetInt("Money") >= 50000)
					{
						PlayerPrefs.SetInt("Pustine_By",1);
						
					} else if(PlayerPrefs.GetInt("Money") < 50000)
					{
					NotMoney = true;
					}
				}

					GUI.Box(new Rect(Screen.width/4,Screen.height/150,Screen.width/2,Screen.height/7),"Choise map",Text);



			// Returns to the title screen; NameLavel keeps its value until another map is picked.
			if(GUI.Button(new Rect(Screen.width/1.24f,Screen.height/1.13f,Screen.width/5.43f,Screen.height/9.15f),"Back",Button))
			{
				window = 0;
			}
	



		}
		//End: Window === 1 




//________________________________________________________________________ 




		//Window === 2 
		if (window == 2) {

			GUI.Box(new Rect(Screen.width/200,Screen.height/200,Screen.width/10,Screen.height/12),"Money: "+PlayerPrefs.GetInt("Money"),TextMoney);
			
			// While the overlay is up the car pages aren't drawn, so no second purchase or
			// selection can happen behind it.
			if(NotMoney == false)
			{

			if(windowChoiseMachine == 0)
			{
								if(GUI.Button(new Rect(Screen.width/3.3f,Screen.height/5,Screen.width/2.5f,Screen.height/1.5f),string.Empty, Machine_1))
					{
				audio.PlayOneShot(Click);
						// NamMachine is the chosen car, 1 to 3, which NamCar reads in the race
						// scene to activate the matching car.
						PlayerPrefs.SetInt("NamMachine",1);
						window = 3;
					}
					
					
					if(GUI.Button(new Rect(Screen.width/1.12f,Screen.height/2.5f,Screen.width/10,Screen.height/4.4f),string.Empty,Right))
					{
				audio.PlayOneShot(Click);
						windowChoiseMachine++;
					}
			}



			
			// Second page: a Machine value of 2 or more means the second car is owned.
			if(windowChoiseMachine >= 1 && windowChoiseMachine < 2)
			{
				
				if(PlayerPrefs.GetInt("Machine") >= 2)
					{
					if(GUI.Button(new Rect(Screen.width/3.3f,Screen.height/5,Screen.width/2.5f,Screen.height/1.5f),string.Empty, Machine_2))
						{
					audio.PlayOneShot(Click);
							PlayerPrefs.SetInt("NamMachine",2);
							window = 3;
						}
					} else if(PlayerPrefs.GetInt("Machine") < 2)
						if(GUI.Button(new Rect(Screen.width/3.3f,Screen.height/5,Screen.width/2.5f,Screen.height/1.5f),"10 000", Machine_2_Close))
							{
								// Buying needs Machine still at 0, so cars are bought in order.
								// Trace: Money 30000 and Machine 0 become Money 20000 and Machine
								// 2, and on the next pass the owned car's button is drawn instead.
								if(PlayerPrefs.GetInt("Money") >= 10000 && PlayerPrefs.GetInt("Machine") == 0)
									{
										int mon = PlayerPrefs.GetInt("Money");
										mon = mon - 10000;
										PlayerPrefs.SetInt("Money",mon);
										PlayerPrefs.SetInt("Machine",2);
									} else if(PlayerPrefs.GetInt("Money") < 10000)
									{
										// Only a shortfall opens the overlay; enough money with
										// Machine other than 0 does nothing.
										NotMoney = true;
									}
							}
				

					if(GUI.Button(new Rect(Screen.width/1.12f,Screen.height/2.5f,Screen.width/10,Screen.height/4.4f),string.Empty,Right))
								{
						audio.PlayOneShot(Click);
										windowChoiseMachine++;
								}
					if(GUI.Button(new Rect(Screen.width/100,Screen.height/2.5f,Screen.width/10,Screen.height/4.4f),string.Empty,Left))
						{
							audio.PlayOneShot(Click);
							windowChoiseMachine--;
						}
			}
				









			// This page has no Right arrow, so windowChoiseMachine cannot go past 2.
			if(windowChoiseMachine == 2)
			{

				// The third car counts as owned only when Machine is exactly 3.
				if(PlayerPrefs.GetInt("Machine") == 3)
				{
					if(GUI.Button(new Rect(Screen.width/3.3f,Screen.height/5,Screen.width/2.5f,Screen.height/1.5f),string.Empty, Machine_3))
						{
					audio.PlayOneShot(Click);
							PlayerPrefs.SetInt("NamMachine",3);
							window = 3;
						}
					} else if(PlayerPrefs.GetInt("Machine") < 3)
						if(GUI.Button(new Rect(Screen.width/3.3f,Screen.height/5,Screen.width/2.5f,Screen.height/1.5f),"25 000", Machine_3_Close))
							{
								// Requires the second car first: with Money 20000 and Machine 2
								// the balance is below 25000, so the overlay opens instead.
								if(PlayerPrefs.GetInt("Money") >= 25000 && PlayerPrefs.GetInt("Machine") == 2)
					{
						int mon = PlayerPrefs.GetInt("Money");
						mon = mon - 25000;
						PlayerPrefs.SetInt("Money",mon);
						PlayerPrefs.SetInt("Machine",3);
					} else if(PlayerPrefs.GetInt("Money") < 25000)
					{
						NotMoney = true;
					}
				}

						if(GUI.Button(new Rect(Screen.width/100,Screen.height/2.5f,Screen.width/10,Screen.height/4.4f),string.Empty,Left))
						{
				audio.PlayOneShot(Click);
							windowChoiseMachine--;
						}

			// Back to map selection; windowChoiseMachine keeps its page, so returning shows this
			// car again.
			if(GUI.Button(new Rect(Screen.width/1.24f,Screen.height/1.13f,Screen.width/5.43f,Screen.height/9.15f),"Back",Button))
			{
							window = 1;
			}
			}
			}
			

			GUI.Box(new Rect(Screen.width/4,Screen.height/150,Screen.width/2,Screen.height/7),"Choise car",Text);
				
			
		}
		//End: Window === 2






//________________________________________________________________________ 





		//Window === 3
		if (window == 3 ) {
			GUI.Box(new Rect(Screen.width/w,Screen.height/s,Screen.width/a,Screen.height/d),string.Empty,Text);
			GUI.Box(new Rect(Screen.width/2.8f,Screen.height/1.25f,Screen.width/3.5f,Screen.height/5.8f),"Loading...",Text);
			// The loading boxes are drawn first, then loading starts; while window stays 3 this
			// call repeats on each OnGUI pass until the scene changes.
			Application.LoadLevel(NameLavel);
		}
		//End: Window === 3




//________________________________________________________________________ 



			if(SettingBool == true)
			{
				// Dims everything drawn before it in this pass.
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,Black50);
				
				GUI.Box(new Rect(Screen.width/4,Screen.height/150,Screen.width/2,Screen.height/7),"Grahpics",Text);
				
				
				
				if(GUI.Button(new Rect(Screen.width/w,Screen.height/s,Screen.width/a,Screen.height/d),"-",Button))
					{
					
					}
				
				if(GUI.Button(new Rect(Screen.width/w,Screen.height/s,Screen.width/a,Screen.height/d),"-+",Button))
					{
					
					}


					if(GUI.Button(new Rect(Screen.width/w,Screen.height/s,Screen.width/a,Screen.height/d),"+",Button))
					{
					
					}
					

					
			} // End Setting



//________________________________________________________________________ 




	if(NotMoney == true)
		{
			// Drawn last so the dimming box and message cover every screen; the earlier buttons
			// are still drawn beneath it.
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,Black50);
			
			GUI.Box(new Rect(Screen.width/4,Screen.height/5,Screen.width/2,Screen.height/7),"Have not money",NotMoneyText);
			
			if(GUI.Button(new Rect(Screen.width/2.8f,Screen.height/1.68f,Screen.width/3.4f,Screen.height/5.8f),"Ok",Button))
			{
				audio.PlayOneShot(Click);
				NotMoney = false;
			}
		}

		//End: NotMoney
		
		
	
	} // End OnGUI


}
