/*
 * Drives quiz screens with pointer presses, moves and releases sent through Host: the four-word
 * drag quiz, the answer targets, the sorting card and the word book. Words builds the word quiz,
 * and Drag performs a whole gesture in one call. Static fields on StoryControl, answerScript and
 * nextStep carry score and state between components, so each test sets them before acting and
 * reads them afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The word drag quiz, the answer targets, the sorting card and the word book.</summary>
public class QuizTests : GameTest
{
	/// <summary>The screen x of answer area 1 to 4, along the bottom edge at y 75.</summary>
	static float Area(int n) => 75 + 160 * (n - 1);

	/// <summary>
	/// Passes shown to Make, then places the texture at a viewport position with a pixel inset
	/// around it.
	/// </summary>
	GUITexture Gui(string name, Vector3 position, Rect inset, bool shown = true)
	{
		var texture = Make(name, shown).AddComponent<GUITexture>();
		texture.transform.position = position;
		texture.pixelInset = inset;
		return texture;
	}

	/// <summary>
	/// The move and the release both use the target point.
	/// </summary>
	void Drag(float fromX, float fromY, float toX, float toY)
	{
		Host.Press(fromX, fromY);
		Host.Move(toX, toY);
		Host.Release(toX, toY);
	}

	void Words()
	{
		// Starting at 20 lets one wrong drop show up as exactly 19.
		StoryControl.quizScore = 20;
		MakeAll("great", "bad", "curtan");
		for (int n = 1; n <= 4; n++)
		{
			// Area n's inset spans Area(n) - 75 for 150 pixels, so area 2 covers x 160 to 310.
			Gui("AnswerArea" + new[] { "One", "Two", "Three", "Four" }[n - 1], new Vector3(0, 0, 0), new Rect(Area(n) - 75, 0, 150, 150));
			// Every word sits at pixel (250, 850), where later word drags start. Only word1 starts
			// shown.
			Gui("word" + n, new Vector3(250 / 640f, 850 / 960f, 0), new Rect(-50, -50, 100, 100), n == 1);
		}
		for (int n = 1; n <= 4; n++)
		{
			var word = Add("WordDragAnswer" + new[] { "One", "Two", "Three", "Four" }[n - 1], "word" + n);
			// The components are added by type name, so their public fields are set by reflection.
			// Each word links to the next, and the fourth links to none.
			word.GetType().GetField("guitexture").SetValue(word, Obj("word" + n).guiTexture);
			if (n < 4) word.GetType().GetField("nextWord").SetValue(word, Obj("word" + (n + 1)).transform);
		}
		Run(0.1f);
	}

	[Fact]
	public void EachWordDroppedOnItsAreaLeadsToTheNextAndTheLastLiftsTheCurtain()
	{
		Words();
		Drag(Area(2), 75, Area(2), 75);
		Host.Press(250, 850);
		Assert.Equal("HighlightTexture", Obj("word1").guiTexture.texture.name);
		Assert.Equal(1, Count("sound dragSound"));
		Host.Move(300, 700);
		// The held texture is drawn 100 pixels left of the pointer's x, and 160 equals 960 - 700 -
		// 100.
		Assert.Equal((200f, 160f, "HeldTexture"), Host.draws.Select(d => (d.rect.x, d.rect.y, d.texture.name)).Single());
		// Word1 dropped on area 1 is wrong. It costs one point, taking the score from 20 to 19.
		Host.Release(Area(1), 75);
		Assert.Equal(1, Count("bad animates drag_bad"));
		Assert.Equal(1, Count("sound noSound"));
		Assert.Equal(19, StoryControl.quizScore);
		Drag(Area(1), 75, Area(2), 75);
		Assert.Equal(1, Count("great animates drag_great"));
		Assert.Equal(1, Count("sound okSound"));
		Assert.Equal("HighlightTexture", Obj("AnswerAreaTwo").guiTexture.texture.name);
		Assert.True(Obj("word1") == null && Obj("word2").active);
		Run(0.1f);
		// The remaining words belong to areas 1, 4 and 3 in turn. The fourth right answer raises
		// the curtain, and the level loads one second later.
		Drag(Area(1), 75, Area(1), 75);
		Drag(250, 850, Area(1), 75);
		Assert.True(Obj("AnswerAreaTwo").guiTexture == null && Obj("word3").active);
		Run(0.1f);
		Drag(Area(4), 75, Area(4), 75);
		Drag(250, 850, Area(4), 75);
		Run(0.1f);
		Drag(Area(3), 75, Area(3), 75);
		Drag(250, 850, Area(3), 75);
		Assert.Equal(4, Count("great animates drag_great"));
		Assert.Equal(1, Count("curtan animates quiz_curtanUp"));
		Run(1.1f);
		At("level dragQuiz_3", Host.When("curtan animates quiz_curtanUp") + 1);
		// No later drop is wrong, so the score stays at 19.
		Assert.Equal(19, StoryControl.quizScore);
	}

	[Fact]
	public void DropsOutsideTheTestedAreasCostNothingAndEscapeQuits()
	{
		Words();
		Drag(Area(1), 75, Area(1), 75);
		// (320, 600) lies outside every area.
		Drag(250, 850, 320, 600);
		Drag(320, 600, Area(2), 75);
		Drag(250, 850, Area(1), 75);
		Run(0.1f);
		Drag(250, 850, Area(1), 75);
		Drag(Area(1), 75, Area(3), 75);
		// Across all these drops, only one bad answer is counted.
		Assert.Equal(1, Count("bad animates drag_bad"));
		Assert.Equal(19, StoryControl.quizScore);
		Host.Key(KeyCode.Escape);
		Assert.Equal(1, Count("quit"));
	}

	[Fact]
	public void AReleaseOverATargetJudgesTheLiveAnswerAgainstItsType()
	{
		StoryControl.quizScore = 20;
		nextStep.nextPage = 0;
		MakeAll("great", "bad");
		for (int n = 1; n <= 5; n++)
		{
			var target = Add<answerScript>("target" + n);
			target.type = "no" + n;
			// Area n spans x from 120(n - 1) for 100 pixels and y from 0 to 100. A release at x
			// 170 therefore lands on target 2 of type no2.
			target.ans1 = Gui("area" + n, new Vector3(0, 0, 0), new Rect(120 * (n - 1), 0, 100, 100));
		}
		Run(0.1f);
		answerScript.liveAnswer = "no2";
		Host.Release(170, 50);
		Assert.Equal(1, nextStep.nextPage);
		Assert.Equal(1, Count("great animates drag_great"));
		Assert.Equal(1, Count("sound okSound"));
		// After 0.1 seconds the live answer is cleared and destroyUnit reads DESTROY. It returns
		// to NORMAL 0.2 seconds later.
		Run(0.1f);
		Assert.Null(answerScript.liveAnswer);
		Assert.Equal("DESTROY", answerScript.destroyUnit);
		Run(0.2f);
		Assert.Equal("NORMAL", answerScript.destroyUnit);
		// no3 over target 2 is wrong, so the score drops from 20 to 19.
		answerScript.liveAnswer = "no3";
		Host.Release(170, 50);
		Assert.Equal(1, Count("bad animates drag_bad"));
		Assert.Equal(1, Count("sound noSound"));
		Assert.Equal(19, StoryControl.quizScore);
		Run(0.1f);
		Host.Release(170, 50);
		answerScript.liveAnswer = "no1";
		// x 400 is within area 4's columns, but y 500 is above every area. Nothing is judged, yet
		// the live answer is still cleared.
		Host.Release(400, 500);
		Run(0.1f);
		Assert.Null(answerScript.liveAnswer);
		Assert.Equal(1, Count("bad animates drag_bad"));
		Assert.Equal(1, Count("great animates drag_great"));
		Assert.Equal(1, nextStep.nextPage);
	}

	[Fact]
	public void TheSortingCardAdvancesItsStepWithTheFeedbackOfEachZoneAndComesBack()
	{
		MakeAll("ooooo", "xxxxx");
		var card = Add<dragTexture>("card");
		// The card's viewport position (0.19, 0.5) is pixel (121.6, 480) on a 640 by 960 screen,
		// so presses at (122, 480) hit it.
		card.guitexture = Gui("card", new Vector3(0.19f, 0.5f, 1), new Rect(-50, -50, 100, 100));
		Run(0.1f);
		Host.Press(122, 480);
		Assert.Equal("HighlightTexture", card.guitexture.texture.name);
		Host.Move(400, 400);
		Assert.Equal((350f, 480f, "Step1Texture"), Host.draws.Select(d => (d.rect.x, d.rect.y, d.texture.name)).Single());
		// The first drop, at y 900, gets the xxxxx feedback. The step still advances from 1 to 2,
		// and the card returns to its start.
		Host.Release(600, 900);
		Assert.Equal(2, card.step);
		Assert.Equal("Step2Texture", card.guitexture.texture.name);
		Assert.Equal(1, Count("xxxxx animates xxxx"));
		Assert.Equal(1, Count("sound noSound"));
		Assert.Equal("(0.19, 0.50, 1.00)", card.transform.position.ToString());
		// Each tuple gives the drop height, the expected step and the expected ooooo count. Each
		// drop advances the step by one, wrapping from 6 back to 1, and the ooooo count rises by
		// one each time.
		foreach (var (y, step, successes) in new[] { (100, 3, 1), (900, 4, 2), (100, 5, 3), (100, 6, 4), (900, 1, 5), (100, 2, 6) })
		{
			Drag(122, 480, 600, y);
			Assert.Equal(step, card.step);
			Assert.Equal(successes, Count("ooooo animates xxxx"));
		}
		// A drop at mid height leaves the step at 2 and the card where it fell. 600 / 640 rounds
		// to 0.94, and z becomes 0 instead of 1.
		Drag(122, 480, 600, 480);
		Assert.Equal(2, card.step);
		Assert.Equal("(0.94, 0.50, 0.00)", card.transform.position.ToString());
		Host.Key(KeyCode.Escape);
		Assert.Equal(1, Count("quit"));
	}

	[Fact]
	public void SwipesTurnTheWordBookWithinItsSixteenPages()
	{
		var book = Add<wordMain>("book");
		Run(0.1f);
		Assert.True(Obj("scene1").active);
		// A 50-pixel swipe left turns to page 2.
		Drag(400, 500, 350, 500);
		Assert.Equal(2, book.pageNum);
		Assert.Equal("word2", book.wordPage.texture.name);
		Assert.True(Obj("scene2").active);
		Assert.False(Obj("scene1").active);
		Assert.Equal(1, Count("sound dragSound"));
		// After the 30-pixel swipe left and the 40-pixel swipe right, the book is back on page 1.
		// A right swipe on page 1 leaves it there.
		Drag(400, 500, 370, 500);
		Drag(300, 500, 340, 500);
		Assert.Equal(1, book.pageNum);
		Drag(300, 500, 400, 500);
		Assert.Equal(1, book.pageNum);
		// Sixteen swipes give only 15 turns, stopping at page 16. With the two earlier turns, that
		// makes 17 drag sounds.
		for (int n = 0; n < 16; n++) Drag(400, 500, 300, 500);
		Assert.Equal(16, book.pageNum);
		Assert.Equal("word16", book.wordPage.texture.name);
		Assert.Equal(17, Count("sound dragSound"));
		Assert.Equal(1, Enumerable.Range(1, 16).Count(n => Obj("scene" + n).active));
	}
}
