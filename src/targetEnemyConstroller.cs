/*
 * Optionally grows the object's x and y scale toward 1, spins it about z, and destroys it after a
 * countdown. The countdown starts in Start when startDeathTimerOnStart_bol is set, or in
 * EndObject, which also sets the Animator's "disable" bool. InstantClear and InstantClearExplosion
 * destroy the object at once, but each acts only on objects whose thisIsExplosion flag matches it.
 */
using UnityEngine;

[System.Serializable]
public class targetEnemyConstroller : MonoBehaviour
{
	public float waitToDestroy = 0.3f;
	float waitToDestroy_curr;
	bool waitingForEnd_bool;
	public float rotateSpeed = 250;
	public bool rotate_bol;
	public bool scaleAtStart_bol;
	public float scaleSpeed;
	public bool startDeathTimerOnStart_bol;
	public bool thisIsExplosion;

	// Use this for initialization
	public virtual void Start()
	{
		var bool_true = true;

		if (startDeathTimerOnStart_bol == bool_true)
		{
			waitToDestroy_curr = waitToDestroy;
			waitingForEnd_bool = true;
		}
	}

	// Update is called once per frame
	public virtual void Update()
	{
		var bool_true = true;

		if (scaleAtStart_bol == bool_true)
		{
			// Growth is scaleSpeed per frame, not per second, and only x is checked, so it can
			// overshoot: from 0.95 with scaleSpeed 0.1 the scale ends at 1.05.
			if (gameObject.transform.localScale.x < 1)
			{
				var X = gameObject.transform.localScale.x + scaleSpeed;
				var changeScale = gameObject.transform.localScale;
				changeScale.x = X;
				gameObject.transform.localScale = changeScale;
				var Y = gameObject.transform.localScale.y + scaleSpeed;
				var changeScaleY = gameObject.transform.localScale;
				changeScaleY.y = Y;
				gameObject.transform.localScale = changeScaleY;
			}
		}

		if (rotate_bol == bool_true)
			this.transform.Rotate(0, 0, rotateSpeed * Time.deltaTime);

		if (waitingForEnd_bool == bool_true)
		{
			waitToDestroy_curr -= 1 * Time.deltaTime;
			if (waitToDestroy_curr < 0)
				if (gameObject && gameObject != null)
					Destroy(gameObject);
		}
	}

	public virtual void EndObject()
	{
		if (gameObject && gameObject != null && ((Animator)gameObject.GetComponent(typeof(Animator))) != null)
			((Animator)gameObject.GetComponent(typeof(Animator))).SetBool("disable", true);

		// A second call restarts the countdown at the full waitToDestroy.
		waitToDestroy_curr = waitToDestroy;
		waitingForEnd_bool = true;
	}

	public virtual void InstantClear()
	{
		if (gameObject && gameObject != null && thisIsExplosion == false)
			Destroy(gameObject);
	}



	public virtual void InstantClearExplosion()
	{
		var bool_true = true;

		if (gameObject && gameObject != null && thisIsExplosion == bool_true)
			Destroy(gameObject);
	}
}
