/*
 * Spins the attached object about its Z axis at one of two speeds. CrossActive and CrossDisable
 * each switch the speed and set the Animator's "active" and "disabled" flags to opposite values.
 */
using System;
using UnityEngine;

[Serializable]
public class crosshairControll : MonoBehaviour
{
    public float disabledRotation;
    public float activeRotation;

    private float currRotation;

    public crosshairControll()
    {
        disabledRotation = 10;
        activeRotation = 50;
    }

    public virtual void Start()
    {
        currRotation = disabledRotation;
    }

    public virtual void Update()
    {
        // currRotation is in degrees per second, so scaling by frame time keeps the spin rate the
        // same at any frame rate; for example, 50 at 0.02 s per frame turns 1 degree.
        transform.Rotate(0, 0, currRotation * Time.deltaTime);
    }

    public virtual void CrossActive()
    {
        GetComponent<Animator>().SetBool("active", true);
        GetComponent<Animator>().SetBool("disabled", false);

        currRotation = activeRotation;
    }

    public virtual void CrossDisable()
    {
        GetComponent<Animator>().SetBool("active", false);
        GetComponent<Animator>().SetBool("disabled", true);

        currRotation = disabledRotation;
    }

    public virtual void Main()
    {
    }
}
