/*
 * Pins the object's world Y to -3.729156 every frame while X and Z still follow its movement.
 */
using System;
using UnityEngine;

[Serializable]
public class shadowLocalPosition : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        float yPos = -3.729156f;
        Vector3 current = this.transform.position;
        current.y = yPos;
        this.transform.position = current;
    }
}
