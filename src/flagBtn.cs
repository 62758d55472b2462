/*
 * Holds a languageString value set on the component, with no behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class flagBtn : MonoBehaviour
{
    public string languageString;

    public flagBtn()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
