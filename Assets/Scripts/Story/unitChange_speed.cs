/*
 * Uses the same idle blink loop as touch_sisB2, restarted by Update through aStep, and adds a tap
 * reaction in TOUCH mode. A tap on this object while bStep is 0 plays cSound, sets bStep to 1, and
 * runs secondChange with textureChange and aniPlay with playAni. secondChange always returns bStep
 * to 0, and aniPlay does too when it plays.
 */
using System;
using UnityEngine;

[Serializable]
public class unitChange_speed : UnityEngine.MonoBehaviour
{
    private int aStep;

    private int bStep;

    public AudioClip cSound;

    public Texture2D unit1;

    public Texture2D unit2;

    public float firstBlinkDelay;

    public float secondBlinkDelay;

    public float fastBlinkDelay;

    public float unusedDelay;

    public float pauseDelay;

    public float finalDelay;

    public string textureChange;

    public string playAni;

    public string aniName;

    public GameObject aniTarget;

    public unitChange_speed()
    {
        firstBlinkDelay = 0.9f;
        secondBlinkDelay = 0.9f;
        fastBlinkDelay = 0.4f;
        unusedDelay = 0.5f;
        pauseDelay = 0.8f;
        finalDelay = 2.5f;
    }

    public virtual void Start()
    {
        aStep = 0;
        bStep = 0;
    }

    public virtual void Update()
    {
        Transform mycam = GameObject.Find("Main Camera222").transform;
        if (StoryControl.playMode == "TOUCH" && bStep == 0 && Input.GetMouseButtonDown(0) && isFocused(this.transform))
        {
            AudioSource.PlayClipAtPoint(cSound, mycam.position);
            // Blocks repeat taps until bStep is cleared. If textureChange is not "on", it clears
            // at once, because the else branch runs before StartCoroutine returns; otherwise it
            // clears after the flicker, unless aniPlay with "on" clears it in this same frame.
            bStep = 1;
            StartCoroutine_Auto(secondChange(textureChange));
            aniPlay(playAni);
        }
        if (aStep == 0)
        {
            aStep = 1;
            StartCoroutine_Auto(firstChange(firstBlinkDelay, secondBlinkDelay, fastBlinkDelay, unusedDelay, pauseDelay, finalDelay));
        }
    }

    /// <summary>
    /// Same timings as touch_sisB2: with the defaults, one cycle lasts about 7.8 seconds before
    /// aStep is reset and Update starts the next.
    /// </summary>
    public virtual System.Collections.IEnumerator firstChange(float a, float b, float c, float d, float e, float f)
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
        aStep = 0;
        yield break;
    }

    public virtual bool isFocused(Transform obj)
    {
        RaycastHit hit = default(RaycastHit);
        bool focused = false;
        Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(mouseRay, out hit, float.PositiveInfinity)) focused = hit.transform == obj;
        return focused;
    }

    /// <summary>
    /// With "on", a fast flicker of about 0.27 seconds (0.04+0.05+0.05+0.04+0.05+0.02+0.02) that
    /// ends on unit1, after which bStep is cleared.
    /// </summary>
    public virtual System.Collections.IEnumerator secondChange(string play)
    {
        if (play == "on")
        {
            yield return new WaitForSeconds(0.04f);
            renderer.material.mainTexture = unit2;
            yield return new WaitForSeconds(0.05f);
            renderer.material.mainTexture = unit1;
            yield return new WaitForSeconds(0.05f);
            renderer.material.mainTexture = unit2;
            yield return new WaitForSeconds(0.04f);
            renderer.material.mainTexture = unit1;
            yield return new WaitForSeconds(0.05f);
            renderer.material.mainTexture = unit2;
            yield return new WaitForSeconds(0.02f);
            renderer.material.mainTexture = unit1;
            yield return new WaitForSeconds(0.02f);
            bStep = 0;
        }
        else
            bStep = 0;
        yield break;
    }

    /// <summary>
    /// Clears bStep as soon as the clip starts, so with "on" the next tap is accepted from the next
    /// frame.
    /// </summary>
    public virtual void aniPlay(string play)
    {
        if (play == "on")
        {
            aniTarget.animation.Play(aniName);
            bStep = 0;
        }
    }
}
