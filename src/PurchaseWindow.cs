using UnityEngine;

/// <summary>
/// Prices one purchasable item whose cost grows by a fixed factor with each purchase. Start
/// rebuilds the current cost by applying that factor once per owned unit, using the count saved in
/// PlayerPrefs under the SaveData key for this purchase type. Update refreshes the cost label and
/// its affordability color every frame, so the color follows gold as it changes. Buy spends gold
/// through the Gold handler, raises the cost, adds the item through the matching Gold method, and
/// notifies this object and its children.
/// </summary>
public class PurchaseWindow : MonoBehaviour {

    public enum PurchaseType {PickaxeUpgrade, Miner, Supervisor, Dredge, Sifter, Lasers, Robots, MutantMiners, Aliens, ProfDex }

    public float startingCost;
    /// <summary>
    /// Used as a multiplier, not a percentage: 1.15 raises the cost by 15% per purchase.
    /// </summary>
    public float percentIncrease;
    public PurchaseType purchaseType;
    public UILabel costLabel;
    public Gold goldHandler;

    /// <summary>
    /// Whole-number cost kept in a float. Every step truncates it, so it stays integral.
    /// </summary>
    private float currentCost;
    

	// Use this for initialization
	void Start () {

        currentCost = startingCost;

        switch(purchaseType)
        {
            case PurchaseType.PickaxeUpgrade:
                // With none owned, the loop is skipped and the cost stays at startingCost. With
                // startingCost 100, 1.15 and 3 owned, the cost goes 115, 132, then 151: each step
                // truncates, as Buy does, so a reload keeps the price of the session.
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.PickAxeUpgrades, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                // Only matters when none are owned. For example, a startingCost of 12.5 becomes 12
                // here, matching the integer amount Buy charges.
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.Miner:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentMiners, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.Dredge:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentDredges, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.Sifter:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentSifters, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.Lasers:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentLasers, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.Robots:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentRobots, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.Supervisor:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentSupervisors, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.MutantMiners:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentMutantMiners, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.Aliens:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentAliens, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
            case PurchaseType.ProfDex:
                for (int i = 0; i < PlayerPrefs.GetInt(SaveData.CurrentProfDex, 0); i++)
                {
                    currentCost *= percentIncrease;
                    currentCost = (int)currentCost;
                }
                currentCost = (int)currentCost;
                UpdateCostColor();
                break;
        }

      
    
	}
	
	// Update is called once per frame
	void Update () {

        // Gold can change without any purchase here, so the color is rechecked every frame rather
        // than only after Buy.
        UpdateCostColor();
	
	}

    /// <summary>
    /// Writes the cost with thousands separators, so 1234567 shows as "1,234,567" in an English
    /// culture. The label turns green when the cost is at or below the current gold and red
    /// otherwise.
    /// </summary>
    void UpdateCostColor()
    {
        costLabel.text = "COST: " + currentCost.ToString("#,##0");

        if (currentCost <= goldHandler.GetCurrentGold())
        {
            costLabel.color = Color.green;
        }
        else
        {
            costLabel.color = Color.red;
        }
    }

    void Buy()
    {
        // The cast drops nothing, because currentCost is already whole. If MakePurchase returns
        // false, the cost, the counts and the broadcast all stay unchanged.
        if(goldHandler.MakePurchase((int)currentCost))
        {
            // The new price is set before the unit is added. With a cost of 200 and a factor of
            // 1.1, the next price is 220.
            currentCost *= percentIncrease;
            currentCost = (int)currentCost;

            switch(purchaseType)
            {
                case PurchaseType.PickaxeUpgrade:
                    goldHandler.UpgradePickaxe();
                    break;
                case PurchaseType.Miner:
                    goldHandler.AddMiner();
                    break;
                case PurchaseType.Dredge:
                    goldHandler.AddGoldDredge();
                    break;
                case PurchaseType.Sifter:
                    goldHandler.AddSifter();
                    break;
                case PurchaseType.Lasers:
                    goldHandler.AddLaser();
                    break;
                case PurchaseType.Robots:
                    goldHandler.AddRobot();
                    break;
                case PurchaseType.Supervisor:
                    goldHandler.AddSupervisor();
                    break;
                case PurchaseType.MutantMiners:
                    goldHandler.AddMutantMiner();
                    break;
                case PurchaseType.Aliens:
                    goldHandler.AddAlien();
                    break;
                case PurchaseType.ProfDex:
                    goldHandler.AddProfessorDex();
                    break;                                   
            }

            // Sent to this GameObject and all its children, so any component with that method can
            // update a displayed count.
            BroadcastMessage("IncreaseUpgradeNumber");
        }
    }

    void UpdateInfo()
    {

    }
}
