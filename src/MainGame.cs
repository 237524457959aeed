using UnityEngine;

public class MainGame : MonoBehaviour {

	// 0 blitz, 1 time attack.
	public int gameMode;
	// Seconds in a round; the clock runs from the first correct tap.
	public float gameTimer = 30.0f;
	public bool enableTimer = false;
	public Animator gridOverlayAnimator;

	public float gridStartX;
	public float gridStartY;
	public float gridStartScale;

	public int blitzHighScore;
	int score;

	public static MainGame instance;

	void Awake(){
		instance = this;
		// Read here, because GameUI.Start shows it.
		blitzHighScore = PlayerPrefs.GetInt("BlitzHighScore", 0);
	}

	// Update is called once per frame
	void Update () {
		if(enableTimer && gameTimer > 0){
			gameTimer -= Time.deltaTime;
			if(gameTimer <= 0){
				gameTimer = 0;
				EndGame();
			}
			GameUI.instance.topTimeText.text = gameTimer.ToString("0.0");
		}
	}

	public void UpdateScore()
	{
		score++;
		GameUI.instance.topScoreText.text = score.ToString();
	}

	/// <summary>
	/// Stops the clock, shows the score, and saves and shows the best of the mode.
	/// </summary>
	public void EndGame()
	{
		enableTimer = false;
		GameUI.instance.bottomPlayerScoreText.text = score.ToString();

		string key = gameMode == 0 ? "BlitzHighScore" : "TimeAttackHighScore";
		int best = PlayerPrefs.GetInt(key, 0);
		if(score > best){
			best = score;
			PlayerPrefs.SetInt(key, best);
		}
		GameUI.instance.bottomHighScoreText.text = best.ToString();
	}
}
