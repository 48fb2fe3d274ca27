// Stand-in for the Unity engine, not a Unity API: the host's side of it. The host starts the engine
// with a save file and a screen, sets the input between frames, runs frames, and builds the level
// again when the game loads it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static int levelToLoad = -1;
		internal static bool quit;
		static float fixedTime;

		/// <summary>
		/// Builds level n into the scene, which is empty by then.
		/// </summary>
		public static System.Action<int> LoadLevel;

		/// <summary>
		/// True once the game has called Application.Quit.
		/// </summary>
		public static bool Quit { get { return quit; } }

		/// <summary>
		/// Every active object in the scene, parents before their children.
		/// </summary>
		public static IEnumerable<GameObject> Objects { get { return All().Where(o => o.activeInHierarchy); } }

		/// <summary>
		/// A new start of the game: an empty scene, no input, PlayerPrefs loaded from saveFile.
		/// </summary>
		public static void Start(string saveFile, int screenWidth, int screenHeight)
		{
			roots.Clear();
			destroyed.Clear();
			levelToLoad = -1;
			quit = false;
			fixedTime = 0;
			Input.held = Input.wasHeld = false;
			Screen.width = screenWidth;
			Screen.height = screenHeight;
			Screen.sleepTimeout = 0;
			PlayerPrefs.Load(saveFile);
		}

		/// <summary>
		/// The input for the next frame; a key is down for that frame only.
		/// </summary>
		public static void SetInput(Vector3 mousePosition, bool leftButton, KeyCode keyDown)
		{
			Input.mousePosition = mousePosition;
			Input.held = leftButton;
			Input.keyDown = keyDown;
		}

		/// <summary>
		/// Awake and OnEnable, Start, FixedUpdate for each 0.02 s elapsed, Update, then what is destroyed
		/// leaves and a level load clears the scene.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.awake && s.gameObject.activeInHierarchy))
			{
				script.Wake();
			}
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				if (script.gameObject.activeInHierarchy)
				{
					script.started = true;
					script.Send("Start");
				}
			}
			for (fixedTime += deltaTime; fixedTime >= 0.02f; fixedTime -= 0.02f)
			{
				Send("FixedUpdate");
			}
			Send("Update");
			foreach (GameObject gone in destroyed)
			{
				gone.transform.Detach();
			}
			destroyed.Clear();
			Input.wasHeld = Input.held;
			Input.keyDown = KeyCode.None;
			if (levelToLoad >= 0)
			{
				roots.Clear();
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
				LoadLevel(Application.loadedLevel);
			}
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started && script.gameObject.activeInHierarchy)
				{
					script.Send(message);
				}
			}
		}

		static IEnumerable<GameObject> All()
		{
			return roots.ToList().SelectMany(root => root.Tree());
		}

		static List<MonoBehaviour> Scripts()
		{
			return All().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}
	}
}
