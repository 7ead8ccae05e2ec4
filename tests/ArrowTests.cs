/*
 * Exercises the page-turn arrow scripts quizPageArrow and newPageArrow_free, and the nextScene
 * level table. Each test builds the arrow GUITextures with Arrows, adds a script and lets about a
 * second pass. It then feeds presses and releases through Host and checks which objects are
 * active, which sounds were logged and which level loaded. The press points come from the
 * constants below, so moving the insets in Arrows means moving those constants too.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The page arrows and nextScene.</summary>
public class ArrowTests : GameTest
{
	/// <summary>
	/// Screen points inside the arrow insets: x 50 lies in the left inset (0 to 100), x 590 in the
	/// right one (540 to 640), and y 50 in both (0 to 100).
	/// </summary>
	const float Left = 50, Right = 590, Low = 50;

	/// <summary>The four arrow GUITextures along the bottom edge: left at x 0, right at x 540, 100 px square.</summary>
	void Arrows()
	{
		// The plain arrows start shown and the push variants hidden; a press is expected to swap
		// them.
		foreach (var (name, x) in new[] { ("arrow_L", 0), ("arrow_L_push", 0), ("arrow_R", 540), ("arrow_R_push", 540) })
			Make(name, !name.EndsWith("push")).AddComponent<GUITexture>().pixelInset = new Rect(x, 0, 100, 100);
	}

	[Fact]
	public void PressAndReleaseOnTheRightArrowShowsNextSceneWhichLoadsTheNextLevel()
	{
		Arrows();
		Add<quizPageArrow>("arrows");
		Obj("nextScene").AddComponent<nextScene>();
		// sceneNum 103 is in the quiz range, so nextScene should load dragQuiz_4, following the
		// 100 + n to dragQuiz_(n + 1) rule in NextSceneFollowsItsTableOfLevels.
		StoryControl.sceneNum = 103;
		Obj("arrow_L").SetActive(false);
		// Waits past the first second, which the end of the next test shows is when xDubble drops
		// from 1 to 0 for newPageArrow_free.
		Run(1.1f);
		Host.Press(Right, Low);
		Assert.True(Obj("arrow_R_push").active);
		Assert.False(Obj("arrow_R").active);
		Assert.Equal(1, Count("sound cSound"));
		Host.Release(Right, Low);
		Assert.True(Obj("nextScene").active);
		Assert.False(Obj("arrow_L").active);
		// xDubble stays 1 after a turn, which holds off further turns.
		Assert.Equal(1, quizPageArrow.xDubble);
		Run(0.1f);
		Assert.Equal("dragQuiz_4", Application.loadedLevelName);
	}

	[Fact]
	public void ATurnLocksTheArrowsUntilTheNextPageAndAPressThatDriftsOffIsCancelled()
	{
		Arrows();
		Add<quizPageArrow>("arrows");
		Run(1.1f);
		Host.Press(Right, Low);
		// Releasing at the screen centre, off the arrow, cancels the press: the plain arrow comes
		// back and nothing turns.
		Host.Release(X, Y);
		Assert.True(Obj("arrow_R").active);
		Assert.False(Obj("arrow_R_push").active || Obj("nextScene").active);
		Host.Press(Left, Low);
		Host.Release(Left, Low);
		Assert.True(Obj("beforeScene").active);
		// After the left turn the arrows are locked, so this right press neither shows nextScene
		// nor plays a sound; the count of 2 comes from the two earlier presses.
		Host.Press(Right, Low);
		Host.Release(Right, Low);
		Assert.False(Obj("nextScene").active);
		Assert.Equal(2, Count("sound cSound"));

		// Scene resets the host and the made table, so the arrows and the objects
		// newPageArrow_free finds are made again.
		Scene("TOUCH", "KOR");
		Arrows();
		MakeAll("sayButton", "Language_btn", "TEX");
		Add<newPageArrow_free>("arrows");
		Run(1.1f);
		Host.Press(Left, Low);
		Assert.True(Obj("arrow_L_push").active);
		Host.Release(X, Y);
		Assert.False(Obj("arrow_L_push").active || Obj("beforeScene").active);
		Assert.True(Obj("arrow_L").active);
		Host.Press(Right, Low);
		Host.Release(Right, Low);
		Assert.True(Obj("Free").active);
		Assert.False(Obj("arrow_L").active || Obj("arrow_R").active || Obj("kor").active);
		Assert.Equal(1, newPageArrow_free.xDubble);
		Host.Press(Left, Low);
		// Once Free is shown, a press no longer shows the pushed arrow.
		Assert.False(Obj("arrow_L_push").active);

		Scene("TOUCH", "KOR");
		Arrows();
		Add<newPageArrow_free>("arrows");
		// Runs 0.5 s and then 0.6 s to bracket the one-second lock a fresh page starts with.
		Run(0.5f);
		Assert.Equal(1, newPageArrow_free.xDubble);
		Run(0.6f);
		Assert.Equal(0, newPageArrow_free.xDubble);
	}

	[Fact]
	public void TheRightArrowOnPage20RunsTheCurtainEnding()
	{
		foreach (var play in new[] { "TOUCH", "AUTO" })
		{
			Scene(play, "ENG");
			Arrows();
			MakeAll("curtainL", "curtainR", "arrowR", "arrowAll", "sayButton", "Language_btn", "TEX", "sayBtn", "texAll");
			Add<newPageArrow_free>("arrows");
			StoryControl.sceneNum = 20;
			Run(1.1f);
			if (play == "TOUCH")
			{
				Host.Press(Right, Low);
				Host.Release(Right, Low);
			}
			else
				Run(28);
			// In TOUCH the ending follows the press made at about 1.1 s; in AUTO it comes by
			// itself near 29.02 s, inside the 29.1 s run.
			float end = play == "TOUCH" ? 1.18f : 29.02f;
			At("curtainL animates curtain20_L", end);
			At("curtainR animates curtain20_R", end);
			At("theEnd shown", end);
			At("sayBtn hidden", end);
			At("texAll hidden", end);
			Run(1.1f);
			// arrowAll is expected to be destroyed, which Unity's overloaded == reports as null.
			Assert.True(Obj("arrowAll") == null);
			// Only a TOUCH page shows Free at the end.
			Assert.Equal(play == "TOUCH", Obj("Free").active);
		}
	}

	[Fact]
	public void NextSceneFollowsItsTableOfLevels()
	{
		// The expected level for each sceneNum, with null where nothing should load; for example 5
		// gives scene_6, 103 gives dragQuiz_4, 207 gives blank_8 and 210 gives quizScorePage.
		var levels = new Dictionary<int, string> { { 0, null }, { 20, null }, { 100, null }, { 210, "quizScorePage" } };
		for (int n = 1; n < 20; n++) levels[n] = "scene_" + (n + 1);
		for (int n = 1; n < 10; n++)
		{
			levels[100 + n] = "dragQuiz_" + (n + 1);
			levels[200 + n] = "blank_" + (n + 1);
		}
		foreach (var (sceneNum, level) in levels)
		{
			Scene("TOUCH", "KOR");
			var next = Add<nextScene>("nextScene");
			StoryControl.sceneNum = sceneNum;
			Host.Frame();
			Assert.Equal(level, Application.loadedLevelName);
			// nextScene should stay active only when it loads nothing, except at 20, where it
			// loads nothing and is still expected inactive.
			Assert.Equal(level == null && sceneNum != 20, next.active);
		}
	}
}
