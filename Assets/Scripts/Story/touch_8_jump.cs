/*
 * In TOUCH mode, every tap whose ray hits this object first plays clickSound and the "jumpAll"
 * animation on "allCube". Nothing limits it, so each tap repeats the jump.
 */
using System;
using UnityEngine;

[Serializable]
public class touch_8_jump : UnityEngine.MonoBehaviour
{
    public Camera mycam;

    public AudioClip clickSound;

    public int aStep;

    public virtual void Update()
    {
        if (StoryControl.playMode == "TOUCH" && isFocused(this.transform) && Input.GetMouseButtonDown(0))
        {
            AudioSource.PlayClipAtPoint(clickSound, new Vector3(0, 1, -45));
            GameObject.Find("allCube").animation.Play("jumpAll");
        }
    }

    public virtual bool isFocused(Transform obj)
    {
        RaycastHit hit = default(RaycastHit);
        bool focused = false;
        // Casts from the assigned mycam rather than Camera.main, so mycam must be set.
        Ray mouseRay = mycam.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(mouseRay, out hit, float.PositiveInfinity)) focused = hit.transform == obj;
        return focused;
    }
}
