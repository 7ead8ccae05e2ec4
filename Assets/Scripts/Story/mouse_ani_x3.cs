/*
 * Each call to mouseAni starts three animations together: target1 with aniString1, target2 with
 * aniString2 and target3 with aniString3.
 */
using UnityEngine;

[System.Serializable]
public class mouse_ani_x3 : MonoBehaviour {

	public GameObject target1;
	public GameObject target2;
	public GameObject target3;

	public string aniString1;
	public string aniString2;
	public string aniString3;

	public void mouseAni (){
		
		target1.animation.Play (aniString1);
		target2.animation.Play (aniString2);
		target3.animation.Play (aniString3);
	}

}
