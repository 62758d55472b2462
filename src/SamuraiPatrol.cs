/*
 * Patrols back and forth. It walks MoveVector to the right over duration seconds, plays a swing,
 * waits moveDelay seconds, walks the same distance left, and then starts over. scale.x set to 1 or
 * -1 sets which way it faces.
 */
using System;
using UnityEngine;

[Serializable]
public class SamuraiPatrol : MonoBehaviour
{
	//角色动画
	public AnimationClip animationWalk;
	//移动量
	public Vector3 MoveVector;
	/// <summary>
	/// /////////MOVE
	/// </summary>
	private Vector3 startPoint;
	private Vector3 endPoint;
	private float t;
	private float startTime;
	public float duration;

	public float moveDelay;
	private float moveDelayCurr;
	private bool attackSeqOn;

	private string moveDirection = "right";
	private bool objMove;

	public SamuraiPatrol()
	{
		duration = 3;
		// Inspector values are applied after the constructor, so moveDelay is still 0 here;
		// doAttack reloads moveDelayCurr before each countdown.
		moveDelayCurr = moveDelay;
	}

	public virtual void Start()
	{
		initMovement();
	}

	//移动交互
	public virtual void Update()
	{
		//移动物体
		if (objMove == true) {
			// Lerp clamps t to the range 0 to 1. Once duration has passed, the position is exactly
			// endPoint, which is what the equality test below needs.
			t = Mathf.Lerp(0, 1, (Time.time - startTime) / duration);
			gameObject.transform.position = Vector3.Lerp(startPoint, endPoint, t);
			
			if (gameObject.transform.position == endPoint) {
				objMove = false;
				
				// Arriving on the right starts the attack; arriving on the left turns the walk
				// around to the right.
				if (moveDirection == "right") {
					doAttack();	
				} else {
					moveDirection = "right";
					initMovement();
				}
			}
		}

		if (attackSeqOn == true) {
			// Counts down only while an attack is running. When it reaches 0 the walk back to the
			// left starts.
			moveDelayCurr -= 1 * Time.deltaTime;
			
			if (moveDelayCurr <= 0) {
				moveDirection = "left";
				initMovement();
				attackSeqOn = false;
			}
		}
	}

	//攻击
	public virtual void doAttack()
	{
		moveDelayCurr = moveDelay;
		GetComponent<Animation>().Play("samurai-swing2");
		attackSeqOn = true;
	}

	//出事流动画
	public virtual void initMovement()
	{
		// Each leg starts from the current position, so the endpoints are relative and are not
		// stored.
		startPoint = gameObject.transform.position;
		startTime = Time.time;

		if (moveDirection == "right") {
			endPoint = startPoint + MoveVector;
			Vector3 scale = gameObject.transform.localScale;
			scale.x = 1;
			gameObject.transform.localScale = scale;
		}

		if (moveDirection == "left") {
			endPoint = startPoint - MoveVector;
			Vector3 scale = gameObject.transform.localScale;
			scale.x = -1;
			gameObject.transform.localScale = scale;
		}

		objMove = true;

		GetComponent<Animation>().CrossFade("samurai-walk");
		t = 0;
    }
}
