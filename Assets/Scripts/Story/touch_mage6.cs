/*
 * Drives a clickable figure in a story scene. While idle, it keeps swapping its material between
 * two textures. The first click, or a two-second timer in AUTO mode, shows a subtitle for the
 * chosen language, plays an animation and a short particle burst, and switches touch_sin6 into its
 * "SUPER" state through that class's static fields. Update reads the shared StoryControl modes
 * every frame and moves through three small integer states: aStep guards the idle loop, bStep
 * separates the first trigger from later clicks, and cStep controls the finger hint object.
 */
using UnityEngine;
using System.Collections;

public class touch_mage6 : MonoBehaviour {

	public Transform SayEnglish;
	public Transform SayJapanese;
	public Transform SayKorean;
	
	
	public bool		oneShot	;
	public 	GameObject 	audioPlayScript;
	
	/// <summary>
	/// 1 while firstChange is running and back to 0 when it finishes, so Update keeps exactly one
	/// idle loop going at a time.
	/// </summary>
	private int aStep;
	/// <summary>
	/// 0 until the story is triggered; storyPlay sets it to 1, after which clicks run thrChange
	/// instead of storyPlay.
	/// </summary>
	private int bStep;
	/// <summary>
	/// 0 keeps the finger hint visible, 1 asks Update to destroy it, and 2 means it has been
	/// removed.
	/// </summary>
	private int cStep;
	
	public Transform magicParticle;
	
	public AudioClip cSound;

	
	public Texture2D unit1;
	public Texture2D unit2;
	
	public float FlipDelay1 = 0.9f;
	public float FlipDelay2 = 0.9f;
	public float FlipDelay3 = 0.4f;
	public float FlipDelay4 = 0.5f;
	public float FlipDelay5 = 0.8f;
	public float FlipDelay6 = 2.5f;
	
	public string textureChange;
	public string playAni;
	public string aniName;
	public GameObject aniTarget;
	
	private GameObject fingerTexture;

	// Use this for initialization
	void Start () {
		
		// Replaces any Inspector value with the object named "Main Camera222", which later
		// receives the "Play" message in REC mode.
		audioPlayScript				=	GameObject.Find("Main Camera222")			;
			
		aStep = 0;
		bStep = 0;
		// Only TOUCH mode shows the finger hint, so other modes start past the visible state.
		if(StoryControl.playMode == "TOUCH") cStep = 0;
		else cStep = 1;
	}
	
	 IEnumerator particleMove () {
		// Does nothing while the particle is already active, so repeated triggers inside the
		// one-second window neither stack nor cut it short.
		if(!magicParticle.gameObject.active){
			magicParticle.gameObject.active = true;
			yield return new WaitForSeconds(1);
			magicParticle.gameObject.active = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		Transform mainCamera = GameObject.Find("Main Camera222").transform;
		
		
		GameObject fingerTexture = GameObject.Find("fingerTexture");
		
		if(StoryControl.playMode == "TOUCH"){
			if(cStep == 0) fingerTexture.active = true;
			else if(cStep == 1){
				// After the hint is destroyed, Find returns null on later frames, so this check
				// lets state 1 come round again from thrChange and still advance to 2.
				if(fingerTexture != null) Destroy(fingerTexture.gameObject);
				cStep = 2;
			}
		
			if(bStep == 0){
				if(Input.GetMouseButtonDown(0) && isFocused(transform)){
					StartCoroutine(storyPlay());
				 	AudioSource.PlayClipAtPoint(cSound, mainCamera.position);
				}
			}
			else if(bStep == 1){
				if(Input.GetMouseButtonDown(0) && isFocused(transform)){
				 	StartCoroutine(thrChange());
				 	AudioSource.PlayClipAtPoint(cSound, mainCamera.position);
				}
			}
		}
		
		
		else if(StoryControl.playMode == "AUTO"){
			if(bStep == 0){
				// In AUTO mode, storyPlay sets bStep to 1 before its first yield, so this branch
				// runs in a single frame only.
				Destroy(fingerTexture.gameObject);			
				StartCoroutine(storyPlay());
			}
		}
		
		
		
		// Restarts the idle flicker as soon as the previous cycle has reset aStep to 0.
		if(aStep == 0){
			aStep = 1;
			StartCoroutine(firstChange(FlipDelay1, FlipDelay2, FlipDelay3, FlipDelay4, FlipDelay5, FlipDelay6));
		}
		
		
	}
	
	
	/// <summary>
	/// Only a, b, e and f are waited on. With the default delays, one cycle lasts
	/// 0.9+0.9+0.9×3+0.8+2.5 = 7.8 seconds and ends on unit1.
	/// </summary>
	IEnumerator firstChange(float a, float b, float c, float d, float e, float f) {	
		
		yield return new WaitForSeconds(a);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(a);
		renderer.material.mainTexture = unit1;

		yield return new WaitForSeconds(b);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(b);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(b);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(e);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(f);
		aStep = 0;
	}
	
	

	
		/// <summary>
		/// Casts a ray from the main camera through the mouse position. Returns true only when the
		/// nearest collider hit belongs to obj, and false when nothing is hit.
		/// </summary>
		public bool isFocused (Transform obj) {
			//raycast to determine if we are focusing on this object
			RaycastHit hit = new RaycastHit();
			bool focused = false;
				
			Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
				if (Physics.Raycast( ray, out hit, Mathf.Infinity)) {
					focused = (hit.transform == obj);
				} 
				return focused;
		}
		

		
	/// <summary>
	/// Does nothing unless play is "on". The language subtitle stays active afterwards, and the
	/// texture flickers for about 0.25 s, then a further 0.3 s pause, ending on unit1.
	/// </summary>
	IEnumerator secondChange(string play) {
		if(play == "on"){
			if(StoryControl.languageMode == "KOR")	SayKorean.gameObject.active 		=	true		;
			if(StoryControl.languageMode == "ENG") SayEnglish.gameObject.active = true;
			if(StoryControl.languageMode == "JAP") SayJapanese.gameObject.active = true;
			
			if(StoryControl.languageMode == "REC"){
				// oneShot makes sure narration track 6 is requested only once for this object.
				if(!oneShot){
					audioPlayScript.SendMessage("Play",	6	);
					oneShot		=	true	;
				}
			}
			
			yield return new WaitForSeconds(0.04f);
			renderer.material.mainTexture = unit2;
			
			yield return new WaitForSeconds(0.05f);
			renderer.material.mainTexture = unit1;
	
			yield return new WaitForSeconds(0.05f);
			renderer.material.mainTexture = unit2;
			
			yield return new WaitForSeconds(0.04f);
			renderer.material.mainTexture = unit1;
			
			yield return new WaitForSeconds(0.05f);
			renderer.material.mainTexture = unit2;
			
			yield return new WaitForSeconds(0.02f);
			renderer.material.mainTexture = unit1;
			
			yield return new WaitForSeconds(0.3f);
			
		}
	}
	
		

	
	
	
	void aniPlay(string play){
		if(play == "on") aniTarget.animation.Play(aniName);
	}
	
	/// <summary>
	/// TOUCH mode acts immediately, while AUTO mode waits two seconds first. Both set bStep and
	/// cStep before any yield, so Update in the same frame won't start storyPlay again.
	/// </summary>
	IEnumerator storyPlay () {
		if(StoryControl.playMode == "TOUCH"){
			bStep = 1;
			cStep = 1;
			StartCoroutine(secondChange(textureChange));
			aniPlay(playAni);
			// touch_sin6.Update polls these statics to begin its own reaction.
			touch_sin6.sin6Move = "SUPER";
			touch_sin6.changeStart = true;
			// cStep was just set to 1, so this check always passes.
			if(cStep != 0) StartCoroutine(particleMove());
		}
		else if(StoryControl.playMode == "AUTO"){
			bStep = 1;
			cStep = 1;
			yield return new WaitForSeconds(2);
			StartCoroutine(secondChange(textureChange));
			aniPlay(playAni);
			touch_sin6.sin6Move = "SUPER";
			touch_sin6.changeStart = true;
			if(cStep != 0) StartCoroutine(particleMove());
		}
	}
	
	
	
	
	
	/// <summary>
	/// Runs for every click after the first. Setting cStep to 1 makes Update repeat its
	/// hint-removal step, which finds nothing and moves cStep to 2.
	/// </summary>
	IEnumerator thrChange () {
		cStep = 1;
		aniPlay(playAni);
		if(cStep != 0) StartCoroutine(particleMove());
		
		yield return new WaitForSeconds(0.04f);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = unit1;

		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(0.04f);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(0.02f);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(0.5f);
	}
	

}
