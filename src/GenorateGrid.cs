/*
 * Builds a grid of square sprites under one parent, shades them, blackens one random tile, then
 * scales and places the parent from the camera and screen density and reports position and scale
 * to MainGame. Each RefreshGrid raises Level, reshades every tile with one of several modes and
 * moves the black tile. Tiles are always picked by random index below gridWidth*gridHeight into
 * mySquares.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenorateGrid : MonoBehaviour {

	public List<GameObject> mySquares = new List<GameObject>();
	public GameObject sourceSquare;
	public GameObject blackSquare;
	public GameObject gridParent;

	public int gridDifficulty;
	public int gridMode;

	public int Level;

	public float squareSize = 1;
	public int gridWidth = 7;
	public int gridHeight = 10;
	public float greyScaleAmount = 1;

	public float worldWidth;
	public float worldHeight;

	public static GenorateGrid instance;

	// Use this for initialization
	void Awake(){
		instance = this;
	}

	void Start () {
		worldHeight = Camera.main.orthographicSize * 2.0f;
		worldWidth = worldHeight * Screen.width / Screen.height;
		GenorateNewGrid ();
	}

	public void GenorateNewGrid()
	{
		//Easy
		if(gridDifficulty.Equals(0)){
			squareSize = 2.0f;
			gridWidth = 4;
			gridHeight = 5;
		}
		//Normal
		else if(gridDifficulty.Equals(1)){
			squareSize = 1.0f;
			gridWidth = 8;
			gridHeight = 10;
		}

		print ("start generation");
		Vector3 pos = new Vector3(0,0,0);
		for (int x = 0; x < gridWidth; x++) {
			for (int y = 0; y < gridHeight; y++) {
				// Local positions start at -4,-5; on easy, x runs -4,-2,0,2 and y runs
				// -5,-3,-1,1,3.
				pos = new Vector3(x*  squareSize - 4.0f, y*squareSize - 5, 0);
				GameObject obj = Instantiate (sourceSquare, pos, sourceSquare.transform.rotation) as GameObject;
				obj.transform.localScale = new Vector3(squareSize, squareSize, squareSize);
				obj.name = "Tile_" + x + y;
				mySquares.Add (obj);
				
				obj.transform.parent = gridParent.transform;
				
				// The float Range includes both ends, so at the default greyScaleAmount of 1 every
				// tile is white.
				float i =  Random.Range(greyScaleAmount, 1.0f);
				Color newColour = new Color (i, i, i);
				obj.GetComponent<SpriteRenderer> ().color = newColour;
			}
		}

		// The integer Random.Range excludes its maximum, so the index runs from 0 to
		// gridWidth*gridHeight-1.
		blackSquare = mySquares[Random.Range(0, gridWidth * gridHeight)];
		Color blackColour = new Color (0, 0, 0);
		blackSquare.GetComponent<SpriteRenderer> ().color = blackColour;


		// A 60-pixel margin at 160 dpi, scaled by density: 320 dpi gives 120 pixels. Screen.dpi is
		// 0 when unknown, leaving no margin.
		float marginPixels = 60.0f * (Screen.dpi / 160.0f);
		// World units per screen pixel for the camera on this GameObject; size 5 over 1000 pixels
		// gives 0.01.
		float unitsPerPixel = camera.orthographicSize * 2 / camera.pixelHeight; 

		// This is the world y at three quarters of the view height, 2.5 for a camera at y 0 with
		// size 5.
		float viewSize = Camera.main.ViewportToWorldPoint(new Vector3 (0.0f, 0.75f, 0.0f)).y;

		// Example: 2.5 minus 2% (0.05) minus 0.01*120 leaves 1.25, and dividing by 10 gives a
		// scale of 0.125.
		float finalsize = (viewSize - viewSize* 0.02f -  unitsPerPixel * marginPixels) / 10;
		float finalgridsize = 4.0f * finalsize;
		// When four scaled units exceed half the visible width, the scale is capped; size 5 at
		// aspect 0.5625 gives 2.8125/4, about 0.703.
		if (finalgridsize > camera.orthographicSize *  camera.aspect) {
			finalsize  = (camera.orthographicSize *  camera.aspect) /4.0f;
			Debug.Log ("Set it to width");
		}
		Vector3 newScale = new Vector3 (finalsize, finalsize, finalsize);
		gridParent.transform.localScale = newScale;
		float xpos = Camera.main.ViewportToWorldPoint(new Vector3 (0.5f, 0.0f, 0.0f)).x;
		// xpos is the world x of the screen centre; y lifts the grid by five scaled rows plus
		// the margin.
		Vector3 newPos = new Vector3(xpos ,5.0f*finalsize+ unitsPerPixel * marginPixels, 0);
		gridParent.transform.position = newPos;
		// MainGame keeps these values, so any later move or rescale of gridParent must be
		// published again.
		MainGame.instance.gridStartX = gridParent.transform.position.x;
		MainGame.instance.gridStartY = gridParent.transform.position.y;
		MainGame.instance.gridStartScale = gridParent.transform.localScale.x;

	}

	public void ResetGrid()
	{
		// Every tile turns white first, so the previous black tile is cleared before a new one is
		// drawn.
		foreach(GameObject i in mySquares)
		{
			Color regu = new Color (1, 1, 1);
			i.GetComponent<SpriteRenderer> ().color = regu;
		}
		blackSquare = mySquares[Random.Range(0, gridWidth * gridHeight)];
		Color blackColour = new Color (0, 0, 0);
		blackSquare.GetComponent<SpriteRenderer> ().color = blackColour;
	}

	public void RefreshGrid()
	{
		// The first correct tap starts the timer.
		if(!MainGame.instance.enableTimer){
			MainGame.instance.enableTimer = true;
		}

		Level++;
		int ColourSensativity  = 1;

		// Past level 50 the mode is 7 only on a 1% roll; otherwise ColourSensativity keeps its
		// initial 1, the darker mode.
		if (Level > 50) {
			float Colouramount = 0.01f;
			float rollDice = UnityEngine.Random.Range (0.0f, 1.0f);
			print( Colouramount + " : " + rollDice);

			if(rollDice < Colouramount){
				ColourSensativity = 7;
			}
		} else {
			// The integer range 0 to 7 yields modes 0 through 6 with equal chance.
			ColourSensativity = UnityEngine.Random.Range(0,7);
		}



		
		if(ColourSensativity == 0)
		{
			print ("Mode : 0");
			StandardMode ();
		}
		else if(ColourSensativity == 1){
			print ("Mode : 1");
			StandardMode ();
			// Range(1,10) overrides 1 to 9 tiles and Range(1,15) overrides 1 to 14, drawn with
			// replacement, so a tile can be picked twice.
			DarkerMode(UnityEngine.Random.Range(1,10));

		}
		else if(ColourSensativity == 2){
			print ("Mode : 2");
			StandardMode ();
			LighterMode(UnityEngine.Random.Range(1,10));

		}
		else if(ColourSensativity == 3){
			print ("Mode : 3");
			StandardMode ();
			ExtraRandomAddtion (UnityEngine.Random.Range (1, 10));
			
		}
		else if(ColourSensativity == 4){
			print ("Mode : 4");
			StandardMode ();
			DarkerMode (UnityEngine.Random.Range (1, 15));
		}
		else if(ColourSensativity == 5){
			print ("Mode : 5");
			StandardMode ();
			LighterMode (UnityEngine.Random.Range (1, 15));
		}
		else if(ColourSensativity == 6){
			print ("Mode : 6");
			StandardMode ();
			ExtraRandomAddtion (UnityEngine.Random.Range (1, 15));
		}
		else if(ColourSensativity == 7){
			print ("Mode : 6");
			StandardMode ();
			ColorAddtion (UnityEngine.Random.Range (1, 15));
		}

		// The black tile is chosen after all shading, so no mode overwrites it.
		blackSquare = mySquares[Random.Range(0, gridWidth * gridHeight)];
		Color blackColour = new Color (0, 0, 0);
		blackSquare.GetComponent<SpriteRenderer> ().color = blackColour;
	}

	void StandardMode()
	{
		foreach(GameObject i in mySquares)
		{
			float shade = Random.Range(0.2f, 1.0f);
			Color regu = new Color (shade, shade, shade);
			i.GetComponent<SpriteRenderer> ().color = regu;
		}
	}

	/// <summary>
	/// Sets tiles to 0.2, the darkest shade StandardMode can give.
	/// </summary>
	void DarkerMode(int amt)
	{
		for(int i =0; i<amt; i++){
			GameObject graySquare = mySquares[Random.Range(0, gridWidth * gridHeight)];
			Color gray = new Color (0.2f, 0.2f, 0.2f);
			graySquare.GetComponent<SpriteRenderer> ().color = gray;
		}
	}

	/// <summary>
	/// Sets tiles to pure white, above the StandardMode range.
	/// </summary>
	void LighterMode(int amt)
	{
		for(int i =0; i<amt; i++){
			GameObject graySquare = mySquares[Random.Range(0, gridWidth * gridHeight)];
			Color gray = new Color (1f, 1f, 1f);
			graySquare.GetComponent<SpriteRenderer> ().color = gray;
		}
	}

	void ExtraRandomAddtion(int amt)
	{
		for(int i =0; i<amt; i++){
			GameObject graySquare = mySquares[Random.Range(0, gridWidth * gridHeight)];
			float shade = Random.Range(0.2f, 1.0f);
			Color regu = new Color (shade, shade, shade);
			graySquare.GetComponent<SpriteRenderer> ().color = regu;
		}
	}

	void ColorAddtion(int amt)
	{
		for(int i =0; i<amt; i++){
			GameObject normSquare = mySquares[Random.Range(0, gridWidth * gridHeight)];
			float shade = Random.Range(0.2f, 1.0f);
			// Each channel is drawn separately, giving a coloured tile among the greys.
			Color regu = new Color (Random.Range(0.2f, 1.0f)
			                        , Random.Range(0.2f, 1.0f)
			                        ,Random.Range(0.2f, 1.0f));
			normSquare.GetComponent<SpriteRenderer> ().color = regu;
		}
	}
}
