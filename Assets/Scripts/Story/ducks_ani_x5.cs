/*
 * Starts up to five animations at once: ducksAni plays each aniString on its matching target.
 */
using System;
using UnityEngine;

[Serializable]
public class ducks_ani_x5 : UnityEngine.MonoBehaviour
{
    public GameObject target1;

    public GameObject target2;

    public GameObject target3;

    public GameObject target4;

    public GameObject target5;

    public string aniString1;

    public string aniString2;

    public string aniString3;

    public string aniString4;

    public string aniString5;

    public virtual void ducksAni()
    {
        target1.animation.Play(aniString1);
        target2.animation.Play(aniString2);
        target3.animation.Play(aniString3);
        // Targets 1 to 3 must be set; 4 and 5 may be left empty and are then skipped.
        if (target4 != null)
            target4.animation.Play(aniString4);
        if (target5 != null)
            target5.animation.Play(aniString5);
    }
}
