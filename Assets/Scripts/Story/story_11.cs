/*
 * Records scene 11 in StoryControl, then after a two-second coroutine wait shows the finger11
 * object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class story_11 : MonoBehaviour {

	public GameObject finger11;
	public GameObject audioPlayScript; // 플레이 오브젝트

	public bool oneShot;

	public IEnumerator Start (){

		StoryControl.sceneNum = 11;

		yield return new WaitForSeconds (2);
		finger11.gameObject.active = true;


	}

	public void Update (){

	}
	
}
