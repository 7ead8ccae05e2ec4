/*
 * In TOUCH mode, clicking this object plays cSound at the Main Camera222 position, runs sin1_1 on
 * mageBody and shows partMagic.
 */
using UnityEngine;

public class mage3_1 : MonoBehaviour {
	public AudioClip cSound;
	public GameObject partMagic;
	
	public void Start()
	{
		
	}
	
	public void Update()
	{
		Transform cameraP = GameObject.Find("Main Camera222").transform;
		
		if(StoryControl.playMode == "TOUCH")
		{
			if(Input.GetMouseButtonDown(0) && isFocused (transform))
			{
				AudioSource.PlayClipAtPoint(cSound,cameraP.position);
				GameObject.Find("mageBody").animation.Play("sin1_1"); // magic mage done
				partMagic.gameObject.active = true;
			}		

		}
	}
	
		public bool isFocused ( Transform obj)
	{
		// True only if the main-camera ray through the mouse hits obj first; a miss or any other
		// object gives false.
		bool	tResult	=	false;
		RaycastHit	tHit;
		Ray tRay	=	Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(tRay,out tHit,Mathf.Infinity))
		{
			tResult	=	tHit.transform==obj;
		}
		return	tResult;
	}

}
