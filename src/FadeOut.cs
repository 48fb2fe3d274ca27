/*
 * After SetToAlive, keeps the sprite opaque for aliveTime seconds, then lowers its alpha until
 * zero and goes idle.
 */
using UnityEngine;

public class FadeOut : MonoBehaviour {
	
	bool alive = false;
	bool fading = false;
	float elapsedTime = 0;
	
	SpriteRenderer ourSprite;
	
	float fadeSpeed = 0.6f;
	float aliveTime = 1.1f;
	
	void Start () {
		ourSprite = GetComponent<SpriteRenderer>();
	}
	
	
	void Update () {
		if(alive)
		{
			elapsedTime += Time.deltaTime;
			if(!fading)
			{
				if(elapsedTime >= aliveTime)
				{
					elapsedTime = 0;
					fading = true;
				}
			}
			else
			{	
				// Only alpha drops, so at 0.6 per second a full fade takes about 1.7 seconds.
				ourSprite.color -= new Color(0,0,0, fadeSpeed) * Time.deltaTime;
				if(ourSprite.color.a <= 0)
				{
					elapsedTime = 0;
					alive = false;
					fading = false;
				}
			}
			
		}
	}
	
	public void SetToAlive()
	{
		alive = true;
		fading = false;
		elapsedTime = 0;
		ourSprite.color = Color.white;
	}
}
