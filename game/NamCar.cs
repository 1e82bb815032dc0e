/*
 * Turns on the car object chosen in the menu's NamMachine setting, writing 1 first when nothing is
 * stored so the first car appears.
 */
using UnityEngine;

public class NamCar : MonoBehaviour {
public GameObject[] Cars;



	void Start () {
		if(PlayerPrefs.GetInt("NamMachine") == 0)
		{
		PlayerPrefs.SetInt("NamMachine",1);
		}


	}
	

	void Update () {
		if(PlayerPrefs.GetInt("NamMachine") == 1)
		{
			Cars[0].SetActive(true);
		}

		if(PlayerPrefs.GetInt("NamMachine") == 2)
		{
			Cars[1].SetActive(true);
		}

		if(PlayerPrefs.GetInt("NamMachine") == 3)
		{
			Cars[2].SetActive(true);
		}
	}


}
