using UnityEngine;

/// <summary>
/// Writes the PlayerPrefs key "horn" as 2 while a collider tagged "horn" enters or stays in the
/// trigger, and as 1 when any collider leaves. hornScriptplayerPref reads this key.
/// </summary>
public class hornScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "horn")
        {
            Debug.Log("SUCCESS");
            PlayerPrefs.SetInt("horn", 2);
        }

    }

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "horn")
        {
            Debug.Log("SUCCESS");
            PlayerPrefs.SetInt("horn", 2);
        }

    }

    /// <summary>
    /// This runs for every collider that leaves, not only ones tagged "horn".
    /// </summary>
    void OnTriggerExit()
    {

        PlayerPrefs.SetInt("horn", 1);
    }

}
