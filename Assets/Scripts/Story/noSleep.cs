/*
 * Stops the device screen from dimming by clearing iPhoneSettings.screenCanDarken every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class noSleep : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        iPhoneSettings.screenCanDarken = false;
    }
}
