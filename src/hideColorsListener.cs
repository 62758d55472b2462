/*
 * Hides this object's sprite when HideSpriteColor is called by turning its SpriteRenderer off,
 * without deactivating the object.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class hideColorsListener : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void HideSpriteColor()
    {
        ((Renderer)(SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).enabled = false;
    }

    public virtual void Main()
    {
    }
}
