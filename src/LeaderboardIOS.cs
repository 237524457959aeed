using UnityEngine;

/// <summary>
/// An empty MonoBehaviour, so attaching it changes nothing at runtime.
/// </summary>
public class LeaderboardIOS : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
