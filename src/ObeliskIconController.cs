/*
 * Tweens the alpha of one sprite by itself, with no other helper. Opacity1Transition records the
 * start alpha, start time, duration and target, and raises a flag. Update then moves the alpha
 * each frame until it reaches the target. Blink chains a fade up and a fade down. A new call
 * restarts the tween from whatever the alpha is at that moment.
 */
using UnityEngine;
using System.Collections;

public class ObeliskIconController : MonoBehaviour
{
	public float upTime;
	public float downDelay;
	public float downTime;
	private float opacity1StartTime;
	private bool opacity1_bol;
	private float opacity1_t;
	private float opacity1EndPos;
	private float opacity1StartPos;
	private GameObject opacity1Obj;
	private float opacity1Duration;

	public virtual void Start()
	{
	}

	public virtual void LightChange(float time, float ebdpos)
	{
		Opacity1Transition(time, gameObject, ebdpos);
	}

	/// <summary>
	/// The fade down waits upTime + downDelay, so the fade up finishes first. With upTime 0.5 and
	/// downDelay 1, the fade down starts at 1.5s.
	/// </summary>
	public virtual IEnumerator Blink()
	{
		Opacity1Transition(upTime, gameObject, 1);
		yield return new WaitForSeconds(upTime + downDelay);
		Opacity1Transition(downTime, gameObject, 0);
	}

	public virtual void Opacity1Transition(float duration, GameObject obj, float endpos)
	{
		opacity1StartTime = Time.time;
		opacity1StartPos = ((SpriteRenderer)obj.GetComponent(typeof(SpriteRenderer))).color.a;
		opacity1Duration = duration;
		opacity1Obj = obj;
		opacity1EndPos = endpos;
		opacity1_bol = true;
	}

	public virtual void Update()
	{
		bool varBtn;
		varBtn = true;
		if (opacity1_bol == varBtn)
		{
			// SmoothStep clamps t to 0–1, so after the duration the alpha stays at the target.
			// Halfway through, t is 0.5.
			opacity1_t = Mathf.SmoothStep(0, 1, (Time.time - opacity1StartTime) / opacity1Duration);
			float color_a = Mathf.Lerp(opacity1StartPos, opacity1EndPos, opacity1_t);
			Color btnColor = ((SpriteRenderer)opacity1Obj.GetComponent(typeof(SpriteRenderer))).color;
			btnColor.a = color_a;
			((SpriteRenderer)opacity1Obj.GetComponent(typeof(SpriteRenderer))).color = btnColor;
			// The tween stops only when the alpha equals the target exactly.
			if (((SpriteRenderer)opacity1Obj.GetComponent(typeof(SpriteRenderer))).color.a == opacity1EndPos)
			{
				opacity1_bol = false;
			}
		}
	}
}
