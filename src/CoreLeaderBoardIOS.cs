/*
 * Stores leaderboard and achievement ids, a rank, a score and a loaded board, and Awake publishes
 * the latest woken component as the static instance.
 */
using UnityEngine;


public class CoreLeaderBoardIOS  : BaseIOSFeaturePreview {

	public int myRank = 0;
	private static bool IsInited = false;


	public GCLeaderBoard loadedLeaderBoard = null;

	public static CoreLeaderBoardIOS instance = null;

	void Awake()
	{
		CoreLeaderBoardIOS.instance = this;
	}

	int hiScore = 200;

	public string leaderBoardId = "Score_1";
	public string leaderBoardId2 = "Score_2";
	private string TEST_ACHIEVEMENT_1_ID = "your.achievement.id1.here";

}
