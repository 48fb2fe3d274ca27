// The start: plays the host's part that Unity plays on a phone. It builds the scene, runs frames of
// 1/60 s, takes the player's input as typed commands and shows the screen as text.
//   dotnet run --project example [-- SAVEFILE]
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	const float FrameTime = 1f / 60;
	static Vector3 mouse;

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		Step(mouse, false, KeyCode.None);
		string line;
		while ((line = Console.ReadLine()) != null && Run(line))
		{
		}
		if (EngineHost.Quit)
		{
			Console.WriteLine("The game quit.");
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Starts the game: PlayerPrefs from saveFile and the scene on a 684 x 1216 screen.
	/// </summary>
	public static void Start(string saveFile)
	{
		EngineHost.Start(saveFile, 684, 1216);
		EngineHost.LoadLevel = level => Scene.Build();
		Scene.Build();
	}

	/// <summary>
	/// Carries out one command; false once the game has quit.
	/// </summary>
	public static bool Run(string command)
	{
		string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float[] numbers = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
		bool numeric = !numbers.Any(float.IsNaN);
		string verb = words.Length > 0 ? words[0] : "";
		if (verb == "click" && words.Length == 2)
		{
			GameObject target = EngineHost.Objects.FirstOrDefault(o => o.name == words[1]);
			if (target == null)
			{
				Console.WriteLine("No active object named " + words[1] + ".");
				return true;
			}
			Vector3 centre = Camera.main.WorldToScreenPoint(target.transform.position);
			Step(centre, true, KeyCode.None);
			Step(centre, false, KeyCode.None);
		}
		else if (verb == "drag" && numbers.Length == 4 && numeric)
		{
			for (int i = 0; i <= 10; i++)
			{
				Step(new Vector3(numbers[0] + (numbers[2] - numbers[0]) * i / 10, numbers[1] + (numbers[3] - numbers[1]) * i / 10, 0), true, KeyCode.None);
			}
			Step(mouse, false, KeyCode.None);
		}
		else if (verb == "wait" && numbers.Length == 1 && numeric)
		{
			for (int i = 0; i < Math.Round(numbers[0] / FrameTime) && !EngineHost.Quit; i++)
			{
				Step(mouse, false, KeyCode.None);
			}
		}
		else if (command.Trim() == "key escape")
		{
			Step(mouse, false, KeyCode.Escape);
		}
		else if (command.Trim() == "show")
		{
			foreach (GameObject shown in EngineHost.Objects)
			{
				UILabel label = shown.GetComponent<UILabel>();
				SpriteRenderer sprite = shown.GetComponent<SpriteRenderer>();
				Console.WriteLine(shown.name + (label != null ? ": \"" + label.text.Replace("\n", "\\n") + "\" " + label.color
					: sprite != null ? ": " + sprite.color : ""));
			}
		}
		else
		{
			Console.WriteLine("Unknown command: " + command);
		}
		return !EngineHost.Quit;
	}

	static void Step(Vector3 mousePosition, bool leftButton, KeyCode key)
	{
		mouse = mousePosition;
		EngineHost.SetInput(mousePosition, leftButton, key);
		EngineHost.Frame(FrameTime);
	}
}
