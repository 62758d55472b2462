/*
 * Runs the challenge-complete popup: it hides its own sprites and texts and moves its parts off
 * their resting places, plays them back in with timed coroutines, and closes when the OK button is
 * hit. Start must run before ShowPopup, because ShowPopup moves the cat, top holder, wings and
 * medal holder back by exactly the offsets Start applied, and it also looks up the GUI camera and
 * audio object that checkTouch and the other coroutines use. ShowPopup sets the star flag polled
 * by Update and ends by enabling the OK button and btnsActive. Update passes clicks or touches to
 * checkTouch, which closes the popup by one of three paths: a plain close that shows the end GUI,
 * an area-unlocked popup, or EndChallengePopup with its money reward. LanguageGridReceived fills
 * two cat texts from a language grid and may swap fonts on every text.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ChallengePopupController : MonoBehaviour
{
	/// <summary>
	/// Starts 2 units right of its placed position (Start), slides 2 units left in ShowPopup and
	/// back 2 units right in HidePopup.
	/// </summary>
	public GameObject masterCat_go;

	public GameObject challengeComplete_txt;

	public GameObject challengeComplete2_txt;

	public string challengeCompleteInfo_string;

	public GameObject nextchallengeinfo_txt;

	public string nextChallengeInfo_string;

	public GameObject nextchallengeDesc_txt;

	public string nextChallengeDesc_string;

	public GameObject okBtn;

	public GameObject okTxt;

	public GameObject okTxt2;

	public GameObject bgObj;

	public GameObject BottomHolder;

	/// <summary>
	/// Lowered 1 unit in Start and raised 1 unit in ShowPopup, so it ends where it was placed.
	/// </summary>
	public GameObject TopHolder;

	public GameObject wingLeft_go;

	public GameObject wingRight_go;

	public GameObject medalHolder_go;

	/// <summary>
	/// Duration of most fades and slides; also the wait before the popup destroys itself, so its
	/// own fades can finish first.
	/// </summary>
	public float animTime;

	/// <summary>
	/// Duration of the "crash" step, in which the top items fade in and the wings and medal holder
	/// slide into place before they shake.
	/// </summary>
	public float animTimeCrash;

	/// <summary>
	/// Offset applied in Start (wings spread apart, medal holder raised) and undone by the crash
	/// slides in ShowPopup.
	/// </summary>
	public float moveDistanceAnim;

	public GameObject medalObject_go;

	public GameObject ninjaHolder_go;

	public GameObject medalEarnedHolder_go;

	public GameObject medalEarnedHolder_go2;

	public GameObject medalEarnedHolder_go3;

	public GameObject medalEarnedHolder_go4;

	private GameObject audioSourceObj;

	private string graphicQuality;

	public GameObject cattxt1_go;

	public GameObject cattxt2_go;

	private string[,] csvGrid;

	private int languageNumber;

	public GameObject srp_fireworks1_go;

	public GameObject srp_fireworks2_go;

	public GameObject srp_fireworks3_go;

	public GameObject medalIcon;

	public GameObject medalIconTxt;

	public GameObject areaunlockedPopupPrefab;

	private GameObject areaunlockedPopup_go;

	/// <summary>
	/// Below 20, ShowMedals places that many medal sprites one by one; at 20 or more, a counter
	/// text counts up to this value instead.
	/// </summary>
	public int medalsToShowNum;

	public int enemiesToShow;

	public Sprite[] medalIcons;

	public float medalAnimDelay;

	/// <summary>
	/// Local x step between medals in a row; each new medal also slides its holder left by a
	/// quarter of this.
	/// </summary>
	public float medalXSpace;

	/// <summary>
	/// Area number sent to the area-unlocked popup; checkTouch sets it from the stage just cleared.
	/// </summary>
	public int areaUnlockedInt;

	public GameObject[] EnemiesIconsArray;

	public float enemiesAnimDelay;

	public float enemiesAnimXDistance;

	public GameObject starTransition3_prefab;

	/// <summary>
	/// Seconds between stars once spawning starts; the first star appears on the first frame,
	/// because the countdown starts at 0.
	/// </summary>
	public float starTransition3SpawnTime;

	private float starTransition3SpawnTime_curr;

	private bool starTransition3_bol;

	private RuntimePlatform platform;

	private Camera cameraGUIObj;

	public GameObject moneyaddPopup_prefab;

	/// <summary>
	/// Set only when the OK button has faded in, and cleared on the first valid hit so that taps
	/// during the close do nothing.
	/// </summary>
	private bool btnsActive;

	/// <summary>
	/// Picks the coin reward band in EndChallengePopup.
	/// </summary>
	public int challengeNumber;

	public ChallengePopupController()
	{
		// Cached once, so Update and checkTouch can tell mobile touch input from mouse input.
		platform = Application.platform;
	}

	public virtual void Start()
	{
		Camera.main.SendMessage("CallForLanguageVersion", gameObject);
		graphicQuality = ((GameManager)Camera.main.GetComponent(typeof(GameManager))).graphicQuality;
		// The background starts transparent and fades to 0.95 in ShowPopup.
		Color bgColor = ((SpriteRenderer)bgObj.GetComponent(typeof(SpriteRenderer))).color;
		bgColor.a = 0f;
		((SpriteRenderer)bgObj.GetComponent(typeof(SpriteRenderer))).color = bgColor;
		// GetComponentsInChildren includes this object itself, so the root's sprite or text is
		// also made transparent; every later fade-in starts from alpha 0.
		Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
		int index = 0;
		Component[] array = componentsInChildren;
		int length = array.Length;
		while (index < length)
		{
			GameObject child = ((Transform)array[index]).gameObject;
			if ((bool)(SpriteRenderer)child.GetComponent(typeof(SpriteRenderer)))
			{
				Color spriteColor = ((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))).color;
				spriteColor.a = 0f;
				((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))).color = spriteColor;
			}
			if ((bool)(TextMesh)child.GetComponent(typeof(TextMesh)))
			{
				Color textColor = ((TextMesh)child.GetComponent(typeof(TextMesh))).color;
				textColor.a = 0f;
				((TextMesh)child.GetComponent(typeof(TextMesh))).color = textColor;
			}
			index++;
		}
		// Each offset below is undone by a matching move in ShowPopup: cat +2 x, top holder −1 y,
		// wings ±moveDistanceAnim x, medal holder +moveDistanceAnim y.
		Vector3 catPosition = masterCat_go.transform.position;
		catPosition.x = masterCat_go.transform.position.x + 2;
		masterCat_go.transform.position = catPosition;
		Vector3 topPosition = TopHolder.transform.position;
		topPosition.y = TopHolder.transform.position.y - 1;
		TopHolder.transform.position = topPosition;
		Vector3 wingLeftPosition = wingLeft_go.transform.position;
		wingLeftPosition.x = wingLeft_go.transform.position.x - moveDistanceAnim;
		wingLeft_go.transform.position = wingLeftPosition;
		Vector3 wingRightPosition = wingRight_go.transform.position;
		wingRightPosition.x = wingRight_go.transform.position.x + moveDistanceAnim;
		wingRight_go.transform.position = wingRightPosition;
		Vector3 medalHolderPosition = medalHolder_go.transform.position;
		medalHolderPosition.y = medalHolder_go.transform.position.y + moveDistanceAnim;
		medalHolder_go.transform.position = medalHolderPosition;
	}

	public virtual void Awake()
	{
	}

	public virtual void LanguageGridReceived(Array arr)
	{
		// The array holds the language index at 0, a string grid indexed [language, row] at 1 and
		// a Font at 2; rows 87 and 88 feed the two cat texts.
		csvGrid = (string[,])arr[1];
		languageNumber = RuntimeServices.UnboxInt32(arr[0]);
		((TextMesh)cattxt1_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 87].ToUpper();
		((TextMesh)cattxt2_go.GetComponent(typeof(TextMesh))).text = csvGrid[languageNumber, 88].ToUpper() + "!";
		Font font = (Font)arr[2];
		// Only language 0 swaps fonts. The renderer's material is set to the font's material so
		// glyphs come from the new font's texture, and the style goes back to Normal.
		if (languageNumber == 0)
		{
			Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
			int index = 0;
			Component[] array = componentsInChildren;
			int length = array.Length;
			while (index < length)
			{
				GameObject child = ((Transform)array[index]).gameObject;
				if ((bool)(TextMesh)child.GetComponent(typeof(TextMesh)))
				{
					((TextMesh)child.GetComponent(typeof(TextMesh))).font = font;
					Renderer renderer = (Renderer)child.GetComponent(typeof(Renderer));
					renderer.sharedMaterial = font.material;
					((TextMesh)child.GetComponent(typeof(TextMesh))).fontStyle = FontStyle.Normal;
				}
				index++;
			}
		}
	}

	/// <summary>
	/// Fades everything to 0, stops the medal spawner and slides the cat out. It does not destroy
	/// anything; callers wait animTime and destroy the popup themselves.
	/// </summary>
	public virtual void HidePopup()
	{
		((SpriteSpawner)medalObject_go.GetComponent(typeof(SpriteSpawner))).enabled = false;
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0f);
		Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));
		int index = 0;
		Component[] array = componentsInChildren;
		int length = array.Length;
		while (index < length)
		{
			GameObject child = ((Transform)array[index]).gameObject;
			// Sprites fade only if they have a TransitionManager, but the text branch below calls
			// TransitionManager on every TextMesh child.
			if ((bool)(SpriteRenderer)child.GetComponent(typeof(SpriteRenderer)) && (TransitionManager)child.GetComponent(typeof(TransitionManager)) != null)
			{
				((TransitionManager)child.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, child, 0f);
			}
			if ((bool)(TextMesh)child.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)child.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, child, 0f);
			}
			index++;
		}
		((TransitionManager)masterCat_go.GetComponent(typeof(TransitionManager))).Move1Transition(animTime / 2f, masterCat_go, new Vector3(masterCat_go.transform.position.x + 2, masterCat_go.transform.position.y, masterCat_go.transform.position.z));
	}

	public virtual IEnumerator ShowPopup()
	{
		// These lookups must run before checkTouch, which converts screen points with
		// cameraGUIObj, and before ShowMedals and ShowEnemiesIcons, which play sounds through
		// audioSourceObj.
		GameObject cameraGO = GameObject.Find("GuiCamera");
		audioSourceObj = GameObject.Find("AudioSource");
		cameraGUIObj = (Camera)cameraGO.GetComponent(typeof(Camera));
		((SpriteRenderer)medalObject_go.GetComponent(typeof(SpriteRenderer))).sprite = medalIcons[0];
		// On "low" quality the three staggered bursts are skipped, but the 0.15 s wait below still
		// runs.
		if (graphicQuality != "low")
		{
			((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(40, srp_fireworks1_go, 150, 50, true);
			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo1();
			yield return new WaitForSeconds(0.15f);
			((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(40, srp_fireworks2_go, 150, 50, true);
			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo2();
			yield return new WaitForSeconds(0.15f);
			((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(40, srp_fireworks3_go, 150, 50, true);
			((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo3();
		}
		yield return new WaitForSeconds(0.15f);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayFanfare2();
		((TextMesh)nextchallengeinfo_txt.GetComponent(typeof(TextMesh))).text = nextChallengeInfo_string;
		((TextMesh)nextchallengeDesc_txt.GetComponent(typeof(TextMesh))).text = nextChallengeDesc_string;
		((TextMesh)challengeComplete_txt.GetComponent(typeof(TextMesh))).text = challengeCompleteInfo_string;
		((TextMesh)challengeComplete2_txt.GetComponent(typeof(TextMesh))).text = challengeCompleteInfo_string;
		((TransitionManager)bgObj.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, bgObj, 0.95f);
		// Turns on star spawning in Update; nothing in this class sets it back to false.
		starTransition3_bol = true;
		yield return new WaitForSeconds(0.15f);
		// Kept for the glow pass after the crash; the three glow objects are skipped here so they
		// can fade in later, and only to 0.8.
		Component[] transformsTop = TopHolder.GetComponentsInChildren(typeof(Transform));
		int topIndex = 0;
		Component[] topItems = transformsTop;
		int topCount = topItems.Length;
		while (topIndex < topCount)
		{
			GameObject go_go2 = ((Transform)topItems[topIndex]).gameObject;
			if (go_go2.name == "challpop_glow1" || go_go2.name == "challpop_glow2" || go_go2.name == "challpop_glow3")
			{
			}
			else if ((bool)(SpriteRenderer)go_go2.GetComponent(typeof(SpriteRenderer)))
			{
				((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTimeCrash, go_go2, 1f);
			}
			if ((bool)(TextMesh)go_go2.GetComponent(typeof(TextMesh)))
			{
				((TransitionManager)go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTimeCrash, go_go2, 1f);
			}
			topIndex++;
		}
		((TransitionManager)wingLeft_go.GetComponent(typeof(TransitionManager))).Move1Transition(animTimeCrash, wingLeft_go, new Vector3(wingLeft_go.transform.position.x + moveDistanceAnim, wingLeft_go.transform.position.y, wingLeft_go.transform.position.z));
		((TransitionManager)wingRight_go.GetComponent(typeof(TransitionManager))).Move1Transition(animTimeCrash, wingRight_go, new Vector3(wingRight_go.transform.position.x - moveDistanceAnim, wingRight_go.transform.position.y, wingRight_go.transform.position.z));
		((TransitionManager)medalHolder_go.GetComponent(typeof(TransitionManager))).Move1Transition(animTimeCrash, medalHolder_go, new Vector3(medalHolder_go.transform.position.x, medalHolder_go.transform.position.y - moveDistanceAnim, medalHolder_go.transform.position.z));
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayWooshZoom();
		// Waits for the crash slides to land before shaking the parts and firing the impact
		// effects.
		yield return new WaitForSeconds(animTimeCrash);
		((TransitionManager)wingLeft_go.GetComponent(typeof(TransitionManager))).ShakeObject(wingLeft_go, 0.15f, 0.008f);
		((TransitionManager)wingRight_go.GetComponent(typeof(TransitionManager))).ShakeObject(wingRight_go, 0.15f, 0.008f);
		((TransitionManager)medalHolder_go.GetComponent(typeof(TransitionManager))).ShakeObject(medalHolder_go, 0.15f, 0.008f);
		// The big burst on the medal holder only runs on "high"; the gunshot sound always plays.
		if (graphicQuality == "high")
		{
			((GameManager)Camera.main.GetComponent(typeof(GameManager))).FxYellowBurst(300, medalHolder_go, 200, 50, true);
		}
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayGunshot();
		int glowIndex = 0;
		Component[] glowItems = transformsTop;
		int glowCount = glowItems.Length;
		while (glowIndex < glowCount)
		{
			GameObject go_go3 = ((Transform)glowItems[glowIndex]).gameObject;
			if (go_go3.name == "challpop_glow1" || go_go3.name == "challpop_glow2" || go_go3.name == "challpop_glow3")
			{
				((TransitionManager)go_go3.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go3, 0.8f);
			}
			glowIndex++;
		}
		((SpriteSpawner)medalObject_go.GetComponent(typeof(SpriteSpawner))).enabled = true;
		// Pause before the bottom half. TopHolder then rises 1 unit to make room, undoing Start's
		// offset.
		yield return new WaitForSeconds(1.35f);
		Camera.main.SendMessage("PlayEndMusic");
		((TransitionManager)TopHolder.GetComponent(typeof(TransitionManager))).Move1Transition(animTime, TopHolder, new Vector3(TopHolder.transform.position.x, TopHolder.transform.position.y + 1, TopHolder.transform.position.z));
		// Children under a parent whose name contains "Enemy" are skipped here, because
		// ShowEnemiesIcons fades them in. The OK button and text background are held back for
		// later. "challsuperglow" fades only to 0.5.
		Component[] transformsBottom = BottomHolder.GetComponentsInChildren(typeof(Transform));
		int bottomIndex = 0;
		Component[] bottomItems = transformsBottom;
		int bottomCount = bottomItems.Length;
		while (bottomIndex < bottomCount)
		{
			GameObject go_go4 = ((Transform)bottomItems[bottomIndex]).gameObject;
			if ((bool)(SpriteRenderer)go_go4.GetComponent(typeof(SpriteRenderer)) && !go_go4.transform.parent.name.Contains("Enemy"))
			{
				if (go_go4.name == "challsuperglow")
				{
					((TransitionManager)go_go4.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go4, 0.5f);
				}
				else if (go_go4.name != "challpop_okBtn" && go_go4.name != "challengePopupTextBg")
				{
					((TransitionManager)go_go4.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go4, 1f);
				}
			}
			// Next-challenge texts and both OK texts are also held back here, so they appear in
			// the later steps.
			if ((bool)(TextMesh)go_go4.GetComponent(typeof(TextMesh)) && go_go4.name != "challpop_NEXTCHALLENGE" && go_go4.name != "challpop_NEXTUITXT" && go_go4.name != okTxt.name && go_go4.name != okTxt2.name)
			{
				((TransitionManager)go_go4.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go4, 1f);
			}
			bottomIndex++;
		}
		yield return new WaitForSeconds(animTime);
		// Example: 12 starts ShowMedals(12); 25 shows the icon and counts its text from "00" up to
		// 25 over 1 s.
		if (medalsToShowNum < 20)
		{
			StartCoroutine(ShowMedals(medalsToShowNum));
		}
		else
		{
			medalIcon.SetActive(true);
			medalIconTxt.SetActive(true);
			((TextMesh)medalIconTxt.GetComponent(typeof(TextMesh))).text = "00";
			((TransitionManager)medalIconTxt.GetComponent(typeof(TransitionManager))).textCharacterSizeTransition(1f, medalIconTxt, 0.02f);
			((TransitionManager)medalIconTxt.GetComponent(typeof(TransitionManager))).TextstringTransition(1f, medalIconTxt, medalsToShowNum, 0f, "");
		}
		yield return new WaitForSeconds(0.2f);
		int textIndex = 0;
		Component[] textItems = transformsBottom;
		int textCount = textItems.Length;
		while (textIndex < textCount)
		{
			GameObject go_go5 = ((Transform)textItems[textIndex]).gameObject;
			if (go_go5.name == "challengePopupTextBg")
			{
				((TransitionManager)go_go5.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go5, 1f);
			}
			if (go_go5.name == "challpop_NEXTCHALLENGE" || go_go5.name == "challpop_NEXTUITXT")
			{
				((TransitionManager)go_go5.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go5, 1f);
			}
			textIndex++;
		}
		// Bands by stage − 1: below 7 → 3 icons, then 3 more per band of 9 (7–15 → 6, …, 43 and up
		// → 18). Example: selectdStage 10 gives 9, so 6 icons. These band edges are the same
		// stages that unlock areas in checkTouch.
		int number = ((ChallengeSystemManager)Camera.main.GetComponent(typeof(ChallengeSystemManager))).selectdStage - 1;
		int numberToShow = 0;
		print("icons to show num: " + number);
		if (number < 7)
		{
			numberToShow = 3;
		}
		if (number >= 7 && number < 16)
		{
			numberToShow = 6;
		}
		if (number >= 16 && number < 25)
		{
			numberToShow = 9;
		}
		if (number >= 25 && number < 34)
		{
			numberToShow = 12;
		}
		if (number >= 34 && number < 43)
		{
			numberToShow = 15;
		}
		if (number >= 43)
		{
			numberToShow = 18;
		}
		// Runs alongside the cat sliding back in; the wait below covers only the cat's slide, not
		// all the icon steps.
		StartCoroutine(ShowEnemiesIcons(numberToShow));
		((TransitionManager)masterCat_go.GetComponent(typeof(TransitionManager))).Move1Transition(animTime, masterCat_go, new Vector3(masterCat_go.transform.position.x - 2, masterCat_go.transform.position.y, masterCat_go.transform.position.z));
		yield return new WaitForSeconds(animTime);
		// The OK button is the last part shown; its collider and btnsActive are turned on together
		// so checkTouch can accept it.
		int buttonIndex = 0;
		Component[] buttonItems = transformsBottom;
		int buttonCount = buttonItems.Length;
		while (buttonIndex < buttonCount)
		{
			GameObject go_go6 = ((Transform)buttonItems[buttonIndex]).gameObject;
			if (go_go6.name == "challpop_okBtn")
			{
				((TransitionManager)go_go6.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go6, 1f);
				((BoxCollider2D)go_go6.GetComponent(typeof(BoxCollider2D))).enabled = true;
				btnsActive = true;
			}
			buttonIndex++;
		}
		((TransitionManager)okTxt.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, okTxt, 1f);
		((TransitionManager)okTxt2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, okTxt2, 1f);
	}

	/// <summary>
	/// Places medals in rows of up to 30 across four holders. The holder switch happens after a
	/// medal is placed, so the first holder gets indices 0–30, the second 31–60, the third 61–90
	/// and the fourth 91–120; indices above 120 are skipped. ShowPopup only passes values below 20,
	/// so one row is used from there.
	/// </summary>
	public virtual IEnumerator ShowMedals(int medalCout)
	{
		float xPos = 0f;
		float yPos = 0f;
		GameObject medalHolder = medalEarnedHolder_go;
		for (int i = 0; i < medalCout; i++)
		{
			if (i <= 120)
			{
				// The new medal is placed at the holder's world position, then parented, and then
				// given its local x and y within the row.
				GameObject newmedal = (GameObject)Instantiate(new GameObject(), new Vector3(medalHolder.transform.position.x, medalHolder.transform.position.y, medalHolder.transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				newmedal.transform.parent = medalHolder.transform;
				Vector3 localPosition = newmedal.transform.localPosition;
				localPosition.x = xPos;
				newmedal.transform.localPosition = localPosition;
				localPosition = newmedal.transform.localPosition;
				localPosition.y = yPos;
				newmedal.transform.localPosition = localPosition;
				Vector3 localScale = newmedal.transform.localScale;
				localScale.x = 0.75f;
				newmedal.transform.localScale = localScale;
				localScale = newmedal.transform.localScale;
				localScale.y = 0.75f;
				newmedal.transform.localScale = localScale;
				newmedal.layer = 14;
				SpriteRenderer newmedalSpriteRenderer = newmedal.AddComponent(typeof(SpriteRenderer)) as SpriteRenderer;
				newmedalSpriteRenderer.sprite = medalIcons[0];
				((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayScoreLoopSingle();
				if (i >= 30)
				{
					if (i == 30)
					{
						xPos = 0f;
						medalHolder = medalEarnedHolder_go2;
					}
					else if (i == 60)
					{
						xPos = 0f;
						medalHolder = medalEarnedHolder_go3;
					}
					else if (i == 90)
					{
						xPos = 0f;
						medalHolder = medalEarnedHolder_go4;
					}
					else
					{
						xPos += medalXSpace;
					}
				}
				else
				{
					xPos += medalXSpace;
				}
				// From the second medal on, the holder slides left by medalXSpace/4 over
				// medalAnimDelay. Each target is taken from the holder's position at that moment.
				if (i > 0)
				{
					((TransitionManager)medalHolder.GetComponent(typeof(TransitionManager))).Move1Transition(medalAnimDelay, medalHolder, new Vector3(medalHolder.transform.position.x - medalXSpace / 4, medalHolder.transform.position.y, medalHolder.transform.position.z));
				}
				yield return new WaitForSeconds(medalAnimDelay);
			}
		}
	}

	/// <summary>
	/// Slides in every icon in EnemiesIconsArray from enemiesAnimXDistance to the right, one every
	/// enemiesAnimDelay. The first howmany icons keep their colours and play a sword sound. The
	/// rest have their RGB set to 0, so they fade in black, and are sent AnimationStop.
	/// </summary>
	public virtual IEnumerator ShowEnemiesIcons(int howmany)
	{
		GameObject lastIcon = null;
		for (int j = 0; j < EnemiesIconsArray.Length; j++)
		{
			Component[] childTransforms = EnemiesIconsArray[j].GetComponentsInChildren(typeof(Transform));
			Vector3 iconPosition = EnemiesIconsArray[j].transform.position;
			iconPosition.x = EnemiesIconsArray[j].transform.position.x + enemiesAnimXDistance;
			EnemiesIconsArray[j].transform.position = iconPosition;
			((TransitionManager)EnemiesIconsArray[j].GetComponent(typeof(TransitionManager))).Move1Transition(enemiesAnimDelay, EnemiesIconsArray[j], new Vector3(EnemiesIconsArray[j].transform.position.x - enemiesAnimXDistance, EnemiesIconsArray[j].transform.position.y, EnemiesIconsArray[j].transform.position.z));
			if (j <= howmany - 1)
			{
				((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySwordKling();
			}
			int k = 0;
			Component[] array = childTransforms;
			int length = array.Length;
			while (k < length)
			{
				GameObject child = ((Transform)array[k]).gameObject;
				if ((bool)(SpriteRenderer)child.GetComponent(typeof(SpriteRenderer)))
				{
					// The colour channels are zeroed before the fade, so only alpha changes during
					// the transition and the icon stays black.
					if (j > howmany - 1)
					{
						Color iconColor = ((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))).color;
						iconColor.r = 0f;
						((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))).color = iconColor;
						iconColor = ((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))).color;
						iconColor.g = 0f;
						((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))).color = iconColor;
						iconColor = ((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))).color;
						iconColor.b = 0f;
						((SpriteRenderer)child.GetComponent(typeof(SpriteRenderer))).color = iconColor;
						((TransitionManager)child.GetComponent(typeof(TransitionManager))).Opacity1Transition(enemiesAnimDelay, child, 1f);
						EnemiesIconsArray[j].SendMessage("AnimationStop", SendMessageOptions.DontRequireReceiver);
					}
					else
					{
						((TransitionManager)child.GetComponent(typeof(TransitionManager))).Opacity1Transition(enemiesAnimDelay, child, 1f);
					}
				}
				k++;
			}
			// lastIcon is only assigned when howmany is between 1 and the array length. On the
			// final icon, that last earned icon is sent KillAnimationPlayToIdle.
			if (j == howmany - 1)
			{
				lastIcon = EnemiesIconsArray[j];
			}
			if (j == EnemiesIconsArray.Length - 1)
			{
				lastIcon.SendMessage("KillAnimationPlayToIdle", SendMessageOptions.DontRequireReceiver);
			}
			yield return new WaitForSeconds(enemiesAnimDelay);
		}
	}

	/// <summary>
	/// Spawns one star at x 3.2 with a random height (0.5–3.77), alpha (0.2–0.6) and uniform scale
	/// (0.2–0.4). It moves to x −6.2 over moveTime and is destroyed after the same time. The
	/// move-time range has equal bounds, so it is always 0.5 s.
	/// </summary>
	public virtual void StarsTransitionsSpawn3()
	{
		float posY = UnityEngine.Random.Range(0.5f, 3.77f);
		float moveTime = UnityEngine.Random.Range(0.5f, 0.5f);
		float alpha = UnityEngine.Random.Range(0.2f, 0.6f);
		float scale = UnityEngine.Random.Range(0.2f, 0.4f);
		GameObject spr = (GameObject)Instantiate(starTransition3_prefab, new Vector3(3.2f, posY, -9.017f), starTransition3_prefab.transform.rotation);
		Color color = ((SpriteRenderer)spr.GetComponent(typeof(SpriteRenderer))).color;
		color.a = alpha;
		((SpriteRenderer)spr.GetComponent(typeof(SpriteRenderer))).color = color;
		((TransitionManager)spr.GetComponent(typeof(TransitionManager))).Move1Transition(moveTime, spr, new Vector3(-6.2f, spr.transform.position.y, spr.transform.position.z));
		((DestroyAfterTime)spr.GetComponent(typeof(DestroyAfterTime))).enabled = true;
		((DestroyAfterTime)spr.GetComponent(typeof(DestroyAfterTime))).destroyAfter = moveTime;
		Vector3 localScale = spr.transform.localScale;
		localScale.x = scale;
		spr.transform.localScale = localScale;
		localScale = spr.transform.localScale;
		localScale.y = scale;
		spr.transform.localScale = localScale;
	}

	public virtual void Update()
	{
		if (starTransition3_bol)
		{
			// Countdown in seconds. When it goes below 0 a star spawns and the timer resets; at
			// most one star spawns per frame.
			starTransition3SpawnTime_curr -= 1 * Time.deltaTime;
			if (!(starTransition3SpawnTime_curr >= 0f))
			{
				StarsTransitionsSpawn3();
				starTransition3SpawnTime_curr = starTransition3SpawnTime;
			}
		}
		// On Android and iPhone only the first touch's Began phase counts; elsewhere a left mouse
		// press counts. Either way the screen position goes to checkTouch.
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				object pos = (Vector3)Input.GetTouch(0).position;
				StartCoroutine(checkTouch(pos));
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			StartCoroutine(checkTouch(Input.mousePosition));
		}
	}

	/// <summary>
	/// Converts the screen point with the GUI camera and tests the 2D collider under it. Both
	/// platform branches do the same conversion.
	/// </summary>
	public virtual IEnumerator checkTouch(object pos)
	{
		Vector3 wp3 = default(Vector3);
		Vector2 touchPos = default(Vector2);
		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
		}
		else
		{
			wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			touchPos = new Vector2(wp3.x, wp3.y);
		}
		Collider2D hit = Physics2D.OverlapPoint(touchPos);
		// A hit counts only if its object's name equals the OK button's name and the button has
		// been enabled.
		if (btnsActive && (bool)hit && hit.transform.gameObject.name == okBtn.name)
		{
			btnsActive = false;
			ChallengeSystemManager ChallengeManager = (ChallengeSystemManager)Camera.main.GetComponent(typeof(ChallengeSystemManager));
			print("unlock check:" + ChallengeManager.selectdStage + "/" + ChallengeManager.currChallengeIteration);
			// A plain close happens when selectdStage + 1 differs from currChallengeIteration.
			// Destroy takes effect at the end of the frame, so the time-scale change and the
			// ShowEndGUI message after it still run.
			if (ChallengeManager.selectdStage + 1 != ChallengeManager.currChallengeIteration)
			{
				HidePopup();
				yield return new WaitForSeconds(animTime);
				Destroy(gameObject);
				Time.timeScale = 1.5f;
				Camera.main.SendMessage("ShowEndGUI", null, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				int stage = ChallengeManager.selectdStage;
				print("area unlock num is: " + stage);
				// The stage maps to an area number: 7→2, 16→3, 25→4, 34→5, 43→6. The popup stays
				// on screen with its OK collider off while the area-unlocked popup shows.
				if (stage == 7 || stage == 16 || stage == 25 || stage == 34 || stage == 43)
				{
					if (stage == 7)
					{
						areaUnlockedInt = 2;
					}
					if (stage == 16)
					{
						areaUnlockedInt = 3;
					}
					if (stage == 25)
					{
						areaUnlockedInt = 4;
					}
					if (stage == 34)
					{
						areaUnlockedInt = 5;
					}
					if (stage == 43)
					{
						areaUnlockedInt = 6;
					}
					areaunlockedPopup_go = (GameObject)Instantiate(areaunlockedPopupPrefab, new Vector3(areaunlockedPopupPrefab.transform.position.x, areaunlockedPopupPrefab.transform.position.y, areaunlockedPopupPrefab.transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
					areaunlockedPopup_go.SendMessage("SetPopup", areaUnlockedInt);
					((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickBack();
					((BoxCollider2D)okBtn.GetComponent(typeof(BoxCollider2D))).enabled = false;
					((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayGlitter();
				}
				else
				{
					// Every other stage on the unlock path goes to the money reward and
					// self-destroy.
					StartCoroutine(EndChallengePopup());
				}
			}
		}
	}

	/// <summary>
	/// Hides the popup, creates the money popup and sends it a two-element array [min, max] as the
	/// reward range, then destroys this popup after animTime. Bands are 50 coins for challenge 8 or
	/// below, then 25 more per band of 9 (the 45–54 band covers 10), up to 350 above 108. Example:
	/// challengeNumber 20 gives 100, 100.
	/// </summary>
	public virtual IEnumerator EndChallengePopup()
	{
		HidePopup();
		GameObject moneyaddPopup_obj = (GameObject)Instantiate(moneyaddPopup_prefab, new Vector3(moneyaddPopup_prefab.transform.position.x, moneyaddPopup_prefab.transform.position.y, moneyaddPopup_prefab.transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
		int amountMin = 0;
		int amountMax = 0;
		if (challengeNumber <= 8)
		{
			amountMin = 50;
			amountMax = 50;
		}
		if (challengeNumber > 8 && challengeNumber <= 17)
		{
			amountMin = 75;
			amountMax = 75;
		}
		if (challengeNumber > 17 && challengeNumber <= 26)
		{
			amountMin = 100;
			amountMax = 100;
		}
		if (challengeNumber > 26 && challengeNumber <= 35)
		{
			amountMin = 125;
			amountMax = 125;
		}
		if (challengeNumber > 35 && challengeNumber <= 44)
		{
			amountMin = 150;
			amountMax = 150;
		}
		if (challengeNumber > 44 && challengeNumber <= 54)
		{
			amountMin = 175;
			amountMax = 175;
		}
		if (challengeNumber > 54 && challengeNumber <= 63)
		{
			amountMin = 200;
			amountMax = 200;
		}
		if (challengeNumber > 63 && challengeNumber <= 72)
		{
			amountMin = 225;
			amountMax = 225;
		}
		if (challengeNumber > 72 && challengeNumber <= 81)
		{
			amountMin = 250;
			amountMax = 250;
		}
		if (challengeNumber > 81 && challengeNumber <= 90)
		{
			amountMin = 275;
			amountMax = 275;
		}
		if (challengeNumber > 90 && challengeNumber <= 99)
		{
			amountMin = 300;
			amountMax = 300;
		}
		if (challengeNumber > 99 && challengeNumber <= 108)
		{
			amountMin = 325;
			amountMax = 325;
		}
		if (challengeNumber > 108)
		{
			amountMin = 350;
			amountMax = 350;
		}
		Array array = (Array)(System.Array)new int[2]
		{
			amountMin,
			amountMax
		};
		// SetAmount is sent before ShowPopup, so the amount is in place when the money popup
		// starts showing.
		moneyaddPopup_obj.SendMessage("SetAmount", array, SendMessageOptions.DontRequireReceiver);
		moneyaddPopup_obj.SendMessage("ShowPopup", null, SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(animTime);
		// The wait matches HidePopup's fade time, so the fade-out finishes before the object goes
		// away.
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
