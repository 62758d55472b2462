/*
 * Fires the Animator's "trigger" after a random delay between minDelay and maxDelay. When
 * animateConstantLoop_bol is set, Start arms the first countdown, and Update rearms a fresh one
 * after each firing, so the animation repeats at irregular intervals. AnimateOnce fires the
 * trigger immediately, with no countdown.
 */
using UnityEngine;

[System.Serializable]
public class StartSpaceController : MonoBehaviour
{
	public float minDelay;
	public float maxDelay;
	public bool animateConstantLoop_bol;

	private float delayTime;
	private float delayTimeCurr;
	private bool delayOn_bol;

	// Use this for initialization
	public virtual void Start()
	{
		var bool_true = true;

		if (animateConstantLoop_bol == bool_true)
			AnimateAfterDelay();
	}

	public virtual void AnimateOnce()
	{
		((Animator)gameObject.GetComponent(typeof(Animator))).SetTrigger("trigger");
	}

	public virtual void AnimateAfterDelay()
	{
		var bool_true = true;

		delayTime = Random.Range(minDelay, maxDelay);
		delayTimeCurr = delayTime;

		// The countdown only runs when looping is enabled; otherwise this call just picks a delay
		// and nothing fires.
		if (animateConstantLoop_bol == bool_true)
			delayOn_bol = true;
	}

	// Update is called once per frame
	public virtual void Update()
	{
		var bool_true = true;

		if (delayOn_bol == bool_true)
		{
			delayTimeCurr -= 1 * Time.deltaTime;
			if (delayTimeCurr < 0)
			{
				((Animator)gameObject.GetComponent(typeof(Animator))).SetTrigger("trigger");
				delayOn_bol = false;
				// Picks a new random delay and sets delayOn_bol back to true, which keeps the loop
				// going.
				AnimateAfterDelay();
			}
		}

	}
}
