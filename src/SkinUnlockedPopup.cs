/*
 * Start makes every sprite and text in the popup fully transparent. SetPopup fills in the skin
 * from CampaingUnlocksManager and runs ShowPopup, which raises the background to 0.95 and then
 * fades everything else in. A tap on OK fades the popup out, tells the main camera at once and
 * destroys the popup after animTime. SetPopup is expected to be called once, right after the popup
 * is created.
 */
using UnityEngine;
using System.Collections;

// The campaign skin popup (GameManager.skinUnlockedPopup_pref): shows the skin of the stage's
// block; its OK tells the camera, which goes on to the challenge reward.
public class SkinUnlockedPopup : MonoBehaviour {
	
	public GameObject bgObj;
	public float animTime;
	public GameObject okBtn;
	
	public GameObject skinIco_go;
	public GameObject skinName_go;
	
	private RuntimePlatform platform = Application.platform;
	
	private Camera cameraGUIObj;
	
	public virtual void Start (){
		cameraGUIObj = (Camera)GameObject.Find("GuiCamera").GetComponent(typeof(Camera));
		// GetComponentsInChildren includes this object itself, so its own renderer is hidden too.
		Component[] transformsTop=gameObject.GetComponentsInChildren(typeof(Transform));
		foreach(Transform child in transformsTop) {
			GameObject go_go=child.gameObject;
			if(go_go.GetComponent(typeof(SpriteRenderer))){
				Color color = ((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))).color;
				color.a = 0;
				((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))).color = color;
			}
			if(go_go.GetComponent(typeof(TextMesh))){
				Color color = ((TextMesh)go_go.GetComponent(typeof(TextMesh))).color;
				color.a = 0;
				((TextMesh)go_go.GetComponent(typeof(TextMesh))).color = color;
			}
		}
	}
	
	public virtual void Update (){
		if(platform==RuntimePlatform.IPhonePlayer || platform==RuntimePlatform.Android){
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
				// Each tap starts its own coroutine, because a hit on OK must wait animTime before
				// Destroy.
				StartCoroutine(checkTouch((Vector3)Input.GetTouch(0).position));
			}
		} else if(Input.GetMouseButtonDown(0)) {
			StartCoroutine(checkTouch(Input.mousePosition));
		}
	}
	
	public virtual IEnumerator checkTouch (object pos){
		Vector3 wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
		// The OK collider is off until the fade-in has ended.
		Collider2D hit = Physics2D.OverlapPoint(new Vector2(wp3.x, wp3.y));
		// Matching by name means any collider named like okBtn counts. Turning its collider off at
		// once stops a second tap from running the close twice.
		if(hit && hit.transform.gameObject.name==okBtn.name){
			((BoxCollider2D)okBtn.GetComponent(typeof(BoxCollider2D))).enabled=false;
			HidePopup();
			// This is sent before the fade-out ends, so the camera's next step overlaps the fade.
			Camera.main.SendMessage("SkinUnlockedPopupClosed");
			yield return new WaitForSeconds(animTime);
			Destroy(gameObject);
		}
	}
	
	// The stage whose block's skin was unlocked: its name, colour and icon.
	public virtual void SetPopup (int stage){
		UnityScript.Lang.Array skin = ((CampaingUnlocksManager)Camera.main.GetComponent(typeof(CampaingUnlocksManager))).GetLockedDataPop(stage);
		((TextMesh)skinName_go.GetComponent(typeof(TextMesh))).text = (string)skin[0];
		Color nameColor = (Color)skin[1];
		// Alpha is zeroed so the name starts hidden like the other parts until Fade raises it.
		nameColor.a = 0;
		((TextMesh)skinName_go.GetComponent(typeof(TextMesh))).color = nameColor;
		((SpriteRenderer)skinIco_go.GetComponent(typeof(SpriteRenderer))).sprite = (Sprite)skin[2];
		StartCoroutine(ShowPopup());
	}
	
	public virtual IEnumerator ShowPopup (){
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0.95f);
		// The contents start fading when the background is halfway in, so the whole show takes 1.5
		// × animTime before OK works.
		yield return new WaitForSeconds(animTime/2);
		Fade(1);
		yield return new WaitForSeconds(animTime);
		((BoxCollider2D)okBtn.GetComponent(typeof(BoxCollider2D))).enabled=true;
	}
	
	public virtual void HidePopup (){
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0);
		Fade(0);
	}
	
	private void Fade (float alpha){
		Component[] transformsTop=gameObject.GetComponentsInChildren(typeof(Transform));
		foreach(Transform child in transformsTop) {
			GameObject go_go=child.gameObject;
			// The background is skipped because it has its own target of 0.95 rather than Fade's
			// alpha.
			if(go_go == bgObj) continue;
			// Every child with a sprite or text needs a TransitionManager, or this cast fails.
			if(go_go.GetComponent(typeof(SpriteRenderer))){
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go, alpha);
			}
			if(go_go.GetComponent(typeof(TextMesh))){
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go, alpha);
			}
		}
	}
}
