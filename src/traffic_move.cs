using UnityEngine;

public class traffic_move : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Moves 0.05 units along local Z every frame, so speed depends on frame rate.
		transform.Translate (0, 0, 0.05f);

	}
}
