/*
 * Fades the attached sprite to transparent when HideSprite is called, easing alpha with SmoothStep
 * over hideDuration seconds. Once alpha reaches zero, it sets the Animator's "disabled" flag.
 */
using System;
using UnityEngine;

[Serializable]
public class eyeTapController : MonoBehaviour
{
    private float hideStartTime;
    private bool hide_bol;
    private float hide_t;
    public float hideDuration;
    private float hideEndPos;
    private float hideStartPos;

    public eyeTapController()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (hide_bol)
        {
            hide_t = Mathf.Lerp(0, 1, (Time.time - hideStartTime) / hideDuration);

            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            Color color = sprite.color;
            // SmoothStep eases in and out: halfway through the duration, alpha is halfway down,
            // but it changes slowly near both ends.
            color.a = Mathf.SmoothStep(hideStartPos, hideEndPos, hide_t);
            sprite.color = color;

            if (sprite.color.a == hideEndPos)
            {
                hide_bol = false;
                GetComponent<Animator>().SetBool("disabled", true);
            }
        }
    }

    public virtual void HideSprite()
    {
        hideStartTime = Time.time;
        // Starting from the current alpha lets the fade continue from a sprite that is already
        // partly faded.
        hideStartPos = GetComponent<SpriteRenderer>().color.a;
        hideEndPos = 0;
        hide_bol = true;
    }

    public virtual void Main()
    {
    }
}
