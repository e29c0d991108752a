using UnityEngine;

    public class scoreSystem : MonoBehaviour {

	private string get500Coins;
	private string get100Coins;

    public UnityEngine.UI.Text mainScore;

    public GameObject five00;
    public GameObject One00;

    void Start()
    {
		
		// The saved score is read at once, so a flag awarded before the delayed load adds to it.
		scoreSaved.score = PlayerPrefs.GetInt ("scoreSaved");
		Invoke ("updateScore",0.5f);

    }
    void Update()
    {

		// Polled every frame; a flag whose stored string equals its own key name awards points
		// once, because the key is deleted right after, so later reads no longer match.
		get500Coins = PlayerPrefs.GetString ("head_500");
		get100Coins = PlayerPrefs.GetString ("body_100");


		if (get500Coins == "head_500") {

			five00.SetActive (true);

			// Example: a saved 1200 becomes 1700, and is shown and saved immediately.
			scoreSaved.score += 500;
			mainScore.text = scoreSaved.score.ToString ();
			PlayerPrefs.DeleteKey ("head_500");
			PlayerPrefs.SetInt ("scoreSaved", scoreSaved.score);

			// animOff hides both popups, so any active one goes off about a second later.
			Invoke ("animOff",1f);
			
		}

		if (get100Coins == "body_100") {
		
			One00.SetActive (true);
			scoreSaved.score += 100;
			mainScore.text = scoreSaved.score.ToString ();
			PlayerPrefs.DeleteKey ("body_100");
			PlayerPrefs.SetInt ("scoreSaved", scoreSaved.score);

			Invoke ("animOff",1f);
		
		}


    }

	void updateScore()
	{
		
		scoreSaved.score = PlayerPrefs.GetInt ("scoreSaved");

		// totalScore is written only here, not when Update adds points.
		PlayerPrefs.SetInt ("totalScore",scoreSaved.score);

		mainScore.text = scoreSaved.score.ToString();

	}

	void animOff()
	{

		five00.SetActive (false);
		One00.SetActive (false);

	}
}
