/*
 * Covers scripts that act on animation events, on timers and on every frame. Animation events are
 * sent with SendMessage rather than raised by clips. Timers are checked against the time an effect
 * was first logged. The motion tests read transforms after one frame and again after a second.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Scene motion, timers and the animation-event handlers the host sends.</summary>
public class MotionTests : GameTest
{
	[Theory]
	[InlineData("mouse_ani", "mouseAni", "target1 animates aniString1|target2 animates aniString2")]
	[InlineData("mouse_ani_x3", "mouseAni", "target1 animates aniString1|target2 animates aniString2|target3 animates aniString3")]
	[InlineData("ducks_ani_x5", "ducksAni", "target1 animates aniString1|target3 animates aniString3|target5 animates aniString5")]
	[InlineData("mouseAniCombo", "aniCombo", "mBody animates mouseMan4_1")]
	[InlineData("ani3_mouse", "aniPlay", "mouseCube animates mouse3_2")]
	[InlineData("touch_sin6", "reRotate", "prop animates rotating_3")]
	[InlineData("aniChange11", "princeChange", "prince animates rotating_3|arrowR animates arrowR_ani@5.12")]
	public void AnAnimationEventPlaysItsClips(string type, string method, string effects)
	{
		MakeAll("mBody", "mouseCube", "prince", "arrowR");
		var prop = Add(type, "prop");
		Run(0.1f);
		prop.gameObject.SendMessage(method);
		// The event goes out at 0.1 s, so 5.1 s more covers delayed effects such as the arrow near
		// 5.12 s.
		Run(5.1f);
		foreach (var effect in effects.Split('|'))
		{
			Assert.Equal(1, Count(effect.Split('@')[0]));
			if (effect.Contains('@')) At(effect.Split('@')[0], float.Parse(effect.Split('@')[1]));
		}
	}

	[Fact]
	public void TimedHintsAndTimersActOnTime()
	{
		// Each row gives the script, the play mode, the entry expected and when it is due; an
		// empty entry means the arrow must not play at all.
		foreach (var (type, play, effect, time) in new[] {
			("mabuCube", "AUTO", "level scene_6", 16.02f), ("mabuCube", "TOUCH", "arrowR animates arrowR_ani", 16.02f),
			("mageCube", "TOUCH", "arrowR animates arrowR_ani", 10.02f), ("mageCube", "AUTO", "", 0),
			("magicTimer", "TOUCH", "prop hidden", 1.52f), ("aniChange11", "AUTO", "level scene_12", 7.62f) })
		{
			Scene(play, "KOR");
			MakeAll("arrowR", "prince");
			Add(type, "prop");
			Run(0.1f);
			// aniChange11 gets its princeChange event before the scene_12 load is timed.
			if (type == "aniChange11") Obj("prop").SendMessage("princeChange");
			Run(17);
			if (effect == "") Assert.Equal(0, Count("arrowR animates arrowR_ani"));
			else At(effect, time);
		}
		Scene("TOUCH", "KOR");
		var magic = Add<destroyMabuMagic>("magic");
		Run(1.4f);
		// destroyMabuMagic is expected alive at 1.4 s and destroyed by 1.6 s.
		Assert.True(magic != null);
		Run(0.2f);
		Assert.True(magic == null);
	}

	[Fact]
	public void TheBoatBobsAndTheShadowsFollowTheirMarkers()
	{
		var boat = Add<BobbingBoat>("boat").transform;
		foreach (var marker in new[] { "shdowAPosition", "shdowGPosition", "shdowPosition" })
			Make(marker).transform.position = new Vector3(1, 0, 0);
		var shadows = new Transform[] { Add<shadowA>("a").transform, Add<shadowG>("g").transform, Add<shadow_Lerp>("lerp").transform };
		var pinned = Add<shadowLocalPosition>("pinned").transform;
		pinned.position = new Vector3(2, 5, 1);
		Host.Frame();
		// After one frame the three shadows sit at x 0.4, between 0 and their markers at 1; after
		// a second they reach the markers.
		foreach (var shadow in shadows) Assert.Equal(0.4f, shadow.position.x, 4);
		// pinned, placed at (2, 5, 1), is expected to move only in y, to -3.73.
		Assert.Equal("(2.00, -3.73, 1.00)", pinned.position.ToString());
		Run(1);
		foreach (var shadow in shadows) Assert.Equal(1, shadow.position.x, 3);
		float t = Time.time;
		// The boat's pose depends only on time: y = 0.06·cos t − 0.15, pitch 5·sin t and roll
		// 5·sin 0.8t degrees.
		Assert.Equal(Math.Cos(t) * 0.06 - 0.15, boat.position.y, 4);
		Assert.Equal(Math.Sin(t) * 5, boat.eulerAngles.x, 4);
		Assert.Equal(Math.Sin(t * 0.8) * 5, boat.eulerAngles.z, 4);
	}

	[Fact]
	public void TheHeelsEventFollowsTheSparklesDepthAndTheDeviceSettingsApply()
	{
		var twinkle = Make("twinkle12_1").transform;
		var heel = Add<touchheel_12>("heel");
		Add<noSleep>("awake");
		Add<SetRenderQueue>("queue");
		Host.Frame();
		// The heel starts fully transparent.
		Assert.Equal(0, heel.renderer.material.color.a);
		twinkle.position = new Vector3(0, 0, -2);
		// With the twinkle at z -2 the event sets the heel to 0.3 opacity; with it at z 0 the
		// event sets it back to 0.
		heel.gameObject.SendMessage("heelAction", heel.gameObject);
		Assert.Equal(0.3f, heel.renderer.material.color.a);
		twinkle.position = new Vector3(0, 0, 0);
		heel.gameObject.SendMessage("heelAction", heel.gameObject);
		Assert.Equal(0, heel.renderer.material.color.a);
		// By the first frame, noSleep has stopped the screen from darkening and SetRenderQueue has
		// set the first material's queue to 3000.
		Assert.False(iPhoneSettings.screenCanDarken);
		Assert.Equal(3000, Obj("queue").renderer.materials[0].renderQueue);
	}
}
