using UnityEngine;

/// <summary>
/// Works like the other intro scripts but with 4-second steps. The second camera turns on at 4
/// seconds, and the player view takes over at 8 seconds.
/// </summary>
public class cameraShowScene3 : MonoBehaviour
{

    public GameObject cam1;
    public GameObject cam2;
    public GameObject playerCam;
    public GameObject cam1Sound;
    public GameObject canvas;
    public GameObject minimapCircle;
    public GameObject music;
    public GameObject mainCamera;
    public Animator uianim;

    // Use this for initialization
    void Start()
    {
        Invoke("Cam2", 4f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Cam2()
    {
        cam2.SetActive(true);
        // Every field used in playerCamera must be assigned, or this step throws partway through
        // the switch.
        Invoke("playerCamera", 4f);
    }

    void playerCamera()
    {
        playerCam.SetActive(true);
        uianim.Play("uiProblemAnim");
        cam1.SetActive(false);
        cam2.SetActive(false);
        cam1Sound.SetActive(false);
        canvas.SetActive(true);
        minimapCircle.SetActive(true);
        music.SetActive(true);
        mainCamera.SetActive(true);
    }

}
