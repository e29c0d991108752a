using UnityEngine;

public class helicopMoveFan : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 0.5 degrees per frame around local Y, about 30 degrees/s at 60 fps.
        transform.Rotate(0.0f, 0.5f, 0.0f);


	}
}
