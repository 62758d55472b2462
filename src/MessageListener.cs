/*
 * Fades its own object to zero opacity over opacityDuration seconds through a TransitionManager,
 * which must be on the same object.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class MessageListener : MonoBehaviour
{
	public float opacityDuration = 0.0f;

	public virtual void  Start()
	{
	}

	public virtual void  Update()
	{
	}

	public virtual void  OpacityDown()
	{
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(opacityDuration, gameObject, 0f);
	}

	public virtual void  Main()
	{
	}
}
