using UnityEngine;

public class tyre_Rotate_direc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 2.5 degrees per frame about local X, so speed depends on frame rate.
		transform.Rotate (2.5f, 0, 0);

	}
}
