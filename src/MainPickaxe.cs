/*
 * A click on the pickaxe's collider awards gold through the Gold handler and starts a swing. The
 * swing lerps the local z rotation from 0 to 30 degrees and then back.
 */
using UnityEngine;

public class MainPickaxe : MonoBehaviour {

	public Gold goldHandler;
	float currentLerp;

	bool isHit = false;

	bool isGoingDown = false;

	Vector3 minRotation = new Vector3(0,0,0);
	Vector3 maxRotation = new Vector3(0,0,30);

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Vector2 position = new Vector2( Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
			                               Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
			if(Physics2D.OverlapPoint(position) == collider2D)
			{
				isHit = true;
				isGoingDown = true;
				// Resetting the lerp restarts the swing, even when the click lands in the middle
				// of one.
				currentLerp = 0;
				goldHandler.IncreaseGoldPickAxe();
			}
		}

		Animation();
	}

	void Animation()
	{
		if(isHit)
		{
			// At a rate of 10, currentLerp reaches 1 after 0.1 seconds, so each half of the swing
			// lasts a tenth of a second. Vector3.Lerp clamps any overshoot, so the last frame
			// lands exactly on the target angle.
			currentLerp += Time.deltaTime * 10;

			if(isGoingDown)
			{
				transform.localEulerAngles = Vector3.Lerp(minRotation, maxRotation, currentLerp);
				
				if(currentLerp >= 1)
				{
					currentLerp = 0;
					isGoingDown = false;
				}
			}
			else
			{
				transform.localEulerAngles = Vector3.Lerp(maxRotation, minRotation, currentLerp);

				if(currentLerp >= 1)
				{
					currentLerp = 0;
					isHit = false;
				}
			}


		}
	}
}
