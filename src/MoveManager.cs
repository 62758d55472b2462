/*
 * Moves its own GameObject from its current position to a target over a given duration with
 * ease-in and ease-out. Move1Transition records the start, and Update interpolates each frame
 * until arrival.
 */
using UnityEngine;

[System.Serializable]
public class MoveManager : MonoBehaviour
{
	private float move1StartTime;
	private bool move1_bol;
	private float move1_t;
	private Vector3 move1EndPos;
	private Vector3 move1StartPos;
	private GameObject move1Obj;
	private float move1Duration;
	
	public MoveManager()
	{
	}
	
	virtual public void Start()
	{
	}
	
	virtual public void Move1Transition(float duration, Vector3 endpos)
	{
		move1StartTime = Time.time;
		move1StartPos = gameObject.transform.position;
		move1Duration = duration;
		move1Obj = gameObject;
		move1EndPos = endpos;
		move1_bol = true;
	}
	
	virtual public void Update()
	{
		if (move1_bol)
		{
			// SmoothStep clamps progress to 0–1 and eases it; with duration 2, after 1 s the
			// object is exactly halfway.
			move1_t = Mathf.SmoothStep(0, 1, (Time.time - move1StartTime) / move1Duration);
			move1Obj.transform.position = Vector3.Lerp(move1StartPos, move1EndPos, move1_t);
			if (move1Obj.transform.position == move1EndPos)
			{
				move1_bol = false;
			}
			else
			{
			}
		}
		else
		{
		}
	}
	
	virtual public void Main()
	{
	}
}
