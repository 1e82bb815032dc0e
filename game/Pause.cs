/*
 * Draws an in-race pause button and, once pressed, a dimmed pause panel that freezes the game by
 * setting Time.timeScale to 0.
 */
using UnityEngine;

public class Pause : MonoBehaviour {


	public string NameLevel;
	
	public GUIStyle Reload,Exit,Play,Paused,Black50,Text;
	
	
	
	
	public float w,s,a,d;
	
	public bool pauseBool;
	
	
	
	
	void Start () {
		
	}
	
	
	void Update () {
		
		
		
		
		
	}
	
	void OnGUI()
	{
		
		
		
		
		
		
		if(GUI.Button(new Rect(Screen.width/1.11f,Screen.height/200,Screen.width/10,Screen.height/6),string.Empty,Paused))
		{
			pauseBool = true;
		}
		
		
		
		if(pauseBool == true)
		{
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,Black50);
			
			// Set on every OnGUI pass while paused; each button below resets it to 1 before
			// leaving, because timeScale persists across scene loads and the next scene would
			// otherwise start frozen.
			Time.timeScale = 0;
			
			
			GUI.Box(new Rect(Screen.width/w,Screen.height/s,Screen.width/2,Screen.height/7),"Total: ",Text);
			GUI.Box(new Rect(Screen.width/w,Screen.height/s,Screen.width/2,Screen.height/7),"Money: ",Text);
			GUI.Box(new Rect(Screen.width/w,Screen.height/s,Screen.width/2,Screen.height/7),"Best: ",Text);
			
			
			if(GUI.Button(new Rect(Screen.width/w,Screen.height/s,Screen.width/10,Screen.height/6),string.Empty,Reload))
			{
				Time.timeScale = 1;
				Application.LoadLevel(NameLevel);
			}
			
			if(GUI.Button(new Rect(Screen.width/a,Screen.height/s,Screen.width/10,Screen.height/6),string.Empty,Exit))
			{
				Time.timeScale = 1;
				// Index 0 is the first scene in the build settings.
				Application.LoadLevel(0);
			}
			
			if(GUI.Button(new Rect(Screen.width/d,Screen.height/s,Screen.width/10,Screen.height/6),string.Empty,Play))
			{
				Time.timeScale = 1;
				pauseBool = false;
				
			}
			
		} // Pause End
		
		
	}
}
