using UnityEngine;


/// <summary>
/// Static access point for the Android leaderboard on Google Play; each Awake overwrites
/// instance, so the last one loaded wins.
/// </summary>
public class CoreLeaderBoardAndroid : MonoBehaviour {

	public static CoreLeaderBoardAndroid instance = null;

	void Awake()
	{
		CoreLeaderBoardAndroid.instance = this;
	}

	public string leaderBoardId = "Score_1";

	public void showLeaderBoard()
	{
		SA_Singleton<GooglePlayConnection>.instance.ShowLeaderBoard(leaderBoardId);
	}

}
