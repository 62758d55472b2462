/*
 * Shows a localized exit prompt and quits the application when its exit button is tapped or
 * clicked. Start asks the main camera for the language data, and LanguageGridReceived fills three
 * TextMesh labels from it. Update turns the first new touch, or a left click on other platforms,
 * into a hit test on the GUI camera's world plane.
 */
using UnityEngine;
[System.Serializable]
public partial class ExitPopup : MonoBehaviour {
	private string[,] csvGrid;
	private int languageNumber;
	public GameObject exitMessage;
	public GameObject exitBtn;
	public GameObject ExitBtnText;
	public GameObject exitCloseBtn;
	public GameObject ExitCloseBtnText;
	private Camera cameraGUIObj;
	private GameObject audioSourceObj;
	private RuntimePlatform platform;
	
	public ExitPopup() {
	platform = Application.platform;
	}
	/// <summary>
	/// Expects arr[0] to be the language row index and arr[1] the string grid. Each label reads a
	/// fixed column of that row, in upper case.
	/// </summary>
	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr) {
		csvGrid = ((string[,])((string[,])arr[1]));
		languageNumber = ((int)((int)arr[0]));
		((TextMesh)exitMessage.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber,167].ToUpper();
		((TextMesh)ExitBtnText.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber,152].ToUpper();
		((TextMesh)ExitCloseBtnText.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber,153].ToUpper();
	}
	
	public virtual void Start() {
		((Camera)Camera.main).SendMessage("CallForLanguageVersion", this.gameObject);
		var cameraGUI = GameObject.Find("GuiCamera");        
		cameraGUIObj = ((Camera)cameraGUI.GetComponent(typeof(Camera)));
		audioSourceObj = GameObject.Find("AudioSource");
	}
	
	public virtual void Update() {
		// On Android and iOS only touch 0 in its Began phase counts, so a held finger fires once.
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
		// OverlapPoint returns the collider at that world point, or null. The match is by
		// GameObject name, so any collider named like exitBtn also plays the click and quits.
		Collider2D hit = Physics2D.OverlapPoint(tp);
		Collider2D hit2 = Physics2D.OverlapPoint(tp2);
		if(((Collider2D)hit)){  
			if(hit.transform.gameObject.name == exitBtn.name){
			    ((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick(); 
				Application.Quit(); 
			}
		}
	}
}
