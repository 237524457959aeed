// Stand-in for the iOS native plugin: the preloader logs; the feature base and the Game Center
// leaderboard type only give CoreLeaderBoardIOS what it derives from and holds.
using UnityEngine;

public static class IOSNativeUtility
{
	public static void ShowPreloader() { Debug.Log("iOS preloader shown"); }
}

public class BaseIOSFeaturePreview : MonoBehaviour { }

public class GCLeaderBoard { }
