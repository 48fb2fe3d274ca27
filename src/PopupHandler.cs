/*
 * Shows a one-time popup, with a stored PlayerPrefs flag recording that it has been dismissed. On
 * the first run, Start hides every object in stuffToHide while the popup is up. Once the flag is
 * set, Start destroys the popup and leaves those objects as they are. A click on either of the two
 * boxes sets the flag, shows the hidden objects again and destroys the popup. The link box also
 * opens a store page first.
 */
using UnityEngine;

public class PopupHandler : MonoBehaviour {

    public GameObject[] stuffToHide;

    private bool beenSeen;

    public BoxCollider2D expFarmerLinkBox;
    public BoxCollider2D closeAdBox;

	// Use this for initialization
	void Start () {

        // Any stored value above zero counts as seen. The default of 0 means a fresh install shows
        // the popup.
        beenSeen = PlayerPrefs.GetInt("PopupBeenSeen", 0) > 0;


        if (!beenSeen)
        {
            foreach (GameObject go in stuffToHide)
            {
                go.SetActive(false);
            }
        }
        else
        {
            Destroy(gameObject);
        }


      
    
	}
	
	// Update is called once per frame
	void Update () {

        if(Input.GetMouseButtonDown(0))
        {
            Collider2D collider = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));

            if(collider != null)
            {
                if(collider == closeAdBox)
                {
                    PlayerPrefs.SetInt("PopupBeenSeen", 1);
                    // The objects must be shown again before Destroy, because nothing else here
                    // turns them back on.
                    TurnBackOn();
                    Destroy(gameObject);
                }else if(collider == expFarmerLinkBox)
                {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnoto.expfarmer");
                    PlayerPrefs.SetInt("PopupBeenSeen", 1);
                    TurnBackOn();
                    Destroy(gameObject);
                }
            }
        }
	
	}

    private void TurnBackOn()
    {
        foreach (GameObject go in stuffToHide)
        {
            go.SetActive(true);
        }
    }
}
