/*
 * Checks the level 1 machinery: an anger switch and its walls, the stomper's cycle of stomp and
 * shake, and the three movers. The player touches objects by name, and time is counted in
 * sixtieths of a second.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void AngerSwitchOpensItsWallsAndResetsTheOtherButton()
	{
		Start(1);
		GameObject red = GameObject.Find("RedWall"), blue = GameObject.Find("BlueWall");
		Frame("touch RedButton");
		Assert.Equal("Red", PlayerMainScript.SwitchPlatform);
		Assert.Equal("Red on", Get<SpriteRenderer>("RedButton").sprite.name);
		Assert.True(Played(PlayerMainScript.SwitchOnSound));
		Frame();
		// One frame after the push, the red wall no longer counts as ground and is half
		// transparent, while the blue wall stays solid.
		Assert.Equal(("Untagged", 0.5f, "Ground"), (red.tag, red.GetComponent<SpriteRenderer>().color.a, blue.tag));
		Frame("leave RedButton, touch BlueButton");
		Frame();
		Assert.Equal(("Red off", false), (Get<SpriteRenderer>("RedButton").sprite.name, Get<AngerButtonScript>("RedButton").HasBeenPushed));
		Assert.Equal(("Ground", Color.white, "Untagged"), (red.tag, red.GetComponent<SpriteRenderer>().color, blue.tag));
	}

	[Fact]
	public void StomperStompsShakesAndStompsAgain()
	{
		Start(1);
		GameObject stomper = GameObject.Find("Stomper");
		ObjectShake shake = stomper.GetComponent<ObjectShake>();
		Until(() => shake.shakeTime > 0);
		Frame();
		Assert.False(stomper.GetComponent<Stomp>().enabled);
		Assert.NotEqual(new Vector3(20, 0, 0), stomper.transform.position);
		Until(() => shake.shakeTime == 0);
		Frame();
		Assert.True(stomper.GetComponent<Stomp>().enabled);
		// Between shakes the stomper rests at (20, 0, 0), where Build placed it.
		Assert.Equal(new Vector3(20, 0, 0), stomper.transform.position);
		Until(() => shake.shakeTime > 0);
	}

	[Fact]
	public void MoversMoveTheirWayAndTheGhostMoverOnlyWhileGhosting()
	{
		Start(1);
		Frame("Return");
		TransformScript.TransformType = "Up";
		Frame("", 60);
		Frame("Return");
		Frame("", 60);
		Assert.Equal("None", TransformScript.TransformType);
		Assert.Equal(1, GameObject.Find("MoverScript").transform.position.y, 3);
		// 123 frames of 1/60 s move MoverRight on from x = 28, and MoverUp, at yspeed 2, twice as
		// far.
		Assert.Equal(28 + 123 / 60f, GameObject.Find("MoverRight").transform.position.x, 3);
		Assert.Equal(2 * 123 / 60f, GameObject.Find("MoverUp").transform.position.y, 3);
	}
}
