/*
 * Stand-in for the Unity engine (not the engine itself): the value types, components and static
 * services that the game's scripts call. Time runs at sixty frames a second times timeScale,
 * input is what the host pressed for the frame, the GUI records what it draws, and the persistent
 * data path is a folder the host can set.
 */
using System.IO;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum KeyCode { Space, Return, Escape, S, W, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, Keypad1, Keypad2, Keypad3, Keypad4, RightAlt, LeftAlt }

	public class Sprite : Object { }

	public class Font : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// Play and Stop only switch isPlaying and no sound is heard. isPlaying stays true until
		/// Stop is called, whereas in Unity it turns false by itself when a non-looping clip ends.
		/// </summary>
		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public Color color = Color.white;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D { }

	public class CircleCollider2D : Collider2D { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }

		internal Collision2D(GameObject other)
		{
			gameObject = other;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// This is a fixed sixtieth of a second times timeScale, where Unity measures the real time
		/// each frame took.
		/// </summary>
		public static float deltaTime => timeScale / 60f;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.Pressed.Contains(key.ToString());

		public static bool GetKeyDown(string name) => Host.Pressed.Contains(name);

		public static bool GetButtonDown(string buttonName) => Host.Pressed.Contains(buttonName);

		public static float GetAxis(string axisName) => Host.Axes.TryGetValue(axisName, out float value) ? value : 0;

		public static string[] GetJoystickNames() => Host.Joysticks;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>Settable in the stand-in, so the host picks the folder.</summary>
		public static string persistentDataPath = Path.GetTempPath();

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => Host.pendingLevel = index;

		public static void Quit() => Host.Quit = true;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool fullScreen;
		public static bool showCursor = true;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine("Debug.Log: " + message);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// Never returns max, since NextDouble stays below 1; Unity's float Range can return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
		public int fontSize;
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) => Host.Drawn.Add((text, style.fontSize, position));

		public static void Box(Rect position, string text) => Label(position, text, new GUIStyle());

		public static void Box(Rect position, string text, GUIStyle style) => Label(position, text, style);

		/// <summary>
		/// Only draws the label and always reports that it was not clicked; in Unity it returns
		/// true in the frame the button is clicked.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Label(position, text, style);
			return false;
		}
	}
}
