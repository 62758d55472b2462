/*
 * Drifts a smoke puff upward and shrinks it every frame, at speeds rolled once in Start. It is
 * destroyed when its height scale reaches zero, and a freeze flag pauses it.
 */
using UnityEngine;
[System.Serializable]
public partial class ExplosionSmokeControll : MonoBehaviour {
	public float flightMaxSpeed;
	public float flightMinSpeed;
	public float scaleMaxSpeed;
	public float scaleMinSpeed;
	private float fSpeed;
	private float sSpeed;
	private bool freeze_bol;
	public virtual void Start () {
		fSpeed = Random.Range(flightMinSpeed, flightMaxSpeed);
		sSpeed = Random.Range(scaleMinSpeed, scaleMaxSpeed);
	}
	
	// Update is called once per frame
	public virtual void Update() {
		if(!freeze_bol) {
			// Steps are per frame and are not scaled by deltaTime. With sSpeed 0.05 and a starting
			// scale of 1, the puff vanishes after 20 frames, having risen 20 × fSpeed.
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, (gameObject.transform.position.y + fSpeed), gameObject.transform.position.z); 
			gameObject.transform.localScale = new Vector3((gameObject.transform.localScale.x - sSpeed), gameObject.transform.localScale.y, gameObject.transform.localScale.z); 
			gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, (gameObject.transform.localScale.y - sSpeed), gameObject.transform.localScale.z); 
			if(!((gameObject.transform.localScale.y > 0)))
			    Destroy(gameObject);
		}
	}
	public virtual void FreezeInTimeAndSpace() {
		freeze_bol = true;
	}
	public virtual void UnfreezeInTimeAndSpace() {
		freeze_bol = false;
	}
}
