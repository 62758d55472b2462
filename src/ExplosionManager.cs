/*
 * Counts down destroyAfter seconds of game time and then destroys the explosion. Freezing halts
 * both the countdown and its Animator.
 */
using UnityEngine;
[System.Serializable]
public partial class ExplosionManager : MonoBehaviour {
	public float destroyAfter;
	private float destroyAfterCurr;
	private bool countIsOn;
	
	public virtual void Start () {
		destroyAfterCurr = destroyAfter;
		countIsOn = true;
	}
	
	public virtual void Update() {
		if(countIsOn) {
			destroyAfterCurr -= (1*Time.deltaTime);
			// Destruction happens once the remainder drops below zero. For example, a destroyAfter
			// of 0.5 lasts about half a second of frames.
			if(!(destroyAfterCurr >= 0)){
				Destroy(gameObject);
			}
		}
	}
	public virtual void FreezeInTimeAndSpace() {
		countIsOn = false;
		((Animator)gameObject.GetComponent(typeof(Animator))).speed = 0;
	}
	public virtual void HideSpriteColor() {
		(((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))) as Renderer).enabled = false;
	}
	public virtual void UnfreezeInTimeAndSpace() {
		countIsOn = true;
		((Animator)gameObject.GetComponent(typeof(Animator))).speed = 1;
	}
}
