using UnityEngine;

public class text4_5_change : MonoBehaviour 
{
	/// <summary>
	/// This only holds a texture, and Start and Update do nothing.
	/// </summary>
	public Texture2D scene5Text;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
