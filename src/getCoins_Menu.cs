using UnityEngine;
using UnityEngine.UI;

public class getCoins_Menu : MonoBehaviour
{

    int allscore;

    public Text Score;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Re-read every frame; a missing key shows 0.
        allscore = PlayerPrefs.GetInt("totalScore");

        Score.text = allscore.ToString();

    }

}
