/*
 * Recounts "Count"-tagged objects each physics step into a static total; at zero it swaps cam1 for
 * cam2 and shows homePanel.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyCount : MonoBehaviour {

	public GameObject cam1;
	public GameObject cam2;
	public static int enemyCount;

	bool count;
	public GameObject homePanel;
	// Use this for initialization
	void Start () {
		enemyCount = GameObject.FindGameObjectsWithTag ("Count").Length;
		count = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void FixedUpdate(){
		enemyCount = GameObject.FindGameObjectsWithTag ("Count").Length;
		Debug.Log (enemyCount);
		if (enemyCount == 0) {
			cam1.SetActive (false);
			cam2.SetActive (true);
			Debug.Log ("EnterCount");
			// count limits the panel to one showing; the camera swap still repeats each step.
			if (count == true) {
				Debug.Log ("EnemyCount");
				homePanel.SetActive (true);
				count = false;
			}
		}
	}
}
