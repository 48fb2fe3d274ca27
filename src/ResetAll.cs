using UnityEngine;

public class ResetAll : MonoBehaviour {

    public bool resetAllOnStart;


    // Use this for initialization
    void Start () {

        if (resetAllOnStart)
        {
            // When ticked, every launch erases all saved keys, not just this game's progress.
            PlayerPrefs.DeleteAll();
        }
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
