/*
 * Runs a Quit or Reset action when the left mouse button goes down over this object's 2D collider.
 * Reset erases all saved PlayerPrefs, then reloads the current scene.
 */
using UnityEngine;

public class OptionYes : MonoBehaviour {

    public enum Option { Quit, Reset };

    public Option option; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // The click only counts when the collider at the cursor's world position is exactly this
        // object's collider. Another collider on top, or no collider, means nothing happens.
        if (Input.GetMouseButtonDown(0) && Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)) == GetComponent<Collider2D>())
        {
            switch(option)
            {
                case Option.Quit:
                    Application.Quit();
                    break;

                case Option.Reset:
                    PlayerPrefs.DeleteAll();
                    Application.LoadLevel(Application.loadedLevel);
                    break;
            }
        }

	}
}
