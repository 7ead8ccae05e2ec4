/*
 * Shows one of sixteen pages and turns pages with horizontal mouse swipes. Update records the
 * mouse x at press and at release. On release, HandleDrag compares the two and, for a swipe longer
 * than 30 pixels, moves pageNum by one within 1 to 16, plays a sound and loads that page's texture
 * through reset. speakLoad then activates the scene object for pageNum and deactivates the rest.
 * Start calls speakLoad once, so the starting page's scene is shown before any swipe.
 */
using UnityEngine;

[System.Serializable]
public class wordMain : MonoBehaviour
{
	/// <summary>
	/// Mouse x in screen pixels at the last press. It stays 0 until the first press.
	/// </summary>
	private float DRAG1_X;
	/// <summary>
	/// Mouse x at the last release, compared with DRAG1_X in HandleDrag.
	/// </summary>
	private float DRAG2_X;
	/// <summary>
	/// Current page, kept between 1 and 16 by HandleDrag. It selects both the active scene object
	/// and the texture name.
	/// </summary>
	public int pageNum = 1;
	/// <summary>
	/// The GUITexture whose image is swapped to the current page's picture.
	/// </summary>
	public GUITexture wordPage;
	public AudioClip dragSound;
	public GameObject allScene;
	/// <summary>
	/// scene1 to scene16 belong to pages 1 to 16. For a page from 1 to 16, speakLoad leaves that
	/// page's object active and the other fifteen inactive.
	/// </summary>
	public GameObject scene1;
	public GameObject scene2;
	public GameObject scene3;
	public GameObject scene4;
	public GameObject scene5;
	public GameObject scene6;
	public GameObject scene7;
	public GameObject scene8;
	public GameObject scene9;
	public GameObject scene10;
	public GameObject scene11;
	public GameObject scene12;
	public GameObject scene13;
	public GameObject scene14;
	public GameObject scene15;
	public GameObject scene16;

	/// <summary>
	/// Applies the starting pageNum to the scene objects. The texture is not reloaded here, so
	/// wordPage starts with the image it was given.
	/// </summary>
	public virtual void Start()
	{
		speakLoad();
	}

	/// <summary>
	/// Sets the scene object for pageNum active and the other fifteen inactive, each together with
	/// all its children through SetActiveRecursively. It is called at Start and after every
	/// release, whether or not the page changed, so a release with no page change reapplies the
	/// same states. A pageNum outside 1 to 16 matches no block and leaves every scene object as it
	/// was.
	/// </summary>
	public virtual void speakLoad()
	{
		print("SPEAKING!!!!!!!");
		// Page 1 is the default pageNum and the lower bound in HandleDrag, so a rightward swipe
		// here changes nothing.
		if (pageNum == 1) {
			scene1.SetActiveRecursively(true);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		// Page 2 is reached from page 1 by a leftward swipe. For example, a press at x = 500 and a
		// release at x = 420 give a drag of 80.
		if (pageNum == 2) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(true);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		// Each block repeats the same pattern, with true for its own scene and false for the other
		// fifteen. Only the pageNum test and the position of the true call differ.
		if (pageNum == 3) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(true);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 4) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(true);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		// Page 5 can be reached from page 6 by a rightward swipe. For example, a press at x = 300
		// and a release at x = 380 give a drag of -80.
		if (pageNum == 5) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(true);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 6) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(true);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 7) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(true);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 8) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(true);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 9) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(true);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		// Page 10 is reached from page 11 by a rightward swipe of more than 30 pixels, or from
		// page 9 by a leftward one.
		if (pageNum == 10) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(true);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 11) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(true);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 12) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(true);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 13) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(true);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 14) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(true);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(false);
		}
		if (pageNum == 15) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(true);
			scene16.SetActiveRecursively(false);
		}
		// Page 16 is the upper bound in HandleDrag, so further leftward swipes leave pageNum at 16
		// and play no sound.
		if (pageNum == 16) {
			scene1.SetActiveRecursively(false);
			scene2.SetActiveRecursively(false);
			scene3.SetActiveRecursively(false);
			scene4.SetActiveRecursively(false);
			scene5.SetActiveRecursively(false);
			scene6.SetActiveRecursively(false);
			scene7.SetActiveRecursively(false);
			scene8.SetActiveRecursively(false);
			scene9.SetActiveRecursively(false);
			scene10.SetActiveRecursively(false);
			scene11.SetActiveRecursively(false);
			scene12.SetActiveRecursively(false);
			scene13.SetActiveRecursively(false);
			scene14.SetActiveRecursively(false);
			scene15.SetActiveRecursively(false);
			scene16.SetActiveRecursively(true);
		}
	}

	/// <summary>
	/// Press and release are read anywhere on screen with no hit test, so a swipe that starts over
	/// any GUI element still turns the page.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0)) {
			// Stored on every press, so each release is measured against the most recent press.
			DRAG1_X = Input.mousePosition.x;
		}
		if (Input.GetMouseButtonUp(0)) {
			DRAG2_X = Input.mousePosition.x;
			// HandleDrag runs before speakLoad, so the scene switch uses the page number it just
			// updated.
			HandleDrag();
			speakLoad();
		}
	}

	public virtual void OnGUI()
	{
	}

	public virtual void HandleDrag()
	{
		// Press minus release, which is positive when the pointer moved left. A press at 600 and
		// release at 500 give 100 and move to the next page. A press at 500 and release at 520
		// give -20 and change nothing, since any drag from -30 to 30 inclusive counts as no swipe.
		float _dragX = DRAG1_X - DRAG2_X;
		if (_dragX > 30) {
			// At page 16 the swipe is ignored, including its sound.
			if (pageNum < 16) {
				pageNum += 1;
				AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -45));
				// The texture changes here, and only when the page moves. The scene objects follow
				// when Update calls speakLoad.
				reset(pageNum);
			}
		}
		else if (_dragX < -30) {
			// At page 1 the swipe is ignored, including its sound.
			if (pageNum > 1) {
				pageNum -= 1;
				AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -45));
				reset(pageNum);
			}
		}
	}

	/// <summary>
	/// Builds the resource name by joining "word" with num, so page 5 loads the Texture2D named
	/// word5 from a Resources folder. Resources.Load returns null when no such asset exists.
	/// </summary>
	public virtual void reset(object num)
	{
		// wordPage.guiTexture reaches the GUITexture on wordPage's own game object.
		wordPage.guiTexture.texture = (Texture2D) Resources.Load("word" + num, typeof(Texture2D));
	}
}
