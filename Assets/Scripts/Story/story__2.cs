/*
 * Runs page 2 with a pause that waits for a tap. Start records scene 2, clears the pause flag, and
 * after 1 second shows the caption or plays recording 2. In TOUCH it then waits out the language's
 * narration, pauses it and shows fingerEvent; a later "PLAY" in pause_scene2 resumes the
 * narration, and the arrow plays 15 seconds after the prompt either way. In AUTO the three tap
 * animations run after 5 seconds, and scene_3 loads 15 seconds after that.
 */
using System;
using UnityEngine;

[Serializable]
public class story__2 : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static string pause_scene2;

    public GameObject fingerEvent;

    public Transform say_2_eng;

    public Transform say_2_jap;

    public Transform say_2_kor;

    public float aTimer;

    public int aStep;

    public GameObject audioPlayScript;

    public bool oneShot;

    public virtual System.Collections.IEnumerator Start()
    {
        aStep = 0;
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
        if (StoryControl.playMode == "TOUCH")
        {
            // Example in KOR: the caption shows at 1 second, the pause and prompt come at 7, and
            // the arrow plays at 22. REC matches none of these waits, so the pause follows at
            // once.
            if (StoryControl.languageMode == "KOR")
                yield return new WaitForSeconds(6);
            if (StoryControl.languageMode == "JAP")
                yield return new WaitForSeconds(7.5f);
            if (StoryControl.languageMode == "ENG")
                yield return new WaitForSeconds(7);
            pause_scene2 = "PAUSE";
            fingerEvent.gameObject.active = true;
            yield return new WaitForSeconds(15);
            GameObject.Find("arrowR").animation.Play("arrowR_ani");
        }
        if (StoryControl.playMode == "AUTO")
        {
            yield return new WaitForSeconds(5);
            GameObject.Find("GameObject1").animation.Play("TwoNest_1");
            GameObject.Find("bg2_paticle").animation.Play("white4_1");
            GameObject.Find("hero").animation.Play("hero2_1");
            yield return new WaitForSeconds(15);
            Application.LoadLevel("scene_3");
        }
        yield break;
    }

    public virtual void Update()
    {
        // The pause is reapplied every frame while the flag stays "PAUSE".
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
            // Clearing the flag makes Play run once instead of restarting the clip every frame.
            pause_scene2 = null;
        }
    }
}
