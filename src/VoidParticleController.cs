/*
 * Moves its own object and then destroys it, on a schedule passed in as an array of start delay,
 * flight time and target position. The move itself is done by the attached TransitionManager.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class VoidParticleController : MonoBehaviour {
	public VoidParticleController() {
	}

	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual IEnumerator SetVoidParticle(UnityScript.Lang.Array array) {
		float wait1 = RuntimeServices.UnboxSingle(array[0]);
		float fly2 = RuntimeServices.UnboxSingle(array[1]);
		Vector3 flycoords = (Vector3)array[2];
		// For example, with [0.5, 1, pos] the move starts 0.5 s after the call, and the object is
		// destroyed 1.5 s after the call.
		yield return new WaitForSeconds(wait1);
		((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Move1Transition(fly2, gameObject, flycoords);
		yield return new WaitForSeconds(fly2);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main() {
	}
}
