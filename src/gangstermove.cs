using UnityEngine;

public class gangstermove : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Moves a fixed 0.05 units per frame along local X, so speed depends on frame rate: 3
		// units/s at 60 fps.
		transform.Translate (0.05f, 0f, 0f);

	}
}
