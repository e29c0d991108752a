/*
 * Plays a timed intro. After 9 seconds the second camera is turned on. Six seconds after that, the
 * view switches to the player: the intro cameras and traffic sound are hidden, the UI, minimap,
 * music and main camera are shown, and the UI animation plays.
 */
using UnityEngine;

public class cameraShowScene2 : MonoBehaviour {

	public GameObject cam1;
	public GameObject cam2;
    public GameObject playerCam;
    public GameObject trafficSound;
    public GameObject canvas;
    public GameObject minimapCircle;
    public GameObject music;
    public GameObject mainCamera;
    public Animator animui;

	// Use this for initialization
	void Start () {
		// Invoke finds the method by its name as a string, so renaming Cam2 breaks this without a
		// compile error.
		Invoke("Cam2",9f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Cam2(){
		cam2.SetActive(true);
		// The second delay runs from here, so the player view appears 15 seconds after Start.
		Invoke("playerCamera",6f);
	}

    void playerCamera()
    {
        playerCam.SetActive(true);
        animui.Play("uiProblemAnim");
        cam1.SetActive(false);
        cam2.SetActive(false);
        trafficSound.SetActive(false);
        canvas.SetActive(true);
        minimapCircle.SetActive(true);
        music.SetActive(true);
        mainCamera.SetActive(true);
    }

}
