/*
 * Shows a popup announcing a newly unlocked area, fading it in and out. Start hides every child
 * sprite and text by setting alpha to zero, then asks the main camera for language data, which
 * comes back through LanguageGridReceived. SetPopup picks the area, fills the icons and name from
 * DataManager, then starts ShowPopup. ShowPopup finds the GUI camera, fades the content in and
 * enables the OK button's collider. Update sends taps or clicks to checkTouch, which fades the
 * popup out, notifies the main camera and destroys the popup one second later.
 */
using UnityEngine;
using System.Collections;

public class AreaUnlockedPopup : MonoBehaviour {
	
	public GameObject bgObj;
	public float animTime;
	public GameObject okBtn;
	
	public GameObject bgIco1_go;
	public GameObject bgIco2_go;
	public GameObject bgIco3_go;
	public Sprite[] bgIcons1_sa;
	public Sprite[] bgIcons2_sa;
	public Sprite[] bgIcons3_sa;
	public GameObject areaName_go;
	public GameObject areaNameBg_go;
	
	public GameObject[] ninjaIcons_ga;
	public GameObject[] runnerIcons_ga;
	public GameObject[] samuraiIcons_ga;
	
	private string[,] csvGrid;
	private int languageNumber;
	public GameObject titleTxt;
	
	/// <summary>
	/// Read once when the component is created; Update and checkTouch use it to choose between
	/// touch and mouse input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;
	
	/// <summary>
	/// Assigned only in ShowPopup; checkTouch converts screen positions through it, so SetPopup
	/// must run before input is handled.
	/// </summary>
	private Camera cameraGUIObj;
	/// <summary>
	/// Must be true for an OK press to close the popup.
	/// </summary>
	public bool btnactive_bol=true;
	
	public void  Start (){
		Camera.main.SendMessage("CallForLanguageVersion", gameObject);
		// The child list includes this object's own transform, so the root is hidden too. Starting
		// at zero alpha lets ShowPopup fade everything in from invisible.
		Component[] transformsTop=gameObject.GetComponentsInChildren(typeof(Transform));
		foreach(Transform child in transformsTop) {
			GameObject go_go=child.gameObject;
			if(go_go.GetComponent(typeof(SpriteRenderer))){
				int alpha=0;
				Color color = ((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))).color;
				color.a = alpha;
				((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))).color = color;
			}
			if(go_go.GetComponent(typeof(TextMesh))){
				int alpha=0;
				Color color = ((TextMesh)go_go.GetComponent(typeof(TextMesh))).color;
				color.a = alpha;
				((TextMesh)go_go.GetComponent(typeof(TextMesh))).color = color;
			}
		}
	}
	
	/// <summary>
	/// Expects index 0 to hold the language number, index 1 the text grid and index 2 a font. The
	/// grid is indexed by language row and column 128 for the title.
	/// </summary>
	public void LanguageGridReceived(UnityScript.Lang.Array arr){
		csvGrid			= (string[,])(arr[1]);
		languageNumber	= (int)(arr[0]);
		
		((TextMesh)titleTxt.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 128].ToUpper();
		Font f = (Font)(arr[2]);
		// Only language 0 swaps fonts. Each text renderer gets the font's material so its glyph
		// texture matches the new font.
		if(languageNumber==0){
			Component[] transformsTop=gameObject.GetComponentsInChildren(typeof(Transform));
			foreach(Transform child in transformsTop) {
				GameObject go_go=child.gameObject;
				if(go_go.GetComponent(typeof(TextMesh))){
					((TextMesh)go_go.GetComponent(typeof(TextMesh))).font = f;
					Renderer r=(Renderer)go_go.GetComponent(typeof(Renderer));
					r.sharedMaterial = f.material;
					((TextMesh)go_go.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
				}
			}
		}
	}
	
	public void  Update (){
		if(platform==RuntimePlatform.IPhonePlayer || platform==RuntimePlatform.Android){
			if (Input.touchCount > 0) {
			    // Reacts only to the first touch and only when it begins, so a held finger starts
			    // one check.
			    if (Input.GetTouch(0).phase == TouchPhase.Began) {
			        var pos = (Vector3)Input.GetTouch(0).position;
			        StartCoroutine(checkTouch(pos));
			    }
			}
		} else {
			if(Input.GetMouseButtonDown(0)) {
				StartCoroutine(checkTouch(Input.mousePosition));
			}
		}
	}
	
	/// <summary>
	/// The position is boxed as an object and cast back to Vector3. Both platform branches perform
	/// the same conversion.
	/// </summary>
	public IEnumerator  checkTouch ( object pos  ){
        var wp3=new Vector3();
        if(platform==RuntimePlatform.IPhonePlayer || platform==RuntimePlatform.Android){
            wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
        }else{
            wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
        }
        
        var touchPos = new Vector2(wp3.x, wp3.y);
        
        // Only a collider whose object name matches okBtn counts. That collider is enabled at the
        // end of ShowPopup, so earlier taps find nothing to close.
        var hit=Physics2D.OverlapPoint(touchPos);
        if(hit){
        	if(hit.transform.gameObject.name==okBtn.name && btnactive_bol){
				HidePopup();
				Camera.main.SendMessage("EndChallengePopup");
				// Gives the fade-out one second to run before destruction; longer transitions are
				// cut off.
				yield return new WaitForSeconds(1f);
				Object.Destroy(gameObject);
			}
        }
	}
	
	public void  SetPopup ( int unlocktoshowNum  ){
		// Shifts the area number to a zero-based index, for example 3 becomes 1. Icons at index 1
		// stay visible and the others are hidden. DataManager lists are read at index 2, one past
		// the shifted value.
		unlocktoshowNum-=2;
		for(int i=0; i<ninjaIcons_ga.Length; i++){
			if(i!=unlocktoshowNum){
				ninjaIcons_ga[i].SetActive(false);
				runnerIcons_ga[i].SetActive(false);
				samuraiIcons_ga[i].SetActive(false);
			}
		}
		((SpriteRenderer)bgIco1_go.GetComponent(typeof(SpriteRenderer))).sprite = bgIcons1_sa[unlocktoshowNum];
		((SpriteRenderer)bgIco2_go.GetComponent(typeof(SpriteRenderer))).sprite = bgIcons2_sa[unlocktoshowNum];
		((SpriteRenderer)bgIco3_go.GetComponent(typeof(SpriteRenderer))).sprite = bgIcons3_sa[unlocktoshowNum];
		((TextMesh)areaName_go.GetComponent(typeof(TextMesh))).text = ((DataManager)Camera.main.GetComponent(typeof(DataManager))).LevelDescriptions1[unlocktoshowNum+1];
		((SpriteRenderer)areaNameBg_go.GetComponent(typeof(SpriteRenderer))).color = ((DataManager)Camera.main.GetComponent(typeof(DataManager))).levelDescriptionColors[unlocktoshowNum+1];
		StartCoroutine(ShowPopup());
	}

	public IEnumerator  ShowPopup (){
		// Looks the camera up by object name each time the popup is shown.
		GameObject cameraGO = GameObject.Find("GuiCamera");
 		cameraGUIObj = (Camera)cameraGO.GetComponent(typeof(Camera));
 		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0.95f);
		
		// Children start fading halfway through the background fade.
		yield return new WaitForSeconds(animTime/2);
		
		Component[] transformsTop=gameObject.GetComponentsInChildren(typeof(Transform));
		foreach(Transform child in transformsTop) {
			GameObject go_go=child.gameObject;
			if(go_go.GetComponent(typeof(SpriteRenderer))){
				// The glow object fades in only to half opacity; every other sprite fades in to
				// full opacity.
				if(go_go.name=="areasuperglow"){
					((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go, 0.5f);
				}else{
					((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go, 1f);
				}
			}
			if(go_go.GetComponent(typeof(TextMesh))){
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go, 1f);
			}
		}
		
		// The OK collider is enabled after 1.5 times animTime in total.
		yield return new WaitForSeconds(animTime);
		
		((BoxCollider2D)okBtn.GetComponent(typeof(BoxCollider2D))).enabled=true;
	}

	public void  HidePopup (){
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0f);
		
		Component[] transformsTop=gameObject.GetComponentsInChildren(typeof(Transform));
		foreach(Transform child in transformsTop) {
			GameObject go_go=child.gameObject;
			// Sprites without a TransitionManager are skipped.
			if(go_go.GetComponent(typeof(SpriteRenderer)) && ((TransitionManager)go_go.GetComponent(typeof(TransitionManager)))!=null){
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go, 0f);
			}
			if(go_go.GetComponent(typeof(TextMesh))){
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go, 0f);
			}
		}
	}
}
