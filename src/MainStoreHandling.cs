/*
 * Lets the player drag a horizontal strip of child buttons sideways and passes taps on to them.
 * Start records each child collider's starting position and how far left the strip may travel.
 * Update handles three mouse phases. A press picks the "Button"-tagged collider under the cursor.
 * A release that was not a drag sends BeenClicked to that button and CloseWindow to every other
 * one. Holding and moving more than 10 pixels sideways in the bottom 16% of the screen turns the
 * gesture into a scroll.
 */
using UnityEngine;

public class MainStoreHandling : MonoBehaviour {
    public GameObject storeBar;
    private Vector3 lastMousePosition;
    private Vector3 startingMousePosition;
    private bool clicked;
    private bool scrolling;
    private Collider2D selectedBox;
    private Collider2D[] ourButtons;
    private Vector3[] ourButtonStartPositions;
    private float scrollSpeed;
    private float maxScrollDistance;
    private float scrollDistance;

    // Use this for initialization
    void Start () {
        ourButtons = GetComponentsInChildren<Collider2D> ();
        ourButtonStartPositions = new Vector3[ourButtons.Length];
        // Pixel deltas are scaled by the inverse of screen width, so a full-width drag moves the
        // strip 6.84 world units at any resolution.
        scrollSpeed = 6.84f / Screen.width;

        //Setting our max scroll distance
        float rightmostButtonX = 0f;
        for (int i=0; i< ourButtons.Length; i++) {
            ourButtonStartPositions [i] = ourButtons [i].transform.position;
            if (ourButtons [i].transform.position.x > rightmostButtonX) {
                rightmostButtonX = ourButtons [i].transform.position.x;
            }
        }
        // The limit lets the rightmost button reach 90% of screen width. With the rightmost button
        // at x=12 and that point at x=4, the limit is -8. Because the search starts at 0, buttons
        // that all sit at negative x give a limit measured from 0.
        maxScrollDistance = -(rightmostButtonX - Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width * 0.90f,0,0)).x);
        Debug.Log ("Max Scroll Distance: " + maxScrollDistance);
    }
	
	// Update is called once per frame
	void Update () {
	
        //Processing button clicks, seperating out scrolling
        if (Input.GetMouseButtonDown (0)) {
            if (!clicked) {
                selectedBox = null;
                foreach (Collider2D button in ourButtons) {
                    if (Physics2D.OverlapPoint (Camera.main.ScreenToWorldPoint(Input.mousePosition)) == button && button.tag == "Button") {
                        selectedBox = button;
                        lastMousePosition = Input.mousePosition;
                        startingMousePosition = Input.mousePosition;
                        break;
                    }
                }
                // This is set even when no button was hit, so the release branch still clears the
                // state.
                clicked = true;
            }
        } else if (Input.GetMouseButtonUp (0)) {
            if (clicked && !scrolling) {
                //Determine which button was clicked
                foreach (Collider2D button in ourButtons) {
                    // The release is tested at the last held-frame position, which must still be
                    // over the button chosen on press.
                    if (Physics2D.OverlapPoint (Camera.main.ScreenToWorldPoint (lastMousePosition)) == button) {
                        //activate clicked button and deactivate others
                        if (button == selectedBox) {
                            foreach (Collider2D closeMeBox in ourButtons) {
                                if(closeMeBox != button ){
                                    Debug.Log("turn it off");
                                    closeMeBox.gameObject.BroadcastMessage("CloseWindow");
                                }
                            }
                            button.gameObject.BroadcastMessage ("BeenClicked");
                            selectedBox = null;
                            break;
                        }
                        break;
                    }
                }
            }
            clicked = false;
            scrolling = false;
        }
        //Processing if we are dragging or not...
        if (Input.GetMouseButton (0)) {
            if (!scrolling) {
                if (Mathf.Abs(startingMousePosition.x - lastMousePosition.x) > 10) {
                    if (Input.mousePosition.y <= Screen.height * .16f) {
                        scrolling = true;
                    }
                }
            }
            else {
                scrollDistance = scrollDistance + ((Input.mousePosition.x - lastMousePosition.x) * scrollSpeed);
                // Keeps the offset within maxScrollDistance..0. For example, -10 with a limit of
                // -8 becomes -8.
                if (scrollDistance > 0) {
                    scrollDistance = 0;
                }
                else if (scrollDistance < maxScrollDistance) {
                    scrollDistance = maxScrollDistance;
                }
                for (int i=0; i< ourButtons.Length; i++) {
                    // Each position is rebuilt from its start position rather than moved step by
                    // step, so rounding never accumulates.
                    ourButtons [i].transform.position = ourButtonStartPositions [i] + new Vector3 (scrollDistance, 0, 0);
                }
            }
            // Updating after the scroll step makes the next frame's delta cover only one frame of
            // movement.
            lastMousePosition = Input.mousePosition;
        }
    }
}
