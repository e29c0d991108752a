using UnityEngine;

public class skipButtonEnable : MonoBehaviour {

    public GameObject skipButton;
	// Use this for initialization
	void Start () {
        // Calls skipEnable twelve seconds after this component starts.
        Invoke("skipEnable",12f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void skipEnable () {
		skipButton.SetActive (true);
	}
}
