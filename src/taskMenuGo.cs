using UnityEngine;

public class taskMenuGo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Time scale is reset to 1 first, since a paused scene would otherwise load with time still
	/// frozen.
	/// </summary>
	public void tasks(){
		Time.timeScale = 1;
		Application.LoadLevel ("NewJumper");
	}
	
}
