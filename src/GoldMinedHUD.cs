/*
 * Shows a floating "+N" label for a pickaxe click. The label drifts upward and fades, then
 * destroys its own object once it is fully transparent.
 */
using UnityEngine;

public class GoldMinedHUD : MonoBehaviour {

	public int goldMined;

	UILabel ourLabel;

	public Vector3 startLocation;

	float moveSpeed = 0.3f;
	float fadeSpeed = 0.8f;


	// Use this for initialization
	void Start () {
		ourLabel = GetComponent<UILabel>();
		transform.position = new Vector3(Random.Range(-0.1f,0.1f), 0, 0);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position += new Vector3(0, moveSpeed, 0) * Time.deltaTime;
		ourLabel.color -= new Color(0,0,0, fadeSpeed) * Time.deltaTime;
		ourLabel.text = "+" + goldMined.ToString();
		
		// At 0.8 per second, an opaque label lasts about 1.25 seconds.
		if(ourLabel.color.a <= 0)
		{
			Destroy(gameObject);
		}
	}
}
