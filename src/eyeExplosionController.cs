/*
 * Plays a one-off fade on the attached sprite, then destroys its object 1.2 seconds after Start.
 * Start begins the alpha fade to zero at once and the tint towards endColor after colorDelay. Each
 * animation records a start time and a start colour, and Update advances it from elapsed time
 * until it finishes. The tint writes only red, green and blue, and the fade writes only alpha, so
 * both can run on the same sprite at the same time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class eyeExplosionController : MonoBehaviour
{
    public float colorDelay;
    public float opacityDelay;
    public float colorAnimDuration;
    public float opacityAnimDuration;
    public Color endColor;

    private float colorStartTime;
    private bool color_bol;
    private float color_t;
    private float colorDuration;
    private Color colorEndPos;
    private Color colorStartPos;

    private float opacityStartTime;
    private bool opacity_bol;
    private float opacity_t;
    private float opacityDuration;
    private Color opacityEndPos;
    private Color opacityStartPos;

    public eyeExplosionController()
    {
    }

    /// <summary>
    /// Takes the sprite's current colour as the starting point, so the tint blends from whatever
    /// the sprite shows when the delay ends.
    /// </summary>
    public virtual void ColorAnimation()
    {
        colorStartTime = Time.time;
        colorDuration = colorAnimDuration;
        colorStartPos = GetComponent<SpriteRenderer>().color;
        colorEndPos = endColor;
        color_bol = true;
    }

    public virtual void OpacityAnimation()
    {
        opacityStartTime = Time.time;
        opacityDuration = opacityAnimDuration;
        opacityStartPos = GetComponent<SpriteRenderer>().color;
        opacityEndPos = new Color(1, 1, 1, 0);
        opacity_bol = true;
    }

    public virtual IEnumerator Start()
    {
        StartCoroutine(AnimateColor());
        OpacityAnimation();
        yield return new WaitForSeconds(1.2f);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual IEnumerator AnimateColor()
    {
        yield return new WaitForSeconds(colorDelay);
        ColorAnimation();
    }

    public virtual IEnumerator AnimateOpacity()
    {
        yield return new WaitForSeconds(opacityDelay);
        OpacityAnimation();
    }

    public virtual void Update()
    {
        if (color_bol)
        {
            // Mathf.Lerp clamps its fraction, so t stays within 0..1; with a duration of 0.5 and
            // 0.25 seconds elapsed, t is 0.5, and from 0.5 seconds on it holds at 1.
            color_t = Mathf.Lerp(0, 1, (Time.time - colorStartTime) / colorDuration);

            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            Color color = sprite.color;
            color.r = Mathf.Lerp(colorStartPos.r, colorEndPos.r, color_t);
            color.g = Mathf.Lerp(colorStartPos.g, colorEndPos.g, color_t);
            color.b = Mathf.Lerp(colorStartPos.b, colorEndPos.b, color_t);
            sprite.color = color;

            if (color_t >= 1)
                color_bol = false;
        }

        if (opacity_bol)
        {
            opacity_t = Mathf.Lerp(0, 1, (Time.time - opacityStartTime) / opacityDuration);

            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            Color color = sprite.color;
            color.a = Mathf.Lerp(opacityStartPos.a, opacityEndPos.a, opacity_t);
            sprite.color = color;

            // The fade stops once alpha equals the target, which it reaches when t has reached 1.
            if (sprite.color.a == opacityEndPos.a)
                opacity_bol = false;
        }
    }

    public virtual void Main()
    {
    }
}
