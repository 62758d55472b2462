/*
 * Pauses and resumes a part's 2D physics: freezing makes its Rigidbody2D kinematic with no gravity
 * and no velocity, and unfreezing hands it back to the physics engine. Objects without a
 * Rigidbody2D are left as they are.
 */
using UnityEngine;
[System.Serializable]
public partial class EnemyPartController : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void Init() {}
	
	public virtual void FreezeInTimeAndSpace() {
		if (((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D)))) {
			((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).isKinematic = true; 
			((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
			(((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))) as Rigidbody2D).velocity = new Vector3(0, 0, 0); 
		}
	}
	/// <summary>
	/// Gravity is set back to 1 rather than to a stored value, and velocity stays at zero, so the
	/// part starts again from rest.
	/// </summary>
	public virtual void UnfreezeInTimeAndSpace() {
		if (((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D)))) {
			((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).isKinematic = false;          
			((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 1;
		}
	}
}
