/*
 * Tests the magic scenes in which a tap casts a transformation: the pumpkin and the mage, the mage
 * and the sister, the dog, the horse and its wheels, and the dog on the prince's page. Each test
 * builds the named objects, adds the scripts, then taps or sends animation events with
 * SendMessage. It reads Host.log for clips, shown objects and sounds at set times. Every test also
 * runs an AUTO scene, where the same effects come without taps.
 */
using UnityEngine;
using Xunit;

/// <summary>The magic transformations.</summary>
public class MagicTests : GameTest
{
	/// <summary>The screen x over world x 2, in front of the camera.</summary>
	const float Beside = 486.3f;

	[Theory]
	[InlineData("pumpkin2")]
	[InlineData("pumpkin4")]
	public void TheFirstTapOnThePumpkinCastsTheMagicWithTheMagesBurst(string type)
	{
		Scene("TOUCH", "ENG");
		MakeAll("mouseBody", "mBody", "myObj");
		Add<mage4>("mage");
		Collide(Add(type, "pumpkin"));
		// A tap at 0.5 s is expected to do nothing yet: no sound.
		Run(0.5f);
		Tap();
		Assert.Equal(0, Count("sound cSound"));
		Run(0.6f);
		// The finger hint appears near 1.02 s, and from then on a tap casts.
		At("fingerTextuer shown", 1.02f);
		Tap();
		Assert.Equal(1, Count("sound cSound"));
		Assert.Equal(1, Count("say_45_eng shown"));
		Assert.Equal(1, Count("aniTargetMage animates aniNameMage"));
		Run(2.5f);
		Assert.True(Obj("fingerTextuer") == null);
		foreach (var effect in new[] { "aniTarget animates aniName", "mouseParticle shown", "mouseBody animates mouse5_change2", "mBody animates mouse5_change" })
			At(effect, 2.16f);
		At("magicParticle shown", 1.93f);
		At("wBg shown", 3.3f);
		Run(4);
		At("horseCar shown", 7.16f);
		// The horse car and the hiding of myObj come about 6 s after the tap.
		At("myObj hidden", 7.26f);
		Tap();
		// A tap after the magic plays no further sound, so the count stays 1.
		Assert.Equal(1, Count("sound cSound"));

		Scene("AUTO", "ENG");
		MakeAll("mouseBody", "mBody");
		Add<mage4>("mage");
		Add(type, "pumpkin");
		Run(2);
		// In AUTO the mage's clip comes by itself near 1.52 s, with no taps and no collider on the
		// pumpkin.
		At("aniTargetMage animates aniNameMage", 1.52f);
	}

	[Fact]
	public void TheMagesTapTransformsTheSisterWhoThenJumpsOnTaps()
	{
		Scene("TOUCH", "JAP");
		MakeAll("fingerTexture", "bg_magic", "sinBody", "arrowR");
		var mage = Add<touch_mage6>("mage");
		// Set by hand, because Add would fill these null string fields with their own field names.
		mage.textureChange = mage.playAni = "on";
		Collide(mage);
		var sister = Add<touch_sin6>("sin");
		// The sister sits at world x 2, under the screen point Beside.
		sister.transform.position = new Vector3(2, 0, 0);
		Collide(sister);
		Run(0.1f);
		// Before the magic, a tap on the sister only plays sin6_2.
		Tap(Beside, Y);
		Assert.Equal(1, Count("sinBody animates sin6_2"));
		Tap();
		Assert.Equal(1, Count("SayJapanese shown"));
		Assert.Equal(1, Count("aniTarget animates aniName"));
		Assert.Equal(1, Count("magicParticle shown"));
		Run(0.1f);
		Assert.True(Obj("fingerTexture") == null);
		Assert.Equal(1, Count("particleStart shown"));
		Assert.Equal(1, Count("sin animates sin6_1"));
		Tap(Beside, Y);
		// Sends the event the transformation clip would raise, which starts the bg_magic clip.
		sister.gameObject.SendMessage("firstChange");
		Assert.Equal(1, Count("bg_magic animates magic6_1"));
		Run(3.6f);
		Assert.Equal(1, Count("particleStart hidden"));
		// After the particles hide, the sister's texture should be sUnit1, and only then does a
		// tap make her jump.
		Assert.Equal("sUnit1", Texture(sister));
		Assert.Equal(0, Count("sinBody animates jh2_jump"));
		Tap(Beside, Y);
		Assert.Equal(1, Count("sinBody animates jh2_jump"));
		Run(6);
		// The arrow is expected 6 s after the particles are hidden, whenever that was.
		At("arrowR animates arrowR_ani", Host.When("particleStart hidden") + 6);

		Scene("AUTO", "REC");
		MakeAll("fingerTexture", "bg_magic");
		Add<touch_mage6>("mage").textureChange = "on";
		var auto = Add<touch_sin6>("sin");
		Run(2.5f);
		At("sin animates sin6_1", 2.04f);
		// REC is expected to send Play 6 to the camera object.
		Assert.Equal(1, Count("Main Camera222 gets Play 6"));
		auto.gameObject.SendMessage("firstChange");
		Run(11);
		// AUTO loads scene_7 7 s after the particles hide.
		At("level scene_7", Host.When("particleStart hidden") + 7);
	}

	[Fact]
	public void ATapOnTheDogShowsTheMagicAndSwapsTheDogOnce()
	{
		Scene("TOUCH", "REC");
		Make("mageBody");
		var dog = Add<touchDog5>("dogCube");
		// Set to the camera, since Add would give this GameObject field a new object named after
		// the field.
		dog.audioPlayScript = Obj("Main Camera222");
		Collide(dog);
		// A static shared with mage4; it starts at 1 here and is expected to be 0 after the swap.
		mage4.mage4Step = 1;
		Run(0.1f);
		Tap();
		Assert.Equal(1, Count("Main Camera222 gets Play 4"));
		Assert.Equal(1, Count("mageBody animates mage4_magic"));
		Run(2);
		At("magicParticle shown", 0.32f);
		// Timed from the tap at 0.1 s: the particle shows near 0.32 s and hides near 1.52 s, when
		// newObj appears, and the dog hides near 1.62 s.
		At("magicParticle hidden", 1.52f);
		At("newObj shown", 1.52f);
		At("dogCube hidden", 1.62f);
		Assert.Equal(0, mage4.mage4Step);

		Scene("AUTO", "KOR");
		Make("mageBody");
		var auto = Add<touchDog5>("dogCube");
		Run(2);
		// With no tap, the AUTO dog takes the fingerOpa texture and shows the Korean caption
		// almost at once.
		Assert.Equal("fingerOpa", Texture(auto));
		At("SayKorean shown", 0.02f);
		At("dogCube hidden", 1.52f);
		Assert.Equal(1, Count("mageBody animates mage4_magic"));
	}

	[Fact]
	public void TheHorseStartsTheWheelsUntilTheCarsEventStopsThemAndBringsTheDog()
	{
		// Static wheel state, set before the scripts are added.
		wheel.wheelA = wheel.wheelB = "STOP";
		Make("wheel-mini");
		Add<wheel>("wheel");
		var car = Add<horseCarCube>("car");
		var horse = Add<touchHorse5>("horse");
		Collide(horse);
		Run(0.1f);
		Tap();
		Assert.Equal(1, Count("target animates aniname"));
		// The tap is expected to hide the horse itself.
		Assert.False(horse.active);
		Run(0.1f);
		Assert.Equal(1, Count("wheel animates wheel4_1"));
		Assert.Equal(1, Count("wheel-mini animates wheel4_mini"));
		// wheelStop is the car's event. The wheels stop near 0.26 s and the dog appears about 1.8
		// s later.
		car.gameObject.SendMessage("wheelStop");
		Run(2);
		At("wheel animation stopped", 0.26f);
		At("wheel-mini animation stopped", 0.26f);
		At("touchDog shown", 2.06f);

		Scene("AUTO", "KOR");
		wheel.wheelA = "STOP";
		Make("wheel-mini");
		Add<wheel>("wheel");
		var auto = Add<touchHorse5>("horse");
		Run(1.2f);
		Assert.Equal("fingerOpa", Texture(auto));
		At("target animates aniname", 1.02f);
		At("wheel animates wheel4_1", 1.04f);
	}

	[Fact]
	public void AfterThePrincesEventTheDogAnswersTapsWithASecondsPause()
	{
		foreach (var play in new[] { "TOUCH", "AUTO" })
		{
			// A static, set to "OFF" before each scene is built.
			Scene10Story.touch10_mode = "OFF";
			Scene(play, "KOR");
			MakeAll("princeBody", "unitBody", "unitBody2", "arrowR");
			Collide(Add<Scene10Story>("Astory"));
			var sister = Add<sinAni>("sin");
			Run(0.1f);
			// The sister's aniPlay event starts the prince's clip, which opens the dog's taps.
			sister.gameObject.SendMessage("aniPlay");
			Assert.Equal(1, Count("princeBody animates prince10_1"));
			Run(4.8f);
			// A tap at 4.9 s is still too early. Of the two quick taps after 5.2 s only the first
			// counts, so each body plays dog10_1 once with one sound.
			Tap();
			Assert.Equal(0, Count("unitBody animates dog10_1"));
			Run(0.3f);
			Tap();
			Tap();
			Assert.Equal(1, Count("unitBody animates dog10_1"));
			Assert.Equal(1, Count("unitBody2 animates dog10_1"));
			Assert.Equal(1, Count("sound cSound"));
			Run(1);
			// One second later the pause is over and a tap plays the clip again.
			Tap();
			Assert.Equal(2, Count("unitBody animates dog10_1"));
			Run(3);
			// TOUCH plays the arrow near 9.1 s; AUTO loads scene_11 near 8.1 s.
			if (play == "TOUCH") At("arrowR animates arrowR_ani", 9.1f);
			else At("level scene_11", 8.1f);
		}
	}
}
