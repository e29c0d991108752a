using UnityEngine;

public class RaperDefaultAnim : MonoBehaviour
{
    public string defaultAnim;

    // Update is called once per frame
    void Update()
    {
        // Plays the default state every frame, so nothing else stands while this is on.
        GetComponent<Animator>().Play(defaultAnim);
    }
}
