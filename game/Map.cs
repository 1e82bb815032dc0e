/*
 * Removes a spawned map piece once the car, found by its Car tag, is more than 45 units away in
 * the plane.
 */
using UnityEngine;

public class Map : MonoBehaviour {
	public GameObject Car; 

	void Start () {
		Car = GameObject.FindGameObjectWithTag ("Car");
	}
	

	void Update () {
		if (Car == null && GameObject.FindGameObjectWithTag ("Car")) {
			Car = GameObject.FindGameObjectWithTag("Car");
		}

		if (Car != null && Vector2.Distance (transform.position, Car.transform.position) > 45) {
			Destroy(this.gameObject);
		}

	}
}
