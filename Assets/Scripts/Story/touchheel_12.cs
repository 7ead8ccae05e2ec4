/*
 * Makes the heel a touch target: Start hides it by setting its material alpha to 0, and a click on
 * it in TOUCH mode plays tSound at the camera and starts particleAction. That coroutine moves
 * twinkle12_1 to z = -2 for one second, then back to 0; heelAction reads that z and gives a heel
 * alpha 0.3 only inside the window.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class touchheel_12 : MonoBehaviour {

	public AudioClip tSound;
	public Transform soundPosition;
	
	public void Start (){

		soundPosition = GameObject.Find ("Main Camera222").transform;
		Color heelColor = GameObject.Find("heel").renderer.material.color;
		heelColor.a = 0;
		GameObject.Find("heel").renderer.material.color = heelColor;
		
	}

	public void Update (){

		if(StoryControl.playMode == "TOUCH"){
			
			GameObject heel12 = GameObject.Find("heel");
			
			// The click is tested first, so the raycast runs only on a button-down frame.
			if(Input.GetMouseButtonDown(0)&&isFocused(heel12.transform)){
				
				AudioSource.PlayClipAtPoint(tSound, soundPosition.position);
				StartCoroutine (particleAction());
				
			}
		}

	}

	public bool isFocused(Transform obj){
		
		RaycastHit hit;
		hit = new RaycastHit();
		bool varFocus = false;
		
		Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition);
		
		if( Physics.Raycast(ray, out hit, Mathf.Infinity)){
			
			varFocus = hit.transform==obj;
			
		}
		
		return varFocus;
	}

	public IEnumerator particleAction (){

		Vector3 twinklePosition = GameObject.Find("twinkle12_1").transform.position;
		twinklePosition.z = -2;
		GameObject.Find("twinkle12_1").transform.position = twinklePosition;
		yield return new WaitForSeconds(1.0f);
		twinklePosition = GameObject.Find("twinkle12_1").transform.position;
		twinklePosition.z = 0;
		GameObject.Find("twinkle12_1").transform.position = twinklePosition;

	}

	public void heelAction (GameObject obj){

		Color objColor = obj.renderer.material.color;

		// A second click inside the window starts another coroutine; the first one still resets z
		// one second after its own start.
		if(GameObject.Find("twinkle12_1").transform.position.z < -1){
			
			objColor.a = 0.3f;
			
		}else{
			
			objColor.a = 0;
			
		}

		obj.renderer.material.color = objColor;

	}

}
