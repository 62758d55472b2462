/*
 * Moves an enemy back and forth along MoveVector: it runs left over duration seconds, plays its
 * stab animation at the far end, waits moveDelay seconds, runs right back to where it began, then
 * starts the next leftward run, flipping its x scale to face each way.
 */
using System;
using UnityEngine;

[Serializable]
public class runnerPatrol : MonoBehaviour
{
	public Vector3 MoveVector;

	private Vector3 startPoint;

	private Vector3 endPoint;

	private float t;

	private float startTime;

	public float duration;

	public float moveDelay;

	private float moveDelayCurr;

	private bool attackSeqOn;

	private string moveDirection;

	private bool objMove;

	public runnerPatrol()
	{
		duration = 3f;
		moveDelayCurr = moveDelay;
		moveDirection = "left";
	}

	public virtual void Start()
	{
		initMovement();
	}

	public virtual void Update()
	{
		if (objMove)
		{
			// Mathf.Lerp clamps its fraction to 0..1, so t reaches exactly 1 once duration has
			// passed and the position lands on endPoint, which lets the equality check below fire;
			// with duration 3, 1.5 s in gives t 0.5, halfway.
			t = Mathf.Lerp((float)0, 1f, (Time.time - startTime) / duration);
			gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, t);
			if (gameObject.transform.position == endPoint)
			{
				objMove = false;
				if (moveDirection == "left")
				{
					doAttack();
				}
				else
				{
					moveDirection = "left";
					initMovement();
				}
			}
		}
		if (attackSeqOn)
		{
			moveDelayCurr -= 1 * Time.deltaTime;
			if (!(moveDelayCurr > 0))
			{
				moveDirection = "right";
				initMovement();
				attackSeqOn = false;
			}
		}
	}

	public virtual void doAttack()
	{
		moveDelayCurr = moveDelay;
		((Animation)GetComponent(typeof(Animation))).Play("runner-stabs");
		attackSeqOn = true;
	}

	public virtual void initMovement()
	{
		startPoint = gameObject.transform.position;
		startTime = Time.time;
		if (moveDirection == "right")
		{
			endPoint = startPoint + MoveVector;
			gameObject.transform.localScale = new Vector3(-1, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		}
		if (moveDirection == "left")
		{
			endPoint = startPoint - MoveVector;
			gameObject.transform.localScale = new Vector3(1, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		}
		objMove = true;
		((Animation)GetComponent(typeof(Animation))).CrossFade("runner-run");
		t = 0;
	}

	public virtual void Main()
	{
	}
}
