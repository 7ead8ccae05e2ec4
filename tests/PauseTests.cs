/*
 * Runs a story page twice, first in TOUCH mode and then in AUTO mode. In TOUCH mode the narration
 * stops at a set time until the finger prompt is tapped. In AUTO mode the page reaches the same
 * animation without any tap and without a click sound. The second test covers StoryTwo, where the
 * sister must be tapped before its finger prompt appears.
 */
using UnityEngine;
using Xunit;

/// <summary>Narration that pauses for a tap on the finger prompt.</summary>
public class PauseTests : GameTest
{
	[Theory]
	[InlineData("story__2", "fingerClick2", "KOR", 7, "say_2_kor", "GameObject1 animates TwoNest_1", 22, 6)]
	[InlineData("Scene7Story", "fingerClick7", "ENG", 4.1f, "SubtitleEnglish", "mageBodyBig animates mage7_1", 19.1f, 6)]
	[InlineData("Scene8Story", "fingerClick8", "JAP", 6.2f, "SubtitleJapanese", "princeBody animates prince8_2", 17.2f, 7)]
	[InlineData("story__13", "fingerClick2", "ENG", 8, "say_13_eng", "GameObject1 animates TwoNest_1", 23, 6)]
	public void ATapOnThePromptResumesTheNarrationAndPlaysThePage(string page, string prompt, string language, float pause, string caption, string animation, float arrow, float auto)
	{
		// The columns give the time the caption pauses, the time the right arrow animates after
		// resuming, and the time AUTO mode plays the animation unaided.
		Scene("TOUCH", language);
		MakeAll("arrowR", "GameObject1", "bg2_paticle", "hero", "mageBodyBig", "princeBody");
		// In TOUCH mode the prompt is added with false, and arrowR is made only here.
		Collide(Add(prompt, "fingerEvent", false));
		Add(page, "Astory");
		// For the first row the clock stops at 6.8 with the caption still playing. The next 0.4
		// seconds take it to 7.2, past the prompt at 7.02 and the pause at 7.04.
		Run(pause - 0.2f);
		Assert.True(Obj(caption).audio.isPlaying);
		Run(0.4f);
		At("fingerEvent shown", pause + 0.02f);
		At(caption + " paused", pause + 0.04f);
		Assert.Equal(0, Count(animation));
		Tap();
		Assert.Equal(1, Count("sound clickSound"));
		// Two plays: the first at page start, the second when the tap resumes it.
		Assert.Equal(2, Count(caption + " plays " + caption));
		Assert.Equal(1, Count(animation));
		Assert.True(Obj("fingerEvent") == null);
		// Runs to half a second past the arrow time, whatever the clock reads now. For the first
		// row that is 22.5.
		Run(arrow - Time.time + 0.5f);
		At("arrowR animates arrowR_ani", arrow + 0.02f);

		Scene("AUTO", language);
		MakeAll("GameObject1", "bg2_paticle", "hero", "mageBodyBig", "princeBody");
		Collide(Add(prompt, "fingerEvent"));
		Add(page, "Astory");
		Run(auto + 0.5f);
		Assert.True(Obj("fingerEvent") == null);
		At(animation, auto + 0.02f);
		Assert.Equal(0, Count("sound clickSound"));
	}

	[Fact]
	public void TappingTheSisterAfterThePauseResumesStoryTwoAndPlaysHerPart()
	{
		Scene("TOUCH", "ENG");
		MakeAll("arrowR", "sisBJump");
		var sister = Add<touch_sisB2>("sisB");
		sister.playAni = "on";
		Collide(sister);
		Add<StoryTwo>("Astory");
		// Before the sister is tapped at 8.4, the finger texture is still inactive.
		Run(8.4f);
		Assert.False(Obj("fingerTexture").active);
		Tap();
		Assert.Equal(1, Count("sisBJump animates jump_11_1"));
		Run(0.2f);
		At("say_2_eng paused", 8.54f);
		At("fingerTexture shown", 8.54f);
		Tap();
		Assert.Equal(2, Count("sound cSound"));
		Assert.Equal(2, Count("say_2_eng plays say_2_eng"));
		Assert.Equal(1, Count("aniTarget animates aniName"));
		Assert.True(touch_sin6.changeStart);
		Assert.True(Obj("fingerTexture") == null);
		Run(6);
		At("arrowR animates arrowR_ani", 8.7f + 5.27f);

		Scene("AUTO", "ENG");
		// Without any tap, AUTO mode reaches the sister's animation by 13.02.
		Add<touch_sisB2>("sisB").playAni = "on";
		Add<StoryTwo>("Astory");
		Run(14);
		Assert.True(Obj("fingerTexture") == null);
		At("aniTarget animates aniName", 13.02f);
	}
}
