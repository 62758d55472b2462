/*
 * Runs a pause popup. Start asks the main camera for language data by sending
 * "CallForLanguageVersion" with this GameObject, marks the current graphics-quality tick, and
 * hides the sound and music ticks that PlayerPrefs records as muted. The language data comes back
 * through LanguageGridReceived, which fills the text meshes from the grid row for the chosen
 * language and, for language 0, swaps every child's font. Update sends the first new touch or left
 * click to checkTouch. checkTouch hit-tests 2D colliders and matches the hit object against the
 * buttons by name, which toggles the mute prefs and notifies the "AudioSource" object.
 * GetIsShowGameObject sets which buttons are visible and stores a flag; LanguageGridReceived reads
 * that flag when it runs to choose the title column.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class PausePopup : MonoBehaviour
{
	/// <summary>
	/// Text grid where the row is the language index and the column is the text entry.
	/// </summary>
	private string[,] csvGrid;
	private int languageNumber;

	public GameObject title;
	public GameObject soundTxt;
	public GameObject musicTxt;
	public GameObject faceBookObj;
	public GameObject startAgainObj;
	public GameObject HomeObj;
	public GameObject languageTxt;

	public Sprite[] flags_spa;
	public GameObject flagIcon_go;

	/// <summary>
	/// Set by GetIsShowGameObject; it only affects the title if it is set before
	/// LanguageGridReceived runs.
	/// </summary>
	bool _isShowGameObject;

	public GameObject flagsPopup;
	GameObject audioSourceObj;
	public GameObject soundTick;
	public GameObject musicTick;

	/// <summary>
	/// Read once when the component is created; Update and checkTouch use it to tell mobile input
	/// from desktop input.
	/// </summary>
	private RuntimePlatform platform = Application.platform;

	//====Camera相关
	private Camera cameraGUIObj;

	//画质选择框
	public GameObject lowTick_go;
	public GameObject lowBtn_go;
	public GameObject midTick_go;
	public GameObject midBtn_go;
	public GameObject highTick_go;
	public GameObject highBtn_go;

	/// <summary>
	/// Expected layout of arr: [0] is the language index, [1] is the string grid, [2] is the font
	/// used for language 0, and [3] is the other font. Coerce is called only when a value is not
	/// already of the target type.
	/// </summary>
	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		object gridTmp = arr[1];
		if(!(gridTmp is string[,])) gridTmp = RuntimeServices.Coerce(gridTmp, typeof(string[,]));
		this.csvGrid = (string[,])gridTmp;
		this.languageNumber = RuntimeServices.UnboxInt32(arr[0]);

		// The title uses column 166 when the flag is true and column 140 otherwise.
		if(_isShowGameObject) {
			((TextMesh)this.title.GetComponent(typeof(TextMesh))).text = (
				((string)this.csvGrid[
					(int)this.languageNumber,
					166
				])
			).ToUpper();
		} else {
			((TextMesh)this.title.GetComponent(typeof(TextMesh))).text = ((string)this.csvGrid[(int)this.languageNumber, 140]).ToUpper();
		}
		// Debug output only; it always reads column 166, whatever the flag is.
		print("title 名字：" + languageNumber + " ， name ：" + ((string)this.csvGrid[(int)this.languageNumber, 166]).ToUpper());
		((TextMesh)this.soundTxt.GetComponent(typeof(TextMesh))).text = ((string)this.csvGrid[(int)this.languageNumber, 141]).ToUpper();
		((TextMesh)this.musicTxt.GetComponent(typeof(TextMesh))).text = ((string)this.csvGrid[(int)this.languageNumber, 142]).ToUpper();
		((TextMesh)this.languageTxt.GetComponent(typeof(TextMesh))).text = ((string)this.csvGrid[(int)this.languageNumber, 143]).ToUpper();
		((SpriteRenderer)this.flagIcon_go.GetComponent(typeof(SpriteRenderer))).sprite = this.flags_spa[this.languageNumber];

		//字体设置
		object fontTmp = arr[2];//Font
		if(!(fontTmp is Font)) fontTmp = RuntimeServices.Coerce(fontTmp, typeof(Font));
		Font fontChn = (Font)fontTmp;

		fontTmp = arr[3];//Font
		if(!(fontTmp is Font)) fontTmp = RuntimeServices.Coerce(fontTmp, typeof(Font));
		Font fontSpa = (Font)fontTmp;

		Font fontUsed = null;
		// fontUsed is applied only inside the language-0 block below, so every other language
		// keeps the fonts the text meshes already have.
		if (languageNumber == 0)
			fontUsed = fontChn;
		else
			fontUsed = fontSpa;

		if (languageNumber == 0) {
			//查找所有子物体的文字类，并且进行字体赋值
			Component[] allChild = gameObject.GetComponentsInChildren (typeof(Transform));
			foreach (Transform childTransform in allChild) {
				GameObject child = childTransform.gameObject;
				if (child.GetComponent (typeof(TextMesh))) {
					((TextMesh)child.GetComponent (typeof(TextMesh))).font = fontUsed;
					Renderer fontRender = (Renderer)child.GetComponent (typeof(Renderer));
					// The renderer's material has to switch along with the font so that the glyph
					// texture matches the new font.
					fontRender.sharedMaterial = fontUsed.material;
					((TextMesh)child.GetComponent (typeof(TextMesh))).fontStyle = FontStyle.Normal;
				}
			}
		}
	}

	public virtual void ShowFlags()
	{
		// Spawns a copy of the flags popup prefab at the prefab's position. The local variable
		// hides the field, and the copy's reference is not kept.
		GameObject flagsPopup = (GameObject) UnityEngine.Object.Instantiate(this.flagsPopup, this.flagsPopup.transform.position, new Quaternion(0, 0, 0, 0));
	}

	public virtual void Start()
	{


		// The receiver is expected to reply by calling LanguageGridReceived on this object.
		Camera.main.SendMessage("CallForLanguageVersion", gameObject);

		//Get GUI camera
		GameObject camGO = GameObject.Find("GuiCamera");
		cameraGUIObj = (Camera)camGO.GetComponent(typeof(Camera));

		// "low", "mid" and "high" each make exactly one tick opaque and the other two transparent.
		// Any other value leaves all three alphas as they are.
		string qualityTmp = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).graphicQuality;
		if (qualityTmp == "low") {
			Color tempC3 = lowTick_go.GetComponent<SpriteRenderer>().color;
			tempC3.a = 1;
			lowTick_go.GetComponent<SpriteRenderer>().color = tempC3;

			Color tempC4 = midTick_go.GetComponent<SpriteRenderer>().color;
			tempC4.a = 0;
			midTick_go.GetComponent<SpriteRenderer>().color = tempC4;

			Color tempC5 = highTick_go.GetComponent<SpriteRenderer>().color;
			tempC5.a = 0;
			highTick_go.GetComponent<SpriteRenderer>().color = tempC5;
		}
		if (qualityTmp == "mid") {
			Color tempC3 = lowTick_go.GetComponent<SpriteRenderer>().color;
			tempC3.a = 0;
			lowTick_go.GetComponent<SpriteRenderer>().color = tempC3;

			Color tempC4 = midTick_go.GetComponent<SpriteRenderer>().color;
			tempC4.a = 1;
			midTick_go.GetComponent<SpriteRenderer>().color = tempC4;

			Color tempC5 = highTick_go.GetComponent<SpriteRenderer>().color;
			tempC5.a = 0;
			highTick_go.GetComponent<SpriteRenderer>().color = tempC5;
		}
		if (qualityTmp == "high") {
			Color tempC3 = lowTick_go.GetComponent<SpriteRenderer>().color;
			tempC3.a = 0;
			lowTick_go.GetComponent<SpriteRenderer>().color = tempC3;

			Color tempC4 = midTick_go.GetComponent<SpriteRenderer>().color;
			tempC4.a = 0;
			midTick_go.GetComponent<SpriteRenderer>().color = tempC4;

			Color tempC5 = highTick_go.GetComponent<SpriteRenderer>().color;
			tempC5.a = 1;
			highTick_go.GetComponent<SpriteRenderer>().color = tempC5;
		}

		//sound setting
		audioSourceObj = GameObject.Find("AudioSource");

		// A missing key counts as unmuted, so the tick stays visible.
		if (PlayerPrefs.HasKey("MuteSound") && PlayerPrefs.GetInt("MuteSound") == 1)//静音
		{
			soundTick.SetActive(false);
		}

		if (PlayerPrefs.HasKey("MuteMusic") && PlayerPrefs.GetInt("MuteMusic") == 1)//静音
		{
			musicTick.SetActive(false);
		}
	}

	public virtual void Update()
	{
		// On mobile only touch 0 is used, and only in its Began phase; other platforms react to
		// the left mouse button going down.
		if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Vector3 touchPos = Input.GetTouch(0).position;

					checkTouch(touchPos);
				}
			}
		}
		else if (Input.GetMouseButtonDown(0)) checkTouch(Input.mousePosition);
	}

	/// <summary>
	/// pos must be a boxed Vector3, because the casts below unbox it; both callers in Update pass a
	/// Vector3.
	/// </summary>
	public virtual void checkTouch(object pos)
	{
		Vector3 wp3 = new Vector3();
		Vector2 wp2 = new Vector2();
		Vector3 wp3_2 = new Vector3();
		Vector2 wp2_2 = new Vector2();

		Vector2 touchPos = new Vector2();
		Vector2 touchPos_2 = new Vector2();
		if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
		{
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			wp3_2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
			touchPos_2 = new Vector2(wp3_2.x, wp3_2.y);
		}
		else{
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			wp3_2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
			touchPos_2 = new Vector2(wp3_2.x, wp3_2.y);
		}

		// Buttons are found by GameObject name, so any collider whose object has the same name as
		// a button also triggers that button.
		Collider2D hit = Physics2D.OverlapPoint(touchPos);
		Collider2D hit2 = Physics2D.OverlapPoint(touchPos_2);
		if (hit)
		{
			//choose language
			if(hit.transform.gameObject.name == flagIcon_go.name)
			{
				ShowFlags();
			}
			//sound button
			if(hit.transform.gameObject.name == soundTxt.name)
			{
				// GetInt returns 0 when the key is missing, so the first tap mutes. When the state
				// is 1, the tick is shown, MuteFx 0 is sent and 0 is saved; otherwise the reverse
				// happens.
				if(PlayerPrefs.GetInt("MuteSound") == 1)
				{
					soundTick.SetActive(true);
					audioSourceObj.SendMessage("MuteFx", (object)0);
					PlayerPrefs.SetInt("MuteSound", 0);
					PlayerPrefs.Save();
				}
				else
				{
					soundTick.SetActive(false);
					audioSourceObj.SendMessage("MuteFx", 1);
					PlayerPrefs.SetInt("MuteSound", 1);
					PlayerPrefs.Save();
				}
			}
			//music button
			if(hit.transform.gameObject.name == musicTxt.name)
			{
				// Same toggle as for sound, but it uses the "MuteMusic" key and the message of the
				// same name.
				if(PlayerPrefs.GetInt("MuteMusic") == 1)
				{
					musicTick.SetActive(true);
					audioSourceObj.SendMessage("MuteMusic", (object)0);
					PlayerPrefs.SetInt("MuteMusic", 0);
					PlayerPrefs.Save();
				}
				else
				{
					musicTick.SetActive(false);
					audioSourceObj.SendMessage("MuteMusic", 1);
					PlayerPrefs.SetInt("MuteMusic", 1);
					PlayerPrefs.Save();
				}
			}
			//facebook button
			if(hit.transform.gameObject.name == faceBookObj.name)
			{
				// Plays the click sound, then opens a fixed external page in the system browser.
				audioSourceObj.SendMessage("PlayClick");
				Application.OpenURL("https://www.facebook.com/ExampleGamesPage/");
			}
		}
	}

	//获取popup是否显示
	public virtual void GetIsShowGameObject(bool isShowGameObject)
	{
		// true shows the external-page button and hides the home and restart buttons; false does
		// the reverse.
		_isShowGameObject = isShowGameObject;
		if (isShowGameObject) {
			HomeObj.SetActive (false);
			startAgainObj.SetActive (false);
			faceBookObj.SetActive (true);
		} else {
			faceBookObj.SetActive (false);
			HomeObj.SetActive (true);
			startAgainObj.SetActive (true);
			//体力是否有领取
			if (PlayerPrefs.GetInt ("staminaAmountNum") <= 0) {

				// When no stamina is left, the restart button is dimmed to half alpha.
				var tempColor = startAgainObj.GetComponent <SpriteRenderer> ().color;
				tempColor.a = 0.5f;
				startAgainObj.GetComponent <SpriteRenderer> ().color = tempColor;

				// Turns off the collider so that OverlapPoint cannot hit it. This method never
				// turns it back on.
				startAgainObj.GetComponent <BoxCollider2D> ().enabled = false;
			}
		}
	}
}
