using UnityEngine;

public class tutorialOff : MonoBehaviour {

	public GameObject tuts;
	private int first;

	// Use this for initialization
	void Start () {
		// The tutorial check runs 1 s after the scene starts.
		Invoke ("tutsOn", 1f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void tutsOn(){
		first = PlayerPrefs.GetInt ("first");
		Debug.Log (first);
		// A missing "first" key reads as 0. Storing 2 keeps the tutorial from showing on later
		// runs.
		if (first == 0) {
			tuts.SetActive (true);
			PlayerPrefs.SetInt("first", 2);
			// The tutorial hides itself 4 s after appearing.
			Invoke("tutsOff",4f);
		}
	}

	void tutsOff(){
		tuts.SetActive (false);
	}
}
