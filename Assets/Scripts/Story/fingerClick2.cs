/*
 * Acts as a one-time tap button in TOUCH mode and is destroyed at Start in AUTO. A tap whose ray
 * hits this object first plays the click sound and sets both narration flags to "PLAY". It then
 * runs event, which starts the nest, particle and hero animations and destroys this object, so the
 * button fires only once.
 */
using System;
using UnityEngine;

[Serializable]
public class fingerClick2 : UnityEngine.MonoBehaviour
{
    public AudioClip clickSound;

    public virtual void Start()
    {
        if (StoryControl.playMode == "AUTO")
            UnityEngine.Object.Destroy(this.gameObject);
    }

    public virtual void Update()
    {
        if (StoryControl.playMode == "TOUCH" && isFocused(this.transform) && Input.GetMouseButtonDown(0))
        {
            AudioSource.PlayClipAtPoint(clickSound, new Vector3(0, 1, -45));
            // story__2.Update (story__13.Update on page 13) sees "PLAY", resumes the narration of
            // the current language once, then resets the flag.
            story__2.pause_scene2 = "PLAY";
            story__13.pause_scene13 = "PLAY";
            @event();
        }
    }

    public virtual bool isFocused(Transform obj)
    {
        RaycastHit hit = default(RaycastHit);
        bool focused = false;
        Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Only the nearest collider counts, so an object in front of this one blocks the tap.
        if (Physics.Raycast(mouseRay, out hit, float.PositiveInfinity)) focused = hit.transform == obj;
        return focused;
    }

    public virtual void @event()
    {
        GameObject.Find("GameObject1").animation.Play("TwoNest_1");
        GameObject.Find("bg2_paticle").animation.Play("white4_1");
        GameObject.Find("hero").animation.Play("hero2_1");
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
