/*
 * Checks StoryControl on the opening page in AUTO, TOUCH and REC. It uses the curtains, arrow and
 * touch prompt that Opening builds and times each effect from Host.log.
 */
using UnityEngine;
using Xunit;

/// <summary>The opening page, StoryControl.</summary>
public class OpeningTests : GameTest
{
	void Opening(string play, string language)
	{
		Scene(play, language);
		MakeAll("curtainL", "curtainR", "arrowR", "touch");
		// The touch prompt needs a GUITexture, which Make does not add.
		Obj("touch").AddComponent<GUITexture>();
		Add<StoryControl>("StoryControl");
	}

	[Fact]
	public void AutoOpensTheCurtainsShowsTheCaptionAndButtonsThenTurnsToScene2()
	{
		// A static the test starts at 0 and expects AUTO to set to 1.
		main.bgm = 0;
		Opening("AUTO", "ENG");
		Run(18);
		At("curtainL animates curtainOpen_L", 0.02f);
		At("curtainR animates curtainOpen_R", 0.02f);
		At("touch hidden", 0.02f);
		At("say_1_eng shown", 1.02f);
		At("btn1 shown", 2.02f);
		At("btn2 shown", 2.02f);
		At("btn3 shown", 2.02f);
		// AUTO moves on to scene_2 near 17 s.
		At("level scene_2", 17);
		Assert.Equal(0, Count("say_1 shown") + Count("say_1_jap shown"));
		Assert.Equal(1, Count("curtainL animates curtainOpen_L"));
		Assert.Equal(1, main.bgm);
	}

	[Fact]
	public void TouchStartsOnAReleaseAndPlaysTheArrowOnce17SecondsLater()
	{
		Opening("TOUCH", "KOR");
		Run(3);
		Assert.Equal(0, Count("curtainL animates curtainOpen_L"));
		// Two releases start the page only once, so the curtain clip is logged a single time.
		Host.Release(X, Y);
		Host.Release(X, Y);
		Run(20);
		At("curtainL animates curtainOpen_L", 3.02f);
		At("say_1 shown", 4.02f);
		// The arrow plays once, 17 s after the release at 3 s.
		At("arrowR animates arrowR_ani", 20.02f);
		Assert.Equal(1, Count("arrowR animates arrowR_ani"));
		Assert.Equal(1, Count("curtainL animates curtainOpen_L"));
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void RecSendsPlay1ToTheCameraWhosePlayerReportsTheMissingRecording()
	{
		Opening("AUTO", "REC");
		Run(2);
		Assert.Equal(1, Count("Main Camera222 gets Play 1"));
		// Comes near 1.04 s, after Play 1, when the camera's player fails to open the recording.
		At("log Couldn't open file /mnt/sdcard/Duck_AudioFile1.wav", 1.04f);
		Assert.Equal(0, Count("say_1 shown") + Count("say_1_eng shown") + Count("say_1_jap shown"));
	}
}
