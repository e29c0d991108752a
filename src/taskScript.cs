/*
 * Shows a task panel chosen by the saved level name once this object enters a trigger tagged
 * "task". Update copies the "saveLevel" string from PlayerPrefs into a field every frame.
 * OnTriggerEnter hides the task marker, shows the fade panel and schedules showTaskPanel 1.2
 * seconds later. showTaskPanel turns on the task camera, activates one panel and schedules
 * paneloff 1.5 seconds later, which hides the fade panel again.
 */
using UnityEngine;

public class taskScript : MonoBehaviour {

	public GameObject taskCamera;
	public GameObject taskPanel;
	public GameObject taskplace;
	public GameObject taskpanel2;
	public GameObject taskpanel3;
	public GameObject taskpanel4;
	public GameObject taskpanel5;
	public GameObject taskpanel6;
	public GameObject taskpanel7;
	public GameObject taskpanel8;
	public GameObject fadeInOutPanel;
	/// <summary>
	/// Compared against the level names in showTaskPanel to choose which panel appears.
	/// </summary>
	private string getlevel;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame, so showTaskPanel() sees the level that was saved most recently.
		getlevel = PlayerPrefs.GetString ("saveLevel");

	}


	/// <summary>
	/// Invoke calls showTaskPanel by its string name, so renaming that method means changing this
	/// string too.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "task") {
			taskplace.SetActive(false);
			fadeInOutPanel.SetActive(true);
			Invoke("showTaskPanel",1.2f);
		}
	}

	/// <summary>
	/// Starts with the default taskPanel active; a block whose level name matches then hides it and
	/// activates its own panel. A name can match at most one block, so "NewJumper6" ends with only
	/// taskpanel3 active. A level name that no block lists, such as "NewJumper4", keeps taskPanel.
	/// </summary>
	void showTaskPanel(){
		taskCamera.SetActive (true);
		taskpanel2.SetActive (false);
		taskpanel3.SetActive (false);
		taskpanel4.SetActive (false);
		taskPanel.SetActive (true);
		Invoke ("paneloff", 1.5f);

		// A matching block schedules a second paneloff, and both calls hide the same fade panel.
		if (getlevel == "NewJumper5") {
			taskpanel3.SetActive (false);
			taskpanel4.SetActive (false);
			taskPanel.SetActive (false);
			taskpanel2.SetActive (true);
			Invoke ("paneloff", 1.5f);
		}

		if (getlevel == "NewJumper6") {
			taskPanel.SetActive (false);
			taskpanel2.SetActive (false);
			taskpanel4.SetActive (false);
			taskpanel3.SetActive (true);
			Invoke ("paneloff", 1.5f);
		}
		
		if (getlevel == "NewJumper7") {
			taskPanel.SetActive (false);
			taskpanel2.SetActive (false);
			taskpanel3.SetActive (false);
			taskpanel4.SetActive (true);
			Invoke ("paneloff", 1.5f);
		}

		// From here on, each block also hides the earlier numbered panels that it shows after.
		if (getlevel == "NewJumper8") {
			taskPanel.SetActive (false);
			taskpanel2.SetActive (false);
			taskpanel3.SetActive (false);
			taskpanel4.SetActive (false);
			taskpanel5.SetActive (true);
			Invoke ("paneloff", 1.5f);
		}
		
		if (getlevel == "NewJumper1") {
			taskPanel.SetActive (false);
			taskpanel2.SetActive (false);
			taskpanel3.SetActive (false);
			taskpanel4.SetActive (false);
			taskpanel5.SetActive (false);
			taskpanel6.SetActive (true);
			Invoke ("paneloff", 1.5f);
		}

		if (getlevel == "NewJumper2") {
			taskPanel.SetActive (false);
			taskpanel2.SetActive (false);
			taskpanel3.SetActive (false);
			taskpanel4.SetActive (false);
			taskpanel5.SetActive (false);
			taskpanel6.SetActive (false);
			taskpanel7.SetActive (true);
			Invoke ("paneloff", 1.5f);
		}

		if (getlevel == "NewJumper3") {
			taskPanel.SetActive (false);
			taskpanel2.SetActive (false);
			taskpanel3.SetActive (false);
			taskpanel4.SetActive (false);
			taskpanel5.SetActive (false);
			taskpanel6.SetActive (false);
			taskpanel7.SetActive (false);
			taskpanel8.SetActive (true);
			Invoke ("paneloff", 1.5f);
		}

	}

	/// <summary>
	/// Hides only the fade panel; the task camera and the chosen panel stay active.
	/// </summary>
	void paneloff(){
		fadeInOutPanel.SetActive(false);
	}
}
