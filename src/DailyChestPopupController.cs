/*
 * Shows a popup that fades in, flies this session's collected crystals into a lock, fills a
 * progress bar toward a crystal cap, and then either closes or plays a chest-opening reward once
 * the cap is reached. Start hides every child. ShowPopup, which nothing in this class starts,
 * reads the counts from PlayerPrefs, fades everything in and hands off to ShowCrystalCount.
 * ShowCrystalCount runs one SetLockAnim per crystal and ends in HidePopup or GiveReward; these
 * coroutines share crystalsInChest, crystalCount_int and crystalCap for the label and bar. Update
 * routes taps to checkTouch, which on a money-pile hit pays coins, raises the cap, clears the
 * chest keys and closes the popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class DailyChestPopupController : MonoBehaviour
{
	public GameObject superglow_go;
	public GameObject topholder_go;
	public GameObject bgObj;
	public float animTime;
	private GameObject audioSourceObj;
	public GameObject moneyPile_go;

	/// <summary>
	/// Rows are languages and columns are text entries; column 21 feeds both title texts.
	/// </summary>
	private string[,] csvGrid;
	private int languageNumber;

	public GameObject TxtTop;
	public GameObject TxtTop2;

	private string graphicQuality;
	/// <summary>
	/// Read once when the component is created; it selects touch input on iOS and Android and mouse
	/// input elsewhere.
	/// </summary>
	private RuntimePlatform platform = Application.platform;

	/// <summary>
	/// Assigned, like audioSourceObj, only in ShowPopup, so checkTouch and GiveReward need
	/// ShowPopup to have run first.
	/// </summary>
	private Camera cameraGUIObj;
	/// <summary>
	/// Stays 0 until the first money-pile hit sets it to 1, so the payout runs once even if several
	/// taps start checkTouch.
	/// </summary>
	private int primitiveBlock_int;

	public int crystalsToShow;
	public int crystalCap;
	/// <summary>
	/// Chest total stored before this popup opened; crystalsInChest + crystalCount_int is the
	/// running total shown on the label.
	/// </summary>
	private int crystalsInChest;
	private float barStartScale;
	public GameObject crystalPrefab;
	public GameObject lockObject;
	public GameObject lockGlow;
	/// <summary>
	/// Flight time per crystal; ShowPopup shortens it for large counts.
	/// </summary>
	public float animTimeCrystal = 0.44f;
	public GameObject chestObj;
	public GameObject chestObjBot;
	public GameObject chestGlow;
	public GameObject txtObjHolder;
	public GameObject txt2_Txt;
	public GameObject progressBar_go;
	/// <summary>
	/// Crystals spawned so far in this popup; it is incremented before each spawn.
	/// </summary>
	private int crystalCount_int;
	public GameObject srp_fireworks1_go;
	public GameObject srp_fireworks2_go;
	public GameObject srp_fireworks3_go;
	public GameObject srp_fireworks4_go;

	/// <summary>
	/// Expects arr[0] to be the language index, arr[1] the string grid and arr[2] a font. Both
	/// titles get the uppercased entry [languageNumber, 21]. Only for language 0 are the font, its
	/// material and normal style applied to every child TextMesh; other languages keep the fonts
	/// already set on the objects.
	/// </summary>
	public virtual void LanguageGridReceived(UnityScript.Lang.Array arr)
	{
		this.csvGrid = (string[,])RuntimeServices.Coerce(arr[1], typeof(string[,]));
		this.languageNumber = RuntimeServices.UnboxInt32(arr[0]);
		((TextMesh)TxtTop.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 21].ToUpper();
		((TextMesh)TxtTop2.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 21].ToUpper();
		var thisFont = ((UnityEngine.Font)RuntimeServices.Coerce(arr[2], typeof(UnityEngine.Font)));

		if (this.languageNumber == 0)
		{
			var gameobjects = this.gameObject.GetComponentsInChildren(typeof(Transform));
			foreach (Transform thisobject in gameobjects)
			{
				var go = thisobject.gameObject;
				if (go.GetComponent(typeof(TextMesh)) != null)
				{
					((TextMesh)go.GetComponent(typeof(TextMesh))).font = thisFont;
					// The material is swapped along with the font because a TextMesh renders
					// through its renderer's material, so the old material would keep drawing the
					// old font texture.
					var mr = (Renderer)go.GetComponent(typeof(Renderer));
					mr.sharedMaterial = thisFont.material;
					((TextMesh)go.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
				}
			}
		}
	}

	/// <summary>
	/// Asks the main camera for the language data and caches graphicQuality. It then zeroes the
	/// alpha of the background and of every child sprite and text, so ShowPopup fades them in from
	/// invisible.
	/// </summary>
	public virtual void Start()
	{
		Camera.main.SendMessage("CallForLanguageVersion", this.gameObject);
		this.graphicQuality = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).graphicQuality;

		var bgr = bgObj.GetComponent(typeof(SpriteRenderer));
		var c = ((SpriteRenderer)bgr).color;
		c.a = 0f;
		((SpriteRenderer)bgr).color = c;

		var transformsTop = this.gameObject.GetComponentsInChildren(typeof(Transform));

		foreach (Transform transform in transformsTop)
		{
			var go_go2 = transform.gameObject;

			if (go_go2.GetComponent(typeof(SpriteRenderer)) != null)
			{
				var colorChange2 = ((SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer))).color;
				colorChange2.a = 0f;
				((SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer))).color = colorChange2;
			}

			if (go_go2.GetComponent(typeof(TextMesh)) != null)
			{
				var textColor2 = ((TextMesh)go_go2.GetComponent(typeof(TextMesh))).color;
				textColor2.a = 0f;
				((TextMesh)go_go2.GetComponent(typeof(TextMesh))).color = textColor2;
			}
		}
	}

	/// <summary>
	/// Each touch that begins (first touch only) or each left click starts its own checkTouch
	/// coroutine; repeated taps are filtered there.
	/// </summary>
	public virtual void Update()
	{
		if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Vector3 wp = Input.GetTouch(0).position;
					StartCoroutine(checkTouch(wp));
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
				StartCoroutine(checkTouch(Input.mousePosition));
		}
	}

	/// <summary>
	/// Converts the screen position to a world point through the GUI camera and tests it with
	/// Physics2D.OverlapPoint, which reports a single collider. The match is by name, so any object
	/// sharing moneyPile_go's name counts.
	/// </summary>
	public virtual System.Collections.IEnumerator checkTouch(object pos)
	{
		var wp = Vector3.zero;
		var wp3 = Vector3.zero;
		var touchPos = Vector2.zero;
		var touchPos2 = Vector2.zero;

		if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
		{
			wp = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp.x, wp.y);
			touchPos2 = new Vector2(wp3.x, wp3.y);
		}
		else
		{
			wp = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp.x, wp.y);
			touchPos2 = new Vector2(wp3.x, wp3.y);
		}

		var hit = Physics2D.OverlapPoint(touchPos);
		var hit2 = Physics2D.OverlapPoint(touchPos2);

		if (hit != null && hit.transform.gameObject.name == moneyPile_go.name && this.primitiveBlock_int == 0)
		{
			this.primitiveBlock_int = 1;
			((Behaviour)moneyPile_go.GetComponent(typeof(BoxCollider2D))).enabled = false;
			((TransitionManager)moneyPile_go.GetComponent(typeof(TransitionManager))).ShakeObject(moneyPile_go, 0.25f, 0.006f);

			if (graphicQuality == "mid" || graphicQuality == "high")
				((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(200, moneyPile_go, 300, 50, true);

			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo1();

			// Integer Random.Range excludes its maximum, so the payout is 400 to 949 coins.
			var moneyamount = UnityEngine.Random.Range(400, 950);
			Camera.main.SendMessage("CoinAdd", moneyamount, SendMessageOptions.DontRequireReceiver);

			// Raises the cap by 15 for the next chest, up to 99: a cap of 50 becomes 65, and a cap
			// of 90 becomes 99.
			var newcrystalCap = crystalCap + 15;
			if (newcrystalCap > 99) newcrystalCap = 99;
			UnityEngine.PlayerPrefs.SetInt("crystalCap", newcrystalCap);
			// Clears the collected and stored counts so the next ShowPopup starts from an empty
			// chest.
			UnityEngine.PlayerPrefs.SetInt("chestCrystalsCollected", 0);
			UnityEngine.PlayerPrefs.SetInt("showCrystalChest", 0);
			UnityEngine.PlayerPrefs.SetInt("crystalsInChest", 0);

			// BigchestPlus here and SaveMoneyFixAmount below are sent without DontRequireReceiver,
			// so Unity logs an error if nothing on the main camera receives them.
			Camera.main.SendMessage("BigchestPlus");
			Camera.main.SendMessage("SetChestCooldown", SendMessageOptions.DontRequireReceiver);
			Camera.main.SendMessage("SaveMoneyFixAmount", moneyamount);

			yield return new WaitForSeconds(1f);

			Camera.main.SendMessage("SetShopInfoFishes", SendMessageOptions.DontRequireReceiver);
			Camera.main.SendMessage("BuyBtnUpdateFishInfo");

			// HidePopup destroys the popup, which ends this coroutine, so it starts after the
			// messages above.
			StartCoroutine(HidePopup());

			yield return new WaitForSeconds(1.5f);

			// Reached only when HidePopup's animTime/2 wait is longer than 1.5 s, that is, when
			// animTime is above 3 s.
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// The cap defaults to 50 and is saved whenever the stored value reads 0, which includes a
	/// missing key, since GetInt returns 0 for one.
	/// </summary>
	public virtual System.Collections.IEnumerator ShowPopup()
	{
		var cameraGO = GameObject.Find("GuiCamera");
		this.audioSourceObj = GameObject.Find("AudioSource");
		this.cameraGUIObj = (Camera)cameraGO.GetComponent(typeof(Camera));

		this.crystalsToShow = UnityEngine.PlayerPrefs.GetInt("chestCrystalsCollected");

		if (UnityEngine.PlayerPrefs.GetInt("crystalCap") != 0)
		{
			this.crystalCap = UnityEngine.PlayerPrefs.GetInt("crystalCap");
		}
		else
		{
			this.crystalCap = 50;
			UnityEngine.PlayerPrefs.SetInt("crystalCap", this.crystalCap);
			UnityEngine.PlayerPrefs.Save();
		}

		if (UnityEngine.PlayerPrefs.HasKey("crystalsInChest"))
		{
			this.crystalsInChest = UnityEngine.PlayerPrefs.GetInt("crystalsInChest");
		}
		else
		{
			this.crystalsInChest = 0;
		}

		// The bar's x scale is the filled fraction of the cap: 20 crystals with a cap of 50 give
		// 0.4, while 60 with a cap of 50 give 1.2, which is clamped to 1 below.
		var crystalCap_float = (float)crystalCap;
		var scaleBarUnit = 1 / crystalCap_float;
		var prog = scaleBarUnit * crystalsInChest;
		var barScale = progressBar_go.transform.localScale;
		barScale.x = prog;
		progressBar_go.transform.localScale = barScale;

		if (progressBar_go.transform.localScale.x > 1)
		{
			var pr = 1;
			var clampedScale = progressBar_go.transform.localScale;
			clampedScale.x = pr;
			progressBar_go.transform.localScale = clampedScale;
		}

		// SetLockAnim adds each crystal's step to this base.
		this.barStartScale = progressBar_go.transform.localScale.x;

		// Pads single digits to two, so 7 and 50 show as "07/50"; longer values are left as they
		// are.
		var numberstring = string.Empty + crystalsInChest;
		if (numberstring.Length == 1) numberstring = "0" + numberstring;
		var numberstring2 = string.Empty + crystalCap;
		if (numberstring2.Length == 1) numberstring2 = "0" + crystalCap;
		((TextMesh)txt2_Txt.GetComponent(typeof(TextMesh))).text = numberstring + "/" + numberstring2;

		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0.95f);

		// Children start fading in halfway through the background fade.
		yield return new WaitForSeconds(animTime / 2);

		var transformsTop = this.gameObject.GetComponentsInChildren(typeof(Transform));

		foreach (Transform transform in transformsTop)
		{
			var go_go2 = transform.gameObject;

			// Each child with a SpriteRenderer or TextMesh needs a TransitionManager, or the cast
			// gives null and the call throws. The object named challsuperglow is skipped and keeps
			// the zero alpha set in Start.
			if (go_go2.GetComponent(typeof(SpriteRenderer)) != null)
			{
				if (go_go2.name != "challsuperglow")
					((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go2, 1f);
			}

			if (go_go2.GetComponent(typeof(TextMesh)) != null)
				((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go2, 1f);
		}

		yield return new WaitForSeconds(animTime);

		// Both checks apply in turn: 12 to 17 crystals halve 0.44 to 0.22, and 18 or more divide
		// it by 6 to about 0.073 s. The shortened value stays in the field for SetLockAnim and
		// GiveReward.
		if (crystalsToShow >= 12) this.animTimeCrystal = this.animTimeCrystal / 2;
		if (crystalsToShow >= 18) this.animTimeCrystal = this.animTimeCrystal / 3;

		StartCoroutine(ShowCrystalCount(crystalsToShow));
	}

	/// <summary>
	/// Spawns one crystal every 0.1 s. Each crystal flies to the lock while its own SetLockAnim
	/// runs alongside, so flights overlap when animTimeCrystal exceeds 0.1 s.
	/// </summary>
	public virtual System.Collections.IEnumerator ShowCrystalCount(int amount)
	{
		for (int i = 0; i < amount; i++)
		{
			// insideUnitCircle has a length of at most 1, and integer Range(8, 10) gives 8 or 9,
			// so crystals start within 9 units of the lock and slightly in front of it on z.
			var newPosition = lockObject.transform.position + (Vector3)(Vector2)UnityEngine.Random.insideUnitCircle * UnityEngine.Random.Range(8, 10);

			crystalCount_int = crystalCount_int + 1;

			var newcrystal = UnityEngine.Object.Instantiate<GameObject>(crystalPrefab,
				new Vector3(newPosition.x, newPosition.y, lockObject.transform.position.z - 0.1f),
				new Quaternion(0f, 0f, 0f, 0f));

			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayScoreLoopSingle();
			((TransitionManager)newcrystal.GetComponent(typeof(TransitionManager))).Move1Transition(this.animTimeCrystal, newcrystal, new Vector3(lockObject.transform.position.x, lockObject.transform.position.y, lockObject.transform.position.z));
			StartCoroutine(SetLockAnim(newcrystal));

			yield return new WaitForSeconds(0.1f);

			// Stops early when the chest reaches the cap. With a cap of 50, 45 already inside and
			// 10 to show, the fifth crystal makes 50, and the other five are never spawned.
			if (i == amount - 1 || (crystalsInChest + crystalCount_int) >= crystalCap)
			{
				// Below-cap ending: after a pause for the last flight, saves the new chest total,
				// shakes the locked lock and closes the popup.
				if (i == amount - 1 && ((crystalsInChest + crystalCount_int) < crystalCap))
				{
					yield return new WaitForSeconds(1f);

					UnityEngine.PlayerPrefs.SetInt("crystalsInChest", crystalsInChest + crystalCount_int);
					UnityEngine.PlayerPrefs.SetInt("showCrystalChest", 0);
					UnityEngine.PlayerPrefs.Save();

					((TransitionManager)lockObject.GetComponent(typeof(TransitionManager))).ShakeObject(lockObject, 0.2f, 0.006f);
					((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayLockedLock();

					yield return new WaitForSeconds(0.5f);

					StartCoroutine(HidePopup());
				}

				// The cap was reached, possibly on the last crystal; this branch and the one above
				// exclude each other. No total is saved here; in this class the stored counts are
				// cleared only by the money-pile tap in checkTouch.
				if (crystalCount_int + crystalsInChest >= crystalCap)
				{
					yield return new WaitForSeconds(this.animTimeCrystal);
					StartCoroutine(GiveReward());
				}

				// With amount 0 the loop never runs, so neither HidePopup nor GiveReward is
				// started.
				yield break;
			}
		}
	}

	/// <summary>
	/// Waits one flight time before counting the arrival. Crystals spawn every 0.1 s, so by then
	/// crystalCount_int may already include later crystals; the label and bar show the running
	/// total, not this crystal's index.
	/// </summary>
	public virtual System.Collections.IEnumerator SetLockAnim(GameObject @object)
	{
		yield return new WaitForSeconds(this.animTimeCrystal);

		var numberstring = string.Empty + (crystalsInChest + crystalCount_int);
		if (numberstring.Length == 1) numberstring = "0" + numberstring;
		var numberstring2 = string.Empty + crystalCap;
		if (numberstring2.Length == 1) numberstring2 = "0" + crystalCap;
		((TextMesh)txt2_Txt.GetComponent(typeof(TextMesh))).text = numberstring + "/" + numberstring2;

		// The bar target grows by 1/cap per crystal from barStartScale: a start of 0.4, a cap of
		// 50 and a count of 3 give 0.4 + 0.06 = 0.46.
		var crystalCap_float = (float)crystalCap;
		var scaleBarUnit = 1 / crystalCap_float;

		((TransitionManager)progressBar_go.GetComponent(typeof(TransitionManager))).Scale1Transition(this.animTimeCrystal / 2, progressBar_go, new Vector3(barStartScale + scaleBarUnit * crystalCount_int, 1, 1));

		if (graphicQuality == "mid" || graphicQuality == "high")
			((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(20, lockObject, 100, 50, true);

		((TransitionManager)lockObject.GetComponent(typeof(TransitionManager))).ShakeObject(lockObject, 0.1f, 0.006f);

		// The crystal is destroyed here, once its flight time is over.
		UnityEngine.Object.Destroy(@object);
	}

	/// <summary>
	/// Plays a timed sequence: camera zoom and glow, then four firework bursts 0.3 s apart at any
	/// graphics quality, then a large burst on mid or high quality only. The label and lock glow
	/// fade, OpenLock is sent to the lock, and two seconds later the chest halves fade and move 0.8
	/// units apart. It never starts HidePopup.
	/// </summary>
	public virtual System.Collections.IEnumerator GiveReward()
	{
		((TransitionManager)cameraGUIObj.GetComponent(typeof(TransitionManager))).CameraZoomAnimation(1.6f, cameraGUIObj, 1.3f);
		((TransitionManager)superglow_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(1.6f, superglow_go, 0.73f);

		((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(40, srp_fireworks1_go, 150, 50, true);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo1();
		yield return new WaitForSeconds(0.3f);

		((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(40, srp_fireworks2_go, 150, 50, true);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo2();
		yield return new WaitForSeconds(0.3f);

		((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(40, srp_fireworks3_go, 150, 50, true);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo3();
		yield return new WaitForSeconds(0.3f);

		((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(40, srp_fireworks4_go, 150, 50, true);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo4();

		yield return new WaitForSeconds(0.5f);

		if (graphicQuality == "mid" || graphicQuality == "high")
			((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(300, lockObject, 200, 100, true);

		((GameManager)Camera.main.GetComponent(typeof(GameManager))).ShakeSmallNoConflict();
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEndGuiExplosion();

		var transformsTop = txtObjHolder.GetComponentsInChildren(typeof(Transform));

		foreach (Transform transform in transformsTop)
		{
			var go_go2 = transform.gameObject;

			if (go_go2.GetComponent(typeof(SpriteRenderer)) != null)
				((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.3f, go_go2, 0f);

			if (go_go2.GetComponent(typeof(TextMesh)) != null)
				((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.3f, go_go2, 0f);
		}

		yield return new WaitForSeconds(0.3f);

		lockObject.SendMessage("OpenLock");

		var transforms = lockGlow.GetComponentsInChildren(typeof(Transform));
		foreach (Transform transform in transforms)
		{
			var go_go = transform.gameObject;

			if (go_go.GetComponent(typeof(SpriteRenderer)) != null)
				((TransitionManager)go_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, go_go, 0f);
		}

		yield return new WaitForSeconds(1.8f);

		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayWoodCreak();
		yield return new WaitForSeconds(0.2f);

		((TransitionManager)chestObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, chestObj, 0f);
		((TransitionManager)chestObjBot.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, chestObjBot, 0f);
		((TransitionManager)chestObjBot.GetComponent(typeof(TransitionManager))).Move1Transition(0.5f, chestObjBot, new Vector3(chestObjBot.transform.position.x, chestObjBot.transform.position.y - 0.8f, chestObj.transform.position.z));
		((TransitionManager)chestObj.GetComponent(typeof(TransitionManager))).Move1Transition(0.5f, chestObj, new Vector3(chestObj.transform.position.x, chestObj.transform.position.y + 0.8f, chestObj.transform.position.z));
		((TransitionManager)cameraGUIObj.GetComponent(typeof(TransitionManager))).CameraZoomAnimation(0.5f, cameraGUIObj, 1.6f);

		// Turning the chest colliders off once the halves have parted removes them from the
		// single-collider OverlapPoint test in checkTouch.
		yield return new WaitForSeconds(0.5f);

		((Behaviour)chestObj.GetComponent(typeof(BoxCollider2D))).enabled = false;
		((Behaviour)chestObjBot.GetComponent(typeof(BoxCollider2D))).enabled = false;
	}

	/// <summary>
	/// Fades the background and the topholder_go children to zero. Sprite objects without a
	/// TransitionManager are skipped, but text objects must have one. The popup is destroyed
	/// halfway through the fade, right after it asks the main camera to show the menu.
	/// </summary>
	public virtual System.Collections.IEnumerator HidePopup()
	{
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0f);

		var transformsAll = topholder_go.GetComponentsInChildren(typeof(Transform));

		foreach (Transform transform in transformsAll)
		{
			var go_go2 = transform.gameObject;

			if (go_go2.GetComponent(typeof(SpriteRenderer)) != null && go_go2.GetComponent(typeof(TransitionManager)) != null)
				((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go2, 0f);

			if (go_go2.GetComponent(typeof(TextMesh)) != null)
				((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go2, 0f);
		}

		yield return new WaitForSeconds(animTime / 2);

		Camera.main.SendMessage("ShowMenuAfterChest", null, SendMessageOptions.DontRequireReceiver);

		UnityEngine.Object.Destroy(this.gameObject);
	}
}
