using UnityEngine;

/// <summary>
/// yes shows an ad, resets timeScale to 1 so a paused game does not stay frozen, and loads
/// MainMenu. No hides the panel.
/// </summary>
public class exityesno : MonoBehaviour
{

    public GameObject exitpanel;

    private void Start()
    {

    }

    void Update()
    {

    }

    public void yes()
    {
        AppodealAds.Unity.Api.Appodeal.show(128);
        Time.timeScale = 1;
        Application.LoadLevel("MainMenu");
    }

    public void No()
    {
        exitpanel.SetActive(false);
    }

}
