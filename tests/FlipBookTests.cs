/*
 * Runs each flip-book idle script frame by frame and records when its renderer's main texture
 * changes. It then compares those changes with a timeline of "time texture" pairs. The second test
 * checks changeMage and unitChange_new together through Host.log, where animation calls appear
 * with their times.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The flip-book idle animations.</summary>
public class FlipBookTests : GameTest
{
	/// <summary>Each flip-book's texture changes: the time and the texture it shows from then on.</summary>
	public static TheoryData<string, string> Books => new TheoryData<string, string>
	{
		{ "unitChange2_1", "1 unit2,2 unit1,3 unit2,4 unit1,5.5 unit2,9.5 unit1,10.5 unit2" },
		{ "unitChange2_2", "0.5 unit2,1.5 unit1,2.5 unit2,3.5 unit1,4 unit2,8.5 unit1,9 unit2" },
		{ "unitChange2_3", "0.2 unit2,1 unit1,1.5 unit2,2.5 unit1,3 unit2,4.5 unit1,4.7 unit2" },
		{ "unitChange2_4", "0.4 unit2,1.3 unit1,2.4 unit2,2.9 unit1,3.7 unit2,6.6 unit1,7 unit2" },
		{ "unitChange2_5", "1.4 unit2,1.8 unit1,2.6 unit2,4.4 unit1,6.1 unit2,6.9 unit1,8.3 unit2" },
		{ "unitChange2_6", "0.4 unit2,1.4 unit1,2.1 unit2,3.4 unit1,6.3 unit2,7.9 unit1,8.3 unit2" },
		{ "unitChange2_7", "0.4 unit2,0.8 unit1,1.2 unit2,1.6 unit1,2 unit2,2.4 unit1,2.8 unit2" },
		{ "unitChange2_speed", "0.4 unit2,0.9 unit1,1.4 unit2,2 unit1,3 unit2,3.3 unit1,5.6 unit2" },
		{ "unitChange2_09", "1 unit2,3 unit1,3.4 unit2,4 unit1,5 unit2,6 unit1,7 unit2" },
		{ "unitChange_3_1", "1 unit2,3 unit1,5.5 unit3,8.5 unit1,9.5 unit2" },
		{ "unitChange_3_2", "2 unit2,2.5 unit1,3 unit2,4 unit1,5 unit3,7.5 unit1,9.5 unit2" },
		{ "unitChange_3_3", "1 unit2,2 unit3,5 unit1,6 unit2" },
		{ "unitChange_3_4_S", "0.4 unit2,1 unit1,1.5 unit2,2 unit1,2.5 unit3,3 unit1,4 unit3,5.4 unit2" },
		{ "unitChange_3_6", "0.8 unit2,1.3 unit1,1.8 unit2,2.3 unit1,3 unit2,3.3 unit1,4.3 unit3,6.1 unit2" },
		{ "unitChange_new", "1 unit2,3 unit1,5.5 unit3,8.5 unit1,9.5 unit2" },
		{ "unitChange_all", "0.92 unit2,1.82 unit1,2.22 unit2,2.72 unit1,3.52 unit2,6.02 unit1,7.94 unit2" },
		{ "unitChange_all1", "0.72 unit2,1.52 unit1,2.42 unit2,3.42 unit1,4.52 unit2,5.72 unit1,7.02 unit3,8.44 unit2" },
		{ "unitCh2_1_click", "0.92 unit2,1.82 unit1,2.22 unit2,2.72 unit1,3.52 unit2,6.02 unit1,9.44 unit2" },
		{ "mage4", "0.92 unit2,1.82 unit1,2.72 unit2,3.62 unit1,4.52 unit2,5.32 unit1,8.74 unit2" },
		{ "touch_mage6", "0.92 unit2,1.82 unit1,2.72 unit2,3.62 unit1,4.52 unit2,5.32 unit1,8.74 unit2" },
		{ "touch_sisB2", "0.92 unit2,1.82 unit1,2.72 unit2,3.62 unit1,4.52 unit2,5.32 unit1,8.74 unit2" },
		{ "unitChange_speed", "0.92 unit2,1.82 unit1,2.72 unit2,3.62 unit1,4.52 unit2,5.32 unit1,8.74 unit2" },
		{ "changeGt", "11 FirstTexture,15 SecondTexture,17 ThirdTexture" },
		{ "changeGt1", "16 FirstTexture,18 SecondTexture,20 ThirdTexture" },
		{ "changeMage", "5 FirstTexture,12 SecondTexture" },
	};

	[Theory, MemberData(nameof(Books))]
	public void TheTextureFollowsTheTimeline(string type, string timeline)
	{
		MakeAll("T1", "mageCube", "fingerTexture");
		var book = Add(type, "book");
		// One frame lets the script start before the static below is set.
		Host.Frame();
		// This static of unitChange2_09 is set after the first frame in every case.
		unitChange2_09.startMoveH = "GO";
		// Each entry becomes a two-element array: [0] is the time and [1] is the texture name.
		var expected = timeline.Split(',').Select(e => e.Split(' ')).ToList();
		var seen = new List<(float time, string texture)>();
		// Stops 0.3 s after the last expected change, leaving room for a late one.
		while (Time.time < float.Parse(expected.Last()[0]) + 0.3f)
		{
			Host.Frame();
			// On an empty list LastOrDefault gives a default tuple whose texture is null, so the
			// first non-null texture is recorded.
			if (Texture(book) != seen.LastOrDefault().texture) seen.Add((Time.time, Texture(book)));
		}
		// Extra changes after the expected ones are allowed; the message lists everything seen.
		Assert.True(seen.Count >= expected.Count, string.Join(", ", seen));
		for (int i = 0; i < expected.Count; i++)
		{
			Assert.Equal(expected[i][1], seen[i].texture);
			// A change may come up to 0.01 s early or 0.1 s late; for "5.5 unit2" that is 5.49 to
			// 5.6 s.
			Assert.InRange(seen[i].time, float.Parse(expected[i][0]) - 0.01f, float.Parse(expected[i][0]) + 0.1f);
		}
	}

	[Fact]
	public void TheMagesChangeAlsoSwapsTheShadowAndTheFootAndUnitChangeNewDrivesT1()
	{
		MakeAll("mageCube", "T1", "unit");
		Add<changeMage>("mage");
		Add<unitChange_new>("book");
		// 13.5 s covers the mage clip near 12.02 s and the foot and unit swap near 13.22 s.
		Run(13.5f);
		At("mageCube animates mageCube17_1", 12.02f);
		At("foot shown", 13.22f);
		At("unit hidden", 13.22f);
		// The first six T1 clips; the text after the 12-character "T1 animates " prefix is the
		// clip name.
		var clips = Host.log.Where(e => e.text.StartsWith("T1 animates ")).Take(6).ToList();
		// Two clips land at 5.02 s, 8T3 and then 8T2, and Near lets each time be off by less than
		// 0.07 s.
		Assert.Equal(new[] { 1.02f, 3.02f, 5.02f, 5.02f, 5.52f, 8.52f }, clips.Select(e => e.time), new Near());
		Assert.Equal("8T3 8T2 8T3 8T2 8T1 8T2", string.Join(" ", clips.Select(e => e.text.Substring(12))));
	}

	/// <summary>
	/// Compares times within 0.07 s. GetHashCode returns one constant, so values that Equals calls
	/// near also hash alike.
	/// </summary>
	class Near : IEqualityComparer<float>
	{
		public bool Equals(float a, float b) => System.Math.Abs(a - b) < 0.07f;
		public int GetHashCode(float f) => 0;
	}
}
