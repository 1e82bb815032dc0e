/*
 * Bobs the coin between points one unit above and one unit below its start position. It destroys
 * the coin once the car-tagged object comes within 2 units in the XY plane.
 */
using UnityEngine;

public class Coint : MonoBehaviour {

	public GameObject Car;
	public AudioClip DestroyClip;
	public Vector3 Tra_Down;
	public Vector3 Tra_Up;
	private bool goingUp;

	void Start(){
		Car = GameObject.FindGameObjectWithTag ("Car");
		Tra_Up = new Vector3 (transform.position.x, transform.position.y + 1, 0f);
		Tra_Down = new Vector3 (transform.position.x, transform.position.y - 1, 0f);
	}

	// Update is called once per frame
	void Update () 
	{
		if (transform.position == Tra_Down) {
			goingUp = true;
			// Vector2.Lerp returns a zero z, which matches the z of both end points.
			transform.position = Vector2.Lerp (transform.position, Tra_Up, Time.deltaTime * 5);
		} else if (transform.position == Tra_Up) {
			goingUp = false;
			transform.position = Vector2.Lerp (transform.position, Tra_Down, Time.deltaTime * 5);
		} else if (transform.position != Tra_Up && transform.position != Tra_Down) {
			// Between the ends the coin keeps easing toward the target chosen by goingUp. That
			// flag starts false, so the coin first sinks.
			transform.position = Vector2.Lerp (transform.position, goingUp ? Tra_Up : Tra_Down, Time.deltaTime * 5);
		}

		if (Vector2.Distance (transform.position, Car.transform.position) < 2) {
			Destroy(gameObject);
		}
	}
		
}
