/*
 * Drives both pause menus through input lines and checks what they do. The keyboard menu opens
 * with Escape, moves with W and S and chooses with Return; the controller menu opens with Pause,
 * moves with axis lines and chooses with PauseMenuConfirm. Each test starts level 1 and then reads
 * the pause scripts' enabled flags, Time.timeScale, the loaded level, the audio state and what the
 * GUI drew. The selected entry is the one drawn at font size 40; the others are drawn at 30.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Play
{
	static KeyboardPause Keyboard => Game.Player.GetComponent<KeyboardPause>();
	static ControllerPause Controller => Game.Player.GetComponent<ControllerPause>();

	/// <summary>Opens the keyboard pause menu and presses S to the item, then Return.</summary>
	static void Choose(int item)
	{
		Frame("Escape");
		Frame("S", item - 1);
		Frame("Return");
	}

	[Fact]
	public void EscapeAndPauseOpenAndCloseTheirMenuAndBlockTheOther()
	{
		Start(1);
		Frame("Escape");
		Assert.True(Keyboard.enabled);
		Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(40, Drawn("RESUME GAME").fontSize);
		Frame("S");
		Frame("Pause");
		Assert.False(Controller.enabled);
		Frame("Escape");
		Assert.False(Keyboard.enabled);
		// Closing the menu resets menuScroll to 1 even though S had moved it.
		Assert.Equal((1f, 1f), (Time.timeScale, Keyboard.menuScroll));
		Assert.Empty(Host.Drawn);
		Frame("Pause");
		Assert.True(Controller.enabled);
		Frame();
		Assert.True(Shows("PAUSED"));
		Assert.Equal(0, Time.timeScale);
		// The block also works the other way: while the controller menu is open, Escape leaves the
		// keyboard menu disabled.
		Frame("Escape");
		Assert.False(Keyboard.enabled);
		Frame("Pause");
		Assert.False(Controller.enabled);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void KeyboardMenuResumesAndLeavesForHelpAndCredits()
	{
		Start(1);
		Choose(1);
		Assert.False(Keyboard.enabled);
		Assert.Equal(1, Time.timeScale);
		PlayerMainScript.CheckPt = true;
		Choose(3);
		Assert.Equal(19, Application.loadedLevel);
		Assert.False(PlayerMainScript.CheckPt);
		// Level 1 is started again because the previous choice left it.
		Start(1);
		Choose(6);
		Assert.Equal(20, Application.loadedLevel);
	}

	[Fact]
	public void KeyboardMenuRestartsOnlyOnceConfirmed()
	{
		Start(1);
		GameObject player = Game.Player;
		Choose(2);
		Frame();
		Assert.True(Shows("ARE YOU SURE YOU WANT TO RESTART?"));
		Assert.Equal(40, Drawn("NO").fontSize);
		Frame("Return");
		Frame();
		Assert.Equal(40, Drawn("RESUME GAME").fontSize);
		// S and Return pick the restart entry again, then S moves the prompt off NO and Return
		// confirms, which reloads level 1.
		Frame("S");
		Frame("Return");
		Frame("S");
		Frame("Return");
		Assert.Equal(1, Application.loadedLevel);
		// Unity's == reports a destroyed object as null, so this shows that the reload destroyed
		// the old player.
		Assert.True(player == null);
	}

	[Fact]
	public void KeyboardMenuGoesToTheMainMenuWithoutMusicOrCheckpoint()
	{
		Start(1);
		GameObject jukebox = GameObject.Find("Jukebox");
		PlayerMainScript.CheckPt = true;
		Choose(5);
		Frame();
		Assert.True(Shows("RETURN TO THE MAIN MENU?"));
		Frame("Escape");
		Frame("Escape");
		Frame();
		Assert.False(Shows("RETURN TO THE MAIN MENU?"));
		// Four S presses and Return reach the fifth entry again, so the two Escapes left the menu
		// open with its selection back on the first entry.
		Frame("S", 4);
		Frame("Return");
		Frame("S");
		Frame("Return");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(jukebox == null);
		Assert.False(PlayerMainScript.CheckPt);
	}

	[Fact]
	public void KeyboardMenuQuitsOnlyOnceConfirmed()
	{
		Start(1);
		Choose(7);
		Frame();
		Assert.True(Shows("ARE YOU SURE YOU WANT TO QUIT?"));
		Frame("Return");
		Assert.False(Host.Quit);
		Frame("S", 6);
		Frame("Return");
		// The three S presses here still end on a confirming choice, as the quit that follows
		// shows.
		Frame("S");
		Frame("S");
		Frame("S");
		Frame("Return");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void KeyboardOptionsTurnMusicAndSoundOffAndOn()
	{
		Start(1);
		AudioSource music = Get<AudioSource>("Jukebox");
		Choose(4);
		Frame("S");
		Assert.True(Shows("MUSIC & SFX:"));
		Frame("Return");
		Assert.False(music.enabled);
		Frame("Return");
		Assert.True(music.enabled);
		Frame("S");
		Frame("Return");
		Assert.Equal(0, AudioListener.volume);
		Assert.False(music.enabled);
		Frame("Return");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(music.enabled);
		// This entry returns to the main menu; reopening options with three S presses and Return
		// leaves the music as it was.
		Frame("S");
		Frame("Return");
		Frame();
		Assert.Equal(40, Drawn("RESUME GAME").fontSize);
		Frame("S", 3);
		Frame("Return");
		Assert.True(music.enabled);
	}

	[Fact]
	public void KeyboardMenuWrapsAround()
	{
		Start(1);
		Frame("Escape");
		Frame("W");
		Frame("W");
		Assert.Equal(40, Drawn("QUIT GAME").fontSize);
		Frame("S");
		Frame("S");
		Assert.Equal(40, Drawn("RESUME GAME").fontSize);
	}

	[Fact]
	public void ControllerMenuScrollsByItsRangesAndConfirmsAfterReopening()
	{
		Start(1);
		Frame("Pause");
		Frame();
		Frame("Pause");
		Frame();
		Frame("Pause");
		// A held axis moves the selection by frames held, not by presses: after 43 frames CREDITS
		// is still drawn at 30, and after 44 it is drawn at 40.
		Frame("Y axis=-1", 43);
		Assert.Equal(30, Drawn("CREDITS").fontSize);
		Frame("Y axis=-1");
		Assert.Equal(40, Drawn("CREDITS").fontSize);
		Frame("PauseMenuConfirm");
		Assert.Equal(20, Application.loadedLevel);
	}

	[Fact]
	public void ControllerMenuWrapsAroundAndQuitsOnceConfirmed()
	{
		Start(1);
		Frame("Pause");
		Frame("Y axis=1", 2);
		Assert.Equal(40, Drawn("QUIT GAME").fontSize);
		Frame("PauseMenuConfirm");
		Frame();
		Assert.Equal(40, Drawn("NO").fontSize);
		Frame("PauseMenuConfirm");
		Frame();
		Assert.Equal(40, Drawn("RESUME GAME").fontSize);
		Frame("Y axis=1", 2);
		Frame("PauseMenuConfirm");
		// Inside the prompt, the choice is moved with the 5th axis.
		Frame("5th axis=-1", 8);
		Frame("PauseMenuConfirm");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void ControllerOptionsChangeOnlyTheChosenEntry()
	{
		Start(1);
		AudioSource music = Get<AudioSource>("Jukebox");
		Frame("Pause");
		Frame("Y axis=-1", 26);
		Frame("PauseMenuConfirm");
		Frame("Y axis=1");
		Frame("PauseMenuConfirm");
		Frame("Y axis=-1", 26);
		Frame("PauseMenuConfirm");
		Assert.True(music.enabled);
		Frame("Y axis=-1", 9);
		Frame("Y axis=1");
		Frame("PauseMenuConfirm");
		// The music turns off while AudioListener.volume stays 1, so this confirm changed only the
		// music entry.
		Assert.False(music.enabled);
		Assert.Equal(1, AudioListener.volume);
		Frame("PauseMenuConfirm");
		Assert.True(music.enabled);
	}
}
