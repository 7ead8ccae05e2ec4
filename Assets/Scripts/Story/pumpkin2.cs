/*
 * Runs a tap-triggered transformation page. In TOUCH, Start waits 1 second, shows the finger
 * prompt and arms touchStart; a tap on this object then plays cSound and starts magic. In AUTO,
 * magic starts by itself after 1.5 seconds. magic shows the caption or recording 4, disarms taps,
 * sets mage4.magicMode to "ON" and runs the mage animation. After 1 second it removes the prompt
 * and plays the target, particle and mouse changes; 5 seconds later it shows horseCar, and 0.1
 * seconds after that it hides myObj.
 */
using System;
using UnityEngine;

[Serializable]
public class pumpkin2 : UnityEngine.MonoBehaviour
{
    public Transform say_45_eng;

    public Transform say_45_jap;

    public Transform say_45_kor;

    public bool oneShot;

    public GameObject audioPlayScript;

    public AudioClip cSound;

    public GameObject fingerTextuer;

    /// <summary>
    /// null until "ON" arms taps; magic sets it to "OFF", so a second tap cannot start magic again.
    /// </summary>
    private string touchStart;

    public GameObject aniTarget;

    public GameObject aniTargetMage;

    public string aniName;

    public string aniNameMage;

    public GameObject mouseParticle;

    public GameObject horseCar;

    public GameObject myObj;

    public virtual System.Collections.IEnumerator Start()
    {
        audioPlayScript = GameObject.Find("Main Camera222");
        if (StoryControl.playMode == "TOUCH")
        {
            yield return new WaitForSeconds(1);
            fingerTextuer.gameObject.SetActiveRecursively(true);
            touchStart = "ON";
        }
        else
        {
            yield return new WaitForSeconds(1.5f);
            StartCoroutine_Auto(magic());
        }
        yield break;
    }

    public virtual void Update()
    {
        // Found by name every frame; only its position is used, to place the click sound.
        Transform mycam = GameObject.Find("Main Camera222").transform;
        if (touchStart == "ON" && Input.GetMouseButtonDown(0) && isFocused(this.transform))
        {
            AudioSource.PlayClipAtPoint(cSound, mycam.position);
            StartCoroutine_Auto(magic());
        }
    }

    public virtual bool isFocused(Transform obj)
    {
        RaycastHit hit = default(RaycastHit);
        bool focused = false;
        Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(mouseRay, out hit, float.PositiveInfinity)) focused = hit.transform == obj;
        return focused;
    }

    public virtual System.Collections.IEnumerator magic()
    {
        if (StoryControl.languageMode == "KOR")
            this.say_45_kor.gameObject.active = true;
        if (StoryControl.languageMode == "ENG")
            this.say_45_eng.gameObject.active = true;
        if (StoryControl.languageMode == "JAP")
            this.say_45_jap.gameObject.active = true;
        // oneShot keeps this component from requesting recording 4 twice.
        if (StoryControl.languageMode == "REC" && oneShot == false)
        {
            audioPlayScript.SendMessage("Play", 4);
            oneShot = true;
        }
        touchStart = "OFF";
        mage4.magicMode = "ON";
        aniTargetMage.animation.Play(aniNameMage);
        yield return new WaitForSeconds(1);
        // Destroyed even in AUTO, where this code never activated the prompt.
        UnityEngine.Object.Destroy(fingerTextuer.gameObject);
        aniTarget.animation.Play(aniName);
        mouseParticle.SetActiveRecursively(true);
        GameObject.Find("mouseBody").animation.Play("mouse5_change2");
        GameObject.Find("mBody").animation.Play("mouse5_change");
        // horseCar appears 6 seconds after magic began: 1 second, then 5.
        yield return new WaitForSeconds(5);
        horseCar.SetActiveRecursively(true);
        yield return new WaitForSeconds(0.1f);
        myObj.SetActiveRecursively(false);
        yield return new WaitForSeconds(2);
        yield break;
    }
}
