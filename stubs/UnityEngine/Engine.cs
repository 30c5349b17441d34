/*
 * Stand-in for the Unity engine (not the engine itself): objects, components and the frame loop,
 * with only what the game's scripts and the other stand-ins call. Awake runs when a component is
 * added, Start once before a behaviour's first Update, Update and OnGUI only for enabled
 * behaviours of live objects (one switched on during the Update pass starts and updates in the
 * next frame), and messages are found by name, private ones too. A destroyed
 * object compares == null, as in the engine. There is no physics: the host reports contacts.
 * Host is the stand-in's own: the host program builds levels, feeds input and runs frames with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				gameObject.destroyed = true;
				gameObject.components.ForEach(c => c.destroyed = true);
				Host.objects.Remove(gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Host.kept.Add((GameObject)target);
		}

		static bool IsNull(Object obj) => obj is null || obj.destroyed;

		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Host.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name);

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				Host.Call(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	/// <summary>Stand-in only: the host program's side of the engine.</summary>
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static int pendingLevel = -1;
		static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
		static readonly List<(GameObject a, GameObject b, bool touch)> changes = new List<(GameObject, GameObject, bool)>();

		/// <summary>Builds the objects of a level; called on every level load.</summary>
		public static Action<int> BuildLevel;
		/// <summary>Keys and buttons down in this frame, by name.</summary>
		public static readonly HashSet<string> Pressed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Axes held in this frame.</summary>
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static string[] Joysticks = new string[0];
		/// <summary>What the GUI drew in the last frame.</summary>
		public static readonly List<(string text, int fontSize, Rect rect)> Drawn = new List<(string, int, Rect)>();
		/// <summary>Set by Application.Quit.</summary>
		public static bool Quit;

		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>Starts over with no objects, as a new run of the program.</summary>
		public static void Reset()
		{
			objects.ToList().ForEach(Object.Destroy);
			kept.Clear();
			contacts.Clear();
			changes.Clear();
			Pressed.Clear();
			Axes.Clear();
			Joysticks = new string[0];
			Quit = false;
			pendingLevel = -1;
			Time.timeScale = 1;
		}

		/// <summary>Destroys every object not kept through loads, then builds the level.</summary>
		public static void Load(int level)
		{
			objects.Where(o => !kept.Contains(o)).ToList().ForEach(Object.Destroy);
			kept.RemoveWhere(o => o.destroyed);
			Application.loadedLevel = level;
			BuildLevel(level);
		}

		/// <summary>Contact between two objects begins in the next frame.</summary>
		public static void Touch(GameObject a, GameObject b) => changes.Add((a, b, true));

		/// <summary>Contact between two objects ends in the next frame.</summary>
		public static void Leave(GameObject a, GameObject b) => changes.Add((a, b, false));

		/// <summary>Runs one frame with the input set in Pressed and Axes, then clears it.</summary>
		public static void Frame()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				Begin(behaviour);
			foreach (var contact in contacts.ToList())
				Contact(contact.a, contact.b, "Stay");
			foreach (var change in changes)
			{
				if (change.touch)
					contacts.Add((change.a, change.b));
				else
					contacts.Remove((change.a, change.b));
				Contact(change.a, change.b, change.touch ? "Enter" : "Exit");
			}
			changes.Clear();
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled).ToList())
			{
				Begin(behaviour);
				if (behaviour.enabled && !behaviour.destroyed)
					Call(behaviour, "Update");
			}
			Drawn.Clear();
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.enabled && !behaviour.destroyed)
					Call(behaviour, "OnGUI");
			Pressed.Clear();
			Axes.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Begin(MonoBehaviour behaviour)
		{
			if (behaviour.enabled && !behaviour.started && !behaviour.destroyed)
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
		}

		// A trigger on either side makes it a trigger contact, else a collision; both sides hear it.
		static void Contact(GameObject a, GameObject b, string phase)
		{
			if (a == null || b == null)
				return;
			if (a.GetComponents<Collider2D>().Concat(b.GetComponents<Collider2D>()).Any(c => c.isTrigger))
			{
				a.SendMessage("OnTrigger" + phase + "2D", b.GetComponent<Collider2D>());
				b.SendMessage("OnTrigger" + phase + "2D", a.GetComponent<Collider2D>());
			}
			else
			{
				a.SendMessage("OnCollision" + phase + "2D", new Collision2D(b));
				b.SendMessage("OnCollision" + phase + "2D", new Collision2D(a));
			}
		}

		internal static void Call(Component component, string method, object value = null)
		{
			if (!(component is MonoBehaviour) || component.destroyed)
				return;
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
				info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}
}
