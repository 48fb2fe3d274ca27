/*
 * Turns a left click that lands on this object's 2D collider into a "Buy" message broadcast to its
 * parent and the parent's children.
 */
using UnityEngine;

public class BuyButton : MonoBehaviour {
	void Start () {
	
	}
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Vector2 position = new Vector2( Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
			                               Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
			if(Physics2D.OverlapPoint(position) == collider2D)
			{
                transform.parent.gameObject.BroadcastMessage("Buy");
			}
		}
	}
}
