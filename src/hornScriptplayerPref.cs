using UnityEngine;

/// <summary>
/// Checks the "horn" key every frame: 2 turns hornAudio on and 1 turns it off. The key is deleted
/// after either value so each write takes effect once. A missing key reads as 0, which does
/// nothing.
/// </summary>
public class hornScriptplayerPref : MonoBehaviour
{
    int gethorn;

    public GameObject hornAudio;

    // Use this for initialization
    void Start()
    {

        gethorn = 0;

    }

    // Update is called once per frame
    void Update()
    {

        gethorn = PlayerPrefs.GetInt("horn");

        if (gethorn == 2)
        {
            hornAudio.SetActive(true);
            PlayerPrefs.DeleteKey("horn");
        }
        else if (gethorn == 1)
        {
            hornAudio.SetActive(false);
            PlayerPrefs.DeleteKey("horn");

        }

    }

}
