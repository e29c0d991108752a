using UnityEngine;

/// <summary>
/// Six seconds after Start, switches from the single intro camera to the player's view. It shows
/// the UI, minimap, music and main camera, silences the intro sound and plays the UI animation.
/// </summary>
public class camerashowsene4 : MonoBehaviour
{
    public GameObject cam1;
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
        // The method is found by its name as a string, so renaming playerCamera stops the switch
        // silently.
        Invoke("playerCamera", 6f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void playerCamera()
    {
        playerCam.SetActive(true);
        cam1.SetActive(false);
        uianim.Play("uiProblemAnim");
        cam1Sound.SetActive(false);
        canvas.SetActive(true);
        minimapCircle.SetActive(true);
        music.SetActive(true);
        mainCamera.SetActive(true);
    }

}
