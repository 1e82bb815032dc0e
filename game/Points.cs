/*
 * Both Unity hooks are empty, so the component does nothing.
 */
using UnityEngine;

public class Points : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}
}
