using UnityEngine;
using System.Collections;

public class LoadFade : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (Animate());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Animate()
	{
		// Two waits of 2 seconds each, about 4 seconds in total, before scene 1 loads. They use
		// scaled time, so a timeScale of 0 holds the load.
		float Amount = 2.0f;

		float T = 0.0f;
		while (T < Amount){
			yield return null;
			T +=Time.deltaTime;
		}

		T = 0.0f;
		while (T < Amount){
			yield return null;
			T +=Time.deltaTime;
		}

		
		Application.LoadLevel(1);
		yield break;
	}
}
