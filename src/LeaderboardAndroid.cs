using UnityEngine;

public class LeaderboardAndroid : LeaderboardManager {



	// Use this for initialization
	protected override void Start () {
		base.Start ();
	}
	

}
