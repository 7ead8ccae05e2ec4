/*
 * Opens m_URL when a mouse press on this object is released.
 */
using UnityEngine;

public class OpenURL : MonoBehaviour {
	
	public string m_URL;
	
	void OnMouseUp () {
		Application.OpenURL(m_URL);
		Debug.Log("Drag ended!");
	}
}
