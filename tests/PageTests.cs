/*
 * Runs each story page script in TOUCH and AUTO for all four languages, driven by the Pages table.
 * It checks the caption shown, the clip sent in REC, where AUTO leads and when TOUCH plays the
 * arrow. Captions are found by reflection as the page's public Transform fields, so the test
 * follows whatever caption fields a page declares.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The story page timelines.</summary>
public class PageTests : GameTest
{
	/// <summary>
	/// Order matters: Time and the caption match use positions 0 to 3 for KOR, ENG, JAP and REC.
	/// </summary>
	static readonly string[] Languages = { "KOR", "ENG", "JAP", "REC" };

	/// <summary>
	/// Page, its sceneNum, its REC clip, what AUTO leads to and when, when TOUCH plays the arrow, and one
	/// more entry with its time. Times that differ by language are given for KOR, ENG, JAP, REC.
	/// </summary>
	public static TheoryData<string, int, int, string, string, string, string> Pages => new TheoryData<string, int, int, string, string, string, string>
	{
		{ "story__2", 2, 2, "level scene_3", "21", "22,23,23.5,16", "" },
		{ "StoryTwo", 2, 2, "level scene_3", "22", "", "" },
		{ "story__3", 3, 3, "level scene_4", "17", "17", "" },
		{ "IntroScene3", 3, 3, "level scene_4", "23.5", "", "" },
		{ "IntroScene4", 4, 4, "level scene_5", "25", "25", "" },
		{ "IntroScene5", 5, 5, "level scene_6", "30", "30", "" },
		{ "story5", 5, 0, "", "", "", "" },
		{ "StoryScene6", 6, 0, "", "", "", "" },
		{ "story__6", 6, 6, "level scene_7", "15", "15", "" },
		{ "story__7", 7, 7, "level scene_8", "18", "18", "" },
		{ "Scene7Story", 7, 7, "level scene_8", "24", "22,19.1,20.2,16", "" },
		{ "story__8", 8, 8, "Free shown", "13", "13", "" },
		{ "Scene8Story", 8, 8, "level scene_9", "16", "18,15.1,17.2,12", "" },
		{ "Scene9Story", 9, 9, "level scene_10", "18", "18", "door2 shown@6" },
		{ "Scene10Story", 10, 10, "", "", "", "" },
		{ "story__10", 10, 10, "level scene_11", "22", "22", "" },
		{ "story__11", 11, 11, "level scene_12", "7", "7", "door2 shown@1" },
		{ "story_11", 11, 0, "", "", "", "finger11 shown@2" },
		{ "story__12", 12, 12, "level scene_13", "22", "22", "" },
		{ "story_12", 12, 12, "level scene_13", "14,16,13.8,14", "14,16,13.8,14", "" },
		{ "story__13", 13, 13, "level scene_14", "24", "26,23,23.5,16", "" },
		{ "story_13", 13, 13, "level scene_14", "9", "9", "" },
		{ "story___13", 13, 13, "level scene_14", "20", "20", "" },
	};

	/// <summary>
	/// Returns -1 for an empty entry, otherwise this language's time plus 0.02 s; a single value
	/// serves every language. For "22,23,23.5,16" and ENG (1) it returns 23.02.
	/// </summary>
	static float Time(string times, int language)
	{
		var all = times.Split(',');
		return times == "" ? -1 : float.Parse(all[all.Length == 1 ? 0 : language]) + 0.02f;
	}

	void Page(string page, string play, string language)
	{
		Scene(play, language);
		// Objects some pages look up by name.
		MakeAll("arrowR", "GameObject1", "bg2_paticle", "hero", "mageBodyBig", "princeBody", "dog_sin_mage");
		Add(page, "Astory");
	}

	[Theory, MemberData(nameof(Pages))]
	public void EachPageShowsItsCaptionSendsItsClipAndMovesOnInTime(string page, int scene, int clip, string next, string auto, string arrow, string also)
	{
		// Caption fields are the Transform fields other than target and those named door.
		var captions = typeof(StoryControl).Assembly.GetType(page).GetFields().Where(f => f.FieldType == typeof(Transform) && !f.Name.StartsWith("door") && f.Name != "target").Select(f => f.Name).ToList();
		foreach (var play in new[] { "TOUCH", "AUTO" })
			for (int l = 0; l < 4; l++)
			{
				Page(page, play, Languages[l]);
				float end = play == "AUTO" ? Time(auto, l) : Time(arrow, l);
				// An empty time gives -1, so the run lasts the minimum of 2 + 2 = 4 s.
				Run(Math.Max(end, 2) + 2);
				Assert.Equal(scene, StoryControl.sceneNum);
				if (also != "") At(also.Split('@')[0], float.Parse(also.Split('@')[1]) + 0.02f);
				// A clip of 0 marks a page with no caption or clip to check.
				if (clip == 0) continue;
				// REC shows no caption. Otherwise exactly one field must match, either by holding
				// KOR, ENG or JAP once upper-cased or by holding the language's full English name;
				// Single throws on none or several.
				string shown = l == 3 ? null : captions.Single(c => c.ToUpper().Contains(Languages[l].Substring(0, 3)) || c.Contains(new[] { "Korean", "English", "Japanese" }[l]));
				foreach (var caption in captions)
					if (caption == shown) At(caption + " shown", 1.02f);
					else Assert.Equal(0, Count(caption + " shown"));
				// Only REC sends the clip number to the camera, and only once.
				Assert.Equal(l == 3 ? 1 : 0, Count("Main Camera222 gets Play " + clip));
				if (play == "AUTO" && next != "") At(next, Time(auto, l));
				if (play == "TOUCH" && arrow != "") At("arrowR animates arrowR_ani", Time(arrow, l));
				Assert.Equal(play == "TOUCH" && arrow != "" ? 1 : 0, Count("arrowR animates arrowR_ani"));
				// TOUCH never loads a level.
				if (play == "TOUCH") Assert.Null(Application.loadedLevelName);
			}
	}

	[Fact]
	public void TheHorsePageMovesTheMageAndShowsTheHorseAfterTheTouchDelay()
	{
		// TOUCH shows the horse near 2.42 s; AUTO shows it almost at once.
		foreach (var (play, at) in new[] { ("TOUCH", 2.42f), ("AUTO", 0.02f) })
		{
			Scene(play, "KOR");
			Make("dog_sin_mage").transform.position = new Vector3(1, 2, 3);
			var setup = Add<HorseSceneSetup>("Astory");
			Run(3);
			At("touchHorse shown", at);
			// The mage is moved 2.2 along x from (1, 2, 3).
			Assert.Equal("(3.20, 2.00, 3.00)", Obj("dog_sin_mage").transform.position.ToString());
			Assert.Equal("KoreanPicture", setup.KoreanTexture.texture.name);
			// The page sets sceneNum to 5.
			Assert.Equal(5, StoryControl.sceneNum);
		}
	}
}
