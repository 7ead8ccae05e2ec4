/*
 * Checks the drag scripts. A press over a piece's collider picks the piece up, moves carry it with
 * the pointer at its own depth, and a release drops it, with some types snapping back. The file
 * also covers the dog's one-time reaction to a long enough table drag, the mask that plays after a
 * second drop, and the sparkle that tracks a drag on the finger plane. X and Y are the screen
 * point over the world origin.
 */
using UnityEngine;
using Xunit;

/// <summary>The drag props.</summary>
public class DragTests : GameTest
{
	/// <summary>The screen x over world x 2, at a distance of 10.</summary>
	const float Beside = 486.3f;

	[Theory]
	[InlineData("DragSoundMover", true)]
	[InlineData("heroMove3", true)]
	[InlineData("mesh_move", false)]
	[InlineData("touch_tableMove", false)]
	public void APressDragsThePieceAtItsOwnDepthUntilRelease(string type, bool snapsBack)
	{
		MakeAll("dogBody", "dog");
		var parent = Make("parent");
		// transform.parent keeps the piece's world position at the origin; Collide then sets its z
		// to 2, giving the (0, 0, 2) checked below.
		parent.transform.position = new Vector3(1, 1, 0);
		var piece = Add(type, "piece");
		piece.transform.parent = parent.transform;
		Collide(piece, 2);
		Run(0.1f);
		// A move with no press must not drag.
		Host.Move(Beside, Y);
		Assert.Equal("(0.00, 0.00, 2.00)", piece.transform.position.ToString());
		Host.Press(X, Y);
		Assert.Equal(1, Count("sound cSound"));
		Host.Move(Beside, Y + 100);
		var dragged = piece.transform.position;
		// The pointer sits at Beside and Y + 100, and the piece is 12 from the camera. That gives
		// 2 × 12/10 = 2.40 in x and 100 px, or about 1.2 units at distance 10, × 1.2 = 1.44 in y,
		// so the piece follows at its own depth.
		Assert.Equal("(2.40, 1.44, 2.00)", dragged.ToString());
		Host.Release(Beside, Y + 100);
		Assert.Equal(1, Count("sound c2Sound"));
		Host.Move(X, Y);
		// Pieces that snap back end at (1, 1, 0), the parent's position, rather than at their
		// start of (0, 0, 2).
		Assert.Equal(snapsBack ? "(1.00, 1.00, 0.00)" : dragged.ToString(), piece.transform.position.ToString());
	}

	[Fact]
	public void TheDogReactsOnceToATableDragThatIsLongEnough()
	{
		MakeAll("dogBody", "dog");
		Collide(Add<touch_tableMove>("table"));
		Run(0.1f);
		Host.Press(X, Y);
		// A drag of 20 across and 30 down is too short to make the dog react; the next drag, 45
		// straight down, is long enough. The later 100 px drag to the left gets no second
		// reaction.
		Host.Release(X + 20, Y + 30);
		Run(0.3f);
		Assert.Equal(0, Count("dog animates father_5_bigbig_move"));
		Host.Press(X, Y);
		Host.Release(X, Y + 45);
		Run(0.3f);
		Assert.Equal(1, Count("dog animates father_5_bigbig_move"));
		Host.Press(X, Y);
		Host.Release(X - 100, Y);
		Run(0.3f);
		Assert.Equal(1, Count("dog animates father_5_bigbig_move"));
		// The single dogBody clip and the single c3Sound show that the reaction's other effects
		// also happen once.
		Assert.Equal(1, Count("dogBody animates dogBody5_1"));
		Assert.Equal(1, Count("sound c3Sound"));
	}

	[Fact]
	public void TheMaskPlaysAfterTheSecondDropAndItsEventClearsTheBackground()
	{
		MakeAll("bg_1_mask", "blackFace");
		var mask = Add<maskMoving>("mask");
		Collide(mask);
		Run(0.1f);
		for (int drop = 0; drop < 2; drop++)
		{
			// Checked before each drop, so the first drop must not play the mask.
			Assert.Equal(0, Count("mask animates mask1_1"));
			Host.Press(X, Y);
			Host.Release(X, Y);
		}
		Assert.Equal(1, Count("mask animates mask1_1"));
		// Sends the animation event directly, as the clip would.
		mask.gameObject.SendMessage("destroyBg");
		Run(0.1f);
		// All three are expected destroyed, which Unity's == reports as null.
		Assert.True(Obj("bg_1_mask") == null && Obj("blackFace") == null && mask == null);
	}

	[Fact]
	public void TheSparkleFollowsADragOnTheFingerPlane()
	{
		// The collider lets presses hit the plane at z 0, distance 10, where Beside maps to
		// exactly world x 2.
		Collide(Make("fingerPlane").transform);
		var sparkle = Make("SparkleFinger").transform;
		sparkle.position = new Vector3(0, 0, 10);
		var cube = Make("touchMeCube").transform;
		cube.position = new Vector3(8, 0, 0);
		Make("fingerTexture");
		Add<DragSparkleController>("controller");
		Run(0.1f);
		Assert.Equal(0, Obj("fingerPlane").renderer.material.color.a);
		Host.Press(X, Y);
		// A press brings the sparkle forward to z -2, and a release sends it back to z 10.
		Assert.Equal(-2, sparkle.position.z);
		Host.Move(Beside, Y);
		Assert.Equal("(2.00, 0.00, -2.00)", sparkle.position.ToString());
		Host.Release(Beside, Y);
		Assert.Equal(10, sparkle.position.z);
		Run(1.7f);
		// The cube may have moved up to half a unit toward lower x, but no further.
		Assert.InRange(cube.position.x, 7.5f, 8);
		// The finger texture is fully opaque by this time and has faded out 1.8 s later.
		Assert.Equal(1, Obj("fingerTexture").renderer.material.color.a);
		Run(1.8f);
		Assert.Equal(0, Obj("fingerTexture").renderer.material.color.a);
	}
}
