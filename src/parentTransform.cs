/*
 * On Start, reparents this object under parentObject's transform. parentObject must be assigned,
 * and the world position is kept.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class parentTransform : MonoBehaviour
{
    public GameObject parentObject;

    public virtual void Start()
    {
        gameObject.transform.parent = parentObject.transform;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
