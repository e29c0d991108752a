using UnityEngine;

public class exitscript : MonoBehaviour
{

    public GameObject exitPanel;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Escape shows an Appodeal ad and then the exit panel; each press shows both again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            AppodealAds.Unity.Api.Appodeal.show(3);
            exitPanel.SetActive(true);
     
        }

    }

    public void yes()
    {
        Application.Quit();
    }

    public void No()
    {
        exitPanel.SetActive(false);
    }

}
