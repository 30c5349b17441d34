/*
 * Does the engine's part on the engine stand-in: builds each level's objects, as the scenes
 * would hold them, and plays one frame per line of standard input. A line lists what is pressed
 * in that frame, separated by commas: key and button names, "Axis name=value", and
 * "touch NAME" / "leave NAME" for the player starting or ending contact with object NAME.
 * It prints each level it loads, what the GUI draws whenever that changes, and Debug.Log.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	/// <summary>The object that touches and leaves others: the player, or the scene's actor.</summary>
	public static GameObject Player;

	/// <summary>
	/// Takes the level index from the first argument, or 0 if there is none. It then runs one frame
	/// per input line until the input ends or a script calls Application.Quit.
	/// </summary>
	static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		// shown holds the GUI text that was last printed and starts empty, so frames that draw
		// nothing at the start print nothing.
		string line, shown = "";
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			Frame(line);
			// Labels that hold only white space are dropped, and line breaks become " / ", so each
			// label prints on one line; "Hey..." at size 25 prints as "  Hey... (25)".
			string drawn = string.Join("\n", Host.Drawn.Where(d => d.text.Trim() != "").Select(d => $"  {d.text.Replace("\n", " / ")} ({d.fontSize})"));
			// Prints only on a change: the same text over many frames prints once, and "(nothing
			// drawn)" appears only when labels that were shown go away.
			if (drawn != shown)
				Console.WriteLine(drawn == "" ? "  (nothing drawn)" : drawn);
			shown = drawn;
		}
	}

	public static void Start(int level)
	{
		Host.Reset();
		// BuildLevel has to be set before Load, because Load calls it to build the level. Reset
		// first destroys every object, kept ones too, and clears the input and the time scale.
		Host.BuildLevel = Build;
		Host.Load(level);
	}

	public static void Frame(string line)
	{
		// Empty parts, such as those from a blank line or a trailing comma, are skipped, so a
		// blank line still runs one frame with nothing pressed.
		foreach (string part in line.Split(',').Select(p => p.Trim()).Where(p => p != ""))
		{
			// A part with exactly one '=' is an axis, read with the invariant culture so
			// "Horizontal=0.5" parses the same everywhere. Any other part is a key or button name,
			// matched without regard to case.
			string[] axis = part.Split('=');
			// Both prefixes are six characters long. A name that matches no object gives null, and
			// then Host sends nothing for that contact.
			if (part.StartsWith("touch "))
				Host.Touch(Player, GameObject.Find(part.Substring(6)));
			else if (part.StartsWith("leave "))
				Host.Leave(Player, GameObject.Find(part.Substring(6)));
			else if (axis.Length == 2)
				Host.Axes[axis[0].Trim()] = float.Parse(axis[1], CultureInfo.InvariantCulture);
			else
				Host.Pressed.Add(part);
		}
		// Contacts named above are delivered inside this frame. The frame clears Pressed and Axes
		// at its end, so each input line lasts for one frame only.
		Host.Frame();
	}

	/// <summary>
	/// Host.Load calls this for every level, including loads that scripts ask for. Every level gets
	/// SaveData, the jukebox, a floor tagged Ground at y = -2 and a trigger door at x = -10.
	/// </summary>
	static void Build(int level)
	{
		Console.WriteLine("level " + level);
		Add("SaveData").AddComponent<SaveData>();
		GameObject jukebox = Add("Jukebox");
		jukebox.AddComponent<AudioSource>();
		jukebox.AddComponent<ContinousMusicScript>();
		Add("floor", "Ground", 0, -2).AddComponent<BoxCollider2D>();
		Add("door", "Door", -10).AddComponent<BoxCollider2D>().isTrigger = true;

		if (level == 3)
		{
			Player = Add("bethany");
			Sounds(Player, 2);
			Player.AddComponent<SleepingBethanyScript>();
		}
		else if (level == 8)
			EffyRoom();
		else
			AddPlayer();

		// Level 0 is the title, levels 15 and 20 are the credits, and every level other than these
		// and 3 and 8 gets the anger switches, the stomper, the three movers and the camera.
		if (level == 0)
		{
			Add("Title").AddComponent<TitleScript>();
			GameObject inputSprite = Add("InputSprite");
			inputSprite.AddComponent<SpriteRenderer>();
			MenuInputSpriteScript menuInput = inputSprite.AddComponent<MenuInputSpriteScript>();
			menuInput.KeyboardSprite = Blank("keyboard");
			menuInput.ControllerSprite = Blank("controller");
			Add("StartText").AddComponent<TextMesh>();
			GameObject button = Add("StartButton", "Untagged", 4);
			button.AddComponent<BoxCollider2D>().isTrigger = true;
			button.AddComponent<MainMenuButtonScript>().TextName = "StartText";
		}
		else if (level == 15 || level == 20)
			Add("Credits").AddComponent<CreditsTimer>();
		else if (level != 3 && level != 8)
		{
			AngerSwitch("Red", 10);
			AngerSwitch("Blue", 14);
			GameObject stomper = Add("Stomper", "Ground", 20);
			stomper.AddComponent<ObjectShake>();
			stomper.AddComponent<Stomp>();
			stomper.AddComponent<ToggleStomp>().StompController = true;
			Add("MoverScript", "Ground", 24).AddComponent<TransformScript>();
			Add("MoverRight", "Ground", 28).AddComponent<TransformFunctions>();
			Add("MoverUp", "Ground", 32).AddComponent<TransformUpScript>().yspeed = 2;
			Add("Main Camera").AddComponent<CameraPan>();
		}

		// For example, level 1 gets all four NPCs and level 9 only Monae and August.
		if (level == 1 || level == 9)
			Npc<MonaeScript>("Monae", -6);
		if (level == 1 || level == 9 || level == 34)
			Npc<AugustScript>("August", -3);
		if (level == 1 || level == 34 || level == 45)
			Npc<MurphScript>("Murph", 3);
		if (level == 1 || level == 4 || level == 35)
			Npc<CelesteScript>("Celeste", 6);

		Add("ObserveObject").AddComponent<ObserveObjectScript>();
		TextBoxScript textBox = Add("TextBox").AddComponent<TextBoxScript>();
		textBox.CustomStyle = new GUIStyle();
		textBox.CustomFont = new Font();
	}

	static void AddPlayer()
	{
		Player = Add("Player", "Player");
		Player.AddComponent<PlayerMainScript>();
		Player.AddComponent<Platformer2DUserControl>();
		Player.AddComponent<PlatformerCharacter2D>();
		// The pause menus wait switched off in the state they open in, as the scene holds them.
		KeyboardPause keyboard = Player.AddComponent<KeyboardPause>();
		keyboard.pauseMenu = keyboard.pauseVisible = keyboard.paused = true;
		keyboard.enabled = false;
		ControllerPause controller = Player.AddComponent<ControllerPause>();
		controller.pauseMenu = controller.pauseVisible = controller.paused = true;
		controller.enabled = false;
		Player.AddComponent<BoxCollider2D>();
		Player.AddComponent<CircleCollider2D>();
		Player.AddComponent<Animator>();
		Player.AddComponent<Rigidbody2D>();
		Sounds(Player, 9);
	}

	// The objects of the Effy room cutscene that TextBoxScript finds by name.
	static void EffyRoom()
	{
		Player = Add("player");
		Sounds(Player, 4);
		Player.AddComponent<SpriteRenderer>().enabled = false;
		Player.AddComponent<Animator>().enabled = false;
		Player.AddComponent<PlayerCutsceneScript>();
		GameObject paul = Add("npc_paultergeist", "Untagged", 4);
		paul.AddComponent<SpriteRenderer>().enabled = false;
		paul.AddComponent<Animator>().enabled = false;
		paul.AddComponent<PaultergeistScript>();
		// Each of these five jitters within 0.1 of where it stood when it started, as CameraShake
		// does by default.
		foreach (string name in new[] { "effy_room_BG", "effy_room_door", "effy_room_altar", "npc_effy", "effy_room_bed" })
			Add(name).AddComponent<CameraShake>();
		GameObject.Find("effy_room_BG").AddComponent<AudioSource>();
		GameObject.Find("npc_effy").AddComponent<EffyScript>();
		// The spellbook's upward mover waits switched off; the cutscene test expects it above 0
		// ten frames after step 4.
		TransformUpScript book = Add("spellbook").AddComponent<TransformUpScript>();
		book.yspeed = 1;
		book.enabled = false;
		GameObject flash = Add("flash");
		flash.AddComponent<SpriteRenderer>().enabled = false;
		flash.AddComponent<Animator>().enabled = false;
		GameObject avatar = Add("avatar");
		avatar.AddComponent<SpriteRenderer>();
		CutsceneAvatarScript avatars = avatar.AddComponent<CutsceneAvatarScript>();
		avatars.Avatar1 = Blank("Effy"); avatars.Avatar2 = Blank("Bethany"); avatars.Avatar3 = Blank("Paul"); avatars.Avatar4 = Blank("August");
		avatars.Avatar5 = Blank("Celeste"); avatars.Avatar6 = Blank("Howard"); avatars.Avatar7 = Blank("Monae"); avatars.Avatar8 = Blank("Murph");
	}

	/// <summary>
	/// Adds a button at x and a wall tagged Ground 2 units to its right, both sharing the type
	/// name: "Red" at 10 gives RedButton, with sprites "Red off" and "Red on", and RedWall at 12.
	/// Neither collider is a trigger, so touching the button sends collision messages.
	/// </summary>
	static void AngerSwitch(string type, float x)
	{
		GameObject button = Add(type + "Button", "Untagged", x);
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<BoxCollider2D>();
		AngerButtonScript script = button.AddComponent<AngerButtonScript>();
		script.ButtonType = type;
		script.NotActivated = Blank(type + " off");
		script.Activated = Blank(type + " on");
		GameObject wall = Add(type + "Wall", "Ground", x + 2);
		wall.AddComponent<SpriteRenderer>();
		wall.AddComponent<BoxCollider2D>();
		wall.AddComponent<AngerButtonWallScript>().WallType = type;
	}

	/// <summary>
	/// The trigger collider makes a touch with the player send OnTrigger messages to both objects.
	/// </summary>
	static void Npc<T>(string name, float x) where T : MonoBehaviour, new()
	{
		GameObject npc = Add(name, "Untagged", x);
		npc.AddComponent<BoxCollider2D>().isTrigger = true;
		npc.AddComponent<Animator>();
		npc.AddComponent<T>();
	}

	static GameObject Add(string name, string tag = "Untagged", float x = 0, float y = 0)
	{
		GameObject gameObject = new GameObject(name) { tag = tag };
		gameObject.transform.position = new Vector3(x, y, 0);
		return gameObject;
	}

	static void Sounds(GameObject gameObject, int count)
	{
		for (int i = 0; i < count; i++)
			gameObject.AddComponent<AudioSource>();
	}

	// Art is not part of the scripts: a blank placeholder stands for each sprite.
	static Sprite Blank(string name) => new Sprite { name = name };
}
