/*
 * Holds the top, middle, bottom and start-screen UI elements behind a static instance set in
 * Awake, so other components write labels directly. Start sizes fonts from screen height, and the
 * other methods handle buttons, Animator fades and title layouts.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameUI : MonoBehaviour {

	public Text topTitle;
	public Image topTitleImage;
	public Text topTimeText;
	public Text topTimeLabelText;
	public Image topTimeTimerPanel;
	public Button topGameModeButton;
	public Text topScoreText;
	public Text topFriendNameText;
	public Text topFriendScoreText;
	public Animator topTimeFlash;

	public Text startTextBlitz;	
	public Text startTextTimeAttack;
	public GameObject instructionTextObj;
	public Animator instruction1Text;

	public Text bottomPlayerScoreText;
	public Text bottomPlayerScoreTextLabel;
	public Text bottomHighScoreTextLabel;
	public Text bottomHighScoreText;

	public Button bottomLeaderboardButton;
	public Button bottomShareButton;
	public Button bottomResetButton;
	public Button bottomOptionsButton;

	public Sprite[] midText = new Sprite[4];

	public GameObject TopPanelObj;
	public GameObject BottomPanelObj;
	public GameObject MidPanelObj;
	public GameObject StartScreenPanel;

	public static GameUI instance;

	public float pixelsPerUnit;

	void Awake(){
		instance = this;
	}

	// Use this for initialization
	void Start () {

		// Font sizes are fractions of Screen.height, rounded; at 1920 pixels the title gets 173
		// and the score 384.
		topTitle.fontSize = Mathf.RoundToInt(Screen.height * 0.09f);
		topScoreText.fontSize = Mathf.RoundToInt(Screen.height * 0.2f);

		topTimeLabelText.fontSize = Mathf.RoundToInt(Screen.height * 0.025f);
		topTimeText.fontSize = Mathf.RoundToInt(Screen.height * 0.025f);
		topFriendNameText.fontSize = Mathf.RoundToInt(Screen.height * 0.025f);
		topFriendScoreText.fontSize = Mathf.RoundToInt(Screen.height * 0.025f);
		bottomHighScoreText.fontSize = Mathf.RoundToInt(Screen.height * 0.05f);
		bottomHighScoreTextLabel.fontSize = Mathf.RoundToInt(Screen.height * 0.025f);
		bottomPlayerScoreText.fontSize = Mathf.RoundToInt(Screen.height * 0.05f);
		bottomPlayerScoreTextLabel.fontSize = Mathf.RoundToInt(Screen.height * 0.025f);

		// Needs MainGame.instance assigned before this Start runs, and it shows the blitz score
		// whatever the mode.
		bottomHighScoreText.text = MainGame.instance.blitzHighScore.ToString ();

		startTextBlitz.fontSize = Mathf.RoundToInt(Screen.height * 0.03f);
		startTextTimeAttack.fontSize = Mathf.RoundToInt(Screen.height * 0.03f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OpenLeaderboard()
	{
		print ("Open leaderboard");
	}

	public void OpenShare()
	{
		print ("Open share");
	}

	public void ResetGame()
	{
		print ("ResetLevle");
		// Loading build index 1 recreates the scene's objects, so each Awake reassigns its static
		// instance.
		Application.LoadLevel(1);
	}

	/// <summary>
	/// When fadeOut is true, AnimateButtonsOut plays, otherwise AnimateButtonsIn, so element needs
	/// an Animator holding both states.
	/// </summary>
	public void FadeInUI(GameObject element , bool fadeOut)
	{
		if(fadeOut){
			element.GetComponent<Animator>().Play("AnimateButtonsOut"); 
		}else{
			element.GetComponent<Animator>().Play("AnimateButtonsIn");
		}
	}

	public void MakeTitleSmall()
	{
		// Anchors from centre to top-right with zero offsets make the image fill the top-right
		// quarter of its parent.
		topTitleImage.rectTransform.anchorMin = new Vector2(0.5f,0.5f);
		topTitleImage.rectTransform.anchorMax = new Vector2(1,1);
		topTitleImage.rectTransform.offsetMin = new Vector2(0,0);
		topTitleImage.rectTransform.offsetMax = new Vector2(0,0);
		// This is half the 0.09 factor used by Start and MakeTitleBig.
		topTitle.fontSize = Mathf.RoundToInt(Screen.height * 0.045f);
		topTitle.rectTransform.offsetMin = new Vector2(0,0);
		topTitle.rectTransform.offsetMax = new Vector2(0,0);
	}
	
	public void MakeTitleBig()
	{
		// Anchors 0,0 to 1,1 with zero offsets stretch the image over its whole parent, undoing
		// MakeTitleSmall.
		topTitleImage.rectTransform.anchorMin = new Vector2(0,0);
		topTitleImage.rectTransform.anchorMax = new Vector2(1,1);
		topTitleImage.rectTransform.offsetMin = new Vector2(0,0);
		topTitleImage.rectTransform.offsetMax = new Vector2(0,0);
		topTitle.fontSize = Mathf.RoundToInt(Screen.height * 0.09f);		
		topTitle.rectTransform.offsetMin = new Vector2(0,0);
		topTitle.rectTransform.offsetMax = new Vector2(0,0);
	}

}
