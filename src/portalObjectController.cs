/*
 * Slides the object left along x by a fixed amount each physics step once StartMoving gives it a
 * speed, and destroys it when it passes x -7.87; freezing stops the slide until StartMoving is
 * called again.
 */
using System;
using UnityEngine;

[Serializable]
public class portalObjectController : MonoBehaviour
{
	private float moveSpeed;

	private bool objMove_bol;

	public portalObjectController()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void StartMoving(float fl)
	{
		moveSpeed = fl;
		objMove_bol = true;
	}

	public virtual void FixedUpdate()
	{
		if (objMove_bol)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x - moveSpeed, gameObject.transform.position.y, gameObject.transform.position.z);
			if (!(gameObject.transform.position.x >= -7.87f))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void FreezeInTimeAndSpace()
	{
		objMove_bol = false;
	}

	public virtual void Main()
	{
	}
}
