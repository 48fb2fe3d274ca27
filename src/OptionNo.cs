using UnityEngine;

public class OptionNo : MonoBehaviour {
    // use this for initialization
    void Start () {
    }
    
    // Update is called once per frame
    void Update () {
	    if (Input.GetMouseButtonDown(0) &&
            Physics2D.OverlapPoint(
	            Camera.main.ScreenToWorldPoint(
	                    Input.mousePosition)) == collider2D) {
	        // Deactivating the parent hides the whole popup, this button included, so Update
	        // stops.
	        gameObject.transform.parent.gameObject.SetActive(false);
	    }
    }
}
