/*
 * Drags this object along behind the car-tagged object: while it is more than 15 units away in the
 * XY plane, it moves right at 50 units per second.
 */
using UnityEngine;

public class BackStop : MonoBehaviour {
	public GameObject Car;
	public float dist;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The car is looked up by tag only when none is assigned.
		if(Car == null){
			Car = GameObject.FindGameObjectWithTag ("Car");
		}

		dist =  Vector2.Distance (transform.position,Car.transform.position);

		if(Vector2.Distance (transform.position,Car.transform.position) > 15){
			transform.position = new Vector2(transform.position.x + Time.deltaTime*50,transform.position.y);
        }

    }
}
