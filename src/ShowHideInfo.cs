/*
 * Hides objectToHide while this component is enabled and shows it again when this component is
 * disabled.
 */
using UnityEngine;

public class ShowHideInfo : MonoBehaviour {

    

    public GameObject objectToHide;

   

    void OnEnable()
    {
        objectToHide.SetActive(false);
    }

    void OnDisable()
    {
        if (objectToHide != null)
        {
            objectToHide.SetActive(true);
        }

    }



    
}
