/*
 * Each frame reads the saved power, mass and rotation levels for the car whose flag is set. The
 * flags are checked in the order 1, 2, 3, so if several are set, the later read overwrites the
 * earlier and the highest-numbered car wins. If no flag is set, the fields keep their last values,
 * which start at 0.
 */
using UnityEngine;

public class CarUpdate : MonoBehaviour {
	public bool Car_1;
	public bool Car_2;
	public bool Car_3;

	private int P;
	private int M;
	private int R;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Car_1) {
			  // PlayerPrefs.GetInt returns 0 for a key that was never saved, so an unconfigured
			  // car reads as level 0.
			  P = PlayerPrefs.GetInt ("OptionCar_Power_1");
			  M = PlayerPrefs.GetInt ("OptionCar_Mass_1");
			  R = PlayerPrefs.GetInt ("OptionCar_Rotation_1");
		} 

		if(Car_2){
			  P = PlayerPrefs.GetInt ("OptionCar_Power_2");
			  M = PlayerPrefs.GetInt ("OptionCar_Mass_2");
			  R = PlayerPrefs.GetInt ("OptionCar_Rotation_2");
		}

		if (Car_3) {
			  P = PlayerPrefs.GetInt ("OptionCar_Power_3");
			  M = PlayerPrefs.GetInt ("OptionCar_Mass_3");
			  R = PlayerPrefs.GetInt ("OptionCar_Rotation_3");
		}

		switch (P) {
		case 0:{
				break;}
		case 1:{
				break;}
		case 2:{
				break;
				}
		case 3:{
				break;
				}
		case 4:{
				break;
				}
		case 5:{
				break;
				}
		}//switch Power

		switch (R) {
		case 0:{
				break;}
		case 1:{
				break;}
		case 2:{
				break;
				}
		case 3:{
				break;
				}
		case 4:{
				break;
				}
		case 5:{
				break;
				}
		}//switch Rotation





	}
}
