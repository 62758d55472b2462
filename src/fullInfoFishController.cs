/*
 * Shows a fish info panel that is tinted, given an icon, shifted sideways by slot and moved
 * briefly down and back up. Show does all of this as a coroutine, using a TransitionManager on the
 * same object for both moves. Start, Hide, Update and Main are empty.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class fullInfoFishController : MonoBehaviour
{
    public GameObject ico_go;

    public GameObject bg_go;

    public GameObject txt_go;

    public float moveTime1;

    public float moveDelay1;

    public float moveValue1;

    public virtual void Start()
    {
    }

    public virtual System.Collections.IEnumerator Show(
        int posx,
        Sprite icon,
        Color bgColor)
    {
        // Only the red, green and blue channels of bgColor are copied, one at a time, so the
        // background sprite keeps its current alpha.
        var red = bgColor.r;
        var colorWithRed = ((SpriteRenderer)bg_go.GetComponent(typeof(SpriteRenderer))).color;
        colorWithRed.r = red;
        ((SpriteRenderer)bg_go.GetComponent(typeof(SpriteRenderer))).color = colorWithRed;
        var green = bgColor.g;
        var colorWithGreen = ((SpriteRenderer)bg_go.GetComponent(typeof(SpriteRenderer))).color;
        colorWithGreen.g = green;
        ((SpriteRenderer)bg_go.GetComponent(typeof(SpriteRenderer))).color = colorWithGreen;
        var blue = bgColor.b;
        var colorWithBlue = ((SpriteRenderer)bg_go.GetComponent(typeof(SpriteRenderer))).color;
        colorWithBlue.b = blue;
        ((SpriteRenderer)bg_go.GetComponent(typeof(SpriteRenderer))).color = colorWithBlue;
        // Each posx step adds 0.9 world units along x to the current position. For example, posx 2
        // moves the panel 1.8 to the right, and repeated calls accumulate.
        var newX = gameObject.transform.position.x + posx * 0.9f;
        var newPosition = gameObject.transform.position;
        newPosition.x = newX;
        gameObject.transform.position = newPosition;
        ((SpriteRenderer)ico_go.GetComponent(typeof(SpriteRenderer))).sprite = icon;
        ((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Movelocal1Transition(moveTime1, gameObject, new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y - moveValue1, gameObject.transform.localPosition.z));
        // Both moves take moveTime1. The return target is read from the local position after this
        // wait, so it is relative to wherever the object is then, not to where the first move
        // started.
        yield return new WaitForSeconds(moveDelay1);
        ((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Movelocal1Transition(moveTime1, gameObject, new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + moveValue1, gameObject.transform.localPosition.z));
    }

    public virtual void Hide()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
