/*
 * Plays the "mouse3_2" clip on the object named "mouseCube" when aniPlay is called.
 */
using System;
using UnityEngine;

[Serializable]
public class ani3_mouse : UnityEngine.MonoBehaviour
{
    public virtual void aniPlay()
    {
        GameObject.Find("mouseCube").animation.Play("mouse3_2");
    }
}
