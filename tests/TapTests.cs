/*
 * Checks props that respond to a tap, along with testAudio and the doors. Props pairs each
 * component type with its expected effects, separated by |, with the sound first. Prop builds a
 * fresh scene in the given play mode and fills in the fields that particular type needs. The main
 * theory builds the prop three times: AUTO mode, TOUCH mode behind a wall, then plain TOUCH mode.
 * Only the last run may react.
 */
using UnityEngine;
using Xunit;

/// <summary>Props that answer a tap, and the doors.</summary>
public class TapTests : GameTest
{
	/// <summary>Each prop and what a tap on it does, its sound first.</summary>
	public static TheoryData<string, string> Props => new TheoryData<string, string>
	{
		{ "click_aniPlay", "sound clickSound|target animates aniname" },
		{ "click_two_aniPlay", "sound clickSound|t1 animates a1|t2 animates a2" },
		{ "click_active_ani", "sound clickSound|target animates aniname|obj shown" },
		{ "touch_8_jump", "sound clickSound|allCube animates jumpAll" },
		{ "unitCh20_S", "sound clickSound|aniTarget animates aniName" },
		{ "unitCh2_1_click", "sound cSound|aniTarget animates aniName" },
		{ "unitChange_speed", "sound cSound|aniTarget animates aniName" },
		{ "touch_sin7", "sound cSound" },
		{ "scale_touch", "sound clickSound" },
		{ "scale_touch2", "sound clickSound" },
		{ "mage3_1", "sound cSound|mageBody animates sin1_1|partMagic shown" },
		{ "fingerClickEvent", "sound clickSound|activeObj shown|0-k plays 0-k" },
		{ "finger11", "sound cSound|SayKorean shown|princeBody animates prince11_1" },
		{ "touchheel_12", "sound tSound" },
	};

	MonoBehaviour Prop(string type, string play)
	{
		Scene(play, "KOR");
		MakeAll("allCube", "mageBody", "princeBody", "twinkle12_1", "0-k");
		// touchheel_12 sits on an object named heel. Every other type uses prop.
		var prop = Add(type, type == "touchheel_12" ? "heel" : "prop");
		Collide(prop);
		// These types need targets, animation names or on switches set before the tap.
		if (prop is click_two_aniPlay two)
		{
			two.targetObj = new[] { Make("t1"), Make("t2") };
			two.aninameString = new[] { "a1", "a2" };
		}
		if (prop is click_active_ani active) active.objActiveMode = "on";
		if (prop is unitCh2_1_click click) click.playAni = click.textureChange = "on";
		if (prop is unitChange_speed speed) speed.playAni = speed.textureChange = "on";
		Run(0.1f);
		return prop;
	}

	[Theory, MemberData(nameof(Props))]
	public void ATapPlaysThePropInTouchButNotInAutoNorThroughAColliderInFront(string type, string effects)
	{
		// The first effect is always the sound, so it alone shows whether a tap was taken.
		var expected = effects.Split('|');
		Prop(type, "AUTO");
		Tap();
		Assert.Equal(0, Count(expected[0]));
		Prop(type, "TOUCH");
		// A collider placed at z -1 stands in front of the prop and blocks the tap.
		Collide(Make("wall").transform, -1);
		Tap();
		Assert.Equal(0, Count(expected[0]));

		var prop = Prop(type, "TOUCH");
		Tap();
		foreach (var effect in expected) Assert.Equal(1, Count(effect));
		if (prop is unitCh20_S) Assert.Equal("unit2", Texture(prop));
		if (prop is scale_touch) Assert.Equal(-1.3f, prop.transform.position.z, 4);
		if (prop is scale_touch2 moving) Assert.Equal(-2, moving.target.position.z);
		if (prop is touchheel_12) Assert.Equal(-2, Obj("twinkle12_1").transform.position.z);
		// After 1.1 seconds the textures revert, obj is hidden and twinkle12_1 returns to z 0.
		Run(1.1f);
		if (prop is touch_sin7 || prop is unitCh20_S) Assert.EndsWith("Unit1", Texture(prop), System.StringComparison.OrdinalIgnoreCase);
		if (prop is click_active_ani) Assert.Equal(1, Count("obj hidden"));
		if (prop is touchheel_12) Assert.Equal(0, Obj("twinkle12_1").transform.position.z);
	}

	[Theory]
	[InlineData("finger11", "sound cSound")]
	[InlineData("touchHorse5", "sound clickSound")]
	public void AOneShotPropAnswersOnlyTheFirstTap(string type, string sound)
	{
		Prop(type, "TOUCH");
		Tap();
		// The second tap adds no sound.
		Tap();
		Assert.Equal(1, Count(sound));
	}

	[Fact]
	public void Finger11InAutoPlaysItsLineByItselfAndSendsTheRecordingInRec()
	{
		Scene("AUTO", "REC");
		Make("princeBody");
		var finger = Add<finger11>("finger11");
		Run(0.1f);
		// In AUTO mode with REC language, finger11 asks the camera to play recording 11, animates
		// the prince and removes itself without any tap.
		Assert.Equal(1, Count("Main Camera222 gets Play 11"));
		Assert.Equal(1, Count("princeBody animates prince11_1"));
		Assert.True(finger == null);
	}

	[Fact]
	public void TestAudioPausesAndResumesOnAnyClickInEitherMode()
	{
		foreach (var play in new[] { "TOUCH", "AUTO" })
		{
			Scene(play, "KOR");
			var player = Add<testAudio>("player");
			player.audio.Play();
			// Taps at two distant points, each in both modes: the first pauses the audio, the
			// second resumes it.
			Tap(100, 100);
			Assert.False(player.audio.isPlaying);
			Tap(600, 900);
			Assert.True(player.audio.isPlaying);
		}
	}

	[Theory]
	[InlineData("Scene9Story", "touch_door1", "touch_door2")]
	[InlineData("story__11", "touch_door11", "touch_door22")]
	public void ATapOnADoorSwapsTheDoorsThroughTheStoryOnAstory(string story, string open, string close)
	{
		var door1 = Add(open, "door1");
		var door2 = Add(close, "door2", false);
		Collide(door1);
		Collide(door2);
		Add(story, "Astory");
		Run(0.1f);
		// The first tap hides door1 and shows door2. The second, on door2, swaps them back, with
		// one click sound per tap.
		Tap();
		Assert.False(door1.active);
		Assert.True(door2.active);
		Tap();
		Assert.True(door1.active);
		Assert.False(door2.active);
		Assert.Equal(2, Count("sound clickSound"));
	}
}
