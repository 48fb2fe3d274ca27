/*
 * Runs the idle-game economy. Start restores unit counts and gold from PlayerPrefs, and Update
 * accrues passive income every frame. FixedUpdate writes gold, lifetime gold and clicks back and
 * refreshes the two labels. Producer units add a flat amount of gold per second each. Supervisors
 * and sifters only scale income through a shared multiplier, which also applies to pickaxe clicks.
 * Spending goes through MakePurchase, and each Add method raises one count and saves it at once.
 */
using UnityEngine;

public class Gold : MonoBehaviour {
	/// <summary>
	/// Stored as a float so that small per-frame income can build up; it is shown and spent as
	/// whole numbers.
	/// </summary>
	float currentGold = 0;
	float lifetimeGold = 0;
	float currentGPS = 0;

	int pickaxeUpgrades = 0;
	int miners = 0;
	int supervisors = 0;
	int goldDredges = 0;
	int sifters = 0;
	int lasers = 0;
	int robots = 0;
	int mutantMiners = 0;
	int aliens = 0;
	int professorDex = 0;
	int lifetimeClicks = 0;

	public UILabel gold;
	public UILabel gps;
	
	public GameObject pickaxeMinedText;
	
	public float minerGPS = 0.21f;
	public float dredgeGPS = 1.6f;
	public float laserGPS = 1.6f;
	public float robotGPS = 1.6f;
	public float mutantMinerGPS = 1.6f;
	public float alienGPS = 1.6f;
	public float profDexGPS = 1.6f;
	/// <summary>
	/// This is a multiplier added per supervisor; 0.3 means each supervisor adds 30% to all income.
	/// </summary>
	public float supervisorPecent = 0.3f;
	public float sifterPercent = 0.1f;

	void Start () {
		pickaxeUpgrades = PlayerPrefs.GetInt(SaveData.PickAxeUpgrades, 0);
		miners = PlayerPrefs.GetInt(SaveData.CurrentMiners, 0);
		goldDredges = PlayerPrefs.GetInt(SaveData.CurrentDredges, 0);
		sifters = PlayerPrefs.GetInt(SaveData.CurrentSifters, 0);
		supervisors = PlayerPrefs.GetInt(SaveData.CurrentSupervisors, 0);
		lasers = PlayerPrefs.GetInt(SaveData.CurrentLasers, 0);
		robots = PlayerPrefs.GetInt(SaveData.CurrentRobots, 0);
		mutantMiners = PlayerPrefs.GetInt(SaveData.CurrentMutantMiners, 0);
		aliens = PlayerPrefs.GetInt(SaveData.CurrentAliens, 0);
		professorDex = PlayerPrefs.GetInt(SaveData.CurrentProfDex, 0);

		currentGold = PlayerPrefs.GetFloat(SaveData.CurrentGold, 0);
		lifetimeGold = PlayerPrefs.GetFloat(SaveData.LifeTimeGold, 0);
		lifetimeClicks = PlayerPrefs.GetInt(SaveData.LifeTimeClicks, 0);
	}

	void Update () {
		// The rate is recomputed every frame, so new units count at once; deltaTime keeps the gain
		// per second independent of frame rate.
		currentGPS = TotalGPS() * TotalPercentIncrease();
		currentGold += currentGPS * Time.deltaTime;
		lifetimeGold += currentGPS * Time.deltaTime;
	}

	void FixedUpdate()
	{
		// Unit counts are saved by their Add and Upgrade methods, so only the totals that change
		// all the time are written here.
		PlayerPrefs.SetFloat(SaveData.CurrentGold, currentGold);
		PlayerPrefs.SetFloat(SaveData.LifeTimeGold, lifetimeGold);
		PlayerPrefs.SetInt(SaveData.LifeTimeClicks, lifetimeClicks);
		UpdateGoldDisplay();
	}
	
	public void IncreaseGoldPickAxe()
	{
		// For example, 2 upgrades, 1 supervisor and 1 sifter give 3 × 1.4 = 4.2 gold, and the
		// floating text shows 4.
		float earnedGold = 1 * (pickaxeUpgrades + 1) * TotalPercentIncrease();
		currentGold += earnedGold;
		lifetimeGold += earnedGold;
		GameObject minedText = (GameObject)Instantiate (pickaxeMinedText, transform.position, transform.rotation);
		minedText.GetComponent<GoldMinedHUD>().goldMined = (int)earnedGold;
		UpdateGoldDisplay();
		lifetimeClicks += 1;
	}

	void UpdateGoldDisplay()
	{
		// These custom formats add thousands separators and round, so 12345.6 gold reads 12,346.
		gold.text = "Gold: " +  currentGold.ToString("#,##0");
		gps.text = "Gold Per Second: " + currentGPS.ToString("#,##0.0");
	}

	public void UpgradePickaxe()
	{
		pickaxeUpgrades += 1;
		PlayerPrefs.SetInt(SaveData.PickAxeUpgrades, pickaxeUpgrades);
	}

	void SetGoldStart()
	{
		gold.text = ((int)PlayerPrefs.GetFloat(SaveData.CurrentGold, 0)).ToString();
	}

	public int GetCurrentGold()
	{	
		// Truncates toward zero, so 9.99 gold reports 9.
		return (int)currentGold;
	}

	public bool MakePurchase(int purchaseAmount)
	{
		bool purchased = false;
		// Compares against the fractional balance. If it fails, gold is left as it was and false
		// is returned. Spending never lowers lifetimeGold.
		if(purchaseAmount <= currentGold)
		{
			purchased = true;
			currentGold -= purchaseAmount;
		}
		return purchased;
	}

	public void AddMiner()
	{
		miners += 1;
		PlayerPrefs.SetInt(SaveData.CurrentMiners, miners);
	}

	public void AddGoldDredge()
	{
		goldDredges += 1;
		PlayerPrefs.SetInt(SaveData.CurrentDredges, goldDredges);
	}

	public void AddSifter()
	{
		sifters += 1;
		PlayerPrefs.SetInt(SaveData.CurrentSifters, sifters);
	}

	public void AddLaser()
	{
		lasers += 1;
		PlayerPrefs.SetInt(SaveData.CurrentLasers, lasers);
	}

	public void AddRobot()
	{
		robots += 1;
		PlayerPrefs.SetInt(SaveData.CurrentRobots, robots);
	}

	public void AddSupervisor()
	{
		supervisors += 1;
		PlayerPrefs.SetInt(SaveData.CurrentSupervisors, supervisors);
	}

	public void AddMutantMiner()
	{
		mutantMiners += 1;
		PlayerPrefs.SetInt(SaveData.CurrentMutantMiners, mutantMiners);
	}

	public void AddAlien()
	{
		aliens += 1;
		PlayerPrefs.SetInt(SaveData.CurrentAliens, aliens);
	}

	public void AddProfessorDex()
	{
		professorDex += 1;
		PlayerPrefs.SetInt(SaveData.CurrentProfDex, professorDex);
	}

	/// <summary>
	/// Supervisors and sifters add nothing here; they only feed TotalPercentIncrease.
	/// </summary>
	float TotalGPS()
	{		
		return MinerGPS() + DredgeGPS() + LaserGPS() + RobotGPS() + MutantMinerGPS() + AlienGPS() + ProfessorGPS();
	}

	float TotalPercentIncrease()
	{
		// With 2 supervisors and 3 sifters at the default rates, this gives 1 + 0.6 + 0.3 = 1.9.
		return (1 + (SupervisorPercent() + SifterPercent()));
	}

	float SupervisorPercent()
	{
		return (supervisors * supervisorPecent);
	}

	float SifterPercent()
	{
		return (sifters * sifterPercent);
	}

	float MinerGPS()
	{
		return (miners * minerGPS);
	}

	float DredgeGPS()
	{
		return (goldDredges * dredgeGPS);
	}

	float RobotGPS()
	{
		return (robots * robotGPS);
	}

	float LaserGPS()
	{
		return (lasers * laserGPS);
	}

	float MutantMinerGPS()
	{
		return (mutantMiners * mutantMinerGPS);
	}

	float AlienGPS()
	{
		return (aliens * alienGPS);
	}

	float ProfessorGPS()
	{
		return (professorDex * profDexGPS);
	}
}
