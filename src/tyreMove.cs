using UnityEngine;

public class tyreMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins 3.5 degrees per frame about local X, so speed depends on frame rate.
		gameObject.transform.Rotate(3.5f,0,0);
	}
}
