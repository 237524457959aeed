/*
 * Sizes this object against the camera view and centers it horizontally, then runs an intro. The
 * intro waits a second, fades in the logo image and then the logo text over a second each, and
 * fades in the play button over two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using UnityEngine;
using UnityEngine.UI;

public class BlockScale : MonoBehaviour
{
	
	public Button playBtn;
	public Text playTxt;
	public Image logoTxt1;
	public Text logoTxt2;
	void Start ()
	{
		// One eleventh of the world y at the screen's top edge; a top of 5.5 gives a uniform scale
		// of 0.5.
		float desiredsize = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height)).y / 11;
		this.gameObject.transform.position= new Vector3(Camera.main.ScreenToWorldPoint( new Vector3 (Screen.width / 2, 0)).x, 0);
		this.gameObject.transform.localScale = new Vector3(desiredsize, desiredsize, desiredsize); 

		StartCoroutine(Intro());
		
	}

	IEnumerator Intro()
	{
		float time = 1f;
		
		Color logoImgCol = this.logoTxt1.color;
		Color logoTxtCol = this.logoTxt2.color;
		this.logoTxt1.color = Color.clear;
		this.logoTxt2.color = Color.clear;

		Color playTxtCol = playTxt.color;
		playTxt.color = Color.clear;

		float T = 0f;
		while (T < time)
		{
			yield return null;
			T = T + Time.deltaTime;
		}

		T = 0f;
		while (T < time)
		{
			this.logoTxt1.color = Color.Lerp(Color.clear, logoImgCol, T / time);
			yield return null;
			T = T + Time.deltaTime;
		}
		// Set the stored color directly, because the last loop step stops before T/time reaches 1.
		this.logoTxt1.color = logoImgCol;

	
		T = 0f;
		while (T < time)
		{
			this.logoTxt2.color = Color.Lerp(Color.clear, logoTxtCol, T / time);
			yield return null;
			T = T + Time.deltaTime;
		}
		this.logoTxt2.color = logoTxtCol;

		time = 2f;
		T = 0f;
		
		while (T < time)
		{
			playBtn.image.color = Color.Lerp(Color.clear, Color.white, T / time);
			playTxt.color = Color.Lerp(Color.clear, playTxtCol, T / time);
			yield return null;
			T = T + Time.deltaTime;
		}
		playBtn.image.color = Color.white;
		playTxt.color = playTxtCol;

	}
	
	public void PlayClicked()
	{
		// Loads the scene at build index 2.
		Application.LoadLevel(2);
	}

	void Update ()
	{
		
	}
		
}
