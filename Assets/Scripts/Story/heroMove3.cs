using UnityEngine;

public class heroMove3 : MonoBehaviour {

	//hiddenmarkator 조종하기
	
	public Camera myCam;
	public string moveMode ="NORMAL";
	public int markZ = 11;
	public AudioClip cSound;
	public AudioClip c2Sound;
		
	// Use this for initialization
	void Start () {
		// markZ keeps the dragged object at its starting depth. Example: camera z -45 and object z
		// -34 give markZ -11, so the point is placed 11 units ahead.
		markZ = (int)(Camera.main.transform.position.z - transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 markPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,-markZ));

		if(StoryControl.playMode == "TOUCH")
		{
			if( Input.GetMouseButtonDown(0) && isFocused (transform))
			{
				AudioSource.PlayClipAtPoint(cSound,new Vector3(0,1,-45));
				moveMode ="ACTION";// hit the media by the mouse
			}
			
			
			
			if(Input.GetMouseButtonUp(0) && moveMode =="ACTION")
			{
				print("x:"+Input.mousePosition.x);
				print("y:"+Input.mousePosition.y);
				moveMode = "NORMAL";
				AudioSource.PlayClipAtPoint(c2Sound,new Vector3(0,1,-45));
				// Releasing a grab snaps the object back to its parent's origin.
				transform.localPosition = new Vector3(0,0,0);
			}
		}
		//magnetic is focused with a mouse and is moved
		if(moveMode == "ACTION")
		{
			transform.position = new Vector3(markPosition.x, markPosition.y, markPosition.z);
		}
	}
	public bool isFocused ( Transform obj)
	{
		bool	tResult	=	false;
		RaycastHit	tHit;
		// This hit test uses myCam, not Camera.main.
		Ray tRay	=	myCam.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(tRay,out tHit,Mathf.Infinity))
		{
			tResult	=	tHit.transform==obj;
		}
		return	tResult;
	}
}
