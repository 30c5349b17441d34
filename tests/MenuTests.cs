/*
 * Checks the title menu of level 0 and what lasts across levels. This covers the screen setup, the
 * start button's highlight and the keyboard or controller sprite. It also covers the jukebox and
 * save data that survive a level load, and what the save file holds.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void TitleSetsFullScreenAndHidesTheCursor()
	{
		Screen.SetResolution(640, 480, false);
		Screen.showCursor = true;
		Start(0);
		Assert.Equal((1024, 768, true), (Screen.width, Screen.height, Screen.fullScreen));
		Assert.False(Screen.showCursor);
	}

	[Fact]
	public void MenuButtonTurnsYellowForThePlayerOnlyAndWhiteWhenLeft()
	{
		Start(0);
		TextMesh text = Get<TextMesh>("StartText");
		// A contact from the floor rather than the player leaves the text white.
		Host.Touch(GameObject.Find("floor"), GameObject.Find("StartButton"));
		Frame();
		Assert.Equal(Color.white, text.color);
		Frame("touch StartButton");
		Assert.Equal(Color.yellow, text.color);
		Assert.True(Played(PlayerMainScript.talkSound));
		Frame("leave StartButton");
		Assert.Equal(Color.white, text.color);
	}

	[Fact]
	public void InputSpriteShowsTheControllerWhileOneIsPluggedIn()
	{
		Game.Start(0);
		Host.Joysticks = new[] { "pad" };
		Frame();
		SpriteRenderer sprite = Get<SpriteRenderer>("InputSprite");
		Assert.Equal("controller", sprite.sprite.name);
		Host.Joysticks = new string[0];
		Frame();
		Assert.Equal("keyboard", sprite.sprite.name);
		Host.Joysticks = new[] { "pad" };
		Frame();
		Assert.Equal("controller", sprite.sprite.name);
	}

	[Fact]
	public void OneJukeboxPlaysOnThroughLevelLoads()
	{
		Start(0);
		GameObject jukebox = GameObject.Find("Jukebox");
		// The load happens at the end of the next frame. Build adds a new jukebox, yet only the
		// first one remains.
		Application.LoadLevel(1);
		Frame();
		Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Same(jukebox, Assert.Single(Host.Objects, o => o.name == "Jukebox"));
	}

	[Fact]
	public void SaveWritesTheLevelAndLoadReadsItBack()
	{
		Start(0);
		SaveData save = SaveData.save;
		Application.LoadLevel(7);
		Frame();
		Assert.Same(save, Assert.Single(Host.Objects, o => o.name == "SaveData").GetComponent<SaveData>());
		save.Save();
		// The save file holds the level as the four bytes BitConverter gives for the int.
		Assert.Equal(BitConverter.GetBytes(7), File.ReadAllBytes(SaveFile));
		save.RecentLevel = 2;
		save.Load();
		Assert.Equal(7, save.RecentLevel);
	}

	[Fact]
	public void LoadWithNoSaveFileKeepsTheRecentLevel()
	{
		Start(0);
		SaveData.save.RecentLevel = 5;
		SaveData.save.Load();
		// With no save file, Load leaves RecentLevel as it was.
		Assert.False(File.Exists(SaveFile));
		Assert.Equal(5, SaveData.save.RecentLevel);
	}
}
