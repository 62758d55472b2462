/*
 * Runs a tappable lock: each frame it takes the first touch's starting point on Android or iPhone,
 * or a left mouse click elsewhere, maps it through the GUI camera and checks whether the 2D
 * collider there has this object's name. An enabled lock opens on one hit and reports lockId to
 * the ShopMenuControll component on gameManager. A lock that is not enabled shakes and plays a
 * click instead, at most once per 0.6 seconds. Opening fades out the fish and its text, splits the
 * lock halves and then destroys this object.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class LockController : MonoBehaviour
{
	public int lockId;
	public GameObject audioSourceObj;
	public GameObject topLockObj;
	public GameObject botLockObj;
	public GameObject fishObj;
	public GameObject fishTxtObj;
	public float verticalAnimTime;
	public float verticalAnimDistance;
	public GameObject gameManager;
	public Camera cameraGUIObj;
	public bool lockIsEnabled_bol;
	/// <summary>
	/// Read once when the component is created; it picks touch or mouse input in Update.
	/// </summary>
	private RuntimePlatform platform = Application.platform;
	/// <summary>
	/// Gates the failure feedback: it is false during the 0.6 second LockFailed wait, and it stays
	/// false once opening has started.
	/// </summary>
	private bool disableClickEnabled_bol = true;
	
	/// <summary>
	/// Fills any unset reference. Without an assigned gameManager, the main camera's object must
	/// carry ShopMenuControll and GameManager.
	/// </summary>
	public virtual void  Start (){
		if (gameManager == null) {
			gameManager = Camera.main.gameObject;
		}
		if (audioSourceObj == null) {
			audioSourceObj = GameObject.Find ("AudioSource");
		}
		if (cameraGUIObj == null) {
			cameraGUIObj = (Camera)GameObject.Find ("GuiCamera").GetComponent (typeof(Camera));
		}
	}
	
	public virtual void  Update (){
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
			if (Input.touchCount > 0) {
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					var pos = (Vector3)Input.GetTouch (0).position;
					checkTouch (pos);
				}
			}
		} else if (Input.GetMouseButtonDown (0)) {
			checkTouch (Input.mousePosition);
		}
	}
	
	public virtual void  checkTouch ( object pos  ){
		var touch_p3d = new Vector3 ();
		var touch_p2d = new Vector2 ();
		var touchEnd_p3d = new Vector3 ();
		var touchEnd_p2d = new Vector2 ();
		touch_p3d = cameraGUIObj.ScreenToWorldPoint ((Vector3)pos);
		touchEnd_p3d = cameraGUIObj.ScreenToWorldPoint ((Vector3)pos);
		touch_p2d = new Vector2 (touch_p3d.x, touch_p3d.y);
		touchEnd_p2d = new Vector2 (touchEnd_p3d.x, touchEnd_p3d.y);
		var hit = Physics2D.OverlapPoint (touch_p2d);
		var hitEnd = Physics2D.OverlapPoint (touchEnd_p2d);
		// The match is by name, not by reference, so another collider with the same name also
		// counts as a hit.
		if (hit && ((hit.transform.gameObject).name == (gameObject.name))) {
			if (lockIsEnabled_bol) {
				// Clearing both flags before the coroutine starts makes any later hit do nothing,
				// so the lock opens and reports only once.
				lockIsEnabled_bol = false;
				disableClickEnabled_bol = false;
				StartCoroutine (OpenLock ());
				((ShopMenuControll)gameManager.GetComponent (typeof(ShopMenuControll))).LockCallback (lockId);
			} else {
				if (disableClickEnabled_bol) {
					StartCoroutine (LockFailed ());
				}
			}
		}
	}
	
	/// <summary>
	/// Shakes the lock and plays a click, then blocks further failure feedback for 0.6 seconds.
	/// </summary>
	public virtual IEnumerator  LockFailed (){
		((TransitionManager)gameObject.GetComponent (typeof(TransitionManager))).ShakeObject (gameObject, 0.1f, 0.006f);
		((AudioSourceController)audioSourceObj.GetComponent (typeof(AudioSourceController))).PlayClickSpecial ();
		disableClickEnabled_bol = false;
		yield return new WaitForSeconds (0.6f);
		disableClickEnabled_bol = true;
	}
	
	/// <summary>
	/// A lock opens on a hit only after this has been called; the small local shake shows that it
	/// is now active.
	/// </summary>
	public virtual void  EnableLock (){
		lockIsEnabled_bol = true;
		((TransitionManager)gameObject.GetComponent (typeof(TransitionManager))).ShakeObjectLocal (gameObject, 0.03f, 0);
	}
	
	public virtual IEnumerator  OpenLock (){
		((TransitionManager)gameObject.GetComponent (typeof(TransitionManager))).ShakeObject (gameObject, 0.15f, 0.006f);
		yield return new WaitForSeconds (0.1f);
		((GameManager)gameManager.GetComponent (typeof(GameManager))).FxPinkBurst (80, fishObj, 300, 100, true);
		if (fishObj && fishObj != null) {
			((TransitionManager)fishObj.GetComponent (typeof(TransitionManager))).Opacity1Transition (0.6f, fishObj, 0);
		}
		if (fishTxtObj && fishTxtObj != null) {
			((TransitionManager)fishTxtObj.GetComponent (typeof(TransitionManager))).TextMesh1TransitionOpacity (0.6f, fishTxtObj, 0);
		}
		((AudioSourceController)audioSourceObj.GetComponent (typeof(AudioSourceController))).PlayChime ();
		// With a verticalAnimTime of 0.6, the halves first close 0.04 units toward each other over
		// 0.3 seconds. After a 0.31 second wait they move 0.2 units apart and fade out over 0.2
		// seconds.
		yield return new WaitForSeconds (0.6f);
		((TransitionManager)topLockObj.GetComponent (typeof(TransitionManager))).Move1Transition (verticalAnimTime / 2, topLockObj, new Vector3 (topLockObj.transform.position.x, topLockObj.transform.position.y - 0.04f, topLockObj.transform.position.z));
		((TransitionManager)botLockObj.GetComponent (typeof(TransitionManager))).Move1Transition (verticalAnimTime / 2, botLockObj, new Vector3 (botLockObj.transform.position.x, botLockObj.transform.position.y + 0.04f, botLockObj.transform.position.z));
		((AudioSourceController)audioSourceObj.GetComponent (typeof(AudioSourceController))).PlayLock1 ();
		yield return new WaitForSeconds (verticalAnimTime / 2 + 0.01f);
		((AudioSourceController)audioSourceObj.GetComponent (typeof(AudioSourceController))).PlayLock2 ();
		((TransitionManager)topLockObj.GetComponent (typeof(TransitionManager))).Move1Transition (verticalAnimTime / 3, topLockObj, new Vector3 (topLockObj.transform.position.x, topLockObj.transform.position.y + 0.2f, topLockObj.transform.position.z));
		((TransitionManager)botLockObj.GetComponent (typeof(TransitionManager))).Move1Transition (verticalAnimTime / 3, botLockObj, new Vector3 (botLockObj.transform.position.x, botLockObj.transform.position.y - 0.2f, botLockObj.transform.position.z));
		((TransitionManager)topLockObj.GetComponent (typeof(TransitionManager))).Opacity1Transition (verticalAnimTime / 3, topLockObj, 0);
		((TransitionManager)botLockObj.GetComponent (typeof(TransitionManager))).Opacity1Transition (verticalAnimTime / 3, botLockObj, 0);
		((GameManager)gameManager.GetComponent (typeof(GameManager))).FxYellowBurst (100, gameObject, 300, 100, true);
		// The one second wait lets the fade and the burst finish before the object is removed, for
		// about 2.01 seconds of sequence at that verticalAnimTime.
		yield return new WaitForSeconds (1);
		Destroy (gameObject);
	}
	
	public virtual void Main (){
	}
}
