using UnityEngine;
using UnityEngine.SceneManagement;

public class goButton : MonoBehaviour
{

    public GameObject taskCamera, taskPanel;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void go()
    {
        // Shows an ad, hides the task panel and camera, then loads "NewJumper5", which must be in
        // the build.
        AppodealAds.Unity.Api.Appodeal.show(3);
        taskPanel.SetActive(false);
        taskCamera.SetActive(false);

        Application.LoadLevel("NewJumper5");
    }

}
