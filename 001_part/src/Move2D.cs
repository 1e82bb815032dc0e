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
	// trigfunction is never assigned here, so force stays at its default value.
	force.Set (trigfunction.x,trigfunction.y);

	
	}

	void OnGUI()
	{
		// OnGUI can run more than once per frame, so the force may be applied several times in one
		// frame.
		Car.rigidbody2D.AddForce (force * power);
	}
}
