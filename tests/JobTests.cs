/*
 * Each test starts a game with Play.New, may seed PlayerPrefs directly, then drives the example's
 * Program commands through Play.Do and checks labels, sprite colours and what Play.Find returns. A
 * wait of t seconds runs Math.Round(t x 60) frames of 1/60 s, and a click takes two frames,
 * pressed then released, at the target's screen centre, so timings below are counted in frames.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, played through the example's scene and commands.
/// </summary>
public class JobTests
{
	[Fact]
	public void TappingThePickaxeMinesGoldWithARisingLabelAndASwing()
	{
		Play.New();
		Play.Do("wait 0.1", "click Pickaxe");
		Assert.Equal("Gold: 1", Play.Label("GoldLabel").text);
		Assert.Equal("+1", Play.Label("GoldMinedText(Clone)").text);
		Transform pickaxe = Play.Find("Pickaxe").transform;
		float swing = 0;
		// Each wait 0.017 is Math.Round(1.02) = 1 frame, so the loop samples the swing angle over
		// 12 frames, 0.2 s, expecting a peak of 30 degrees and a return to 0 by the end.
		for (int frame = 0; frame < 12; frame++)
		{
			Play.Do("wait 0.017");
			swing = Math.Max(swing, pickaxe.localEulerAngles.z);
		}
		Assert.Equal(30f, swing, 2);
		Assert.Equal(0f, pickaxe.localEulerAngles.z);
		// Counting from the press frame, 2 + 12 + 54 = 68 frames, about 1.13 s, the label is still
		// there; 12 frames later, about 1.33 s, it has gone.
		Play.Do("wait 0.9");
		Assert.NotNull(Play.Find("GoldMinedText(Clone)"));
		Play.Do("wait 0.2");
		Assert.Null(Play.Find("GoldMinedText(Clone)"));
	}

	[Fact]
	public void MinersEarnGoldEachSecond()
	{
		Play.New();
		PlayerPrefs.SetInt(SaveData.CurrentMiners, 10);
		// Ten stored miners over 600 frames: the test expects 2.1 gold per second and 21 gold,
		// that is 2.1 x 10.
		Play.Do("wait 10");
		Assert.Equal("Gold Per Second: 2.1", Play.Label("GpsLabel").text);
		Assert.Equal("Gold: 21", Play.Label("GoldLabel").text);
	}

	[Fact]
	public void BuyingAnItemChargesItsCostAndRaisesIt()
	{
		Play.New();
		PlayerPrefs.SetFloat(SaveData.CurrentGold, 20);
		Play.Do("click MinerTab", "wait 0.1");
		Assert.Equal("COST: 15", Play.Label("MinerCost").text);
		// 20 gold covers the cost of 15, shown green; after buying, 5 gold is short of 17, shown
		// red, and the second buy changes nothing.
		Assert.Equal(Color.green, Play.Label("MinerCost").color);
		Play.Do("click MinerBuy", "wait 0.1");
		Assert.Equal("Gold: 5", Play.Label("GoldLabel").text);
		Assert.Equal("COST: 17", Play.Label("MinerCost").text);
		Assert.Equal(Color.red, Play.Label("MinerCost").color);
		Assert.Equal("Miners collect gold for you.\nYou have 1 miner.", Play.Label("MinerInfo").text);

		Play.Do("click MinerBuy", "wait 0.1");
		Assert.Equal("Gold: 5", Play.Label("GoldLabel").text);
		Assert.Equal("COST: 17", Play.Label("MinerCost").text);
		Assert.EndsWith("1 miner.", Play.Label("MinerInfo").text);
	}

	[Fact]
	public void StoreTabsOpenOneWindowAtATimeAndScroll()
	{
		Play.New();
		Play.Do("click MinerTab");
		Assert.NotNull(Play.Find("MinerWindow"));
		Assert.Null(Play.Find("Pickaxe"));
		Play.Do("click PickaxeUpgradeTab");
		Assert.Null(Play.Find("MinerWindow"));
		Assert.NotNull(Play.Find("PickaxeUpgradeWindow"));
		Play.Do("click PickaxeUpgradeTab");
		Assert.Null(Play.Find("PickaxeUpgradeWindow"));
		Assert.NotNull(Play.Find("Pickaxe"));

		// The button is held for 11 frames moving 50 px a frame from x 600 to 100, then released;
		// the Options tab is expected to move from -2.2 to -6.2.
		Play.Do("drag 600 80 100 80");
		Assert.Equal(-6.2f, Play.Find("OptionsTab").transform.position.x, 3);
	}

	[Fact]
	public void ALockedTabUnlocksWhenLifetimeGoldReachesItsThreshold()
	{
		Play.New();
		// 99 lifetime gold is one short of the Supervisor threshold of 100, costs[2] in Scene, so
		// one pickaxe tap unlocks it.
		PlayerPrefs.SetFloat(SaveData.LifeTimeGold, 99);
		Play.Do("click SupervisorTab");
		Assert.Null(Play.Find("SupervisorWindow"));
		Assert.Equal(Color.black, Play.Sprite("SupervisorTab"));
		Assert.NotNull(Play.Find("SupervisorLock"));

		Play.Do("click Pickaxe", "wait 0.1");
		Assert.Equal(Color.white, Play.Sprite("SupervisorTab"));
		Assert.Null(Play.Find("SupervisorLock"));
		Assert.Equal(Color.white, Play.Sprite("UnlockedNotification"));
		Play.Do("wait 3");
		Assert.True(Play.Sprite("UnlockedNotification").a <= 0);
	}

	[Fact]
	public void ProgressComesBackAfterAQuit()
	{
		Play.New();
		PlayerPrefs.SetFloat(SaveData.CurrentGold, 100);
		PlayerPrefs.SetFloat(SaveData.LifeTimeGold, 99);
		// 100 + 1 from the tap - 15 for a miner leaves 86; the tap also lifts lifetime gold to
		// 100, so Supervisor unlocks before the restart and its notification stays at alpha 0
		// afterwards.
		Play.Do("click Pickaxe", "click MinerTab", "click MinerBuy", "click MinerTab");
		Play.Restart();
		Play.Do("click MinerTab", "wait 0.1");
		Assert.Equal("Gold: 86", Play.Label("GoldLabel").text);
		Assert.Equal("Gold Per Second: 0.2", Play.Label("GpsLabel").text);
		Assert.Equal("COST: 17", Play.Label("MinerCost").text);
		Assert.EndsWith("1 miner.", Play.Label("MinerInfo").text);
		Assert.Equal(Color.white, Play.Sprite("SupervisorTab"));
		Assert.Equal(0f, Play.Sprite("UnlockedNotification").a);
	}

	[Fact]
	public void ResetInOptionsWipesTheSaveAndReloadsTheLevel()
	{
		Play.New();
		Play.Do("click Pickaxe", "click OptionsTab", "click OptionReset", "wait 0.1");
		Assert.Equal("Gold: 0", Play.Label("GoldLabel").text);
		Assert.NotNull(Play.Find("PromoPopup"));
		Assert.Equal(0, PlayerPrefs.GetInt(SaveData.LifeTimeClicks, 0));
	}

	[Fact]
	public void EscapeQuitsAndTheScreenNeverSleeps()
	{
		Play.New();
		Play.Do("wait 0.1");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// Run returns false once the escape frame has made the game quit.
		Assert.False(Program.Run("key escape"));
	}

	[Fact]
	public void ThePromoPopupShowsOnceUntilClosed()
	{
		Play.New(popupSeen: false);
		Play.Do("wait 0.1");
		Assert.Null(Play.Find("StoreBar"));
		Assert.Null(Play.Find("Pickaxe"));
		Play.Do("click PromoClose");
		Assert.Null(Play.Find("PromoPopup"));
		Assert.NotNull(Play.Find("StoreBar"));
		Assert.NotNull(Play.Find("Pickaxe"));

		Play.Restart();
		Play.Do("wait 0.1");
		Assert.Null(Play.Find("PromoPopup"));
		Assert.NotNull(Play.Find("StoreBar"));
		Assert.NotNull(Play.Find("Pickaxe"));
	}

	[Fact]
	public void ResetAllOnStartErasesTheSave()
	{
		Play.New();
		PlayerPrefs.SetFloat(SaveData.CurrentGold, 50);
		Play.Find("ScreenHandler").GetComponent<ResetAll>().resetAllOnStart = true;
		Play.Do("wait 0.1");
		Assert.Equal("Gold: 0", Play.Label("GoldLabel").text);
		Assert.NotNull(Play.Find("PromoPopup"));
	}

	[Fact]
	public void ThePickaxeStandsAtItsFractionOfTheScreen()
	{
		Play.New();
		Play.Do("wait 0.1");
		Vector3 onScreen = Camera.main.WorldToScreenPoint(Play.Find("Pickaxe").transform.position);
		// That is 342 and 547.2 px on the 684 x 1216 screen.
		Assert.Equal(0.5f * 684, onScreen.x, 2);
		Assert.Equal(0.45f * 1216, onScreen.y, 2);
	}
}
