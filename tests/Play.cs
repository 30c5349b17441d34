using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's statics and the game's live across tests: one test at a time, each from a clean start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays levels as the example does: its levels, its input lines, one frame a call.</summary>
public abstract class Play
{
	protected Play()
	{
		Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "platformer-tests")).FullName;
		File.Delete(SaveFile);
		PlayerMainScript.CheckPt = false;
		PlayerMainScript.PreviousRoom = 0;
	}

	/// <summary>Loads the level and plays its first frame, where the scripts start.</summary>
	protected static void Start(int level)
	{
		Game.Start(level);
		Game.Frame("");
	}

	protected static void Frame(string line = "", int count = 1)
	{
		for (int i = 0; i < count; i++)
			Game.Frame(line);
	}

	/// <summary>Plays empty frames until done holds, and fails if it doesn't within max frames.</summary>
	protected static void Until(Func<bool> done, int max = 2000)
	{
		for (int i = 0; !done(); i++)
		{
			Assert.True(i < max, "still waiting after " + max + " frames");
			Game.Frame("");
		}
	}

	protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

	/// <summary>The one thing the GUI drew with this text in the last frame.</summary>
	protected static (string text, int fontSize, Rect rect) Drawn(string text) => Assert.Single(Host.Drawn, d => d.text.Trim() == text);

	protected static bool Shows(string text) => Host.Drawn.Any(d => d.text.Trim() == text);

	/// <summary>Whether the sound was played since the last look; stops it for the next.</summary>
	protected static bool Played(AudioSource sound)
	{
		bool played = sound.isPlaying;
		sound.Stop();
		return played;
	}

	protected static string SaveFile => Path.Combine(Application.persistentDataPath, "SaveData.dat");
}
