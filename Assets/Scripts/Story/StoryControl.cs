/*
 * Keeps story-wide settings in statics (play mode, language, scene number, start flag) and runs
 * the opening page. Start sets main.bgm to 1 and resets the start flag, step and scene number.
 * Update waits for a tap release, or for AUTO mode, and then opens the curtains. It then uses
 * aTimer to move step from 0 to 3: at 1 second it shows the caption for the language, or plays
 * recording 1 in REC. At 6 seconds it moves to step 2, and at 17 seconds it either loads scene_2
 * in AUTO or plays the right-arrow animation in TOUCH.
 */
using System;
using UnityEngine;

[Serializable]
public class StoryControl : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static int quizScore = 20;

    /// <summary>
    /// Compared with "TOUCH" and "AUTO" by the story scripts; because it is static, it keeps its
    /// value across scene loads.
    /// </summary>
    [NonSerialized]
    public static string playMode = "TOUCH";

    /// <summary>
    /// "KOR", "ENG" and "JAP" each choose a caption object; "REC" instead sends "Play" with the
    /// page number to audioPlayScript.
    /// </summary>
    [NonSerialized]
    public static string languageMode = "KOR";

    [NonSerialized]
    public static int sceneNum = 1;

    [NonSerialized]
    public static string startApp = "STOP";

    /// <summary>
    /// 0 before the start, 1 once the caption shows, 2 after 6 seconds, and 3 once the arrow has
    /// played.
    /// </summary>
    public int step;

    public Transform target;

    public Transform say_1;

    public Transform say_1_eng;

    public Transform say_1_jap;

    public float aTimer;

    public GameObject audioPlayScript;

    public GUITexture touch;

    public GameObject btn1;

    public GameObject btn2;

    public GameObject btn3;

    public virtual void Start()
    {
        main.bgm = 1;
        startApp = "STOP";
        step = 0;
        sceneNum = 1;
        audioPlayScript = GameObject.Find("Main Camera222");
    }

    public virtual void Update()
    {
        // Either a release in step 0 or AUTO mode in step 0 starts the scene, so AUTO needs no
        // tap. It starts once: later frames and taps find startApp already "START".
        if ((Input.GetMouseButtonUp(0) || playMode == "AUTO") && step == 0 && startApp != "START")
        {
            startApp = "START";
            StartCoroutine_Auto(openCurtains());
        }
        if (startApp == "START")
        {
            this.touch.gameObject.active = false;
            if (!(aTimer >= 25))
                aTimer += Time.deltaTime;
            if (!(aTimer <= 1) && step == 0)
            {
                if (languageMode == "KOR")
                    this.say_1.gameObject.active = true;
                if (languageMode == "ENG")
                    this.say_1_eng.gameObject.active = true;
                if (languageMode == "JAP")
                    this.say_1_jap.gameObject.active = true;
                if (languageMode == "REC")
                    audioPlayScript.SendMessage("Play", 1);
                step = 1;
            }
            if (!(aTimer <= 6) && step == 1)
                step = 2;
            // In AUTO this loads scene_2 whatever the step; in TOUCH, moving step from 2 to 3
            // makes the arrow start only once.
            if (!(aTimer <= 17))
                if (playMode == "AUTO")
                    Application.LoadLevel("scene_2");
                else if (step == 2)
                {
                    GameObject.Find("arrowR").animation.Play("arrowR_ani");
                    step = 3;
                }
        }
    }

    public virtual System.Collections.IEnumerator openCurtains()
    {
        GameObject.Find("curtainL").animation.Play("curtainOpen_L");
        GameObject.Find("curtainR").animation.Play("curtainOpen_R");
        yield return new WaitForSeconds(2);
        btn1.gameObject.active = true;
        btn2.gameObject.active = true;
        btn3.gameObject.active = true;
        yield break;
    }
}
