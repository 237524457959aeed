/*
 * Either connects to Google Play on start or fills the top friend label from cached PlayerPrefs
 * values for the current game mode, and forwards leaderboard opening to CoreLeaderBoardAndroid.
 */
using UnityEngine;

public class LeaderboardManager : MonoBehaviour {
	
	public int BlitzFriendsScore = 0;
	public int timeAttackFriendsScore = 0;
	
	public string BlitzFriendsName = "";
	public string timeAttackFriendsName = "";
	
	public bool connectOnStart;

	private static bool IsInited = false;
	
	// Use this for initialization
	protected virtual void Start () {
		
		// While connecting, the cached names, scores and labels are left untouched.
		if (connectOnStart){
			ConncetButtonPress ();
		}else{
			// Missing keys give the name "High Score" and the score 0, and that default name
			// drives the label choice below.
			BlitzFriendsName = PlayerPrefs.GetString("BlitzFriendsName", "High Score");
			BlitzFriendsScore = PlayerPrefs.GetInt ("BlitzFriendsScore", 0);
			
			timeAttackFriendsName = PlayerPrefs.GetString("TimeAttackFriendsName", "High Score");
			timeAttackFriendsScore = PlayerPrefs.GetInt ("TimeAttackFriendsScore", 0);

			// With no cached friend score, mode 0 shows the player's own saved best labelled "YOUR
			// BEST".
			if(BlitzFriendsScore == 0 && MainGame.instance.gameMode == 0){
				GameUI.instance.topFriendNameText.text = "YOUR BEST";
				GameUI.instance.topFriendScoreText.text = PlayerPrefs.GetInt("BlitzHighScore" , 0).ToString();
			}else if(MainGame.instance.gameMode == 0){
				// The default name shows as is; a stored name appears as "NAME's SCORE".
				if (BlitzFriendsName.Equals("High Score")){
					GameUI.instance.topFriendNameText.text = BlitzFriendsName;
				}else{
					GameUI.instance.topFriendNameText.text = BlitzFriendsName+ "'s SCORE";
				}
				GameUI.instance.topFriendScoreText.text = BlitzFriendsScore.ToString ();
			}
			
			// Mode 1 follows the same rules with the time-attack keys; modes other than 0 and 1
			// leave the labels alone.
			if(timeAttackFriendsScore == 0 && MainGame.instance.gameMode ==1){
				GameUI.instance.topFriendNameText.text = "YOUR BEST";
				GameUI.instance.topFriendScoreText.text = PlayerPrefs.GetInt("TimeAttackHighScore" , 0).ToString();
				
			}else if(MainGame.instance.gameMode == 1){
				if (timeAttackFriendsName.Equals("High Score")){
					GameUI.instance.topFriendNameText.text = timeAttackFriendsName;
				}else{
					GameUI.instance.topFriendNameText.text = timeAttackFriendsName+ "'s SCORE";
				}
				GameUI.instance.topFriendScoreText.text = timeAttackFriendsScore.ToString ();
			}
			
			
			
		}
		
		
		
	}
	
	public void OpenLeaderboard()
	{
		CoreLeaderBoardAndroid.instance.showLeaderBoard();
	}
	
	public void ConncetButtonPress() {
		
		Debug.Log("GooglePlayManager State  -> " + GooglePlayConnection.state.ToString());
		// Connect is called only when the state is not STATE_CONNECTED, so repeated presses while
		// connected do nothing.
		if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED) {
			print ("Connecting to Play Service....");
			SA_Singleton<GooglePlayConnection>.instance.connect();
		} else {
			print ("Already Connected");
		}
	}
	
	
}
