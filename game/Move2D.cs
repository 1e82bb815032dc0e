using UnityEngine;

/// <summary>
/// Pushes the car's Rigidbody2D by force scaled by power.
/// </summary>
public class Move2D : MonoBehaviour {
	public GameObject Car;
	public int power;

	private Vector2 force;
	private Vector3 trigfunction;

	void Start () {
	
	}
	

	void Update () {
	// trigfunction is the car's right axis in world space, the direction of the push.
	trigfunction = Car.transform.TransformDirection (Vector3.right);
	force.Set (trigfunction.x,trigfunction.y);

	
	}

	void FixedUpdate()
	{
		// A continuous force is added once each physics step.
		Car.rigidbody2D.AddForce (force * power);
	}
}
