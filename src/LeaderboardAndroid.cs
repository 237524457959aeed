using UnityEngine;

public class LeaderboardAndroid : LeaderboardManager {



	// Use this for initialization
	void Start () {
	
	}
	

}
