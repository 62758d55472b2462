/*
 * Runs a "no stamina" popup. Start asks the main camera for the language version with SendMessage
 * and sets every sprite and text under the popup to alpha 0. LanguageGridReceived then fills the
 * texts from one row of the language grid. ShowPopup sets the category icon and its tint, fades
 * the background and then the popupHolder children in, and finally enables the OK button.
 * CallForStaminaCallback switches the add button between full and half brightness.
 * ReplenishStaminaPositive starts HidePopup, which fades everything out and destroys the popup.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class NostaminaPopup : MonoBehaviour
{
	/// <summary>
	/// Indexed as [language row, text entry]; the row used is always languageNumber.
	/// </summary>
	private string[,] csvGrid;
	private int languageNumber;
	public GameObject descTxt1_go;
	public GameObject descTxt2_go;
	public GameObject descTxt3_go;
	public GameObject descTxt4_go;
	public GameObject btnTxt1_go;
	public GameObject btnTxt2_go;
	public GameObject addBtn_go;
	public GameObject addBtnGlow_go;
	private GameObject FuseHQ_go;
	private GameObject UHPopupNostaminaObj;
	public GameObject popupHolder;
	public GameObject catIcon;
	public GameObject catBg;
	public GameObject okBtn;
	public GameObject bgObj;
	public GameObject fishGo;
	public GameObject fishGoTxt;
	public float animTime;
	public GameObject lockSkinsShop;
	public GameObject closeBtnNostaminaPop;

	/// <summary>
	/// The array holds the language number (int) at index 0, the string grid at index 1 and a Font
	/// at index 2. A different element type makes the casts throw.
	/// </summary>
	public virtual void LanguageGridReceived(Array arr)
	{
		csvGrid = (string[,])arr[1];
		languageNumber = (int)arr[0];
		((TextMesh)descTxt1_go.GetComponent(typeof(TextMesh))).text = ((string)csvGrid[languageNumber, 95]).ToUpper();
		((TextMesh)descTxt2_go.GetComponent(typeof(TextMesh))).text = ((StringBreak)gameObject.GetComponent(typeof(StringBreak))).SpliceText(((string)csvGrid[languageNumber, 96]).ToUpper(), 7);
		((TextMesh)descTxt3_go.GetComponent(typeof(TextMesh))).text = ((StringBreak)gameObject.GetComponent(typeof(StringBreak))).SpliceText(((string)csvGrid[languageNumber, 97]).ToUpper(), 7);
		((TextMesh)btnTxt1_go.GetComponent(typeof(TextMesh))).text = ((string)csvGrid[languageNumber, 134]).ToUpper();
		((TextMesh)btnTxt2_go.GetComponent(typeof(TextMesh))).text = ((string)csvGrid[languageNumber, 134]).ToUpper();
		// Both button labels use entry 134. Entry 162 goes to the fourth description and passes
		// through SpliceText with the same argument 7 as the other descriptions.
		string btnTxt = ((string)csvGrid[languageNumber, 162]).ToUpper();
		((TextMesh)descTxt4_go.GetComponent(typeof(TextMesh))).text = ((StringBreak)gameObject.GetComponent(typeof(StringBreak))).SpliceText(btnTxt.ToUpper(), 7);
		Font customFont = (Font)arr[2];
		// The font is replaced only for language number 0; for any other language the meshes keep
		// the font they already have.
		if (languageNumber == 0)
		{
			// GetComponentsInChildren returns this object's own Transform as well as those of its
			// active descendants.
			Component[] children = gameObject.GetComponentsInChildren(typeof(Transform));
			GameObject go;
			Renderer renderer;
			foreach (Transform innerObj in children)
			{
				go = innerObj.gameObject;
				if (((TextMesh)go.GetComponent(typeof(TextMesh))))
				{
					((TextMesh)go.GetComponent(typeof(TextMesh))).font = customFont;
					renderer = (Renderer)go.GetComponent(typeof(Renderer));
					// The renderer's material is set to the font's material, so the glyphs are
					// drawn from the new font's texture and not the old one.
					renderer.sharedMaterial = customFont.material;
					((TextMesh)go.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
				}
			}
		}
	}

	/// <summary>
	/// Only the string "2" gives the button full RGB (1,1,1) and shows its glow. Any other value
	/// gives RGB (0.5,0.5,0.5) and hides the glow. The collider is enabled in both cases.
	/// </summary>
	public virtual void CallForStaminaCallback(string strParam)
	{
		int varBtn;
		if (strParam == "2")
		{
			varBtn = 1;
			// Color is a struct, so each channel is changed on a copy and written back. Alpha is
			// never touched here, so the fade state of the button is kept.
			Color btnColor = ((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color;
			btnColor.r = varBtn;
			((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color = btnColor;
			varBtn = 1;
			Color btnColor2 = ((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color;
			btnColor2.g = varBtn;
			((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color = btnColor2;
			varBtn = 1;
			Color btnColor3 = ((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color;
			btnColor3.b = varBtn;
			((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color = btnColor3;
			addBtnGlow_go.SetActive(true);
			((BoxCollider2D)addBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = true;
		}
		else
		{
			float varBtn2;
			varBtn2 = 0.5f;
			Color btnColor4 = ((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color;
			btnColor4.r = varBtn2;
			((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color = btnColor4;
			varBtn2 = 0.5f;
			Color btnColor5 = ((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color;
			btnColor5.g = varBtn2;
			((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color = btnColor5;
			varBtn2 = 0.5f;
			Color btnColor6 = ((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color;
			btnColor6.b = varBtn2;
			((SpriteRenderer)addBtn_go.GetComponent(typeof(SpriteRenderer))).color = btnColor6;
			addBtnGlow_go.SetActive(false);
			((BoxCollider2D)addBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = true;
		}
	}

	/// <summary>
	/// The language request goes out first. Then every sprite and TextMesh under this object gets
	/// alpha 0, so ShowPopup can fade them in from invisible.
	/// </summary>
	public virtual void Start()
	{
		Camera.main.SendMessage("CallForLanguageVersion", gameObject);
		Component[] children = gameObject.GetComponentsInChildren(typeof(Transform));
		GameObject go;
		foreach (Transform innerObj in children)
		{
			go = innerObj.gameObject;
			if (((SpriteRenderer)go.GetComponent(typeof(SpriteRenderer))))
			{
				int varBtn;
				varBtn = 0;
				Color btnColor = ((SpriteRenderer)go.GetComponent(typeof(SpriteRenderer))).color;
				btnColor.a = varBtn;
				((SpriteRenderer)go.GetComponent(typeof(SpriteRenderer))).color = btnColor;
			}
			if (((TextMesh)go.GetComponent(typeof(TextMesh))))
			{
				int varBtn2;
				varBtn2 = 0;
				Color btnColor2 = ((TextMesh)go.GetComponent(typeof(TextMesh))).color;
				btnColor2.a = varBtn2;
				((TextMesh)go.GetComponent(typeof(TextMesh))).color = btnColor2;
			}
		}
	}

	/// <summary>
	/// array[0] is the Sprite for catIcon and array[1] is the Color for catBg. Only r, g and b are
	/// copied, so catBg keeps its own alpha.
	/// </summary>
	public virtual IEnumerator ShowPopup(Array array)
	{
		// Takes the helper object from ShopMenuControll on the main camera and passes it the
		// string "1|PlayADNostamina".
		UHPopupNostaminaObj = ((ShopMenuControll)Camera.main.GetComponent(typeof(ShopMenuControll))).unityHelperObj;
		((JsCallUnityHelperCs)UHPopupNostaminaObj.GetComponent(typeof(JsCallUnityHelperCs))).SetShowPlayVideo("1|PlayADNostamina");
		int playerCurrLevel = ((LevelProgressManager)Camera.main.GetComponent(typeof(LevelProgressManager))).currentLevel;
		// At level 3 or above lockSkinsShop is hidden; below level 3 its state is left as it is.
		if (playerCurrLevel >= 3)
		{
			lockSkinsShop.SetActive(false);
		}
		Color popupcolor = (Color)array[1];
		Sprite popupSprite = (Sprite)array[0];
		// GameObject.Find only finds active objects. The fish text is copied from fishTxtMain only
		// when infoFishVendor is found and active; otherwise the popup's own fish display is
		// hidden.
		GameObject mainfish = GameObject.Find("infoFishVendor");
		GameObject mainfishTxt = GameObject.Find("fishTxtMain");
		if (mainfish != null && mainfish.activeSelf == true)
		{
			((TextMesh)fishGoTxt.GetComponent(typeof(TextMesh))).text = ((TextMesh)mainfishTxt.GetComponent(typeof(TextMesh))).text;
		}
		else
		{
			fishGo.SetActive(false);
		}
		((SpriteRenderer)catIcon.GetComponent(typeof(SpriteRenderer))).sprite = popupSprite;
		float popuitemp_r;
		popuitemp_r = popupcolor.r;
		Color popuitemp = ((SpriteRenderer)catBg.GetComponent(typeof(SpriteRenderer))).color;
		popuitemp.r = popuitemp_r;
		((SpriteRenderer)catBg.GetComponent(typeof(SpriteRenderer))).color = popuitemp;
		float popuitemp_g;
		popuitemp_g = popupcolor.g;
		Color popuitemp3 = ((SpriteRenderer)catBg.GetComponent(typeof(SpriteRenderer))).color;
		popuitemp3.g = popuitemp_g;
		((SpriteRenderer)catBg.GetComponent(typeof(SpriteRenderer))).color = popuitemp3;
		float popuitemp_b;
		popuitemp_b = popupcolor.b;
		Color popuitemp5 = ((SpriteRenderer)catBg.GetComponent(typeof(SpriteRenderer))).color;
		popuitemp5.b = popuitemp_b;
		((SpriteRenderer)catBg.GetComponent(typeof(SpriteRenderer))).color = popuitemp5;
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0.95f);
		yield return new WaitForSeconds(animTime / 2);
		// This covers popupHolder and its children. Each one that has a SpriteRenderer or TextMesh
		// must also have a TransitionManager, or GetComponent returns null.
		Component[] transforms = popupHolder.GetComponentsInChildren(typeof(Transform));
		GameObject go_go;
		for (int i = 0; i < transforms.Length; i++) 
		{
			go_go = transforms[i].gameObject;
			if (((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go, 1);
			}
			if (((TextMesh)go_go.GetComponent(typeof(TextMesh))))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go, 1);
			}
		}
		// The OK collider is enabled only after the children's fade has had the full animTime to
		// run.
		yield return new WaitForSeconds(animTime);
		((BoxCollider2D)okBtn.GetComponent(typeof(BoxCollider2D))).enabled = true;
	}

	/// <summary>
	/// The add button's collider and glow are turned off before the hide starts, so the button
	/// can't be pressed again during the fade-out.
	/// </summary>
	public virtual void ReplenishStaminaPositive()
	{
		((BoxCollider2D)addBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = false;
		addBtnGlow_go.SetActive(false);
		StartCoroutine(HidePopup());
	}

	/// <summary>
	/// Fades every sprite and text under this whole object, not only popupHolder, to 0. It waits
	/// animTime and then destroys the popup.
	/// </summary>
	public virtual IEnumerator HidePopup()
	{
		Component[] transforms = gameObject.GetComponentsInChildren(typeof(Transform));
		GameObject go_go;
		for (int i = 0; i < transforms.Length; i++) 
		{
			go_go = transforms[i].gameObject;
			if (((SpriteRenderer)go_go.GetComponent(typeof(SpriteRenderer))))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go, 0);
			}
			if (((TextMesh)go_go.GetComponent(typeof(TextMesh))))
			{
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go, 0);
			}
		}
		yield return new WaitForSeconds(animTime);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
	}
}
