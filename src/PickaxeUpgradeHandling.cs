using UnityEngine;

/// <summary>
/// Has no behaviour; pickaxe upgrade pricing lives in PurchaseWindow.
/// </summary>
public class PickaxeUpgradeHandling : MonoBehaviour {

    

	// Use this for initialization
	void Start () {
  

      
	}

	
	// Update is called once per frame
	void Update () {


  
	}

}
