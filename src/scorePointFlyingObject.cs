/*
 * Fly runs a three-stage drop through the object's own TransitionManager: a character-size
 * transition to charSizeMax while sinking by moveYValue1, a second sink by moveYValue2, then a
 * size transition to zero while sinking by moveYValue3, after which the object destroys itself.
 * Fly is an iterator, so none of this happens unless it is run as a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scorePointFlyingObject : MonoBehaviour
{
	public float scaleTime1;

	public float scaleTime2;

	public float flyTime1;

	public float flyTime2;

	public float flyTime3;

	public float moveYValue1;

	public float moveYValue2;

	public float moveYValue3;

	public float charSizeMax;

	public scorePointFlyingObject()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator Fly()
	{
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).textCharacterSizeTransition(scaleTime1, gameObject, charSizeMax);
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Move1Transition(flyTime1, gameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - moveYValue1, gameObject.transform.position.z));
		// Each target is built from the position at the moment of the call, so moveYValue1 of 1
		// from y 2 aims at 1; the waits match the move times, so the stages run one after another.
		yield return new WaitForSeconds(flyTime1);
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Move1Transition(flyTime2, gameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - moveYValue2, gameObject.transform.position.z));
		yield return new WaitForSeconds(flyTime2);
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).textCharacterSizeTransition(flyTime2, gameObject, (float)0);
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Move1Transition(flyTime3, gameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - moveYValue3, gameObject.transform.position.z));
		yield return new WaitForSeconds(flyTime3);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
