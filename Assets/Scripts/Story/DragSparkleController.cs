/*
 * Slides the touchMeCube leftward and lets the player drag a sparkle particle, unless play mode is
 * AUTO, where the component destroys its own object. Start hides the finger plane by zeroing its
 * material alpha and caches the finger and sparkle objects. Each Update first moves the cube, then
 * handles the mouse. A press that raycasts onto the finger plane switches moveMode to ACTION.
 * While in ACTION, the sparkle follows the cursor until the button is released.
 */
using System;
using UnityEngine;

[Serializable]
public class DragSparkleController : MonoBehaviour
{
	public int Step;

	public GameObject fingerObj;

	public GameObject fingerPtcl;

	public Camera myCam;

	public string moveMode;

	public int markZ;

	public DragSparkleController()
	{
		this.moveMode = "NORMAL";
		this.markZ = 10;
	}

	public virtual void Start()
	{
		if (StoryControl.playMode == "AUTO")
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		this.fingerObj = UnityEngine.GameObject.Find("fingerPlane");
		UnityEngine.Color color = this.fingerObj.renderer.material.color;
		color.a = 0f;
		this.fingerObj.renderer.material.color = color;
		this.fingerPtcl = UnityEngine.GameObject.Find("SparkleFinger");
		this.markZ = (int)(Camera.main.transform.position.z - this.fingerObj.transform.position.z);
	}

	public virtual void Update()
	{
		UnityEngine.GameObject cube = UnityEngine.GameObject.Find("touchMeCube");
		// The cube moves left at 3 units per second only while its x lies within 3 to 8.
		if (!(cube.transform.position.x > 8f || cube.transform.position.x < 3f))
		{
			cube.transform.Translate(new Vector3(-3f, 0f, 0f) * Time.deltaTime);
		}
		else
		{
			// The first exit from the range snaps the cube back to x 8 for one more pass. Later
			// exits zero the fingerTexture alpha on every frame.
			if (this.Step < 1)
			{
				Vector3 position = cube.transform.position;
				position.x = 8f;
				cube.transform.position = position;
				this.Step++;
			}
			else
			{
				UnityEngine.Color color = UnityEngine.GameObject.Find("fingerTexture").renderer.material.color;
				color.a = 0f;
				UnityEngine.GameObject.Find("fingerTexture").renderer.material.color = color;
			}
		}
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -this.markZ));
		// Entering ACTION needs both a press in this frame and a hit on the finger plane, so
		// presses elsewhere are ignored.
		if (Input.GetMouseButtonDown(0) && this.isFocused(this.fingerObj.transform))
		{
			this.moveMode = "ACTION";
			Vector3 position = this.fingerPtcl.transform.position;
			position.z = -2f;
			this.fingerPtcl.transform.position = position;
		}
		// Release only matters after a drag started, so stray releases leave the particle where it
		// is.
		if (Input.GetMouseButtonUp(0) && this.moveMode == "ACTION")
		{
			this.moveMode = "NORMAL";
			Vector3 position = this.fingerPtcl.transform.position;
			position.z = 10f;
			this.fingerPtcl.transform.position = position;
		}
		if (this.moveMode == "ACTION")
		{
			this.fingerPtcl.transform.position = new Vector3(mousePos.x, mousePos.y, -2f);
		}
	}

	public virtual bool isFocused(Transform obj)
	{
		RaycastHit raycastHit = default(RaycastHit);
		bool result = false;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Returns true only if the first collider the cursor ray hits is obj. It returns false
		// when nothing is hit.
		if (UnityEngine.Physics.Raycast(ray, out raycastHit, float.PositiveInfinity))
		{
			result = (raycastHit.transform == obj);
		}
		return result;
	}
}
