/*
 * Every frame, polls fifteen enemy objects and treats a disabled NavMeshAgent as the trigger to
 * reveal that enemy's paired HUD health object and switch off its navmeshTarget component. Enemies
 * and HUD objects are paired by number, and the checks are independent, so any subset may fire in
 * one frame. Nothing here reactivates the agent or hides the HUD, so once triggered the pair stays
 * in that state and the same assignments are repeated on later frames.
 */
using UnityEngine;

public class EnemyHealthBarActiveScript : MonoBehaviour {

	/// <summary>
	/// Each enemy field must be assigned and carry both a NavMeshAgent and a navmeshTarget
	/// component, since Update reads them unchecked every frame.
	/// </summary>
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	public GameObject enemy8;
	public GameObject enemy9;
	public GameObject enemy10;
	public GameObject enemy11;
	public GameObject enemy12;
	public GameObject enemy13;
	public GameObject enemy14;
	public GameObject enemy15;


	/// <summary>
	/// hudHealth has no number suffix but pairs with enemy1; hudHealth2 to hudHealth15 pair with
	/// enemy2 to enemy15.
	/// </summary>
	public GameObject hudHealth;
	public GameObject hudHealth2;
	public GameObject hudHealth3;
	public GameObject hudHealth4;
	public GameObject hudHealth5;
	public GameObject hudHealth6;
	public GameObject hudHealth7;
	public GameObject hudHealth8;
	public GameObject hudHealth9;
	public GameObject hudHealth10;
	public GameObject hudHealth11;
	public GameObject hudHealth12;
	public GameObject hudHealth13;
	public GameObject hudHealth14;
	public GameObject hudHealth15;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Once enemy1's agent is disabled, this frame shows hudHealth and disables navmeshTarget;
		// later frames find the agent still disabled and repeat the same two assignments, which
		// changes nothing further.
		if (enemy1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth.SetActive (true);
			enemy1.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth2.SetActive (true);
			enemy2.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy3.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth3.SetActive (true);
			enemy3.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy4.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth4.SetActive (true);
			enemy4.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy5.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth5.SetActive (true);
			enemy5.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy6.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth6.SetActive (true);
			enemy6.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy7.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth7.SetActive (true);
			enemy7.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy8.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth8.SetActive (true);
			enemy8.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy9.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth9.SetActive (true);
			enemy9.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy10.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth10.SetActive (true);
			enemy10.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy11.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth11.SetActive (true);
			enemy11.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy12.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth12.SetActive (true);
			enemy12.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy13.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth13.SetActive (true);
			enemy13.GetComponent<navmeshTarget>().enabled = false;
		}

		if (enemy14.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth14.SetActive (true);
			enemy14.GetComponent<navmeshTarget>().enabled = false;
		}

		// The last pair follows the same pattern; adding a sixteenth enemy means a new field pair
		// and another block here.
		if (enemy15.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false) {
			hudHealth15.SetActive (true);
			enemy15.GetComponent<navmeshTarget>().enabled = false;
		}
	}


}
