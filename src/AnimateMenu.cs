/*
 * Cycles this sprite's color through random grays, fading linearly from the current shade to a new
 * one over one second, then choosing another.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public class AnimateMenu : MonoBehaviour
{
	Color current;
	Color newColor;
	float Timer;
	SpriteRenderer thisSpRd;
	
	void Start ()
	{
		// A random starting point shortens the first fade, so sprites using this script drift out
		// of step.
		Timer=UnityEngine.Random.Range(0f, 1f);
		thisSpRd = (SpriteRenderer)this.GetComponent(typeof(SpriteRenderer));
		this.current = thisSpRd.color;
		float x = UnityEngine.Random.Range(0.2f, 1f);
		this.newColor = new Color(x, x, x);
	}
	
	void Update()
	{
		if (this.Timer < 1f)
		{
			this.Timer += Time.deltaTime;
			this.thisSpRd.color = UnityEngine.Color.Lerp(this.current, this.newColor, this.Timer/1f);
		}
		else
		{
			this.Timer = 0f;
			this.current = this.newColor;
			float x = UnityEngine.Random.Range(0.2f, 1f);
			this.newColor = new Color(x, x, x);
		}
	}
}
