/*
 * Moves a flying object horizontally by speed units every frame and mirrors its sprite to match.
 * An object whose side is "right" moves left, and any other value moves right. Click speeds it up,
 * and freezing stops both its motion and its Animator.
 */
using UnityEngine;
[System.Serializable]
public partial class FlyingObjController : MonoBehaviour {
	public string side;
	public float speed;
	private bool freeze_bol;
	
	public virtual void Start () {		
		if(side == "right") {
			// The x scale is replaced by exactly -1 or 1, so any other width set on the object is
			// lost and only the facing remains.
			gameObject.transform.localScale = new Vector3(-1, gameObject.transform.localScale.y, gameObject.transform.localScale.z); 
		} else {
			gameObject.transform.localScale = new Vector3(1, gameObject.transform.localScale.y, gameObject.transform.localScale.z); 
		}
	}
	
	// Update is called once per frame
	public virtual void Update() {
		if(!freeze_bol) {
			if(side == "right") {
				gameObject.transform.position = new Vector3((gameObject.transform.position.x - speed), gameObject.transform.position.y, gameObject.transform.position.z); 
			} else {
				gameObject.transform.position = new Vector3((gameObject.transform.position.x + speed), gameObject.transform.position.y, gameObject.transform.position.z); 
			}
		}
	}
	public virtual void Click() {
		// Each call multiplies speed tenfold, so two clicks give 100 times the starting speed.
		speed *= 10;
	}
	public virtual void FreezeInTimeAndSpace() {
		freeze_bol = true;
		((Behaviour)gameObject.GetComponent(typeof(Animator))).enabled = false;
	}
}
