/*
 * Each frame while time remains and canInput is set, a click hits the tile under the cursor: the
 * black tile scores and refreshes the grid, and any other tile flashes, zeroes the timer and ends
 * the game.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {

	public static bool canInput;

	// Use this for initialization
	void Start () {
		canInput = true;
	}
	
	// Update is called once per frame
	void Update () {


		if(Input.GetMouseButtonDown(0) && MainGame.instance.gameTimer > 0 && canInput)
		{
			ScreenMouseRay();
		}

	}

	public void ScreenMouseRay()
	{
		RaycastHit2D hit;
		// A zero direction makes the raycast test only the point under the cursor.
		hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if(hit.collider != null)
		{
			if(hit.collider.gameObject == GenorateGrid.instance.blackSquare)
			{
				MainGame.instance.UpdateScore();
				GenorateGrid.instance.RefreshGrid();	
			}
			else
			{
				MainGame.instance.gridOverlayAnimator.Play("GridFlash"); 
				GameUI.instance.instruction1Text.Play("WrongSquare");
				MainGame.instance.gameTimer = 0;
				MainGame.instance.EndGame();
			}
		}
	}

	Vector3[] SpriteLocalToWorld(Sprite sp)
	{
		Vector3 pos = transform.position;
		Vector3[] extents = new Vector3[2]; 
		// Only position is added to the sprite bounds; rotation and scale are ignored.
		extents[0] = pos + sp.bounds.min;
		extents[1] = pos + sp.bounds.max;
		return extents;
	}

}
