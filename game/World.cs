/*
 * Runs the endless track for a race: it finds the Car and SpawnMap tagged objects when unset,
 * scores the car by its distance from StartPoint, and keeps map pieces spawning ahead. When the
 * car gets within 45 units of the spawn marker, a random prefab from Maps is placed there, the
 * marker is destroyed and the next tagged one is looked up; Map removes pieces left farther than
 * 45 units away.
 */
using UnityEngine;

public class World : MonoBehaviour {
	public bool Minter,Summer,Pustine;

	public Transform StartPoint; // Starts position
	public float Points; // Current points


	public Transform SpawnMap; //Where spawn 
	public Transform[] Maps; // Some map
	public float DistToCar; // Dist where spawn
	public GameObject Car;
	public float w,s,a,d;
	public GUIStyle Text,MenuG;



	void Start () {

	}
	

	void Update () {
		if (Car == null) {
							Car = GameObject.FindGameObjectWithTag ("Car");
					}

		if (SpawnMap == null) {
			SpawnMap = GameObject.FindGameObjectWithTag("SpawnMap").transform;
		}

		if (Car != null && SpawnMap != null) {
								// Straight-line distance, rounded: a car 30 right and 40 up from
								// StartPoint scores 50.
								Points = Mathf.Round (Vector2.Distance (Car.transform.position, StartPoint.transform.position));
						}

		if (Car != null) {
			DistToCar = Vector2.Distance(Car.transform.position,SpawnMap.transform.position);
		}

		if (DistToCar <= 45) {
						// The int overload of Random.Range leaves out its upper bound, so the index
						// is always inside Maps.
						Instantiate (Maps[Random.Range(0,Maps.Length)], SpawnMap.transform.position, transform.rotation);
						Destroy(SpawnMap.gameObject);
						SpawnMap = GameObject.FindGameObjectWithTag("SpawnMap").transform;
					}


		// Only the flag set for this scene updates its best, and the stored value rises during the
		// run whenever Points beats it, not just at the end.
		if (Minter == true) {
			if(Points > PlayerPrefs.GetFloat("Best_Map_Winter"))
			{
			PlayerPrefs.SetFloat("Best_Map_Winter",Points);
			}
						

				}


		if (Summer == true) {
			if(Points > PlayerPrefs.GetFloat("Best_Map_Summer"))
			{
				PlayerPrefs.SetFloat("Best_Map_Summer",Points);
			}
			

		}


		if (Pustine == true) {
			if(Points > PlayerPrefs.GetFloat("Best_Map_Pustine"))
			{
				PlayerPrefs.SetFloat("Best_Map_Pustine",Points);
			}
			
			

				}
		
	}


	void OnGUI()
	{
		if (GUI.Button(new Rect (Screen.width / 1.1f, Screen.height / 200, Screen.width / 12, Screen.height / 8.5f), string.Empty, MenuG)) {
						Application.LoadLevel ("Menu");
				}

		GUI.Box (new Rect (Screen.width / 50, Screen.height / 150, Screen.width / 2, Screen.height / 7), "Points: " + Points, Text);
		GUI.Box (new Rect (Screen.width / 2.5f, Screen.height / 150, Screen.width / 2, Screen.height / 7), "Money: " + PlayerPrefs.GetInt ("Money"), Text);
	}
}
