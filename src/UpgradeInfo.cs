/*
 * Shows a description label for one purchasable item and how many of it the player owns. Start
 * caches the UILabel on the same object and loads the owned count from PlayerPrefs, using the key
 * that matches purchaseType. Update then rebuilds the label text every frame from that cached
 * count, so a changed count appears on the next frame. IncreaseUpgradeNumber raises only the
 * cached count and writes nothing to PlayerPrefs.
 */
using UnityEngine;

public class UpgradeInfo : MonoBehaviour {
	/// <summary>
	/// Set per instance; it selects both the saved key read in Start and the text built in Update.
	/// </summary>
	public PurchaseType purchaseType;
	
	public enum PurchaseType
	{
		PickaxeUpgrade,
		Miner,
		Supervisor,
		Dredge,
		Sifter,
		Laser,
		Robot,
		Alien,
		MutantMiner,
		ProfDex
	};
	
	
	/// <summary>
	/// Owned count for purchaseType, read once in Start and afterwards changed only by
	/// IncreaseUpgradeNumber.
	/// </summary>
	private int amount;
	
	/// <summary>
	/// Assigned in Start; Update relies on Unity calling Start before the first Update.
	/// </summary>
	private UILabel ourLabel;
	
	// Use this for initialization
	void Start () {
		ourLabel = GetComponent<UILabel>();
		
		// Every enum value has a case here, so amount is always loaded from a saved key, and a key
		// that was never saved gives 0.
		switch (purchaseType)
		{
			
		case PurchaseType.PickaxeUpgrade:
			amount = PlayerPrefs.GetInt(SaveData.PickAxeUpgrades, 0);
			break;
		case PurchaseType.Miner:
			amount = PlayerPrefs.GetInt(SaveData.CurrentMiners, 0);
			break;
		case PurchaseType.Supervisor:
			amount = PlayerPrefs.GetInt(SaveData.CurrentSupervisors, 0);
			break;
		case PurchaseType.Dredge:
			amount = PlayerPrefs.GetInt(SaveData.CurrentDredges, 0);
			break;
		case PurchaseType.Sifter:
			amount = PlayerPrefs.GetInt(SaveData.CurrentSifters, 0);
			break;
		case PurchaseType.Laser:
			amount = PlayerPrefs.GetInt(SaveData.CurrentLasers, 0);
			break;
		case PurchaseType.Robot:
			amount = PlayerPrefs.GetInt(SaveData.CurrentRobots, 0);
			break;
		case PurchaseType.MutantMiner:
			amount = PlayerPrefs.GetInt(SaveData.CurrentMutantMiners, 0);
			break;
		case PurchaseType.Alien:
			amount = PlayerPrefs.GetInt(SaveData.CurrentAliens, 0);
			break;
		case PurchaseType.ProfDex:
			amount = PlayerPrefs.GetInt(SaveData.CurrentProfDex, 0);
			break;
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		switch (purchaseType)
		{
			
		case PurchaseType.PickaxeUpgrade:
			// The offered per-tap value is amount + 2, so with 0 upgrades the text says 2 and with
			// 3 upgrades it says 5.
			ourLabel.text = "Upgrade your pickaxe to give " + (amount + 2).ToString("#,##0") + " base gold per tap.";
			break;
		case PurchaseType.Miner:
			// Only a count of exactly one gets the singular noun and an unformatted number; every
			// other count, 0 included, uses the plural.
			if (amount == 1)
			{
				ourLabel.text = "Miners collect gold for you.\nYou have " + amount + " miner.";
			}
			else
			{
				// The "#,##0" format adds group separators for the current culture, so 12345 shows
				// as 12,345 in English cultures.
				ourLabel.text = "Miners collect gold for you.\nYou have " + amount.ToString("#,##0") + " miners.";
			}
			break;
		case PurchaseType.Supervisor:
			
			if (amount == 1)
			{
				ourLabel.text = "Give +30% output.\nYou have " + amount + " supervisor.";
			}
			else
			{
				ourLabel.text = "Give +30% output.\nYou have " + amount.ToString("#,##0") + " supervisors.";
			}
			break;
		case PurchaseType.Dredge:
			if (amount == 1)
			{
				ourLabel.text = "Gold collecting machines.\nYou have " + amount + " dredge.";
			}
			else
			{
				ourLabel.text = "Gold collecting machines.\nYou have " + amount.ToString("#,##0") + " dredges.";
			}
			break;
		case PurchaseType.Sifter:
			if (amount == 1)
			{
				ourLabel.text = "Sifters give +10% output.\nYou have " + amount + " sifter.";
			}
			else
			{
				ourLabel.text = "Sifters give +10% output.\nYou have " + amount.ToString("#,##0") + " sifters.";
			}
			break;
		case PurchaseType.Laser:
			if (amount == 1)
			{
				ourLabel.text = "Extract large gold chunks.\nYou have " + amount + " laser.";
			}
			else
			{
				ourLabel.text = "Extract large gold chunks.\nYou have " + amount.ToString("#,##0") + " lasers.";
			}
			break;
		case PurchaseType.Robot:
			if (amount == 1)
			{
				ourLabel.text = "Gold collecting robots.\nYou have " + amount + " robot.";
			}
			else
			{
				ourLabel.text = "Gold collecting robots.\nYou have " + amount.ToString("#,##0") + " robots.";
			}
			break;
		case PurchaseType.MutantMiner:
			if (amount == 1)
			{
				ourLabel.text = "More arms, more gold.\nYou have " + amount + " mutant miner.";
			}
			else
			{
				ourLabel.text = "More arms, more gold.\nYou have " + amount.ToString("#,##0") + " mutant miners.";
			}
			break;
		case PurchaseType.Alien:
			if (amount == 1)
			{
				ourLabel.text = "Don't ask questions.\nYou have " + amount + " alien helping.";
			}
			else
			{
				ourLabel.text = "Don't ask questions.\nYou have " + amount.ToString("#,##0") + " aliens helping.";
			}
			break;
		case PurchaseType.ProfDex:
			if (amount == 1)
			{
				ourLabel.text = "Creates synthetic gold.\nYou have " + amount + " scientist.";
			}
			else
			{
				ourLabel.text = "Creates synthetic gold.\nYou have " + amount.ToString("#,##0") + " scientists.";
			}
			break;
		}
	}
	
	/// <summary>
	/// Raises the in-memory count by one and the label shows it on the next Update; PlayerPrefs is
	/// not written here.
	/// </summary>
	public void IncreaseUpgradeNumber()
	{
		amount++;
	}
}
