/*
 * Controls a store button that stays locked until lifetime gold reaches lifeGoldToUnlock. While
 * locked, the button is drawn black with its first child shown as a lock icon. Unlocking happens
 * either at Start or during play. BeenClicked toggles the purchase window and its background.
 * CloseWindow always hides both and resets the open flag.
 */
using UnityEngine;

public class StoreButtonHandler : MonoBehaviour {

    public GameObject purchaseWindow;
    public GameObject purchaseWindowBackground;
    public int lifeGoldToUnlock;
    public GameObject unlockedNotification;

    private SpriteRenderer ourSprite;
    private GameObject lockedIcon;
    private bool isOpen;
    private bool isLocked = true;

	// Use this for initialization
	void Start () {

        ourSprite = GetComponent<SpriteRenderer>();
        // The button must have at least one child, and that first child is treated as the lock
        // icon.
        lockedIcon = transform.GetChild(0).gameObject;

        // Lifetime gold is read as a float saved under the LifeTimeGold key. A missing key counts
        // as 0, so an item with a threshold of 0 starts unlocked.
        if (PlayerPrefs.GetFloat(SaveData.LifeTimeGold, 0) >= lifeGoldToUnlock)
        {
            isLocked = false;
        }

        if(isLocked)
        {
            GetComponent<SpriteRenderer>().color = Color.black;
            lockedIcon.SetActive(true);
            
        }else
        {
            GetComponent<SpriteRenderer>().color = Color.white;
            lockedIcon.SetActive(false);
        }
	
	}
	
	// Update is called once per frame
	void Update () {

	    // Once unlocked, the check no longer runs, so the notification is broadcast at most once
	    // per scene load.
	    if(isLocked && (PlayerPrefs.GetFloat(SaveData.LifeTimeGold, 0) >= lifeGoldToUnlock))
        {
            isLocked = false;
            GetComponent<SpriteRenderer>().color = Color.white;
            lockedIcon.SetActive(false);

            if(unlockedNotification != null)
            {
                unlockedNotification.BroadcastMessage("SetToAlive");
            }
        }

	
	}

    void BeenClicked()
    {

        if (!isLocked)
        {

            // Clicks on a locked button are ignored. Otherwise each click flips between open (gray
            // sprite, window shown) and closed (white sprite, window hidden).
            isOpen = !isOpen;



            if (isOpen)
            {
                ourSprite.color = Color.gray;
                purchaseWindow.SetActive(true);
                purchaseWindowBackground.SetActive(true);
            }
            else
            {
                ourSprite.color = Color.white;
                purchaseWindow.SetActive(false);
                purchaseWindowBackground.SetActive(false);
            }
        }
    }

    void CloseWindow()
    {
        isOpen = false;

        // A locked button keeps its black color, but the window is hidden either way.
        if(!isLocked)
        {
            ourSprite.color = Color.white;
        }
        
        purchaseWindow.SetActive(false);
        purchaseWindowBackground.SetActive(false);
    }
}
