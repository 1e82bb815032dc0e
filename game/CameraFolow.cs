/*
 * Moves the camera to track the car-tagged object. Right of x = -25 it jumps to the car with its
 * height floored at -13. Left of that line, while the car is above y = -10, only the camera's
 * height eases toward the car. At exactly x = -25 the camera does not move.
 */
using UnityEngine;

public class CameraFolow : MonoBehaviour {
	public GameObject Target;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Target == null) {
			Target = GameObject.FindGameObjectWithTag ("Car");
		}

		if (Target.transform.position.y > -10) {
			
			if (Target.transform.position.x < -25) {
				// Camera x is left unchanged here, so horizontal tracking stops left of -25.
				transform.position = Vector3.Lerp (transform.position,
				                                   new Vector3 (transform.position.x, Target.transform.position.y, transform.position.z), Time.deltaTime * 30);
			}

		}

		if (Target.transform.position.y >= -13) {
			if (Target.transform.position.x > -25) {
				transform.position = new Vector3 (Target.transform.position.x, Target.transform.position.y, transform.position.z);
			}
		} else if (Target.transform.position.y < -13) {
			if (Target.transform.position.x > -25) {
				// Below -13 only x follows the car, so the camera never goes lower than -13.
				transform.position = new Vector3 (Target.transform.position.x, -13f, transform.position.z);
			}
		}
	
	}
}
