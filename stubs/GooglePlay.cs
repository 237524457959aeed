// Stand-in for the Google Play games plugin (a sign-in service, not rebuilt): connecting always
// succeeds, and showing a leaderboard logs its id.
using UnityEngine;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

// The one instance of T, made on first use.
public class SA_Singleton<T> where T : class, new()
{
	static T made;
	public static T instance { get { return made ?? (made = new T()); } }
}

public class GooglePlayConnection
{
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

	public void connect()
	{
		state = GPConnectionState.STATE_CONNECTED;
		Debug.Log("Google Play: connected");
	}

	public void ShowLeaderBoard(string leaderBoardId)
	{
		Debug.Log("Google Play: showing leaderboard " + leaderBoardId);
	}
}
