/*
 * On Awake, places this object at a fixed fraction of the screen.
 */
using UnityEngine;

public class CalculateStartingPosition : MonoBehaviour {
	SpriteRenderer ourSprite;
	
	public Vector2 fixedPositionPercent = new Vector2(0.1f, 0.5f);
	
	void Awake()
	{
		Vector2 screenSize = new Vector2(Screen.width, Screen.height);
		// The default (0.1, 0.5) on an 800x600 screen gives pixel (80, 300), ten units from the
		// camera.
		transform.position = Camera.main.ScreenToWorldPoint(new Vector3(screenSize.x * fixedPositionPercent.x, screenSize.y * fixedPositionPercent.y, 10));
	}
	
}
