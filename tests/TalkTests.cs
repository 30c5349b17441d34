/*
 * Checks talking and the text box. Touching a townsperson stops their Animator, each x press shows
 * the next line, and Action closes the box. The box and the ObserveObject marker move between a
 * shown position and a resting one. Text positions and sizes are read from what the GUI drew.
 */
using UnityEngine;
using Xunit;

public class TalkTests : Play
{
	[Theory]
	[InlineData("Monae", "Siiiiiigh...")]
	[InlineData("August", "I've just about had it...", "I've just about had with this\ndumb town.")]
	[InlineData("Murph", "Hm?", "W-what?", "What am I doing here?")]
	[InlineData("Celeste", "The small child stands silently,\n a vacant look on her face.", "She seems distant.")]
	public void TownsfolkSayTheirLinesAboveThePlayerAndLetItGo(string npc, params string[] lines)
	{
		Start(1);
		// Touching alone draws nothing; the first x press draws the first line.
		Frame("touch " + npc);
		Assert.False(Get<Animator>(npc).enabled);
		foreach (string line in lines)
		{
			Frame("x");
			Assert.True(Played(PlayerMainScript.talkSound));
			// Each line must be drawn within the screen's height.
			Assert.InRange(Drawn(line).rect.y, 0, Screen.height);
			Assert.Equal(1, PlayerMainScript.iIsPlayerPaused);
		}
		Frame("Action");
		Assert.Empty(Host.Drawn);
		Assert.Equal(0, PlayerMainScript.iIsPlayerPaused);
		Frame("leave " + npc);
		Assert.True(Get<Animator>(npc).enabled);
	}

	[Fact]
	public void TalkWaitsForTheNextPressAndEndsWhenThePlayerWalksAway()
	{
		Start(1);
		Frame("x");
		Assert.Equal(0, TextBoxScript.TextBoxTrue);
		Frame("touch Murph");
		Frame();
		Assert.Equal(0, TextBoxScript.TextBoxTrue);
		Frame("x");
		// Walking away in the middle of a talk closes the box and clears the drawn text.
		Frame("leave Murph");
		Assert.Equal(0, TextBoxScript.TextBoxTrue);
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void ObserveMarkerSitsAboveThePlayerWhileObserving()
	{
		Start(1);
		GameObject marker = GameObject.Find("ObserveObject");
		// The marker rests at (5, 300, 0) when nothing is observed, and it returns there one frame
		// after leaving.
		Assert.Equal(new Vector3(5, 300, 0), marker.transform.position);
		Frame("touch Celeste");
		Assert.Equal(Game.Player.transform.position + new Vector3(0, 2, 0), marker.transform.position);
		Frame("leave Celeste");
		Frame();
		Assert.Equal(new Vector3(5, 300, 0), marker.transform.position);
	}

	[Fact]
	public void TextBoxShowsItsTextWhileOnAndPausesThePlayer()
	{
		Start(1);
		TextBoxScript.TextBoxTrue = 1;
		TextBoxScript.tText = "Hi";
		Frame();
		Transform box = GameObject.Find("TextBox").transform;
		// The box sits at offset (5, -5) from the marker, and the label is drawn in size 13 at
		// offset (600, 485) from the box.
		Assert.Equal(ObserveObjectScript.pos + new Vector3(5, -5, 0), box.position);
		Assert.Equal((13, box.position.x + 600, box.position.y + 485), (Drawn("Hi").fontSize, Drawn("Hi").rect.x, Drawn("Hi").rect.y));
		Assert.Equal(1, PlayerMainScript.iIsPlayerPaused);
		TextBoxScript.TextBoxTrue = 0;
		Frame();
		Assert.Equal(new Vector3(0, -500, 0), box.position);
		// Turning the box off moves it to (0, -500, 0) and resets tText to a single space.
		Assert.Equal((" ", 0), (TextBoxScript.tText, PlayerMainScript.iIsPlayerPaused));
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void TextBoxLabelSitsWhereEachLevelWantsIt()
	{
		// Levels 10 and 11 draw the label at their own offsets from the box instead of (600, 485).
		foreach (var (level, x, y) in new[] { (10, 550, 465), (11, 515, 390) })
		{
			Start(level);
			TextBoxScript.TextBoxTrue = 1;
			TextBoxScript.tText = "Hi";
			Frame();
			Vector3 box = GameObject.Find("TextBox").transform.position;
			Assert.Equal((box.x + x, box.y + y), (Drawn("Hi").rect.x, Drawn("Hi").rect.y));
		}
	}
}
