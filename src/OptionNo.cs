public class OptionNo : UnityEngine.MonoBehaviour {
    // use this for initialization
    void Start () {
    }
    
    // Update is called once per frame
    void Update () {
	    if (UnityEngine.Input.GetMouseButtonDown(0) &&
            UnityEngine.Physics2D.OverlapPoint(
	            UnityEngine.Camera.main.ScreenToWorldPoint(
	                    UnityEngine.Input.mousePosition)) == collider2D) {
	        // Deactivating the parent hides the whole popup, this button included, so Update
	        // stops.
	        gameObject.transform.parent.gameObject.SetActive(false);
	    }
    }
}
