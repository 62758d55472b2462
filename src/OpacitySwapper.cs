/*
 * Makes the object's alpha swing back and forth between minOpacity and maxOpacity through its
 * TransitionManager. Each step schedules the next one animTime + animDelay later.
 */
using UnityEngine;
using System.Collections;

public class OpacitySwapper : MonoBehaviour
{
	public bool activebol;
	public float minOpacity;
	public float maxOpacity;
	public float animTime;
	public float animDelay;
	private int swapSequenceNum;

	public OpacitySwapper()
	{
		// Starting at 1 makes the first step fade up to maxOpacity.
		swapSequenceNum = 1;
	}

	public virtual void Start()
	{
		activebol = true;
		DoSequence();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Setting activebol to false stops the loop at the next step. With animTime 1 and animDelay
	/// 0.5, the fades start at 0s (up), 1.5s (down) and 3s (up).
	/// </summary>
	public virtual void DoSequence()
	{
		bool varBtn;
		varBtn = true;
		if (activebol == varBtn)
		{
			if (swapSequenceNum == 1)
			{
				print("opacityUp");
				((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, gameObject, maxOpacity);
				swapSequenceNum = 2;
				StartCoroutine(Delay());
			}
			else
			{
				print("opacityDown");
				((TransitionManager)gameObject.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, gameObject, minOpacity);
				swapSequenceNum = 1;
				StartCoroutine(Delay());
			}
		}
	}

	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(animDelay + animTime);
		DoSequence();
	}
}
