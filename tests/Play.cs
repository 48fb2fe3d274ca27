using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game started as the example starts it, on a save file of the tests' own.
/// </summary>
static class Play
{
	static readonly string saveFile = Path.Combine(Path.GetTempPath(), "gold-mining-tests-PlayerPrefs.txt");

	/// <summary>
	/// A first start with no save; the promo popup counts as seen unless asked for.
	/// </summary>
	public static void New(bool popupSeen = true)
	{
		File.Delete(saveFile);
		Program.Start(saveFile);
		if (popupSeen)
		{
			PlayerPrefs.SetInt("PopupBeenSeen", 1);
		}
	}

	/// <summary>
	/// Quits, saving, and starts again.
	/// </summary>
	public static void Restart()
	{
		PlayerPrefs.Save();
		Program.Start(saveFile);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Run(command);
		}
	}

	public static GameObject Find(string name)
	{
		return EngineHost.Objects.FirstOrDefault(o => o.name == name);
	}

	public static UILabel Label(string name)
	{
		return Find(name).GetComponent<UILabel>();
	}

	public static Color Sprite(string name)
	{
		return Find(name).GetComponent<SpriteRenderer>().color;
	}
}
