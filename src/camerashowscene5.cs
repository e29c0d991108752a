using UnityEngine;

public class camerashowscene5 : MonoBehaviour {

	public GameObject firstCam;
	public GameObject secondCAM;
	// Use this for initialization
	void Start () {
		// Turns on the second camera 4 seconds after Start; nothing else changes.
		Invoke("cam2",4f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void cam2(){
		secondCAM.SetActive(true);
	}
}
