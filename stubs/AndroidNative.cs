// Stand-in for the Android native plugin: the share sheet and the preloader log what the phone
// would show.
using UnityEngine;

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, string subject)
	{
		Debug.Log("Share sheet: " + caption + " | " + message);
	}

	public static void StartShareIntent(string caption, string message, Texture2D texture, string subject)
	{
		Debug.Log("Share sheet: " + caption + " | " + message + " | image " + texture.width + "x" + texture.height);
	}
}

public static class AndroidNativeUtility
{
	public static void ShowPreloader(string title, string message) { Debug.Log("Preloader: " + title + " - " + message); }
	public static void HidePreloader() { Debug.Log("Preloader hidden"); }
}
