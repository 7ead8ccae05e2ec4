/*
 * Runs page 2's narration. Start records scene 2, clears the pause flag, and after 1 second shows
 * the caption for the language, or plays recording 2 once in REC; in AUTO it loads scene_3 21
 * seconds later. Update reads the static pause_scene2 each frame: on "PAUSE" it pauses all three
 * narration sounds, and on "PLAY" it resumes the current language's sound once.
 */
using System;
using UnityEngine;

[Serializable]
public class StoryTwo : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set by touch_sisB2. "PAUSE" stays until "PLAY" arrives, and Update clears "PLAY" to null
    /// after one resume.
    /// </summary>
    [NonSerialized]
    public static string pause_scene2;

    public Transform say_2_kor;

    public Transform say_2_eng;

    public Transform say_2_jap;

    public GameObject audioPlayScript;

    public bool oneShot;

    public virtual System.Collections.IEnumerator Start()
    {
        StoryControl.sceneNum = 2;
        audioPlayScript = GameObject.Find("Main Camera222");
        pause_scene2 = null;
        yield return new WaitForSeconds(1);
        if (StoryControl.languageMode == "KOR")
            this.say_2_kor.gameObject.active = true;
        if (StoryControl.languageMode == "ENG")
            this.say_2_eng.gameObject.active = true;
        if (StoryControl.languageMode == "JAP")
            this.say_2_jap.gameObject.active = true;
        if (StoryControl.languageMode == "REC" && oneShot == false)
        {
            audioPlayScript.SendMessage("Play", 2);
            oneShot = true;
        }
        if (StoryControl.playMode == "AUTO")
        {
            yield return new WaitForSeconds(21);
            Application.LoadLevel("scene_3");
        }
        yield break;
    }

    public virtual void Update()
    {
        if (pause_scene2 == "PAUSE")
        {
            this.say_2_kor.audio.Pause();
            this.say_2_jap.audio.Pause();
            this.say_2_eng.audio.Pause();
        }
        else if (pause_scene2 == "PLAY")
        {
            if (StoryControl.languageMode == "KOR")
                this.say_2_kor.audio.Play();
            if (StoryControl.languageMode == "JAP")
                this.say_2_jap.audio.Play();
            if (StoryControl.languageMode == "ENG")
                this.say_2_eng.audio.Play();
            pause_scene2 = null;
        }
    }
}
