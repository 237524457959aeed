/*
 * Starts share intents with fixed text, either alone, with an assigned texture, or with a
 * screenshot that a coroutine captures after a preloader is shown.
 */
using UnityEngine;
using System.Collections;

public class CoreShareManager : MonoBehaviour {
	public Texture2D shareTexture;
	public static CoreShareManager instance;

	void Awake(){
		instance = this;
	}

	public void ShareText () {
		AndroidSocialGate.StartShareIntent("Share your Top Score!", "See if you can beat my score in '50 Shades'", string.Empty);
	}

	public void ShareScreehshot(){
		AndroidNativeUtility.ShowPreloader("50 Shades", "Loading Share screen...");
		IOSNativeUtility.ShowPreloader();
		
		StartCoroutine(PostScreenshot());
	}

	public void ShareImage(){
		AndroidSocialGate.StartShareIntent("Share your Top Score!", "See if you can beat my score in '50 Shades'", shareTexture, string.Empty);
	}

	IEnumerator PostScreenshot() {
		// Waiting for end of frame lets rendering finish, so ReadPixels copies the completed frame
		// and not a partial one.
		yield return new WaitForEndOfFrame();
		var width = Screen.width;
		var height = Screen.height;
		// The texture matches the full screen, in RGB24 with no mipmaps, so the whole screen rect
		// fits at offset 0,0.
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		AndroidSocialGate.StartShareIntent("Share your Top Score!", "See if you can beat my score in '50 Shades'. #50ShadesGame", tex, string.Empty); 
		
		AndroidNativeUtility.HidePreloader();
		Destroy(tex);
	}
	
}
