/*
 * Language picker popup. Start makes every child sprite and text mesh transparent, then ShowPopup
 * fades them in over 0.33 s with the saved language's flag highlighted. Tapping a flag makes its
 * language currentLanguage. Tapping OK runs ClosePopup, which disables input, sends the chosen
 * language to the main camera, fades everything out and destroys the popup. All fades go through a
 * TransitionManager component on each child.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public partial class FlagsPopupController : MonoBehaviour {
	public GameObject okBtn;
	public GameObject[] flags_goa;
	private Camera cameraGUIObj;
	private GameObject audioSourceObj;
	private RuntimePlatform platform;
	private string currentLanguage;
	private bool btnEnabled;
	
	public FlagsPopupController() {
	platform = Application.platform;
	currentLanguage = "en";
	btnEnabled = true;
	}
	public virtual void Start() {
		var trans = gameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform currentTransform in trans){
			var go_go = ((GameObject)currentTransform.gameObject);
			// Alpha is set to zero while RGB is kept, so the fades in ShowPopup start from
			// invisible.
			if(((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer)))) {
				go_go.GetComponent<SpriteRenderer>().color = new Color(go_go.GetComponent<SpriteRenderer>().color.r, go_go.GetComponent<SpriteRenderer>().color.g, go_go.GetComponent<SpriteRenderer>().color.b, 0);
			}
			if(((TextMesh)go_go.GetComponent(typeof(TextMesh)))) {
				go_go.GetComponent<TextMesh>().color = new Color(go_go.GetComponent<TextMesh>().color.r, go_go.GetComponent<TextMesh>().color.g, go_go.GetComponent<TextMesh>().color.b, 0);
			}
		}
		var cameraGUI = GameObject.Find("GuiCamera");
		audioSourceObj = GameObject.Find("AudioSource");
		cameraGUIObj = ((Camera)cameraGUI.GetComponent(typeof(Camera)));
		ShowPopup();
	}
	public virtual void ShowPopup() {
		// Falls back to "en" when no SelectedLanguage preference has been stored yet.
		if((PlayerPrefs.HasKey("SelectedLanguage") == true)) {
			currentLanguage = PlayerPrefs.GetString("SelectedLanguage");
			print(("has key, cl: " + PlayerPrefs.GetString("SelectedLanguage")));
		} else {
			currentLanguage = "en";
			print(("no key, cl: " + currentLanguage));
		}
		// GetComponentsInChildren also returns this object's own Transform, so the root is faded
		// too if it has a sprite or text.
		var trans = gameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform currentTransform in trans){
			var go_go = ((GameObject)currentTransform.gameObject);    
			if(((bool)(((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))) as SpriteRenderer))){
				// Flag buttons fade to 1 if their languageString matches the current language and
				// to 0.5 otherwise. Every other sprite fades to full opacity.
				if(go_go.name.Contains("flagBtn") == true){
					if(((flagBtn)go_go.GetComponent(typeof(flagBtn))).languageString == currentLanguage){                        
						((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, go_go, 1); 
					}else{
						((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, go_go, 0.5f); 
					}
				}else if(go_go.name.Contains("mainbg") == true){
					((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, go_go, 1); 
				}else{
					((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, go_go, 1); 
				}
			}
			if(((bool)(((TextMesh)go_go.GetComponent(typeof(TextMesh))) as TextMesh))) {
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.33f, go_go, 1);
			}
		}
		
	}
	public virtual void checkTouch(System.Object pos) {
		Vector3 wp;
		Vector3 wp2;
		Vector2 tp;
		Vector2 tp2;
		if((platform == RuntimePlatform.Android) || (platform == RuntimePlatform.IPhonePlayer)) {
			wp = ((Camera)cameraGUIObj).ScreenToWorldPoint(((Vector3)pos));
			wp2 = ((Camera)cameraGUIObj).ScreenToWorldPoint(((Vector3)pos));
			tp = new Vector2(wp.x, wp.y);
			tp2 = new Vector2(wp2.x, wp2.y);
		} else {
			wp = ((Camera)cameraGUIObj).ScreenToWorldPoint(((Vector3)pos));
			wp2 = ((Camera)cameraGUIObj).ScreenToWorldPoint(((Vector3)pos));
			tp = new Vector2(wp.x, wp.y);
			tp2 = new Vector2(wp2.x, wp2.y);
		}
		Collider2D hit = Physics2D.OverlapPoint(tp);
		Collider2D hit2 = Physics2D.OverlapPoint(tp2);
		if(((bool)(hit))){
			// Buttons are matched by GameObject name. A flag also needs a flagBtn component, which
			// supplies its languageString for currentLanguage.
			if(hit.transform.gameObject.name == okBtn.name){
				StartCoroutine(ClosePopup()); 
				((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
			}
			if(hit.transform.gameObject.name.Contains("flagBtn")){
				AnimateBtns(hit.transform.gameObject);
				currentLanguage = ((flagBtn)hit.transform.gameObject.GetComponent(typeof(flagBtn))).languageString;
				((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
			}
		}
	}
	/// <summary>
	/// Highlights the tapped flag at full opacity and dims every other entry of flags_goa to half,
	/// each over 0.33 s.
	/// </summary>
	public virtual void AnimateBtns(GameObject go) {
		int i;
		for (i = 0; i < flags_goa.Length; ++i){
			if(flags_goa[i] != go) {
				((TransitionManager)flags_goa[i].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, flags_goa[i], 0.5f); 
			}else{
				((TransitionManager)flags_goa[i].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, flags_goa[i], 1); 
			}
		}
	}
	public virtual IEnumerator ClosePopup() {
		// Clearing btnEnabled first stops Update from handling any further taps while the popup
		// closes.
		btnEnabled = false;
		((Camera)Camera.main).SendMessage("ChangeLanguage", currentLanguage);
		var trans = gameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform currentTransform in trans){
			var go_go = ((GameObject)currentTransform.gameObject);
			if(((bool)(((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))) as SpriteRenderer))){
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.33f, go_go, 0); 
			}
			if(((bool)(((TextMesh)go_go.GetComponent(typeof(TextMesh))) as TextMesh))) {
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.33f, go_go, 0);
			}
		}
		// DailyRewardShow is sent only when the main camera carries a MainMenuControll.
		if(((MainMenuControll)((Camera)Camera.main).GetComponent(typeof(MainMenuControll))) != null)
		    ((Camera)Camera.main).SendMessage("DailyRewardShow");
		// The 0.43 s wait outlasts the 0.33 s fades, so they finish before the object is
		// destroyed.
		yield return new WaitForSeconds (0.43f);
		Destroy(gameObject);
	}
	
	public virtual void Update() {
		// Uses the same input rule as the other popups: the first new touch on Android and iOS, a
		// left mouse press on other platforms, and nothing once btnEnabled is false.
		if(btnEnabled) {
			if((platform == RuntimePlatform.Android) || (platform == RuntimePlatform.IPhonePlayer)) {
				if(Input.touchCount > 0) {
			  		if(Input.GetTouch(0).phase == TouchPhase.Began) {
					  Vector3 pos = Input.GetTouch(0).position;
					  checkTouch(pos);
				  	}
				}
			} else {
		    	if(Input.GetMouseButtonDown(0)) {
			 		checkTouch(Input.mousePosition);
				}
			}   
		}
	}
}
