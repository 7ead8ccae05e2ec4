/*
 * Handles a click on this object in TOUCH mode. The click plays a click sound, destroys
 * destroyParticle, activates activeObj and plays the audio on 0-k, 0-e or 0-j for the current
 * language. In AUTO mode the object destroys itself at start.
 */
using UnityEngine;

public class fingerClickEvent : MonoBehaviour {
	public AudioClip clickSound;
	public GameObject destroyParticle;
	public GameObject activeObj;
	// Use this for initialization
	void Start () {
		if(StoryControl.playMode == "AUTO")
		{
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(StoryControl.playMode=="TOUCH")
		{
			if( isFocused (transform ) && Input.GetMouseButtonDown(0))
			{
				AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
				
				@event();
				Destroy(destroyParticle);
				if(StoryControl.languageMode == "KOR")
				{
					GameObject.Find("0-k").audio.Play();
				}
				if(StoryControl.languageMode == "ENG")
				{
					GameObject.Find("0-e").audio.Play();
				}
				if(StoryControl.languageMode == "JAP")
				{
					GameObject.Find("0-j").audio.Play();
				}
			}
		}
	}
	
	public bool isFocused ( Transform obj)
	{
		// Casts a ray from the main camera through the mouse; the result is true only when the
		// first hit is obj itself, and false on a miss.
		bool	tResult	=	false;
		RaycastHit	tHit;
		Ray tRay	=	Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(tRay,out tHit,Mathf.Infinity))
		{
			tResult	=	tHit.transform==obj;
		}
		return	tResult;
	}
	
	public void @event()
	{
		if(destroyParticle!=null)
		{
			Destroy(destroyParticle);
		}
		if(activeObj!=null)
		{
			activeObj.gameObject.SetActiveRecursively(true);
		}
	}
}
