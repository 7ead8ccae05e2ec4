/*
 * Uses the same press-and-release arrow handling as the story pages. A completed release on the
 * left arrow activates beforeScene, and one on the right arrow activates nextScene. The static
 * xDubble blocks any further arrow action once one has fired and is cleared one second after
 * Start.
 */
using UnityEngine;
using System.Collections;

public class quizPageArrow : MonoBehaviour {
	public GUITexture  arrow_L;
	public GUITexture  arrow_R;
	
	public GUITexture  arrow_L_push;
	public GUITexture  arrow_R_push;
	
	public Transform   beforeScene;
	public Transform   nextScene;
	public AudioClip   cSound;
	static public int  xDubble;
	
	IEnumerator Start() {
		yield return new WaitForSeconds(1)	;
		xDubble = 0;		
	}

	void Update () {
		if(xDubble == 0) {
			if(arrow_L.gameObject.active == true && arrow_L.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
				arrow_L_push	.gameObject.active = true;
				arrow_L			.gameObject.active = false;
				AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1, -45));
			}
			
			// The release must land on the pushed image; a release anywhere else is undone below.
			if(arrow_L_push.gameObject.active == true && arrow_L_push.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				beforeScene		.gameObject.active = true;
				xDubble = 1;
			}
	
			
			if(arrow_R.gameObject.active == true && arrow_R.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
				arrow_R			.gameObject.active = false;	
				arrow_R_push	.gameObject.active = true;
				AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1, -45));
			}
			
			if(arrow_R_push.gameObject.active == true && arrow_R_push.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				nextScene					.gameObject.active = true;
				xDubble = 1;
			}
		}
		
		// On any release the left arrow comes back visible only when it was pushed.
		if(Input.GetMouseButtonUp(0)) {
			// Both arrows are restored here even after an action, because xDubble is not checked
			// in this block.
			if(arrow_L_push.gameObject.active == true) {
				arrow_L_push.gameObject.active = false;
				arrow_L		.gameObject.active = true;
			}
			
			if(arrow_R_push.gameObject.active == true) {
				arrow_R_push.gameObject.active = false;
				arrow_R		.gameObject.active = true;
			}
		}
	}
}
