using UnityEngine;
using AppodealAds.Unity.Api;

public class yesSave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void yes(){
		// The ad is shown first, then this level is stored under "saveLevel", which taskScript
		// reads before the menu loads.
		Appodeal.show(3);
		PlayerPrefs.SetString("saveLevel", Application.loadedLevelName);
		Application.LoadLevel("NewJumper");
	}
}
