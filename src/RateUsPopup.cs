/*
 * Runs a two-stage rating popup: it slides in, waits for a tap on one of its buttons, and reports
 * the answer to the "rateusmanager" object and the main camera. Start hides the background and
 * glow and parks both holders eight units off their scene positions; LanguageGridReceived fills
 * the texts from data sent back to it. SetPopup picks which stage's elements are visible,
 * ShowPopup animates them in and only then enables input, and checkTouch dispatches taps by object
 * name. A first-stage Yes replays the animation into stage two; every other answer resets the
 * prompt counters and closes through HidePopup.
 */
using UnityScript.Lang;

[System.Serializable]
public class RateUsPopup : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject bgObj;
	public UnityEngine.GameObject glowObj;
	public float animTime;
	public UnityEngine.GameObject topHolder;
	public UnityEngine.GameObject botHolder;
	public UnityEngine.GameObject txt1;
	public UnityEngine.GameObject txt1_2;
	public UnityEngine.GameObject txt2;
	public UnityEngine.GameObject btnYes;
	public UnityEngine.GameObject btnYesTxt;
	public UnityEngine.GameObject btnYesTxt2;
	public UnityEngine.GameObject btnNo;
	public UnityEngine.GameObject btnNoTxt;
	public UnityEngine.GameObject btnNoTxt2;
	public UnityEngine.GameObject btnLater;
	public UnityEngine.GameObject btnLaterTxt;
	public UnityEngine.GameObject btnLaterTxt2;
	public UnityEngine.GameObject startObj;
	private UnityEngine.Vector3 topHolderPosOrg;
	/// <summary>
	/// Scene position of botHolder, recorded before Start offsets it.
	/// </summary>
	private UnityEngine.Vector3 bopHolderPosOrg;
	private UnityEngine.GameObject audioSourceObj;
	private UnityEngine.Camera cameraGUIObj;
	/// <summary>
	/// Read once at creation; decides between touch and mouse input in Update and checkTouch.
	/// </summary>
	private UnityEngine.RuntimePlatform platform = UnityEngine.Application.platform;
	private UnityEngine.GameObject rateusManagerObj;
	private string[,] csvGrid;
	private int languageNumber;
	/// <summary>
	/// 1 for the first stage, 2 for the follow-up; checkTouch uses it to decide what Yes and No do.
	/// </summary>
	private int rateSequenceId = 1;
	/// <summary>
	/// False until ShowPopup ends and cleared by each handled tap, so taps during animations or
	/// repeated taps are ignored.
	/// </summary>
	private bool btnsActive;

	public virtual void  Start()
	{
		// Passes this object with the request so a reply can be sent back to it.
		UnityEngine.Camera.main.SendMessage("CallForLanguageVersion", gameObject);
		rateusManagerObj = UnityEngine.GameObject.Find("rateusmanager");
		var cameraGUI = UnityEngine.GameObject.Find("GuiCamera");
		audioSourceObj = UnityEngine.GameObject.Find("AudioSource");
		cameraGUIObj = ((UnityEngine.Camera) cameraGUI.GetComponent(typeof(UnityEngine.Camera)));
		var tempCol = ((UnityEngine.SpriteRenderer) bgObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		// Alpha starts at zero so ShowPopup's opacity transitions fade in from invisible.
		tempCol.a = 0;
		((UnityEngine.SpriteRenderer) bgObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempCol;
		var tempCol2 = ((UnityEngine.SpriteRenderer) glowObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		tempCol2.a = 0;
		((UnityEngine.SpriteRenderer) glowObj.GetComponent(typeof(UnityEngine.SpriteRenderer))).color = tempCol2;
		// Positions are stored before the offset so every slide is relative to the scene layout: a
		// top holder placed at y = 1 starts at y = 9 and returns to 1.
		topHolderPosOrg = topHolder.transform.position;
		bopHolderPosOrg = botHolder.transform.position;
		topHolder.transform.position = new UnityEngine.Vector3(topHolder.transform.position.x, topHolder.transform.position.y + 8, topHolder.transform.position.z);
		botHolder.transform.position = new UnityEngine.Vector3(botHolder.transform.position.x, botHolder.transform.position.y - 8, botHolder.transform.position.z);
	}

	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		// arr holds the language index at 0, the text grid at 1 and a font at 2; the grid's row is
		// the language and fixed column indexes select each text.
		csvGrid = ((string[,]) arr[1]);
		languageNumber = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(arr[0]);
		((UnityEngine.TextMesh) txt1.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 150].ToUpper();
		((UnityEngine.TextMesh) txt1_2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 150].ToUpper();
		((UnityEngine.TextMesh) txt2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 151].ToUpper();
		((UnityEngine.TextMesh) btnYesTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 152].ToUpper();
		((UnityEngine.TextMesh) btnYesTxt2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 152].ToUpper();
		((UnityEngine.TextMesh) btnNoTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 153].ToUpper();
		((UnityEngine.TextMesh) btnNoTxt2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 153].ToUpper();
		((UnityEngine.TextMesh) btnLaterTxt.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 165].ToUpper();
		((UnityEngine.TextMesh) btnLaterTxt2.GetComponent(typeof(UnityEngine.TextMesh))).text = csvGrid[languageNumber, 165].ToUpper();
		var lilitaFont = ((UnityEngine.Font) arr[2]);
		// For language index 0 every child TextMesh gets the received font, and its renderer's
		// material is set to that font's material to match.
		if (languageNumber == 0) {
			var children = gameObject.GetComponentsInChildren(typeof(UnityEngine.Transform));
			foreach (UnityEngine.Transform childTransform in children)
			{
				var child = childTransform.gameObject;
				if (child.GetComponent(typeof(UnityEngine.TextMesh))) {
					((UnityEngine.TextMesh) child.GetComponent(typeof(UnityEngine.TextMesh))).font = lilitaFont;
					var textRend = ((UnityEngine.Renderer) child.GetComponent(typeof(UnityEngine.Renderer)));
					textRend.sharedMaterial = lilitaFont.material;
					((UnityEngine.TextMesh) child.GetComponent(typeof(UnityEngine.TextMesh))).fontStyle = UnityEngine.FontStyle.Normal;
				} 
			}
		} 
	}

	public virtual void  SetPopup(int num)
	{
		rateSequenceId = num;
		// Stage 1 hides Later, startObj and txt2 but does not reactivate txt1, which keeps its
		// state from the scene; stage 2 swaps both txt1 objects for txt2 and shows Later and
		// startObj.
		if (num == 1) {
			btnLater.SetActive(false);
			startObj.SetActive(false);
			txt2.SetActive(false);
		} else  {
			txt1.SetActive(false);
			txt1_2.SetActive(false);
			btnLater.SetActive(true);
			startObj.SetActive(true);
			txt2.SetActive(true);
		} 
	}

	public virtual System.Collections.IEnumerator ShowPopup()
	{
		((TransitionManager) bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0.95f);
		// With animTime = 1 the background fades from 0 s, the holders slide in at 0.5 s, glow,
		// shake and sound start at 1.5 s, and buttons accept input at 2 s.
		yield return new UnityEngine.WaitForSeconds(animTime / 2);
		((TransitionManager) topHolder.GetComponent(typeof(TransitionManager))).Move1Transition(animTime, topHolder, topHolderPosOrg);
		((TransitionManager) botHolder.GetComponent(typeof(TransitionManager))).Move1Transition(animTime, botHolder, bopHolderPosOrg);
		yield return new UnityEngine.WaitForSeconds(animTime);
		((TransitionManager) glowObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, glowObj, 0.75f);
		((TransitionManager) topHolder.GetComponent(typeof(TransitionManager))).ShakeObject(topHolder, 0.12f, 0.008f);
		((TransitionManager) botHolder.GetComponent(typeof(TransitionManager))).ShakeObject(botHolder, 0.12f, 0.008f);
		((AudioSourceController) audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayRicochet();
		yield return new UnityEngine.WaitForSeconds(animTime / 2);
		btnsActive = true;
	}

	public virtual System.Collections.IEnumerator HidePopupToSet()
	{
		((TransitionManager) topHolder.GetComponent(typeof(TransitionManager))).Move1Transition(animTime, topHolder, new UnityEngine.Vector3(topHolderPosOrg.x, topHolderPosOrg.y + 8, topHolderPosOrg.z));
		((TransitionManager) botHolder.GetComponent(typeof(TransitionManager))).Move1Transition(animTime, botHolder, new UnityEngine.Vector3(bopHolderPosOrg.x, bopHolderPosOrg.y - 8, bopHolderPosOrg.z));
		// Background and glow keep their current opacity; ShowPopup then reruns its full sequence
		// for stage 2.
		yield return new UnityEngine.WaitForSeconds(animTime);
		SetPopup(2);
		rateSequenceId = 2;
		StartCoroutine(ShowPopup());
	}

	public virtual System.Collections.IEnumerator HidePopup()
	{
		((TransitionManager) glowObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime / 2, glowObj, (float) 0);
		((TransitionManager) topHolder.GetComponent(typeof(TransitionManager))).Move1Transition(animTime / 2, topHolder, new UnityEngine.Vector3(topHolderPosOrg.x, topHolderPosOrg.y + 8, topHolderPosOrg.z));
		((TransitionManager) botHolder.GetComponent(typeof(TransitionManager))).Move1Transition(animTime / 2, botHolder, new UnityEngine.Vector3(bopHolderPosOrg.x, bopHolderPosOrg.y - 8, bopHolderPosOrg.z));
		((TransitionManager) bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime / 2, bgObj, (float) 0);
		// The wait matches the transitions' duration before the menu is asked to show and this
		// object is destroyed.
		yield return new UnityEngine.WaitForSeconds(animTime / 2);
		UnityEngine.Camera.main.SendMessage("ShowMenuAfterLoad");
		UnityEngine.Object.Destroy(gameObject);
	}


	public virtual void  Update()
	{
		var temp = true;
		// At most one tap per frame is handled: the first touch in its Began phase on Android and
		// iOS, or a left mouse press elsewhere.
		if (btnsActive == temp) {
			if (platform == UnityEngine.RuntimePlatform.Android || platform == UnityEngine.RuntimePlatform.IPhonePlayer) {
				if (UnityEngine.Input.touchCount > 0) {
					var pos = (UnityEngine.Vector3) UnityEngine.Input.GetTouch (0).position;
					if (UnityEngine.Input.GetTouch (0).phase == UnityEngine.TouchPhase.Began) {
						checkTouch(pos);
					} 
				} 
			} else if (UnityEngine.Input.GetMouseButtonDown(0)) {
				checkTouch(UnityEngine.Input.mousePosition);
			} 
		} 
	}

	public virtual void checkTouch(object pos)
	{
		UnityEngine.Vector3 posH = new UnityEngine.Vector3();
		UnityEngine.Vector2 posV2 = new UnityEngine.Vector2();
		UnityEngine.Vector3 posB = new UnityEngine.Vector3();
		UnityEngine.Vector2 posV2b = new UnityEngine.Vector2();
		UnityEngine.Vector2 ray = new UnityEngine.Vector2();
		UnityEngine.Vector2 rayb = new UnityEngine.Vector2();
		if (platform == UnityEngine.RuntimePlatform.Android || platform == UnityEngine.RuntimePlatform.IPhonePlayer) {
			// Both platform branches convert the screen point with the GUI camera the same way,
			// and only x and y feed the 2D overlap test.
			posH = cameraGUIObj.ScreenToWorldPoint((UnityEngine.Vector3) pos);
			posB = cameraGUIObj.ScreenToWorldPoint((UnityEngine.Vector3) pos);
			ray = new UnityEngine.Vector2(posH.x, posH.y);
			rayb = new UnityEngine.Vector2(posB.x, posB.y);
		} else  {
			posH = cameraGUIObj.ScreenToWorldPoint((UnityEngine.Vector3) pos);
			posB = cameraGUIObj.ScreenToWorldPoint((UnityEngine.Vector3) pos);
			ray = new UnityEngine.Vector2(posH.x, posH.y);
			rayb = new UnityEngine.Vector2(posB.x, posB.y);
		} 
		// OverlapPoint gives a collider at that point or null; buttons are recognised by comparing
		// its object's name with each button's name.
		var hit1 = UnityEngine.Physics2D.OverlapPoint((UnityEngine.Vector2) ray);
		var hit2 = UnityEngine.Physics2D.OverlapPoint((UnityEngine.Vector2) rayb);
		if (hit1) {
			if (((UnityEngine.Object) ((UnityEngine.Component) ((UnityEngine.Component) hit1).transform).gameObject).name == ((UnityEngine.Object) btnYes).name) {
				// Cleared first so a second tap cannot start another transition; in stage 1
				// ShowPopup turns input back on.
				btnsActive = false;
				((AudioSourceController) audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickBack();
				if (rateSequenceId == 1) {
					StartCoroutine(HidePopupToSet());
				} else  {
					// Stage-2 Yes closes the popup, sets Comment to 1 so EndOfGame stops counting,
					// zeroes the counter, reports the rating and opens the rating link.
					StartCoroutine(HidePopup());
					UnityEngine.PlayerPrefs.SetInt("Comment", 1);
					UnityEngine.PlayerPrefs.SetInt("ratedShowPanel", 0);
					UnityEngine.PlayerPrefs.Save();
					rateusManagerObj.SendMessage("UserRated");
					UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
				} 
			} 
			if (((UnityEngine.Object) ((UnityEngine.Component) ((UnityEngine.Component) hit1).transform).gameObject).name == ((UnityEngine.Object) btnNo).name) {
				((AudioSourceController) audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickBack();
				btnsActive = false;
				StartCoroutine(HidePopup());
				// No is reported as declined in either stage; the stage only decides whether
				// GameManager.GetUnityHelperOpenTimeCD is also called.
				rateusManagerObj.SendMessage("UserDeclined");
				if (rateSequenceId == 1) {
					UnityEngine.PlayerPrefs.SetInt("Comment", 1);
					UnityEngine.PlayerPrefs.SetInt("ratedShowPanel", 0);
				} else  {
					UnityEngine.PlayerPrefs.SetInt("ratedShowPanel", 0);
					UnityEngine.PlayerPrefs.SetInt("Comment", 1);
					((GameManager) UnityEngine.Camera.main.GetComponent(typeof(GameManager))).GetUnityHelperOpenTimeCD();
				} 
				UnityEngine.PlayerPrefs.Save();
			} 
			if (((UnityEngine.Object) ((UnityEngine.Component) ((UnityEngine.Component) hit1).transform).gameObject).name == ((UnityEngine.Object) btnLater).name) {
				((AudioSourceController) audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickBack();
				btnsActive = false;
				// Later is saved as its own choice, then Comment and the counter are reset as for
				// the other answers, so EndOfGame stops counting while Comment stays 1.
				rateusManagerObj.SendMessage("UserChoseLater");
				StartCoroutine(HidePopup());
				((GameManager) UnityEngine.Camera.main.GetComponent(typeof(GameManager))).GetUnityHelperOpenTimeCD();
				UnityEngine.PlayerPrefs.SetInt("Comment", 1);
				UnityEngine.PlayerPrefs.SetInt("ratedShowPanel", 0);
				UnityEngine.PlayerPrefs.Save();
			} 
		} 
	}

	public virtual void  Main()
	{
	}

}
