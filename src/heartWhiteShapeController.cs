/*
 * Runs an endless pulse on this object's sprite. Each cycle scales toward ScaleEnd and fades
 * toward SpriteOpacityStepOne through the TransitionManager. After a pause it snaps back to unit
 * scale and startOpacity, then begins again. Start launches the first cycle, and
 * AnimateOnceStepTwo closes each one through OnAnimationEnd.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class heartWhiteShapeController : MonoBehaviour
{
    public Color spriteColor;

    public float SpriteOpacityStepOne;

    public float TimeOpacityStepOne;

    public float SpriteOpacityEnd;

    public float TimeOpacityEnd;

    public Vector3 ScaleEnd;

    public float ScaleEndTime;

    public float deletBetweenAnimations;

    public float startOpacity;

    public virtual void Start()
    {
        StartCoroutine(AnimateOnce());
    }

    public virtual void Update()
    {
    }

    public virtual System.Collections.IEnumerator AnimateOnce()
    {
        ((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Scale1Transition(ScaleEndTime, gameObject, ScaleEnd);
        ((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(TimeOpacityStepOne, gameObject, SpriteOpacityStepOne);
        // Only TimeOpacityStepOne is waited for here, not ScaleEndTime.
        yield return new WaitForSeconds(TimeOpacityStepOne + 0);
        StartCoroutine(AnimateOnceStepTwo());
    }

    public virtual System.Collections.IEnumerator
        AnimateOnceStepTwo()
    {
        // After deletBetweenAnimations seconds, scale and alpha are set directly with no
        // transition. One cycle lasts TimeOpacityStepOne plus deletBetweenAnimations, for example
        // 0.5 + 1 = 1.5 seconds.
        yield return new WaitForSeconds(deletBetweenAnimations);
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        var opacity = startOpacity;
        var spriteColorValue = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
        spriteColorValue.a = (float)opacity;
        ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = (Color)spriteColorValue;
        OnAnimationEnd();
    }

    public virtual void OnAnimationEnd()
    {
        // A new coroutine starts each cycle and the loop has no exit condition.
        StartCoroutine(AnimateOnce());
    }

    public virtual void Main()
    {
    }
}
