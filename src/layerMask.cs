/*
 * Exposes a LayerMask field set in the Inspector. Every method here is empty.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class layerMask : MonoBehaviour
{
    public LayerMask myLayerMask;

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
