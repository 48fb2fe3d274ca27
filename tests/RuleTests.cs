/*
 * Checks game rules by planting counts and gold straight into PlayerPrefs after Play.New, driving
 * the game with text commands, then reading labels, object positions or saved values back. Most
 * label checks follow a short wait or a tab click so the display can catch up with the planted
 * values.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on, where a fault would go unseen by the job tests.
/// </summary>
public class GoldRules
{
	[Fact]
	public void SupervisorsAndSiftersAddToOneMultiplier()
	{
		Play.New();
		PlayerPrefs.SetInt(SaveData.CurrentMiners, 10);
		PlayerPrefs.SetInt(SaveData.CurrentSupervisors, 2);
		PlayerPrefs.SetInt(SaveData.CurrentSifters, 1);
		Play.Do("wait 0.1");
		Assert.Equal("Gold Per Second: 3.6", Play.Label("GpsLabel").text);
	}

	[Fact]
	public void ATapEarnsUpgradesPlusOneTimesTheMultiplierAndItsLabelTruncates()
	{
		Play.New();
		PlayerPrefs.SetInt(SaveData.PickAxeUpgrades, 2);
		PlayerPrefs.SetInt(SaveData.CurrentSupervisors, 1);
		Play.Do("click Pickaxe");
		// Two upgrades give (2 + 1) × the multiplier = 3.9, so one supervisor makes the multiplier
		// 1.3; the floating label shows only the whole part, "+3".
		Assert.Equal(3.9f, PlayerPrefs.GetFloat(SaveData.CurrentGold, 0), 4);
		Assert.Equal("+3", Play.Label("GoldMinedText(Clone)").text);
	}

	[Fact]
	public void SpendingLeavesLifetimeGoldAlone()
	{
		Play.New();
		PlayerPrefs.SetFloat(SaveData.CurrentGold, 20);
		PlayerPrefs.SetFloat(SaveData.LifeTimeGold, 20);
		Play.Do("click MinerTab", "click MinerBuy");
		// The miner costs 15 here: current gold drops from 20 to 5 while lifetime gold stays at
		// 20.
		Assert.Equal(5f, PlayerPrefs.GetFloat(SaveData.CurrentGold, 0), 1);
		Assert.Equal(20f, PlayerPrefs.GetFloat(SaveData.LifeTimeGold, 0), 1);
	}
}

public class StoreRules
{
	[Fact]
	public void TheCostIsRebuiltFromTheSavedCount()
	{
		Play.New();
		PlayerPrefs.SetInt(SaveData.CurrentSupervisors, 3);
		PlayerPrefs.SetFloat(SaveData.LifeTimeGold, 100);
		Play.Do("click SupervisorTab", "wait 0.1");
		Assert.Equal("COST: 151", Play.Label("SupervisorCost").text);
	}

	[Fact]
	public void InfoCountsUseThePluralWithThousandsAndThePickaxeShowsTheNextValue()
	{
		Play.New();
		// A count of 1250 tests the separator and plural; three upgrades show the next base value,
		// 3 + 2 = 5, not the current 4.
		PlayerPrefs.SetInt(SaveData.CurrentMiners, 1250);
		PlayerPrefs.SetInt(SaveData.PickAxeUpgrades, 3);
		Play.Do("click MinerTab", "wait 0.1");
		Assert.Equal("Miners collect gold for you.\nYou have 1,250 miners.", Play.Label("MinerInfo").text);
		Play.Do("click PickaxeUpgradeTab", "wait 0.1");
		Assert.Equal("Upgrade your pickaxe to give 5 base gold per tap.", Play.Label("PickaxeUpgradeInfo").text);
	}

	[Fact]
	public void AReleaseOffThePressedTabOpensNothing()
	{
		Play.New();
		// The press lands on the tab bar at y 80 and the release at y 600, away from the tab.
		Play.Do("drag 342 80 342 600");
		Assert.Null(Play.Find("MinerWindow"));
	}

	[Fact]
	public void ADragAboveTheBarDoesNotScroll()
	{
		Play.New();
		// A leftward drag at y 400 is above the bar, so OptionsTab keeps its start x of -2.2.
		Play.Do("drag 600 400 100 400");
		Assert.Equal(-2.2f, Play.Find("OptionsTab").transform.position.x, 3);
	}

	[Fact]
	public void ScrollingStopsAtBothEnds()
	{
		Play.New();
		Play.Do("drag 100 80 600 80");
		Assert.Equal(-2.2f, Play.Find("OptionsTab").transform.position.x, 3);
		// From the left end a rightward drag cannot move further; two leftward drags reach the
		// right end.
		Play.Do("drag 600 80 40 80", "drag 600 80 40 80");
		float edge = Camera.main.ScreenToWorldPoint(new Vector3(684 * 0.9f, 0, 0)).x;
		Assert.Equal(edge, Play.Find("ProfDexTab").transform.position.x, 3);
	}
}

public class PopupRules
{
	[Fact]
	public void TheLinkBoxOpensTheStorePageAndMarksThePopupSeen()
	{
		Play.New(popupSeen: false);
		TextWriter screen = Console.Out;
		StringWriter printed = new StringWriter();
		// The store page opens as a printed "OpenURL:" line, so console output is captured and
		// then put back.
		Console.SetOut(printed);
		Play.Do("wait 0.1", "click PromoLink");
		Console.SetOut(screen);
		Assert.StartsWith("OpenURL: https://", printed.ToString());
		Assert.Null(Play.Find("PromoPopup"));
		Assert.NotNull(Play.Find("Pickaxe"));
		Assert.Equal(1, PlayerPrefs.GetInt("PopupBeenSeen", 0));
	}

	[Fact]
	public void OptionNoHidesTheOptions()
	{
		Play.New();
		Play.Do("click OptionsTab", "click OptionNo");
		Assert.Null(Play.Find("OptionsWindow"));
		Assert.NotNull(Play.Find("Pickaxe"));
	}

	[Fact]
	public void OptionQuitEndsTheGame()
	{
		Play.New();
		Play.Do("click OptionsTab");
		// Run returns false once the quit option ends the game.
		Assert.False(Program.Run("click OptionQuit"));
	}
}
