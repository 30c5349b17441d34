/*
 * Checks the player's scene start and ghost mode through input lines and the static fields of
 * PlayerMainScript. The tests cover the spawn position and facing taken from PreviousRoom or a
 * checkpoint, and the autosave. They also cover the ghost counter that Return or Ghost starts and
 * Alt halts, the freeze while a text box is up, and the debug keys that load levels. Each test
 * begins from the state the base class constructor resets.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
	static GameObject Player => Game.Player;

	[Fact]
	public void SceneStartResetsStateSpawnsFromTheRoomAndAutosaves()
	{
		// Game.Start is called without a frame so the statics can be set before the scripts' first
		// frame reads them.
		Game.Start(45);
		PlayerMainScript.iIsAlpha = 1;
		PlayerMainScript.iGhostCounter = 0;
		PlayerMainScript.PreviousRoom = 46;
		Frame();
		Assert.Equal((0, 10f), (PlayerMainScript.iIsAlpha, PlayerMainScript.iGhostCounter));
		Assert.Equal(new Vector3(-55.9f, -5.2f, 0), Player.transform.position);
		Assert.Equal(-1, Player.transform.localScale.x);
		// The save file begins with the current level, stored as a 32-bit integer.
		Assert.Equal(45, new BinaryReader(File.OpenRead(SaveFile)).ReadInt32());
	}

	[Fact]
	public void CheckpointPlacesThePlayerUnlessARoomPairFollows()
	{
		PlayerMainScript.CheckPt = true;
		PlayerMainScript.CheckPtPos = new Vector3(3, 4, 0);
		Start(29);
		Assert.Equal(new Vector3(3, 4, 0), Player.transform.position);
		// While CheckPt is still set, a PreviousRoom of 28 overrides the checkpoint position and
		// turns the player to face right.
		PlayerMainScript.PreviousRoom = 28;
		Start(29);
		Assert.Equal(new Vector3(-77.3f, -5.2f, 0), Player.transform.position);
		Assert.Equal(1, Player.transform.localScale.x);
	}

	[Fact]
	public void NoAutosaveInTheMenuHelpCreditsAndEndingScenes()
	{
		// The save is deleted only once per test, so a save in any level would also fail every
		// later level in the loop; the message names the level.
		foreach (int level in new[] { 0, 19, 20, 66, 67, 68, 69 })
		{
			Start(level);
			Assert.False(File.Exists(SaveFile), "saved in " + level);
		}
	}

	[Fact]
	public void ReturnTogglesGhostModeInTheAir()
	{
		Start(1);
		Frame("Return");
		Assert.Equal(1, PlayerMainScript.iIsAlpha);
		Assert.True(Player.GetComponent<BoxCollider2D>().isTrigger && Player.GetComponent<CircleCollider2D>().isTrigger);
		Assert.True(Player.GetComponent<Animator>().GetBool("Ghosting"));
		Assert.True(Played(PlayerMainScript.ghostinSound));
		// Sixty frames, counting the toggle frame, take one unit off the counter, from 10 to 9.
		Frame("", 59);
		Assert.Equal(9f, PlayerMainScript.iGhostCounter, 3);
		Frame("Ghost");
		Assert.Equal(0, PlayerMainScript.iIsAlpha);
		Assert.False(Player.GetComponent<BoxCollider2D>().isTrigger || Player.GetComponent<Animator>().GetBool("Ghosting"));
		Assert.True(Played(PlayerMainScript.ghostoutSound));
	}

	[Fact]
	public void GhostModeIsRefusedOnTheGroundWhilePausedAndByReturnInScenesFourAndFive()
	{
		Start(1);
		Frame("touch floor");
		Frame("Return");
		Assert.Equal(0, PlayerMainScript.iIsAlpha);
		Assert.True(Played(PlayerMainScript.nojuiceSound));
		Frame("leave floor");
		// The text box pauses the player; one frame is played before Return so that the pause is
		// already in place.
		TextBoxScript.TextBoxTrue = 1;
		Frame();
		Frame("Return");
		Assert.Equal(0, PlayerMainScript.iIsAlpha);
		// In levels 4 and 5 only Return is refused, while the Ghost input still works.
		foreach (int level in new[] { 4, 5 })
		{
			Start(level);
			Frame("Return");
			Assert.Equal(0, PlayerMainScript.iIsAlpha);
			Frame("Ghost");
			Assert.Equal(1, PlayerMainScript.iIsAlpha);
		}
	}

	[Fact]
	public void CounterRunsOutInTenSecondsAndForcesTheGhostOut()
	{
		Start(1);
		Frame("Return");
		int frames = 0;
		for (; PlayerMainScript.iIsAlpha == 1; frames++)
			Frame();
		// At one unit per 60 frames the counter empties from 10 after about 600 frames; the range
		// allows 599 to 602.
		Assert.InRange(frames, 599, 602);
		Assert.Equal(0f, PlayerMainScript.iGhostCounter);
		Assert.False(Player.GetComponent<CircleCollider2D>().isTrigger || Player.GetComponent<Animator>().GetBool("Ghosting"));
		// Running out forces the ghost out without the ghostout sound, and afterwards neither
		// input can start ghost mode again.
		Assert.False(Played(PlayerMainScript.ghostoutSound));
		Frame("Return");
		Assert.Equal(0, PlayerMainScript.iIsAlpha);
		Frame("Ghost");
		Assert.Equal(0, PlayerMainScript.iIsAlpha);
		Assert.True(Played(PlayerMainScript.nojuiceSound));
	}

	[Fact]
	public void AltStopsTheCounter()
	{
		Start(1);
		// LeftAlt holds the counter at 10 through 120 frames, and RightAlt lets it count down
		// again.
		Frame("LeftAlt");
		Frame("Return");
		Frame("", 120);
		Assert.Equal(10f, PlayerMainScript.iGhostCounter);
		Frame("RightAlt");
		Frame("", 60);
		Assert.Equal(9f, PlayerMainScript.iGhostCounter, 3);
	}

	[Fact]
	public void GroundForcesTheGhostOutAndADoorLetsItGhostFromTheGround()
	{
		Start(1);
		Frame("Return");
		Frame("touch floor");
		Frame();
		Assert.Equal(0, PlayerMainScript.iIsAlpha);
		Assert.False(Player.GetComponent<BoxCollider2D>().isTrigger);
		Assert.True(Played(PlayerMainScript.nojuiceSound));
		// The door lets Return start ghost mode even though the floor was touched and never left.
		Frame("touch door");
		Frame("Return");
		Assert.Equal(1, PlayerMainScript.iIsAlpha);
	}

	[Fact]
	public void JumpSoundMotionFlagsAndFreeze()
	{
		Start(1);
		Frame("Space");
		// Space in the air plays no jump sound; after the floor is touched it does, and so does
		// the Jump input.
		Assert.False(Played(PlayerMainScript.jumpSound));
		Frame("touch floor");
		Frame("Space");
		Assert.True(Played(PlayerMainScript.jumpSound));
		Frame("Jump, Horizontal=1");
		Assert.True(Played(PlayerMainScript.jumpSound));
		Frame("Horizontal=1");
		Assert.Equal((1, 1), (PlayerMainScript.iHasJumped, PlayerMainScript.iIsMoving));
		TextBoxScript.TextBoxTrue = 1;
		Frame();
		// While the text box is up, both movement scripts are disabled and the jump and move flags
		// are cleared; user control is checked again two frames after the box closes.
		Frame("Horizontal=1");
		Assert.False(Player.GetComponent<Platformer2DUserControl>().enabled || Player.GetComponent<PlatformerCharacter2D>().enabled);
		Assert.Equal((0, 0), (PlayerMainScript.iHasJumped, PlayerMainScript.iIsMoving));
		TextBoxScript.TextBoxTrue = 0;
		Frame();
		Frame();
		Assert.True(Player.GetComponent<Platformer2DUserControl>().enabled);
	}

	[Fact]
	public void DebugKeysDropTheMusicAndCheckpointAndLoadTheirLevel()
	{
		var keys = new[] { ("F1", 10), ("F2", 11), ("F3", 12), ("F4", 13), ("F5", 23), ("F6", 24), ("F7", 36), ("F8", 37), ("F9", 38), ("F10", 39), ("F11", 40), ("F12", 42), ("Keypad1", 59), ("Keypad2", 60), ("Keypad3", 61), ("Keypad4", 64) };
		foreach (var (key, level) in keys)
		{
			// Level 1 is started for each key because the previous key left it.
			Start(1);
			GameObject jukebox = GameObject.Find("Jukebox");
			PlayerMainScript.CheckPt = true;
			Frame(key);
			Assert.Equal(level, Application.loadedLevel);
			Assert.True(jukebox == null);
			Assert.False(PlayerMainScript.CheckPt);
		}
	}
}
