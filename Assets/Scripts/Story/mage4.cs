/*
 * Animates a two-frame mage by swapping the renderer's main texture between unit1 and unit2.
 * Update restarts firstChange whenever aStep is back to 0, which gives an idle loop. Once another
 * script sets the static magicMode to ON, it runs secondChange a single time; that sequence
 * flickers faster, flashes magicParticle and finally shows wBg. Start resets both statics, so each
 * new instance begins with magic off.
 */
using UnityEngine;
using System.Collections;

public class mage4 : MonoBehaviour {
public Texture2D unit1;
	public Texture2D unit2;

	public float ChangeDelay1 = 0.9f;
	public float ChangeDelay2 = 0.9f;
	public float ChangeDelay3 = 0.4f;
	public float ChangeDelay4 = 0.5f;
	public float ChangeDelay5 = 0.8f;
	public float ChangeDelay6 = 2.5f;
	
	private int aStep;
	
	public GameObject magicParticle;
	
	public GameObject wBg;
	
	/// <summary>
	/// Static, so it is shared by all instances and kept across scene loads until Start resets it;
	/// 1 marks that the magic sequence has begun.
	/// </summary>
	[System.NonSerialized]
	public static int mage4Step; //static vs instance variable
	[System.NonSerialized]
	public static string magicMode="OFF";//Tip : can add an attribute to specify to the serializer

	// Use this for initialization
	void Start () 
	{
		aStep =0;
		mage4Step = 0;
		magicMode = "OFF";
	}
	
	public void mage4StepChange()
	{
		mage4Step = 1;
		StartCoroutine(secondChange());
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(magicMode == "ON" && mage4Step ==0)
		{
			mage4StepChange();
		}
		if(aStep==0)
			{
				aStep =1;
				StartCoroutine(firstChange(ChangeDelay1,ChangeDelay2,ChangeDelay3,ChangeDelay4,ChangeDelay5,ChangeDelay6));
			}
	}
	
	/// <summary>
	/// One cycle lasts 2a+3b+e+f: with the defaults, 1.8+2.7+0.8+2.5 = 7.8 seconds. After that,
	/// aStep 0 lets Update start it again.
	/// </summary>
	public IEnumerator firstChange(float a, float b, float c, float d, float e, float f)
	{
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
		aStep =0;
	}
	
	public IEnumerator secondChange()
	{
		print("ok");
		
		yield return new WaitForSeconds(0.6f);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(0.05f);
			renderer.material.mainTexture = unit1;
				
		yield return new WaitForSeconds(0.1f);
			renderer.material.mainTexture = unit2;
			StartCoroutine(particleMove());
			
		yield return new WaitForSeconds(0.07f);
            renderer.material.mainTexture = unit1;
				
		yield return new WaitForSeconds(0.1f);
			renderer.material.mainTexture = unit2;
				
		yield return new WaitForSeconds(1.2f);
			renderer.material.mainTexture = unit1;	
			wBg.gameObject.active = true;
	}
	 
	public IEnumerator particleMove()
	{
		// Acts only when the particle is inactive, so a second call during its one-second flash
		// does nothing.
		if(magicParticle.gameObject.active == false)
		{
			magicParticle.gameObject.active = true;
			
			yield return new WaitForSeconds(1);
			
			magicParticle.gameObject.active = false;
		}
	}

}
