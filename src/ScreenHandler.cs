using UnityEngine;

public class ScreenHandler : MonoBehaviour {



	// Use this for initialization
	void Start () {
        // Keeps the display on during idle play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}
	
	// Update is called once per frame
	void Update () {

        // Escape also reports the Android back button.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
	
	}
}
