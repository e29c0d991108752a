using UnityEngine;

/// <summary>
/// Trigger zone by the traffic: testing is 2 while the player is inside and 0 once it leaves.
/// </summary>
public class jumpNowTrafficScript : MonoBehaviour {

	public static int testing;

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			testing = 2;
		}
	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Player") {
			testing = 0;
		}
	}
}
