/*
 * On Start, makes this object a child of parentObject's transform.
 */
using System;
using UnityEngine;

[Serializable]
public class setParent : MonoBehaviour
{
	public GameObject parentObject;

	public setParent()
	{
	}

	public virtual void Start()
	{
		gameObject.transform.parent = parentObject.transform;
	}

	public virtual void Main()
	{
	}
}
