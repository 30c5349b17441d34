/*
 * Plays the level 3 opening cutscene, the level 8 Effy room cutscene, the level 20 credits and the
 * level 1 camera pan. Each test presses keys by name, then checks the scripts' static state, what
 * the GUI drew and which level is loaded. Time moves only with frames, each a sixtieth of a
 * second, so waits are counted in frames.
 */
using UnityEngine;
using Xunit;

public class CutsceneTests : Play
{
	[Fact]
	public void OpeningCutsceneStepsItsLinesAndPausesAtLineThree()
	{
		Start(3);
		Frame("x");
		Assert.Equal(1, TextBoxScript.TextBoxTrue);
		Assert.Equal(25, Drawn("Hey...").fontSize);
		Assert.True(Played(SleepingBethanyScript.talkSound));
		Frame("x");
		Assert.True(Shows("You don't look so great..."));
		Assert.True(Played(SleepingBethanyScript.talkSound));
		Frame("x");
		// After the third press the speech pauses in cutscene state 1 with a blank text box, and
		// Ghost then loads level 4.
		Assert.Equal((1, 1), (SleepingBethanyScript.iIsSpeechPaused, SleepingBethanyScript.iCutSceneState));
		Assert.Equal(" ", TextBoxScript.tText);
		Frame("Ghost");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void OpeningCutsceneWaitsAHundredFramesAtLineFiveThenEnds()
	{
		Start(3);
		Frame("x");
		SleepingBethanyScript.iCurrentLine = 5; // where the scene's animations bring the speech
		Frame("x");
		Assert.Equal((4, 0), (SleepingBethanyScript.iCutSceneState, TextBoxScript.TextBoxTrue));
		// State 4 lasts through these 98 frames and ends within the next two, about a hundred
		// frames after it began.
		Frame("", 98);
		Assert.Equal(4, SleepingBethanyScript.iCutSceneState);
		Frame("", 2);
		Assert.Equal((6, 1, 0), (SleepingBethanyScript.iCutSceneState, TextBoxScript.TextBoxTrue, SleepingBethanyScript.iIsSpeechPaused));
		Assert.True(Shows("Come on, get up...\nstop being such a drama queen."));
		Frame("x");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void EffyRoomCutscenePlaysThroughToTheCredits()
	{
		Start(8);
		Until(() => TextBoxScript.CutsceneStep == 1);
		Frame();
		// The first label is placed from Effy, 525 to the right of EffyScript.pos.x.
		Assert.Equal((25, EffyScript.pos.x + 525), (Drawn("Holy Geez!").fontSize, Drawn("Holy Geez!").rect.x));
		Frame("x");
		Until(() => TextBoxScript.CutsceneStep == 4);
		Transform book = GameObject.Find("spellbook").transform;
		Frame("", 10);
		Assert.True(book.position.y > 0);
		Until(() => TextBoxScript.CutsceneStep == 7);
		Assert.True(Get<SpriteRenderer>("flash").enabled);
		Until(() => TextBoxScript.CutsceneStep == 9);
		Frame();
		Assert.False(Get<SpriteRenderer>("flash").enabled || book.GetComponent<TransformUpScript>().enabled);
		Assert.True(Shows("I take it back!"));
		Frame("x", 3);
		Assert.True(Shows("CTRL+Z!"));
		Frame("x");
		Until(() => TextBoxScript.CutsceneStep == 14);
		Frame();
		Assert.True(Shows("O_O"));
		Frame("x");
		Until(() => TextBoxScript.CutsceneStep == 20);
		// A destroyed object leaves the object list, so Find gives null.
		Assert.True(GameObject.Find("spellbook") == null);
		Vector3 bed = GameObject.Find("effy_room_bed").transform.position;
		Frame();
		// By step 20 the bed has stopped shaking, so its position holds from one frame to the
		// next.
		Assert.Equal(bed, GameObject.Find("effy_room_bed").transform.position);
		Until(() => TextBoxScript.CutsceneStep == 23);
		Frame();
		Assert.Equal(10, Drawn("......is it...").fontSize);
		Frame("x", 2);
		Until(() => TextBoxScript.CutsceneStep == 26);
		Frame();
		Assert.True(Get<SpriteRenderer>("npc_paultergeist").enabled);
		Assert.Equal((15, PaultergeistScript.pos.x + 295), (Drawn("Try saying something to her.").fontSize, Drawn("Try saying something to her.").rect.x));
		Frame("x", 2);
		Assert.Equal(15, Application.loadedLevel);
	}

	[Fact]
	public void EffyRoomCutsceneSkipsToTheCredits()
	{
		Start(8);
		Frame("Space");
		Assert.Equal(15, Application.loadedLevel);
	}

	[Fact]
	public void AvatarShowsTheSpeakersSprite()
	{
		Start(8);
		foreach (string name in new[] { "Effy", "Bethany", "Paul", "August", "Celeste", "Howard", "Monae", "Murph" })
		{
			// The static name picks the sprite in the next frame.
			CutsceneAvatarScript.sCurrentAvatar = name;
			Frame();
			Assert.Equal(name, Get<SpriteRenderer>("avatar").sprite.name);
		}
	}

	[Fact]
	public void CreditsScrollAfterEighteenSecondsAndThenReturnToTheTitle()
	{
		Start(20);
		CreditsTimer credits = Get<CreditsTimer>("Credits");
		// Space does not skip these credits. They stay on level 20 at y = 0 until the timer
		// reaches 18 seconds, which is 1080 frames.
		Frame("Space");
		Until(() => credits.tTimer >= 17.99f);
		Assert.Equal(20, Application.loadedLevel);
		Assert.Equal(0, credits.transform.position.y);
		Frame();
		Assert.True(credits.transform.position.y < 0);
		Until(() => credits.tTimer > 50);
		float end = credits.transform.position.y;
		// The scroll stops at y = -224, seven times 32, and holds there; Jump then returns to the
		// title, level 0.
		Assert.Equal(-7 * 32, end, 0);
		Frame();
		Assert.Equal(end, credits.transform.position.y);
		Frame("Jump");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void CameraPanRisesForThreeSecondsOnceActivated()
	{
		Start(1);
		Transform camera = GameObject.Find("Main Camera").transform;
		Frame("", 10);
		Assert.Equal(0, camera.position.y);
		CameraPan.ActivateCamera = true;
		// 240 frames are four seconds, a second longer than the rise, so y has settled near 9.
		Frame("", 240);
		Assert.InRange(camera.position.y, 8.9f, 9.1f);
		Assert.Equal(camera.position, CameraPan.pos);
	}
}
