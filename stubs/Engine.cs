// Stand-in for the Unity engine, not Unity's own code: camera, 2D colliders, sprites, input, saved
// preferences and the application, screen, time and log services, as far as the game's scripts use them.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Orthographic, looking along +z without rotation.
	/// </summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get { return EngineHost.Objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x / Screen.width * 2 - 1) * halfWidth,
				eye.y + (position.y / Screen.height * 2 - 1) * orthographicSize, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(((position.x - eye.x) / halfWidth + 1) / 2 * Screen.width,
				((position.y - eye.y) / orthographicSize + 1) / 2 * Screen.height, position.z - eye.z);
		}
	}

	public class Collider2D : Component
	{
	}

	/// <summary>
	/// An axis-aligned box of size centred on the object.
	/// </summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Holds(Vector2 point)
		{
			Vector3 centre = transform.position;
			return Mathf.Abs(point.x - centre.x) <= size.x / 2 && Mathf.Abs(point.y - centre.y) <= size.y / 2;
		}
	}

	/// <summary>
	/// Draws nothing: the sprite's art is a blank placeholder, only its colour is kept.
	/// </summary>
	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public static class Physics2D
	{
		/// <summary>
		/// The box on an active object that holds the point; where several do, the one with the lowest z.
		/// </summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return EngineHost.Objects.SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(box => box.Holds(point))
				.OrderBy(box => box.transform.position.z).FirstOrDefault();
		}
	}

	public enum KeyCode { None = 0, Escape = 27 }

	/// <summary>
	/// Set by the host between frames; Down and Up hold only in the frame of the change.
	/// </summary>
	public static class Input
	{
		internal static bool held;
		internal static bool wasHeld;
		internal static KeyCode keyDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && held && !wasHeld;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !held && wasHeld;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	/// <summary>
	/// Ints and floats are kept apart: a key read as the other type gives the default. Save writes the
	/// file that the host named when it started.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(path, values.Select(pair => pair.Key + "\t" + (pair.Value is int ? "int" : "float") + "\t"
				+ ((System.IFormattable)pair.Value).ToString(null, CultureInfo.InvariantCulture)));
		}

		internal static void Load(string file)
		{
			path = file;
			values.Clear();
			foreach (string[] fields in File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('\t')) : new string[0][])
			{
				values[fields[0]] = fields[1] == "int" ? (object)int.Parse(fields[2], CultureInfo.InvariantCulture) : float.Parse(fields[2], CultureInfo.InvariantCulture);
			}
		}
	}

	/// <summary>
	/// Quit and LoadLevel are answered by the host after the frame; there is no browser, so OpenURL prints
	/// the address.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void Quit()
		{
			EngineHost.quit = true;
		}

		public static void LoadLevel(int index)
		{
			EngineHost.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			System.Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// The log goes to standard error, apart from the screen.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.Error.WriteLine(message);
		}

		internal static void LogError(object message)
		{
			System.Console.Error.WriteLine("Error: " + message);
		}
	}
}
