/*
 * Drives a blinking character that waits for a tap before its part of the story, while firstChange
 * swaps its texture between unit1 and unit2 in a loop that Update restarts through aStep. In
 * TOUCH, Start holds cStep at 99 through the language's wait, then sets it to 0 and pauses
 * StoryTwo's narration. Update then shows the finger prompt, and the first tap on this object
 * starts storyPlay and secondChange and resumes the narration. Taps made before the prompt
 * appears, or after the story starts, play a jump. In AUTO, storyPlay runs without a tap.
 */
using System;
using UnityEngine;

[Serializable]
public class touch_sisB2 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 0 when no idle blink loop is running. Update sets it to 1 before starting firstChange, which
    /// puts it back to 0 at its end.
    /// </summary>
    private int aStep;

    /// <summary>
    /// 0 until the story starts; 1 enables jump taps and stops AUTO from starting storyPlay again.
    /// </summary>
    private int bStep;

    /// <summary>
    /// 99 during the wait before the prompt, 0 while the prompt waits for a tap, 1 once the story
    /// starts, and 2 after the prompt is destroyed.
    /// </summary>
    private int cStep;

    public AudioClip cSound;

    public Texture2D unit1;

    public Texture2D unit2;

    public float firstBlinkDelay;

    public float secondBlinkDelay;

    public float fastBlinkDelay;

    public float unusedDelay;

    public float pauseDelay;

    public float finalDelay;

    public string playAni;

    public string aniName;

    public GameObject aniTarget;

    public GameObject fingerTexture;

    public touch_sisB2()
    {
        cStep = 99;
        firstBlinkDelay = 0.9f;
        secondBlinkDelay = 0.9f;
        fastBlinkDelay = 0.4f;
        unusedDelay = 0.5f;
        pauseDelay = 0.8f;
        finalDelay = 2.5f;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        aStep = 0;
        bStep = 0;
        if (StoryControl.playMode == "TOUCH")
        {
            cStep = 99;
            if (StoryControl.languageMode == "KOR")
                yield return new WaitForSeconds(14.5f);
            if (StoryControl.languageMode == "JAP")
                yield return new WaitForSeconds(14);
            if (StoryControl.languageMode == "ENG")
                yield return new WaitForSeconds(8.5f);
            cStep = 0;
            StoryTwo.pause_scene2 = "PAUSE";
        }
        else
            cStep = 1;
        yield break;
    }

    public virtual void languageTiming()
    {
    }

    public virtual void Update()
    {
        Transform mycam = GameObject.Find("Main Camera222").transform;
        if (StoryControl.playMode == "TOUCH")
        {
            if (cStep == 0)
                this.fingerTexture.active = true;
            else if (cStep == 1)
            {
                // Runs one frame after storyPlay sets cStep to 1; it removes the prompt once and
                // moves cStep to 2.
                UnityEngine.Object.Destroy(this.fingerTexture.gameObject);
                cStep = 2;
            }
            // Only the first tap counts: storyPlay sets cStep to 1 before StartCoroutine returns,
            // so this test fails from the next frame.
            if (bStep == 0 && cStep == 0 && Input.GetMouseButtonDown(0) && isFocused(this.transform))
            {
                StartCoroutine_Auto(storyPlay());
                StartCoroutine_Auto(secondChange());
                AudioSource.PlayClipAtPoint(cSound, mycam.position);
                StoryTwo.pause_scene2 = "PLAY";
            }
            // cStep 99 lets taps jump before the prompt appears; bStep 1 does so from 1 second
            // after the story tap.
            if (bStep == 1 || cStep == 99)
                if (Input.GetMouseButtonDown(0) && isFocused(this.transform))
                {
                    AudioSource.PlayClipAtPoint(cSound, mycam.position);
                    GameObject.Find("sisBJump").animation.Play("jump_11_1");
                }
        }
        else if (StoryControl.playMode == "AUTO" || StoryControl.languageMode == "REC")
            if (bStep == 0)
            {
                // Outside TOUCH this runs while bStep is 0. AUTO's storyPlay sets bStep to 1
                // before its first wait, so it happens once.
                UnityEngine.Object.Destroy(this.fingerTexture.gameObject);
                StartCoroutine_Auto(storyPlay());
            }
        if (aStep == 0)
        {
            aStep = 1;
            StartCoroutine_Auto(firstChange(firstBlinkDelay, secondBlinkDelay, fastBlinkDelay, unusedDelay, pauseDelay, finalDelay));
        }
    }

    /// <summary>
    /// One idle cycle with the defaults: 0.9 s then unit2, 0.9 unit1, 0.9 unit2, 0.9 unit1, 0.9
    /// unit2, 0.8 unit1, then 2.5 s before aStep returns to 0, about 7.8 seconds in all.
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
    /// Plays aniName only when the passed string is exactly "on"; storyPlay passes playAni.
    /// </summary>
    public virtual void aniPlay(string play)
    {
        if (play == "on")
            aniTarget.animation.Play(aniName);
    }

    /// <summary>
    /// In TOUCH, cStep becomes 1 at once and bStep becomes 1 after 1 second. In AUTO both are set
    /// at once, and the animation and the touch_sin6 signal follow 13 seconds later.
    /// </summary>
    public virtual System.Collections.IEnumerator storyPlay()
    {
        if (StoryControl.playMode == "TOUCH")
        {
            cStep = 1;
            aniPlay(playAni);
            touch_sin6.sin6Move = "SUPER";
            touch_sin6.changeStart = true;
            yield return new WaitForSeconds(1);
            bStep = 1;
        }
        else if (StoryControl.playMode == "AUTO")
        {
            bStep = 1;
            cStep = 1;
            yield return new WaitForSeconds(13);
            aniPlay(playAni);
            touch_sin6.sin6Move = "SUPER";
            touch_sin6.changeStart = true;
        }
        yield break;
    }

    /// <summary>
    /// Starts flickering 1 second after the tap, ends on unit1, and plays the arrow about 5.25
    /// seconds after the tap. The idle loop keeps running alongside, so both coroutines write
    /// mainTexture.
    /// </summary>
    public virtual System.Collections.IEnumerator secondChange()
    {
        yield return new WaitForSeconds(1);
        renderer.material.mainTexture = unit2;
        yield return new WaitForSeconds(0.05f);
        renderer.material.mainTexture = unit1;
        yield return new WaitForSeconds(0.05f);
        renderer.material.mainTexture = unit2;
        yield return new WaitForSeconds(0.04f);
        renderer.material.mainTexture = unit1;
        yield return new WaitForSeconds(0.05f);
        renderer.material.mainTexture = unit2;
        yield return new WaitForSeconds(0.04f);
        renderer.material.mainTexture = unit1;
        yield return new WaitForSeconds(1);
        renderer.material.mainTexture = unit2;
        yield return new WaitForSeconds(1);
        renderer.material.mainTexture = unit1;
        yield return new WaitForSeconds(0.3f);
        renderer.material.mainTexture = unit2;
        yield return new WaitForSeconds(0.04f);
        renderer.material.mainTexture = unit1;
        yield return new WaitForSeconds(0.3f);
        renderer.material.mainTexture = unit2;
        yield return new WaitForSeconds(0.04f);
        renderer.material.mainTexture = unit1;
        yield return new WaitForSeconds(0.3f);
        renderer.material.mainTexture = unit2;
        yield return new WaitForSeconds(0.04f);
        renderer.material.mainTexture = unit1;
        yield return new WaitForSeconds(1);
        GameObject.Find("arrowR").animation.Play("arrowR_ani");
        yield break;
    }
}
