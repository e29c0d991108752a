using UnityEngine;

public class tyreMoveGangsterCar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins 3 degrees per frame about local X, slower than tyreMove's 3.5.
		gameObject.transform.Rotate(3f,0,0);
	}
}
