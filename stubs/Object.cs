// Stand-in for the Unity engine, not Unity's own code: scene objects, their Transform tree, their
// components and the messages the engine sends to scripts, as far as the game's scripts use them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies a GameObject with its components' fields and its children, placed active in the scene.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(true);
			return copy;
		}

		/// <summary>
		/// The object leaves the scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			EngineHost.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			EngineHost.roots.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : EngineHost.roots.Contains(this)); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return Tree().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (activeInHierarchy != was)
			{
				Changed(!was);
			}
		}

		/// <summary>
		/// Calls the named method on every script of this object and its active children.
		/// </summary>
		public void BroadcastMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour script in GetComponentsInChildren<MonoBehaviour>())
			{
				received |= script.Send(methodName);
			}
			if (!received)
			{
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver.");
			}
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.ToList().SelectMany(child => child.gameObject.Tree()));
		}

		void Changed(bool nowActive)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				if (nowActive)
				{
					script.Wake();
				}
				else if (script.awake)
				{
					script.Send("OnDisable");
				}
			}
			foreach (Transform child in transform.children.ToList())
			{
				if (child.gameObject.active)
				{
					child.gameObject.Changed(nowActive);
				}
			}
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			foreach (Component component in components.Skip(1))
			{
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		public void BroadcastMessage(string methodName)
		{
			gameObject.BroadcastMessage(methodName);
		}

		internal Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	/// <summary>
	/// Position and rotation are kept relative to the parent; rotation is only summed, as for turns about z.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localEulerAngles;

		/// <summary>
		/// Setting the parent keeps the world position, as in the engine.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				Detach();
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				else
				{
					EngineHost.roots.Add(gameObject);
				}
				position = world;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = parent == null ? localEulerAngles : parent.rotation.eulerAngles + localEulerAngles }; }
			set { localEulerAngles = parent == null ? value.eulerAngles : value.eulerAngles - parent.rotation.eulerAngles; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		internal void Detach()
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			else
			{
				EngineHost.roots.Remove(gameObject);
			}
			parentTransform = null;
		}
	}

	/// <summary>
	/// Scripts get their messages by name through reflection, private methods included.
	/// </summary>
	public class MonoBehaviour : Component
	{
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal bool awake;
		internal bool started;

		internal bool Send(string methodName)
		{
			string key = GetType().FullName + "." + methodName;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				methods[key] = method;
			}
			if (method != null)
			{
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			return method != null;
		}

		/// <summary>
		/// Awake the first time the script becomes active, OnEnable each time.
		/// </summary>
		internal void Wake()
		{
			if (!awake)
			{
				awake = true;
				Send("Awake");
			}
			Send("OnEnable");
		}
	}
}
