/*
 * Cross-fades to animation1 when it starts, then destroys its GameObject after destroyAfter
 * seconds. HideSpriteColor hides the sprite by turning off its renderer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PowController : MonoBehaviour
{
	public float destroyAfter;
	public AnimationClip animation1;

	public virtual IEnumerator Start()
	{
		GetComponent<Animation>().CrossFade(animation1.name);
		yield return new WaitForSeconds(destroyAfter);
		Destroy(gameObject);	
	}

	//Hide Sprite Color
	public virtual void HideSpriteColor()
	{
		// Throws if the object has no SpriteRenderer.
		Renderer _renderer = (Renderer)gameObject.GetComponent(typeof(SpriteRenderer));
		_renderer.enabled = false;
	}
}
