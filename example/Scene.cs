// The game's one level, built in code as a Unity scene would hold it: every object with its components,
// their fields and the children they are joined to. Sprites are blank placeholders; numbers are plain values.
using System;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Starting cost of each item, in PurchaseWindow.PurchaseType order; from the third on, also the
	/// lifetime gold that unlocks its tab.
	/// </summary>
	static readonly float[] costs = { 10, 15, 100, 500, 1000, 5000, 20000, 100000, 500000, 2000000 };

	/// <summary>
	/// Called at start by Program.Start and again through EngineHost.LoadLevel after a level load
	/// has cleared every root, so it must make the whole scene afresh each time.
	/// </summary>
	public static void Build()
	{
		GameObject camera = new GameObject("MainCamera") { tag = "MainCamera" };
		camera.AddComponent<Camera>().orthographicSize = 5;
		camera.transform.position = new Vector3(0, 0, -10);

		GameObject screen = new GameObject("ScreenHandler");
		screen.AddComponent<ScreenHandler>();
		screen.AddComponent<ResetAll>().resetAllOnStart = false;

		Gold gold = new GameObject("Gold").AddComponent<Gold>();
		gold.gold = Label("GoldLabel", gold.transform, 0, 4.5f);
		gold.gps = Label("GpsLabel", gold.transform, 0, 4);
		// Starts unparented and inactive; active copies of it appear as GoldMinedText(Clone), the
		// name Instantiate gives a root copy.
		GameObject minedText = Label("GoldMinedText", null, 0, 0).gameObject;
		minedText.AddComponent<GoldMinedHUD>();
		minedText.SetActive(false);
		gold.pickaxeMinedText = minedText;

		GameObject pickaxe = Box("Pickaxe", null, 0, 0, 2, 2);
		pickaxe.AddComponent<SpriteRenderer>();
		pickaxe.AddComponent<MainPickaxe>().goldHandler = gold;
		// On the 684 x 1216 screen with orthographic size 5, the fraction (0.5, 0.45) is screen
		// point (342, 547.2), which this camera maps to world point (0, -0.5).
		pickaxe.AddComponent<CalculateStartingPosition>().fixedPositionPercent = new Vector2(0.5f, 0.45f);

		GameObject background = Add("WindowBackground", null, 0, 1);
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<ShowHideInfo>().objectToHide = pickaxe;
		background.SetActive(false);

		GameObject notification = Add("UnlockedNotification", null, 0, 3.3f);
		notification.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		notification.AddComponent<FadeOut>();

		GameObject bar = new GameObject("StoreBar");
		bar.AddComponent<MainStoreHandling>().storeBar = bar;

		GameObject options = Add("OptionsWindow", null, 0, 2.5f);
		Box("OptionReset", options.transform, -1.2f, 0, 1, 1).AddComponent<OptionYes>().option = OptionYes.Option.Reset;
		Box("OptionQuit", options.transform, 0, 0, 1, 1).AddComponent<OptionYes>().option = OptionYes.Option.Quit;
		Box("OptionNo", options.transform, 1.2f, 0, 1, 1).AddComponent<OptionNo>();
		options.SetActive(false);
		// Options takes slot 0 with no gold threshold, and its own window serves as its
		// background, while the purchase tabs share WindowBackground.
		Tab(bar, 0, "Options", options, options, 0, notification);

		// Enum.GetValues yields the items in value order and each value indexes costs, so more
		// than ten members would make costs[item] throw.
		foreach (PurchaseWindow.PurchaseType type in Enum.GetValues(typeof(PurchaseWindow.PurchaseType)))
		{
			int item = (int)type;
			GameObject window = Add(type + "Window", null, 0, 1);
			PurchaseWindow purchase = window.AddComponent<PurchaseWindow>();
			purchase.startingCost = costs[item];
			purchase.percentIncrease = 1.15f;
			purchase.purchaseType = type;
			purchase.goldHandler = gold;
			Box(type + "Buy", window.transform, 0, -2.5f, 2, 0.8f).AddComponent<BuyButton>();
			purchase.costLabel = Label(type + "Cost", window.transform, 0, -1.5f);
			// The info's enum names the same items, in the singular.
			Label(type + "Info", window.transform, 0, 0).gameObject.AddComponent<UpgradeInfo>().purchaseType =
				(UpgradeInfo.PurchaseType)Enum.Parse(typeof(UpgradeInfo.PurchaseType), type.ToString().TrimEnd('s'));
			window.SetActive(false);
			// Items 0 and 1 start unlocked and later ones unlock at their starting cost, so item
			// 2, the Supervisor tab in slot 3, needs 100.
			Tab(bar, item + 1, type.ToString(), window, background, item < 2 ? 0 : (int)costs[item], notification);
		}

		GameObject popup = Add("PromoPopup", null, 0, 0);
		// At z -1 the popup's boxes come first in Physics2D.OverlapPoint, which takes the lowest
		// z, so PromoLink wins over the pickaxe box it overlaps.
		popup.transform.position = new Vector3(0, 0, -1);
		PopupHandler promo = popup.AddComponent<PopupHandler>();
		promo.stuffToHide = new[] { bar, pickaxe };
		promo.closeAdBox = Box("PromoClose", popup.transform, 2, 3.5f, 0.6f, 0.6f).GetComponent<BoxCollider2D>();
		promo.expFarmerLinkBox = Box("PromoLink", popup.transform, 0, -1, 3, 1).GetComponent<BoxCollider2D>();
	}

	/// <summary>
	/// A store tab in the bottom row, its lock icon as its first child.
	/// </summary>
	static void Tab(GameObject bar, int slot, string item, GameObject window, GameObject background, int unlockAt, GameObject notification)
	{
		// Slot 0 sits at x -2.2 and slot 10 at 8.8, far past the half width of 2.8125 the camera
		// shows, so later tabs start off screen.
		GameObject tab = Box(item + "Tab", bar.transform, -2.2f + 1.1f * slot, -4.2f, 1, 1);
		tab.tag = "Button";
		tab.AddComponent<SpriteRenderer>();
		Add(item + "Lock", tab.transform, 0, 0).AddComponent<SpriteRenderer>();
		StoreButtonHandler handler = tab.AddComponent<StoreButtonHandler>();
		handler.purchaseWindow = window;
		handler.purchaseWindowBackground = background;
		handler.lifeGoldToUnlock = unlockAt;
		handler.unlockedNotification = notification;
	}

	/// <summary>
	/// The parent is set first, so x and y count from it; the setter moves the object from the
	/// roots list into the parent's children, and a null parent keeps it a root.
	/// </summary>
	static GameObject Add(string name, Transform parent, float x, float y)
	{
		GameObject added = new GameObject(name);
		added.transform.parent = parent;
		added.transform.localPosition = new Vector3(x, y, 0);
		return added;
	}

	static GameObject Box(string name, Transform parent, float x, float y, float width, float height)
	{
		GameObject box = Add(name, parent, x, y);
		box.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return box;
	}

	static UILabel Label(string name, Transform parent, float x, float y)
	{
		return Add(name, parent, x, y).AddComponent<UILabel>();
	}
}
