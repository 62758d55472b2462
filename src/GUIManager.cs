using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUIManager : MonoBehaviour
{
	[System.NonSerialized]
	private bool goldRushModeOn_bol = false;
	public GameObject crystalCountTop;
	public GameObject crystalCountBot;

	public GameObject gr_coinsCointTop_pref;
	public GameObject gr_timerBottom_pref;

	/// <summary>
	/// Instances created by GoldRushModeSet and null until then; GoldRushPlusCoins and the gold
	/// rush branch of changeGUIColor write to them directly.
	/// </summary>
	private GameObject gr_coinsCointTop_go;
	private GameObject gr_timerBottom_go;

	public int originalWidth = 480;  // the width of the GUI for which this script was designed
	public int originalHeight = 320;  // the height of the GUI for which this script was designed

	private Vector3 scale;

	public GUISkin guiSkin;
	public GUISkin guiSkinBigWhite;
	public Texture2D awardIcon;
	public Texture2D soulIcon;
	public Texture2D incomingIcon;
	public Texture2D incomingIconRight;

	public GameObject incomingObjRight;
	public GameObject incomingObjLeft;

	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Texture2D replayImg;
	public Texture2D shopImg;
	public Texture2D optionsImg;
	public Texture2D optionsImgSmall;
	public Texture2D skinsImg;
	public Texture2D menuImg;
	public Texture2D pointsImg;
	public GameObject pointsGO_1;
	public GameObject pointsGO_2;
	public GameObject pointsGO_3;

	/// <summary>
	/// Crystals collected toward the current challenge. Start, ResetScore and CleanAfterTutorialGUI
	/// zero it, AwardsPlusOne and AwardsPlusOneSpacePortal raise it, and it forms the left half of
	/// the challenge label.
	/// </summary>
	private float awardCount = 0;
	private string awardCountString;
	private float soulCount = 0;
	/// <summary>
	/// Souls gathered since the last attack crystal; SoulPlusOne sets it back to 0 once it reaches
	/// attackCrystalSpawnDivider outside tutorial mode.
	/// </summary>
	public float soulTrueCount = 0;////玩家的魂数值

	private string soulCountString;
	private Rect progressFillRectangle;
	public float progressWidth;
	public float progressHeight;
	public float progressPaddingY;
	public float progressPaddingX;
	/// <summary>
	/// Crystals counted since PlaceCrystalGUIIcons last reset it; UpdateGUIAwardIcons compares it
	/// with progressCap to decide when the level's progress row is full.
	/// </summary>
	private float progressCount;
	/// <summary>
	/// Number of progress icons laid out by PlaceCrystalGUIIcons, and the count at which the
	/// level-end sequence starts.
	/// </summary>
	public float progressCap;
	private float progressBarWidth;
	public float progressBarAnimDuration;
	private float progressBarAnimStartTime;
	private float progressBarAnim_t;
	private float progressBarAnimEndNum;
	private float progressBarAnimStartNum;
	private bool progressBarAnimOn_bol = false;
	private float guiChangeColorDuration;
	private float guiChangeColorStartTime;
	private float guiChangeColor_t;
	private Color guiChangeColorEndCol;
	private Color guiChangeColorStartCol;
	private float guiChangeColorEndOpacity;
	private float guiChangeColorStartOpacity;
	/// <summary>
	/// Target opacity of the last changeGUIColor call, used as the start of the next fade, so a new
	/// fade begins from the previous target even if that fade had not finished.
	/// </summary>
	private float guiOpacity;
	private bool guiChangeColorOn_bol = false;

	private Color guiColor = new Color(1, 1, 1, 0);
	private GameObject[] gameManagerObj;
	private GameManager gameManager;
	private float powerLvl;

	private Color endGuiColor = new Color(1, 1, 1, 0);
	private bool endGuiShow_bol = false;
	public float endGuiShow_Duration;
	private float endGuiShow_StartTime;
	private float endGuiShow_t;
	private Color endGuiShow_startCol;

	private GUIStyle guiStyle = new GUIStyle();
	private GUIStyle guiStyleBigWhite = new GUIStyle();

	private bool incomingShowCount_bol = false;
	public float incomingShow_duration;
	public float incomingShowBliking_Count;
	private float incomingShow_durationCurr;
	private float incomingShowBliking_CountCurr;
	private bool incomingShowOn_bol = false;

	private Color levelInfoColor = new Color(1, 1, 1, 0);
	private Color levelInfoStartCol;
	private Color levelInfoEndCol;
	private float levelInfo_t;
	private float levelInfoDuration;
	private float levelInfoStartTime;
	private bool levelInfo_boolean = false;
	private string levelInfoTextString;

	private float showInc_t;
	private float showInc_duration;
	private float showInc_startTime;
	private Color showIncAlpha;

	public int attackCrystalSpawnDivider;  ///Attack ability cristal spawnes

	public Sprite[] guiTextObjArray;

	public GameObject gameGuiObj;

	private int totalAwardCount = 0;

	private float opacity1DurationFix;
	private float progressBarAnimDurationFix;
	private float guiChangeColorDurationFix;
	private float levelInfoDurationFix;

	private float warningtickingCount = 1;
	private bool warningtickingCountOn = false;
	private int warningTicksCount;

	public GameObject audioSourceObj;
	public GameObject saveManager_go;

	public GameObject crystalCountChallTxt1_go;
	public GameObject crystalCountChallTxt2_go;
	private int requiredCrystals = 0;////required to complete the challenge
	private int _challNum;
	private int[] arr;
	private int currentChallengeCounterGoalNumber;
	private string currentChallengeCounterGoalString;

	/// <summary>
	/// One-shot guards for the last seconds of the play countdown: UpdatePlayTime clears each one
	/// as it plays its shake or tick, and sets them all back once more than six seconds remain.
	/// </summary>
	private bool beforeAlertShake = true;
	private bool alert4 = true;
	private bool alert3 = true;
	private bool alert2 = true;
	private bool alert1 = true;

	public GameObject diceBtn_Obj;
	public GameObject questInfo_go;
	public GameObject headBonus1_go;
	public GameObject headBonus2_go;
	public GameObject headBonus3_go;

	private bool headCountdown = false;
	private float startTime;
	private int restSeconds;
	private int roundedRestSeconds;
	private int displaySeconds;
	private int displayMinutes;
	public int countDownSeconds;
	public GameObject countDownTxt;
	public GameObject countDownTxt2;
	public Color countDownEndColor;

	private RuntimePlatform platform = Application.platform;

	private float opacity1StartTime;
	private bool opacity1_bol = false;
	private float opacity1_t;
	private float opacity1EndPos;
	private float opacity1StartPos;
	private float opacity1Duration;

	public GameObject guiPopup;
	public GameObject guiPopupHolder;
	public GameObject guipopup;
	public GameObject guiExitPopup;
	private GameObject guiExitPopupClone;

	public GameObject diffEasyBtn_Obj;
	public GameObject diffMediumBtn_Obj;
	public GameObject diffHardBtn_Obj;
	public GameObject gameBtnLeft_Obj;
	public GameObject gameBtnRight_Obj;

	private Color guiColorOnPauseClick;

	public Camera cameraGui;

	public GameObject easyInfo_go;
	public GameObject mediumInfo_go;
	public GameObject hardInfo_go;
	public GameObject easyInfoBar_go;
	public GameObject mediumInfoBar_go;
	public GameObject hardInfoBar_go;
	private bool IsOpenStartMusic = false;		//是否打开设置界面,显示游戏开始音效

	private bool endBtnsMove_bol = false;
	private float endBtnsMove_t;
	private float endBtnsMoveDuration = 0.5f;
	private float endBtnsMoveStartTime;
	private float endBtnsMoveLength = 1.5f;
	private float endBtnsnMoveStartPos;
	private float endBtnsMoveEndPos;
	public GameObject replayBtn;

	private bool tutorialBtnMove_bol = false;
	private float tutorialBtnMove_t;
	private float tutorialBtnMoveDuration = 0.5f;
	private float tutorialBtnMoveStartTime;
	private float tutorialBtnMoveLength = -1.5f;
	private float tutorialBtnMoveStartPos;
	private float tutorialBtnMoveEndPos;
	public GameObject tutorialBtn_Obj;

	private bool diffButtonsMove_bol = false;
	private float diffButtonsMove_t;
	private float diffButtonsMoveDuration = 0.5f;
	private float diffButtonsMoveStartTime;
	private float diffButtonsMoveLength = 1.5f;
	private float diffButtonsMoveStartPos;
	private float diffButtonsMoveEndPos;

	private bool diceBtnEnabled_bol = true;////is needed for new Tutorial to prevent the hardmode and levelChanged when it is not needed

	////Score vars
	private int ninjaCount = 0;
	private int samuraiCount = 0;
	private int runnerCount = 0;
	private int redCount = 0;
	private int blueCount = 0;
	private int blackCount = 0;
	private int yellowCount = 0;
	private float gameplayTime = 0;
	private bool gameplayCounter = false;
	private GameObject ninjaCountObj;
	private GameObject runnerCountObj;
	private GameObject samuraiCountObj;
	private GameObject eg_ninjaHead;
	private GameObject eg_runnerHead;
	private GameObject eg_samuraiHead;
	private GameObject crystalTotalCountObj;
	private GameObject crystalTotalCountObj_2;
	private GameObject crystalToGoObj;
	private GameObject eg_crysico;
	private GameObject eg_blue;
	private GameObject timeCountObj;
	private GameObject timeCountObj_2;
	private GameObject timeCountAddObj;
	private GameObject eg_red;
	private GameObject scoreObj;
	private GameObject scoreObj_2;
	private GameObject scoreAddObj;
	private GameObject scoreLine;
	private GameObject scoreLine2;
	private GameObject levelInfoObj;
	private GameObject levelInfoObj2;
	private GameObject levelInfoAddObj;
	private GameObject levelInfoAddObj_2;
	private GameObject levelInfoAddObj2;
	private GameObject eg_violet;
	private GameObject progressIco;
	private GameObject progressIcoLines;
	private GameObject progressIcoTxt;
	private GameObject eg_bg;
	/// <summary>
	/// Weighted score rebuilt from the counters by SetTotalScore; shown by UpdateScoreInfo and
	/// SetScore and handed to the end screen by ShowEndGUI.
	/// </summary>
	private float TotalScore;
	private int crystalTotal;
	private int comboScorePoints = 0;//added to totalScore when crit strikes
	public GameObject totalScoreText_obj;
	public GameObject totalScoreText_obj2;

	///EndGUI Stuff
	public GameObject endGuiHolder;
	public GameObject endGuiPrefab;

	public GameObject yellowStarPref;
	public GameObject redStarPref;
	public GameObject blueStarPref;
	public GameObject violetStarPref;

	public int totalCrystalsProgress;
	private GameObject endGuiObj;

	/// <summary>
	/// Holds GUI.matrix values pushed by BeginGUI and popped by EndGUI, so the two calls must come
	/// in pairs.
	/// </summary>
	private UnityScript.Lang.Array stack = new UnityScript.Lang.Array();

	////Randomize Challenges
	private int randomChallNum;

	private int coinsCount;
	public GameObject awardCountObj;
	public GameObject awardCountIconObj;
	public GameObject globalCoinsCountObj;

	public GameObject soulCountObj;
	public GameObject soulCountBar;
	public GameObject souldCountIcon;

	public GameObject soulFlyingObj_prefab;////flying ball
	public float soulFlyingTime;
	public GameObject soulmeterHolder;
	public GameObject awardGuiIcoPrefab;
	public GameObject awardGuiObjectsHoler;
	/// <summary>
	/// Progress icons created by PlaceCrystalGUIIcons in left-to-right order; UpdateGUIAwardIcons
	/// lights them one at a time, using awardGuiIcon_Current as the index.
	/// </summary>
	private ArrayList awardGuiIconsArray = new ArrayList();
	private GameObject awardGuiIcoObj;
	/// <summary>
	/// Index of the next icon to light, which is also the count of icons already started; kept as a
	/// float and cast when indexing the list.
	/// </summary>
	private float awardGuiIcon_Current = 0;

	public GameObject awardFlyinngShape_pref;////Flying Shape
	public float awardFlyingTime;

	public GameObject coinFlyingObject_prefab;
	public float coinIconFlyTime;
	/// <summary>
	/// Read from DataManager each time the progress row fills; the boss check reads its first six
	/// entries, so the list needs at least six.
	/// </summary>
	private int[] bossLevelsList;
	/// <summary>
	/// Set only by SetLevelInfo and compared with the boss level list; the small-game and
	/// end-screen code read gameManager.currentLevel instead.
	/// </summary>
	private int currentLevel;

	private int goldRushCoint = 0;

	public void GoldRushCall()
	{
		// The flag is set before the objects are built, and changeGUIColor checks it to decide
		// whether to fade them.
		goldRushModeOn_bol = true;
		GoldRushModeSet();
	}

	public void GoldRushModeSet()
	{
		// Both overlays are spawned at their prefab positions, and the normal crystal counters are
		// hidden so only the gold rush counter and timer show.
		gr_coinsCointTop_go = (GameObject)Instantiate(gr_coinsCointTop_pref, gr_coinsCointTop_pref.transform.position, new Quaternion(0, 0, 0, 0));
		gr_timerBottom_go = (GameObject)Instantiate(gr_timerBottom_pref, gr_timerBottom_pref.transform.position, new Quaternion(0, 0, 0, 0));

		crystalCountTop.SetActive(false);
		crystalCountBot.SetActive(false);
	}

	public float GetAwardCount()
	{
		return awardCount;
	}

	public void Start()
	{
		totalAwardCount = 0;
		// These lookups by name overwrite any value assigned in the Inspector; if no object has
		// that name the field becomes null and later calls through it fail.
		audioSourceObj = GameObject.Find("AudioSource");
		saveManager_go = GameObject.Find("SaveLoadHq");
		// Uses the first object tagged MainCamera; with none the array is empty, the index throws
		// and the rest of Start does not run.
		gameManagerObj = GameObject.FindGameObjectsWithTag("MainCamera");	// find main camera and store it in variable
		gameManager = gameManagerObj[0].GetComponent<GameManager>();			// get access to gameManager script inside main camera

		// Sets the full bar texture to tile rather than clamp at its edges.
		progressBarFull.wrapMode = TextureWrapMode.Repeat;
		awardCount = 0;
		awardCountString = "" + awardCount;
		soulCount = 0;
		soulCountString = "" + soulCount;
	}

	/// <summary>
	/// Sets the goal to six crystals per challenge number and writes a "current/goal" label,
	/// padding single digits to two. For challNum 2 with awardCount 3 the label is "03/12"; for
	/// challNum 1 with none collected it is "00/06". Values of three or more digits are not padded.
	/// </summary>
	public void SetChallengeInfo(int challNum)
	{
		_challNum = challNum;
		string awardString = "";
		string awardString2 = "";

		awardString = (challNum * 6).ToString();
		requiredCrystals = challNum * 6;////////////////////////////requiredCrystals
		if (awardString.Length == 1) awardString = "0" + awardString;
		awardString2 = awardCount.ToString();
		if (awardString2.Length == 1) awardString2 = "0" + awardString2;

		string awardString_final = awardString2 + "/" + awardString;

		currentChallengeCounterGoalString = awardString;
		currentChallengeCounterGoalNumber = challNum * 6;

		crystalCountChallTxt1_go.GetComponent<TextMesh>().text = awardString_final;

		if (challNum >= 3)
		{
			// For challNum 4, arr is {6, 12, 18, 24}, the running goal at the end of each level;
			// AwardsPlusOne reads it to place the small-game trigger inside the current level's
			// span, so the current level must not exceed challNum.
			arr = new int[challNum];

			for (int h = 0; h < challNum; h++)
			{
				arr[h] = (h + 1) * 6;
			}

			// Random.Range with ints excludes its upper bound: challNum 3 always gives 1, and
			// challNum 5 gives 1, 2 or 3.
			int t = Random.Range(1, (challNum - 1));///Removed First and Last element from randomisation
			// AwardsPlusOne runs the small-game logic only while this stored value is above zero,
			// and lowers it by one each time a portal spawns.
			PlayerPrefs.SetInt("RandomChallNumOpenSmallGame", t);///randomNumber
			PlayerPrefs.Save();
		}
	}

	public int GetChallengeRemainingCrysCount()
	{
		// Goes negative once awardCount passes the goal; a goal of 12 with 14 collected returns
		// -2.
		int cryCount = (int)(requiredCrystals - awardCount);
		return cryCount;
	}

	public int GetChallengeTotalCrysCount()
	{
		// Returns the challenge number given to SetChallengeInfo, not the crystal goal, which is
		// six times this value.
		return _challNum;
	}

	public void UpdateChallengeCount()
	{
		///Proboly works only if start is awardcount is 0
		string awardString = currentChallengeCounterGoalString;
		// Rewrites the label from the cached goal string and the current awardCount. Before
		// SetChallengeInfo has run, the goal string is null and concatenates as empty, giving a
		// label like "03/".
		string awardString2 = awardCount.ToString();
		if (awardString2.Length == 1) awardString2 = "0" + awardString2;
		string awardString_final = awardString2 + "/" + awardString;

		crystalCountChallTxt1_go.GetComponent<TextMesh>().text = awardString_final;
	}

	///// Prepocalisps objects
	public void GUIObjectsFall()
	{
		// Objects are found by tag on each call, and each must carry a Rigidbody2D. A random
		// gravity scale between 0.1 and 0.3 makes them drop at different speeds.
		GameObject[] guiObjs = GameObject.FindGameObjectsWithTag("GUIObject");
		foreach (GameObject i in guiObjs)
		{
			float rndGrav = Random.Range(0.1f, 0.3f);
			i.GetComponent<Rigidbody2D>().gravityScale = rndGrav;
		}
	}

	public void updateGUIGameObjects()
	{
		// Shows awardCountString as up to three digit sprites, with the first digit on pointsGO_1.
		// "42" shows 4, then 2, then the zero sprite in the third slot. guiTextObjArray must hold
		// sprites indexed by digit 0–9, and digits past the third are not shown.
		GameObject[] counter_arr = new GameObject[] { pointsGO_1, pointsGO_2, pointsGO_3 };
		for (int i = 0; i < counter_arr.Length; i++)
		{
			if (i <= awardCountString.Length - 1)
			{
				// Parsing one character at a time assumes the string holds only digits, which
				// holds while it is built from a non-negative count.
				int crystNum = int.Parse(awardCountString[i].ToString());
				counter_arr[i].GetComponent<SpriteRenderer>().sprite = guiTextObjArray[crystNum];
			}
			else
			{
				counter_arr[i].GetComponent<SpriteRenderer>().sprite = guiTextObjArray[0];
			}
		}
	}

	public void ShowHeadStartObjects()
	{
		// startTime must be set before headCountdown turns on, because Update calls UpdateHeadTime
		// on the next frame and measures from it.
		startTime = Time.time;
		headCountdown = true;

		// The quest panel slides down 2 units while the three head-start bonus panels slide up 2,
		// all over 0.5 seconds; HideHeadStartObjects applies the opposite offsets.
		questInfo_go.GetComponent<TransitionManager>().Move1Transition(0.5f, questInfo_go, new Vector3(questInfo_go.transform.position.x, (questInfo_go.transform.position.y - 2), questInfo_go.transform.position.z));

		int i = 1;
		// Makes both countdown texts fully opaque; only the alpha changes, so their color is kept.
		Color col = countDownTxt.GetComponent<TextMesh>().color;
		col.a = i;
		countDownTxt.GetComponent<TextMesh>().color = col;

		int j = 1;
		Color col2 = countDownTxt2.GetComponent<TextMesh>().color;
		col2.a = j;
		countDownTxt2.GetComponent<TextMesh>().color = col2;

		headBonus1_go.GetComponent<TransitionManager>().Move1Transition(0.5f, headBonus1_go, new Vector3(headBonus1_go.transform.position.x, (headBonus1_go.transform.position.y + 2), headBonus1_go.transform.position.z));
		headBonus2_go.GetComponent<TransitionManager>().Move1Transition(0.5f, headBonus2_go, new Vector3(headBonus2_go.transform.position.x, (headBonus2_go.transform.position.y + 2), headBonus2_go.transform.position.z));
		headBonus3_go.GetComponent<TransitionManager>().Move1Transition(0.5f, headBonus3_go, new Vector3(headBonus3_go.transform.position.x, (headBonus3_go.transform.position.y + 2), headBonus3_go.transform.position.z));
	}

	public void HideHeadStartObjects()
	{
		// Each object is null-checked, so this can run after some of them have been destroyed.
		if (questInfo_go != null) questInfo_go.GetComponent<TransitionManager>().Move1Transition(0.5f, questInfo_go, new Vector3(questInfo_go.transform.position.x, (questInfo_go.transform.position.y + 2), questInfo_go.transform.position.z));
		if (headBonus1_go != null) headBonus1_go.GetComponent<TransitionManager>().Move1Transition(0.5f, headBonus1_go, new Vector3(headBonus1_go.transform.position.x, (headBonus1_go.transform.position.y - 2), headBonus1_go.transform.position.z));
		if (headBonus2_go != null) headBonus2_go.GetComponent<TransitionManager>().Move1Transition(0.5f, headBonus2_go, new Vector3(headBonus2_go.transform.position.x, (headBonus2_go.transform.position.y - 2), headBonus2_go.transform.position.z));
		if (headBonus3_go != null) headBonus3_go.GetComponent<TransitionManager>().Move1Transition(0.5f, headBonus3_go, new Vector3(headBonus3_go.transform.position.x, (headBonus3_go.transform.position.y - 2), headBonus3_go.transform.position.z));

		// headCountdown is cleared before the texts are destroyed, so Update stops calling
		// UpdateHeadTime, which writes to those texts.
		headCountdown = false;
		if (countDownTxt != null) Destroy(countDownTxt);
		if (countDownTxt2 != null) Destroy(countDownTxt2);
	}

	public void UpdateHeadTime()
	{
		// The int cast truncates toward zero, so CeilToInt changes nothing after it. With
		// countDownSeconds 10 and 3.4 s passed, 6.6 becomes 6 and the text reads "00:06".
		float timePassed = Time.time - startTime;
		restSeconds = (int)(countDownSeconds - timePassed);
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		displaySeconds = roundedRestSeconds % 60;
		displayMinutes = roundedRestSeconds / 60;

		string textString = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
		countDownTxt.GetComponent<TextMesh>().text = textString;
		countDownTxt2.GetComponent<TextMesh>().text = textString;

		// The text reads "00:00" once less than one second remains; the countdown then stops and
		// the GameManager on this same object closes the head start.
		if (textString == "00:00")
		{
			headCountdown = false;
			gameObject.GetComponent<GameManager>().HeadStartCloseFirstGameStart();
		}
	}

	public void StartPlayCounter(float countTime)
	{
	}

	public void PlayCounterStop()
	{
	}

	public void PlayCounterResume()
	{
	}

	public void PlayCounterAddTime(float addTime)
	{
	}

	public void ClockWarningTicking()
	{
	}

	public void ClockWarningUpdate()
	{
	}

	///// Play Time
	private bool playCountdown = false;
	private float playStartTime;
	private int playRestSeconds;
	private int playRoundedRestSeconds;
	private int playDisplaySeconds;
	private int playDisplayMinutes;
	public int playCountDownSeconds;
	public GameObject playCountDownTxt;
	public GameObject playCountDownTxt2;

	private int playtimeAddValue;///currentAddTime
	private bool playcountdownWasStoppedBeforeUpdate = false;

	public Color playtimeNormalColor1;
	public Color playtimeNormalColor2;

	public Color playtimeAddColor1;
	public Color playtimeAddColor2;

	public Color playtimeAlertColor1;
	public Color playtimeAlertColor2;

	/// <summary>
	/// Runs one check of the play countdown as a coroutine, so it executes only when started with
	/// StartCoroutine. It recolors and shakes the texts in the last seconds, plays ticks, and on
	/// "00:00" ends the run.
	/// </summary>
	public IEnumerator UpdatePlayTime()
	{
		float timePassed = Time.time - playStartTime;
		playRestSeconds = (int)(playCountDownSeconds - timePassed);

		// Above six seconds every alert guard is re-armed, so time added back re-enables the
		// warnings; at exactly six neither branch runs.
		if (playRestSeconds > 6)
		{
			beforeAlertShake = true;
			warningtickingCountOn = false;
			warningtickingCount = 1;
			alert4 = true;
			alert3 = true;
			alert2 = true;
			alert1 = true;
		}

		if (playRestSeconds < 6)
		{
			// Only the r, g and b channels of the alert colors are copied, so each text keeps its
			// current alpha.
			float r1 = playtimeAlertColor1.r;
			Color colAr1 = playCountDownTxt.GetComponent<TextMesh>().color;
			colAr1.r = r1;
			playCountDownTxt.GetComponent<TextMesh>().color = colAr1;

			float g1 = playtimeAlertColor1.g;
			Color colAr2 = playCountDownTxt.GetComponent<TextMesh>().color;
			colAr2.g = g1;
			playCountDownTxt.GetComponent<TextMesh>().color = colAr2;

			float b1 = playtimeAlertColor1.b;
			Color colAr3 = playCountDownTxt.GetComponent<TextMesh>().color;
			colAr3.b = b1;
			playCountDownTxt.GetComponent<TextMesh>().color = colAr3;

			float r = playtimeAlertColor2.r;
			Color colA1 = playCountDownTxt2.GetComponent<TextMesh>().color;
			colA1.r = r;
			playCountDownTxt2.GetComponent<TextMesh>().color = colA1;

			float g = playtimeAlertColor2.g;
			Color colA2 = playCountDownTxt2.GetComponent<TextMesh>().color;
			colA2.g = g;
			playCountDownTxt2.GetComponent<TextMesh>().color = colA2;

			float b = playtimeAlertColor2.b;
			Color colA3 = playCountDownTxt2.GetComponent<TextMesh>().color;
			colA3.b = b;
			playCountDownTxt2.GetComponent<TextMesh>().color = colA3;

			// The shake and the alert sound play once, when the time first drops below six
			// seconds.
			if (beforeAlertShake == true)
			{
				beforeAlertShake = false;
				playCountDownTxt.GetComponent<TransitionManager>().ShakeObject(playCountDownTxt, 0.06f, 0.002f);
				playCountDownTxt2.GetComponent<TransitionManager>().ShakeObject(playCountDownTxt2, 0.06f, 0.002f);
				audioSourceObj.GetComponent<AudioSourceController>().PlayTimeoutAlert();
			}

			// Each guard plays one tick as the whole seconds left fall below 5, 4, 3 and 2, giving
			// four ticks after the alert. If one call sees several thresholds crossed, all of
			// their ticks play in that call.
			if (playRestSeconds < 5 && alert1 == true)
			{
				alert1 = false;
				audioSourceObj.GetComponent<AudioSourceController>().PlayTimeoutTickl();
			}
			if (playRestSeconds < 4 && alert2 == true)
			{
				alert2 = false;
				audioSourceObj.GetComponent<AudioSourceController>().PlayTimeoutTickl();
			}

			if (playRestSeconds < 3 && alert3 == true)
			{
				alert3 = false;
				audioSourceObj.GetComponent<AudioSourceController>().PlayTimeoutTickl();
			}
			if (playRestSeconds < 2 && alert4 == true)
			{
				alert4 = false;
				audioSourceObj.GetComponent<AudioSourceController>().PlayTimeoutTickl();
			}
		}

		playRoundedRestSeconds = Mathf.CeilToInt(playRestSeconds);
		playDisplaySeconds = playRoundedRestSeconds % 60;
		playDisplayMinutes = playRoundedRestSeconds / 60;

		string playTextString = string.Format("{0:00}:{1:00}", playDisplayMinutes, playDisplaySeconds);
		playCountDownTxt.GetComponent<TextMesh>().text = playTextString;
		playCountDownTxt2.GetComponent<TextMesh>().text = playTextString;

		// On timeout, the GameManager's reflexAmount is zeroed and its enemy kill range coroutine
		// starts; the head death animation follows half a second later.
		if (playTextString == "00:00")
		{
			playCountdown = false;

			gameObject.GetComponent<GameManager>().reflexAmount = 0;
			gameObject.GetComponent<GameManager>().setEnemyKillingBlowGuy(null, new Vector3(0, 0, 0));
			StartCoroutine(gameObject.GetComponent<GameManager>().EnemyKillRange());

			yield return new WaitForSeconds(0.5f);
			gameObject.GetComponent<GameManager>().HeadDeadAnim();
		}
	}

	public void FreezeTimeAndSpace()
	{
		PlayCounterStop();

		// Also stops the warning tick flag, so Update no longer calls ClockWarningUpdate.
		warningtickingCountOn = false;
	}

	public void UnfreezeTimeAndSpace()
	{
		PlayCounterResume();
	}

	public void Update()
	{
		////Warning ticking sound
		if (warningtickingCountOn == true)
		{
			// Each block in Update runs only while its flag is set, and each animation recomputes
			// its progress from a stored start time and duration instead of adding up frame
			// deltas.
			ClockWarningUpdate();
		}

		if (headCountdown == true)
		{
			UpdateHeadTime();
		}

		if (guiChangeColorOn_bol == true)
		{
			// Mathf.Lerp clamps its t, so progress stays within 0..1. The current opacity goes to
			// every SpriteRenderer and TextMesh under gameGuiObj, and the flag clears only after
			// the final opacity has been written.
			guiChangeColor_t = Mathf.Lerp(0, 1, (Time.time - guiChangeColorStartTime) / guiChangeColorDuration);

			SpriteRenderer[] components = gameGuiObj.GetComponentsInChildren<SpriteRenderer>();
			for (int i = 0; i < components.Length; i++)
			{
				float opacity = Mathf.Lerp(guiChangeColorStartOpacity, guiChangeColorEndOpacity, guiChangeColor_t);
				Color col = components[i].color;
				col.a = opacity;
				components[i].color = col;
			}

			TextMesh[] components2 = gameGuiObj.GetComponentsInChildren<TextMesh>();
			for (int k = 0; k < components2.Length; k++)
			{
				float opacity2 = Mathf.Lerp(guiChangeColorStartOpacity, guiChangeColorEndOpacity, guiChangeColor_t);
				Color col2 = components2[k].color;
				col2.a = opacity2;
				components2[k].color = col2;
			}
			if (guiChangeColor_t < 1)	///1==duration end
			{
			}
			else
			{
				guiChangeColorOn_bol = false;
			}
		}

		if (levelInfo_boolean == true)
		{
			// Only levelInfoColor changes here; the flag clears on the frame progress reaches 1.
			levelInfo_t = Mathf.Lerp(0, 1, (Time.time - levelInfoStartTime) / levelInfoDuration);
			levelInfoColor = Color.Lerp(levelInfoStartCol, levelInfoEndCol, levelInfo_t);

			if (levelInfo_t < 1)
			{
			}
			else
			{
				levelInfo_boolean = false;
			}
		}

		// On Android and iPhone only the Began phase of the first touch counts; elsewhere a left
		// mouse press counts. Both go through checkTouch as a coroutine, because some button
		// handlers wait before destroying popups.
		if (platform == RuntimePlatform.Android
			|| platform == RuntimePlatform.IPhonePlayer)
		{
			if ((Input.touchCount > 0))
			{
				Touch touch = Input.GetTouch(0);
				if (touch.phase == TouchPhase.Began)
				{
					Vector3 wp3 = touch.position;
					StartCoroutine(checkTouch(wp3));
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))////MOUSE
			{
				StartCoroutine(checkTouch(Input.mousePosition));
			}
		}

		////button diff move up
		if (diffButtonsMove_bol == true)
		{
			if (diffButtonsMove_t < 2)
			{
				// SmoothStep clamps its input and eases from 0 to 2, while Mathf.Lerp below clamps
				// t at 1. The visible change is therefore complete when t reaches 1, halfway
				// through the duration (about 0.25 s of 0.5 s). The end state then holds until t
				// reaches 2 and the flag clears.
				diffButtonsMove_t = Mathf.SmoothStep(0, 2, (Time.time - diffButtonsMoveStartTime) / diffButtonsMoveDuration); 	//1 = duration
				float newPosScale = Mathf.Lerp(diffButtonsMoveStartPos, diffButtonsMoveEndPos, diffButtonsMove_t);
				Color col3 = diffEasyBtn_Obj.GetComponent<SpriteRenderer>().color;
				// The interpolated value runs from the easy button's start y to 1.5 above it, and
				// every difficulty button, label and bar gets 1 minus that value as its alpha.
				col3.a = (1 - newPosScale);
				diffEasyBtn_Obj.GetComponent<SpriteRenderer>().color = col3;

				Color col4 = diffMediumBtn_Obj.GetComponent<SpriteRenderer>().color;
				col4.a = (1 - newPosScale);
				diffMediumBtn_Obj.GetComponent<SpriteRenderer>().color = col4;

				Color col5 = diffHardBtn_Obj.GetComponent<SpriteRenderer>().color;
				col5.a = (1 - newPosScale);
				diffHardBtn_Obj.GetComponent<SpriteRenderer>().color = col5;

				Color col6 = easyInfo_go.GetComponent<TextMesh>().color;
				col6.a = (1 - newPosScale);
				easyInfo_go.GetComponent<TextMesh>().color = col6;

				Color col7 = mediumInfo_go.GetComponent<TextMesh>().color;
				col7.a = (1 - newPosScale);
				mediumInfo_go.GetComponent<TextMesh>().color = col7;

				Color col8 = hardInfo_go.GetComponent<TextMesh>().color;
				col8.a = (1 - newPosScale);
				hardInfo_go.GetComponent<TextMesh>().color = col8;

				Color col9 = easyInfoBar_go.GetComponent<SpriteRenderer>().color;
				col9.a = (1 - newPosScale);
				easyInfoBar_go.GetComponent<SpriteRenderer>().color = col9;

				Color col10 = mediumInfoBar_go.GetComponent<SpriteRenderer>().color;
				col10.a = (1 - newPosScale);
				mediumInfoBar_go.GetComponent<SpriteRenderer>().color = col10;

				Color col11 = hardInfoBar_go.GetComponent<SpriteRenderer>().color;
				col11.a = (1 - newPosScale);
				hardInfoBar_go.GetComponent<SpriteRenderer>().color = col11;
			}
			else
			{
				diffButtonsMove_bol = false;
			}
		}

		///button game tutorial move up
		if (tutorialBtnMove_bol == true)
		{
			if (tutorialBtnMove_t < 2)
			{
				// Uses the same 0..2 SmoothStep scheme: the button reaches 1.5 units below its
				// start at half of tutorialBtnMoveDuration.
				tutorialBtnMove_t = Mathf.SmoothStep(0, 2, (Time.time - tutorialBtnMoveStartTime) / tutorialBtnMoveDuration); 	//1 = duration
				float newPosScale6 = Mathf.Lerp(tutorialBtnMoveStartPos, tutorialBtnMoveEndPos, tutorialBtnMove_t);
				Vector3 tutorialBtnPos = tutorialBtn_Obj.transform.position;
				tutorialBtnPos.y = newPosScale6;
				tutorialBtn_Obj.transform.position = tutorialBtnPos;
			}
			else
			{
				tutorialBtnMove_bol = false;
			}
		}

		///button restart and shop show
		if (endBtnsMove_bol == true)
		{
			if (endBtnsMove_t < 2)
			{
				// The replay button rises 1.5 units over the first half of endBtnsMoveDuration, on
				// the same scheme.
				endBtnsMove_t = Mathf.SmoothStep(0, 2, (Time.time - endBtnsMoveStartTime) / endBtnsMoveDuration); 	//1 = duration
				float newPosScale2 = Mathf.Lerp(endBtnsnMoveStartPos, endBtnsMoveEndPos, endBtnsMove_t);
				Vector3 replayBtnPos = replayBtn.transform.position;
				replayBtnPos.y = newPosScale2;
				replayBtn.transform.position = replayBtnPos;
			}
			else
			{
				endBtnsMove_bol = false;
			}
		}

		//GUI Button appear transparently on start
		if (opacity1_bol == true)
		{
			// Here SmoothStep runs from 0 to 1 over the full duration. Alpha goes from 0 to 1 on
			// both game buttons and on every object tagged Butterfly, found by scanning all scene
			// objects each frame.
			opacity1_t = Mathf.SmoothStep(0, 1, (Time.time - opacity1StartTime) / opacity1Duration); 	//1 = duration
			float newPosScale3 = Mathf.Lerp(opacity1StartPos, opacity1EndPos, opacity1_t);
			Color col12 = gameBtnLeft_Obj.GetComponent<SpriteRenderer>().color;
			col12.a = newPosScale3;
			gameBtnLeft_Obj.GetComponent<SpriteRenderer>().color = col12;
			float posScale3 = Mathf.Lerp(opacity1StartPos, opacity1EndPos, opacity1_t);
			Color col13 = gameBtnRight_Obj.GetComponent<SpriteRenderer>().color;
			col13.a = posScale3;
			gameBtnRight_Obj.GetComponent<SpriteRenderer>().color = col13;
			GameObject[] objectsInScene;
			objectsInScene = (GameObject[])FindObjectsOfType(typeof(GameObject));

			for (int o = 0; o < objectsInScene.Length; o++)
			{
				if (objectsInScene[o] != null && objectsInScene[o].tag == "Butterfly")
				{
					float posScaleB = Mathf.Lerp(opacity1StartPos, opacity1EndPos, opacity1_t);
					Color col3 = objectsInScene[o].GetComponent<SpriteRenderer>().color;
					col3.a = posScaleB;
					objectsInScene[o].GetComponent<SpriteRenderer>().color = col3;
				}
			}

			opacity1DurationFix -= (1 * Time.deltaTime);
			// The button colliders are enabled only once the fade is complete, so the buttons
			// cannot be pressed while they are still fading in.
			if (!(opacity1_t < 1))
			{
				opacity1_bol = false;
				gameBtnLeft_Obj.GetComponent<BoxCollider2D>().enabled = true;
				gameBtnRight_Obj.GetComponent<BoxCollider2D>().enabled = true;
			}
		}

		if (gameplayCounter == true)
		{
			// Accumulates only while gameplayCounter is on; SetScore and ShowEndGUI format it as
			// minutes and seconds.
			gameplayTime += Time.deltaTime;
		}

		if (endGuiShow_bol == true)
		{
			// While the end GUI flag is set, the space key ends the game.
			if (Input.GetKeyDown("space"))
				gameObject.GetComponent<GameManager>().EndGame();
		}
	}

	public void GuiStartShowOpacity(float duration)
	{
		// Starts a fade-in of the game buttons and butterflies from 0 to 1 over the given
		// duration; Update enables the button colliders when it completes.
		opacity1StartTime = Time.time;
		opacity1StartPos = 0;
		opacity1Duration = duration;
		opacity1DurationFix = duration;
		opacity1EndPos = 1;
		opacity1_bol = true;
	}

	/////////////Touch-Click States//////////////

	public IEnumerator checkTouch(object pos)
	{
		Vector2 ss;
		Vector3 wp3;

		if (platform == RuntimePlatform.Android
			|| platform == RuntimePlatform.IPhonePlayer)
		{
			// Both platform branches convert the same way: the screen position goes through the
			// GUI camera into world space, then a 2D point overlap picks the collider under it.
			wp3 = cameraGui.ScreenToWorldPoint((Vector3)pos);
			ss = new Vector2(wp3.x, wp3.y);
		}
		else
		{
			wp3 = cameraGui.ScreenToWorldPoint((Vector3)pos);
			ss = new Vector2(wp3.x, wp3.y);
		}

		Collider2D hit = Physics2D.OverlapPoint(ss);

		if (hit)
		{
			// Each button is matched by its GameObject name, so object names in the popup prefabs
			// must match these strings exactly.
			if (hit.transform.gameObject.name == "btnOptions")
			{
				// Keeps a stored count of options presses. On the third press, when ShopNotADS is
				// not above zero, GameManager's GetUnityHelperPopAD runs and the count returns to
				// 0.
				PlayerPrefs.SetInt("UnityHelperPopAD", PlayerPrefs.GetInt("UnityHelperPopAD") + 1);
				if (PlayerPrefs.GetInt("UnityHelperPopAD") >= 3 && PlayerPrefs.GetInt("ShopNotADS") <= 0)
				{
					gameObject.GetComponent<GameManager>().GetUnityHelperPopAD();
					PlayerPrefs.SetInt("UnityHelperPopAD", 0);
				}
				PlayerPrefs.Save();
				ShowOptionsPopMenu(false);
			}

			if (hit.transform.gameObject.name == "close_suare")
			{
				gameObject.GetComponent<GameManager>().UnpauseTime();
				audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
				// IsOpenStartMusic is true only when the popup came from ShowOptionsPopMenu;
				// otherwise the exit-game preference is set to 1 here.
				if (!IsOpenStartMusic)
				{
					gameObject.GetComponent<GameManager>().SetExitGamePlayerPrefas(1);
				}
				// The popup is destroyed 0.1 s after the click. On the menu path the game music
				// then restarts, the home and shop pause states are restored, and the flag is
				// cleared.
				yield return new WaitForSeconds(0.1f);
				Destroy(guipopup);
				if (IsOpenStartMusic)
				{
					audioSourceObj.SendMessage("PlayGameMusic");
					gameObject.GetComponent<GameManager>().GetIsOpenHomePause(true);
					gameObject.GetComponent<ShopMenuControll>().SetIsClickPause(true);
					IsOpenStartMusic = false;
				}
			}
			//退出游戏弹窗的关闭
			if (hit.transform.gameObject.name == "ExitClose")
			{
				// Runs the same close sequence for the exit popup that ShowExitPop created.
				gameObject.GetComponent<GameManager>().UnpauseTime();
				audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
				gameObject.GetComponent<GameManager>().SetExitGamePlayerPrefas(1);
				yield return new WaitForSeconds(0.1f);
				Destroy(guiExitPopupClone);
			}

			if (hit.transform.gameObject.name == "StartAgain")
			{
				gameObject.GetComponent<GameManager>().UnpauseTime();
				audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
				// Stores the restart flags and saves them, then sends SaveFromCounter, starts the
				// prepocalipse sequence, clears the run counters and starts the stamina reduction
				// before the popup is removed.
				PlayerPrefs.SetInt("StartAgainGame", 1);
				PlayerPrefs.SetInt("StartAgainIsOpenPause", 1);
				PlayerPrefs.Save();
				gameObject.SendMessage("SaveFromCounter");
				StartCoroutine(gameManager.StartPrepocalipse());
				CleanAfterTutorialGUI();
				StartCoroutine(gameObject.GetComponent<StaminaManager>().StaminaMinus());

				gameObject.GetComponent<ShopMenuControll>().SetIsClickPause(true);
				yield return new WaitForSeconds(0.1f);
				Destroy(guipopup);
				// SendMessage with default options expects a GetCoinsNumCall receiver on the save
				// manager object.
				saveManager_go.SendMessage("GetCoinsNumCall");/////MoveToCloseUpAndAdd
			}
		}
	}

	public void EndButtonsShow()
	{
		// Records the replay button's current y and a target 1.5 units higher; Update then
		// animates between them.
		endBtnsnMoveStartPos = replayBtn.transform.position.y;
		endBtnsMoveEndPos = replayBtn.transform.position.y + endBtnsMoveLength;
		endBtnsMoveStartTime = Time.time;
		endBtnsMove_bol = true;
	}

	public void TutorialButtonHide()
	{
		tutorialBtnMoveStartPos = tutorialBtn_Obj.transform.position.y;
		tutorialBtnMoveEndPos = tutorialBtnMoveStartPos + tutorialBtnMoveLength;
		tutorialBtnMoveStartTime = Time.time;

		// The collider is disabled at once, so the button cannot be pressed while it slides down.
		tutorialBtn_Obj.GetComponent<BoxCollider2D>().enabled = false;

		tutorialBtnMove_bol = true;
	}

	public void DiceBtnEnable()
	{
		diceBtnEnabled_bol = true;
	}

	public void DiceBtnDisable()
	{
		diceBtnEnabled_bol = false;
	}

	public IEnumerator DiffButtonsHide()
	{
		// Slides the dice and tutorial buttons 2 units sideways and fades the difficulty buttons
		// with their colliders off. The dice and tutorial buttons are destroyed after 0.5 s, once
		// their 0.4 s slides have ended.
		diceBtn_Obj.GetComponent<TransitionManager>().Move1Transition(0.4f, diceBtn_Obj, new Vector3(diceBtn_Obj.transform.position.x + 2, diceBtn_Obj.transform.position.y, diceBtn_Obj.transform.position.z));
		tutorialBtn_Obj.GetComponent<TransitionManager>().Move1Transition(0.4f, tutorialBtn_Obj, new Vector3(tutorialBtn_Obj.transform.position.x - 2, tutorialBtn_Obj.transform.position.y, tutorialBtn_Obj.transform.position.z));

		diffButtonsMoveStartPos = diffEasyBtn_Obj.transform.position.y;
		diffButtonsMoveEndPos = diffButtonsMoveStartPos + diffButtonsMoveLength;
		diffButtonsMoveStartTime = Time.time;

		diffEasyBtn_Obj.GetComponent<BoxCollider2D>().enabled = false;
		diffMediumBtn_Obj.GetComponent<BoxCollider2D>().enabled = false;
		diffHardBtn_Obj.GetComponent<BoxCollider2D>().enabled = false;

		diffButtonsMove_bol = true;
		yield return new WaitForSeconds(0.5f);
		Destroy(diceBtn_Obj);
		Destroy(tutorialBtn_Obj);
	}

	///// GUI Stuff
	public void LevelInfoChange(float duration, Color color, string @string)
	{
		// Starts a color transition for the level info from the color it has now, so a call made
		// during a running transition continues without a jump; Update advances it.
		levelInfoStartTime = Time.time;
		levelInfoDuration = duration;
		levelInfoDurationFix = duration;
		levelInfoEndCol = color; // Our desired color.
		levelInfoStartCol = levelInfoColor; // We check the current color when the method was called and use in a lerp.
		levelInfoTextString = @string;
		levelInfo_boolean = true;
	}

	public void ShowIncomingAlert(float duration)
	{
		// Shows both incoming markers; they stay until HideIncomingAlert turns them off.
		incomingObjRight.SetActive(true);
		incomingObjLeft.SetActive(true);
	}

	public void HideIncomingAlert()
	{
		incomingObjRight.SetActive(false);
		incomingObjLeft.SetActive(false);
	}

	///////Score Points Counters
	public void ScoreCountUp(string objToCount)
	{
		// Counter keys are exact strings. Enemy kinds also notify AchievmentsManager, and an
		// unknown key changes no counter but still recomputes and shows the score.
		if (objToCount == "ninja")
		{
			ninjaCount += 1;
			gameObject.GetComponent<AchievmentsManager>().GruntPlus();
		}

		if (objToCount == "runner")
		{
			runnerCount += 1;
			gameObject.GetComponent<AchievmentsManager>().RunnerPlus();
		}

		if (objToCount == "samurai")
		{
			samuraiCount += 1;
			gameObject.GetComponent<AchievmentsManager>().HeavyPlus();
		}

		if (objToCount == "red-crystal")
		{
			redCount += 1;
		}

		if (objToCount == "blue-crystal")
		{
			blueCount += 1;
		}

		if (objToCount == "black-crystal")
		{
			blackCount += 1;
		}

		if (objToCount == "yellow-crystal")
		{
			yellowCount += 1;
		}

		SetTotalScore();
		UpdateScoreInfo();
	}

	public void GameplayTimeCounterStart()
	{
		gameplayCounter = true;
	}

	public void GameplayTimeCounterPause()
	{
		gameplayCounter = false;
	}

	public void SetEndGuiObj()
	{
		// Gameobj find
		eg_bg = GameObject.Find("popupGUIBg");

		// Looks up the end-screen texts and icons by name. GameObject.Find returns only active
		// objects, so the end GUI must be in the scene and active before this runs, and SetScore
		// must come after it.
		ninjaCountObj = GameObject.Find("ninjaCount");

		runnerCountObj = GameObject.Find("runnerCount");

		samuraiCountObj = GameObject.Find("samuraiCount");

		eg_ninjaHead = GameObject.Find("eg_ninja-head");
		eg_runnerHead = GameObject.Find("eg_runner-head");
		eg_samuraiHead = GameObject.Find("eg_samurai-head");

		crystalToGoObj = GameObject.Find("crystalLeftCount");

		crystalTotalCountObj = GameObject.Find("crystalTotalCount");
		crystalTotalCountObj_2 = GameObject.Find("crystalTotalCount_2");

		eg_crysico = GameObject.Find("eg_crystal-award");
		eg_blue = GameObject.Find("eg_blue");

		timeCountObj = GameObject.Find("timeCount");
		timeCountObj_2 = GameObject.Find("timeCount_2");
		timeCountAddObj = GameObject.Find("timeTxt");
		eg_red = GameObject.Find("eg_red");

		scoreObj = GameObject.Find("scoreCount");
		scoreObj_2 = GameObject.Find("scoreCount_2");
		scoreAddObj = GameObject.Find("scoreTxt");

		scoreLine = GameObject.Find("eg_line");
		scoreLine2 = GameObject.Find("eg_line2");

		levelInfoObj = GameObject.Find("levelInfoTxt0");
		levelInfoObj2 = GameObject.Find("levelInfoTxt0_2");
		levelInfoAddObj = GameObject.Find("levelInfoTxt1");
		levelInfoAddObj_2 = GameObject.Find("levelInfoTxt1_2");
		levelInfoAddObj2 = GameObject.Find("levelInfoTxt2");

		eg_violet = GameObject.Find("eg_violet");

		progressIco = GameObject.Find("eg_catHead");
		progressIcoLines = GameObject.Find("eg_catlines");
		progressIcoTxt = GameObject.Find("eg_precent");
	}

	public void SetScore()
	{
		ninjaCountObj.GetComponent<TextMesh>().text = "x" + ninjaCount;
		runnerCountObj.GetComponent<TextMesh>().text = "x" + runnerCount;
		samuraiCountObj.GetComponent<TextMesh>().text = "x" + samuraiCount;

		crystalTotalCountObj.GetComponent<TextMesh>().text = "x" + crystalTotal;
		crystalTotalCountObj_2.GetComponent<TextMesh>().text = "x" + crystalTotal;
		// Shows 500 minus crystalTotal, so 120 crystals gives "380 to go!"; past 500 the number
		// goes negative.
		string leftCount = (500 - (crystalTotal)).ToString() + " to go!";
		crystalToGoObj.GetComponent<TextMesh>().text = leftCount;

		// 125.7 seconds of play gives "02" and "05", shown as "02:05".
		string minutes = (Mathf.Floor(gameplayTime / 60)).ToString("00");
		string seconds = (Mathf.Floor(gameplayTime % 60)).ToString("00");
		timeCountObj.GetComponent<TextMesh>().text = minutes + ":" + seconds;
		timeCountObj_2.GetComponent<TextMesh>().text = minutes + ":" + seconds;

		// TotalScore is already a whole number, so Ceil only affects formatting.
		scoreObj.GetComponent<TextMesh>().text = "" + Mathf.Ceil(TotalScore);
		scoreObj_2.GetComponent<TextMesh>().text = "" + Mathf.Ceil(TotalScore);
	}

	public void SetTotalScore()
	{
		// Only black crystals make up crystalTotal; red, blue and yellow counts do not enter the
		// score. With 4 ninjas, 2 runners, 1 samurai, 10 black crystals and 3 combo points, the
		// score is 4 + 4 + 3 + 10 + 3 = 24.
		crystalTotal = blackCount;
		TotalScore = (Mathf.Ceil((ninjaCount * 1) + (runnerCount * 2) + (samuraiCount * 3) + (crystalTotal * 1) + comboScorePoints));
	}

	public void ResetScore()
	{
		// The individual counters are left alone, so the next SetTotalScore rebuilds the score
		// from them.
		crystalTotal = 0;
		TotalScore = 0;
		awardCount = 0;
	}

	public void AddComboScore()
	{
		// Only the combo counter changes here. TotalScore includes it after the next
		// SetTotalScore, so the displayed value lags until then.
		comboScorePoints++;
		UpdateScoreInfo();
	}

	public void UpdateScoreInfo()
	{
		totalScoreText_obj.GetComponent<TextMesh>().text = "" + TotalScore;
		totalScoreText_obj2.GetComponent<TextMesh>().text = "" + TotalScore;
	}

	public void CleanAfterTutorialGUI()
	{
		// Clears the counters that feed SetTotalScore and the challenge label; redCount,
		// blueCount, yellowCount and gameplayTime keep their values.
		awardCount = 0;
		ninjaCount = 0;
		runnerCount = 0;
		samuraiCount = 0;
		blackCount = 0;
		crystalTotal = 0;
		comboScorePoints = 0;
		TotalScore = 0;
		UpdateChallengeCount();///Will reset the VISUAL counter for the challenges
		UpdateScoreInfo();
	}

	public void ShowEndGUI()
	{
		// Formats play time the same way as SetScore and hands time, score, GameManager's level
		// and coin count to EndGUIControll before showing it.
		string minutes = Mathf.Floor(gameplayTime / 60).ToString("00");
		string seconds = Mathf.Floor(gameplayTime % 60).ToString("00");
		string totalTime = minutes + ":" + seconds;
		float TotalScoreFloat = TotalScore;
		float gameManager_currentLevel = gameManager.currentLevel;
		float coinsCount_float = coinsCount;
		gameObject.GetComponent<EndGUIControll>().SetScore(totalTime, (int)TotalScoreFloat, gameManager_currentLevel, coinsCount_float);

		gameObject.GetComponent<EndGUIControll>().ShowEndGUIController();
	}

	/// <summary>
	/// Pushes the current GUI.matrix and multiplies in a uniform scale and a centering offset, so
	/// layout built for originalWidth x originalHeight fits the screen. A 960x480 screen (ratio 2,
	/// above 1.5) scales by 480/320 = 1.5 and shifts x by (960 − 720)/2 = 120. A 480x480 screen
	/// scales by 1 and shifts y by 80.
	/// </summary>
	public void BeginGUI()
	{
		// save the current matrix
		stack.Add(GUI.matrix);			// we store all matrix in an array called stack
		// orient according to screen size
		Matrix4x4 matrix = new Matrix4x4();
		float ratioW = Screen.width;
		float ratioH = Screen.height;
		float ratio = ratioW / ratioH;				// get screen screen ratios
		float matrixRatioScale = 1;					// define the scale multiplier
		Vector3 matrixRatioOffset = Vector3.zero;

		// calculate the ratio scale and offset  depending on
		// screen orientation
		if (ratio < (float)originalWidth / originalHeight)
		{
			matrixRatioScale = (float)Screen.width / originalWidth;
			matrixRatioOffset.y += (Screen.height - originalHeight * matrixRatioScale) * .5f;
		}
		else
		{
			matrixRatioScale = (float)Screen.height / originalHeight;
			matrixRatioOffset.x += (Screen.width - originalWidth * matrixRatioScale) * .5f;
		}

		// create matrix
		matrix.SetTRS(matrixRatioOffset, Quaternion.identity, Vector3.one * matrixRatioScale);
		GUI.matrix *= matrix;									// transform our matrix
	}

	// a function called to clear the GUI transformation
	public void EndGUI()
	{
		// Pops the matrix pushed by the matching BeginGUI; each EndGUI needs one earlier BeginGUI.
		GUI.matrix = (Matrix4x4)stack[stack.length - 1];	// get the last GUI matrix
		stack.RemoveAt(stack.length - 1);						// remove the GUI matrix from the array
	}

	public void AwardsPlusOneSpacePortal()
	{
		// Counts a crystal from the space portal. It adds to the challenge and the score like
		// AwardsPlusOne, but lights no progress icon and leaves progressCount unchanged.
		awardCount += 1;
		totalAwardCount += 1;

		ScoreCountUp("yellow-crystal");///Added to score

		gameObject.GetComponent<GameManager>().GameDifficultyCrystalPlusOne();///AddExpToCharacter

		UpdateGUIAwardCount();

		UpdateChallengeCount();///Will reset the VISUAL counter for the challenges
	}

	public void AwardsPlusOne(Vector3 awardCoordinates)
	{
		// powerLvl is fixed at 1, so totalAwardCount rises by one per crystal.
		powerLvl = 1;

		awardCount += 1;
		UpdateChallengeCount();
		totalAwardCount = (int)(totalAwardCount + powerLvl);

		// progressCount rises before UpdateGUIAwardIcons starts, so its completion check sees this
		// crystal; MusicIterationUp also receives the new count.
		progressCount += 1;
		////Add to Score
		ScoreCountUp("yellow-crystal");///Added to score
		UpdateGUIAwardCount();
		StartCoroutine(UpdateGUIAwardIcons(awardCoordinates));
		gameObject.GetComponent<GameManager>().GameDifficultyCrystalPlusOne();///AddExpToCharacter

		gameObject.GetComponent<GameManager>().MusicIterationUp((int)progressCount);////Will Up Music every few crystals

		// The small-game trigger runs only for challenges of 3 or more, and only while the stored
		// random count is positive.
		if (_challNum >= 3 && PlayerPrefs.GetInt("RandomChallNumOpenSmallGame") > 0)
		{
			///Randomizeg space portal open
			print(("OpenSmallGame:" + PlayerPrefs.GetInt("OpenSmallGame")));
			if (PlayerPrefs.GetInt("OpenSmallGame") == 0)
			{
				// The trigger point is drawn once per level, while OpenSmallGame is 0, inside the
				// current level's crystal span. Level 1 with arr[0] = 6 gives 2 to 4; level 2 with
				// arr {6, 12, ...} gives 8 to 10, since Random.Range excludes its upper bound.
				int currentLevel_int = (int)gameManager.currentLevel;

				if (currentLevel_int == 1)
				{
					int first_arr = arr[currentLevel_int - 1] - 1;
					randomChallNum = Random.Range(2, first_arr);
				}
				else
				{///Removed First and Last element from randomisation
					int second_arr = arr[currentLevel_int - 2] + 2;
					int third_arr = arr[currentLevel_int - 1] - 1;
					randomChallNum = Random.Range(second_arr, third_arr);
				}

				// Marks the draw as done, so later crystals reuse randomChallNum until the
				// preference returns to 0.
				PlayerPrefs.SetInt("OpenSmallGame", 1);
			}

			if (awardCount >= randomChallNum && PlayerPrefs.GetInt("OpenSmallGameRandom") == 0)
			{///Randomization is true and open small game

				// Spawns the portal once awardCount reaches the drawn number, sets
				// OpenSmallGameRandom so that it spawns only once, and uses up one of the stored
				// random counts.
				gameObject.GetComponent<AwardManager>().SpacePortalSpawn();
				PlayerPrefs.SetInt("OpenSmallGameRandom", 1);
				PlayerPrefs.SetInt("RandomChallNumOpenSmallGame", (PlayerPrefs.GetInt("RandomChallNumOpenSmallGame") - 1));
			}

			PlayerPrefs.Save();
		}
	}

	public int GetChallengeRequiredCrystals()
	{
		return (currentChallengeCounterGoalNumber);
	}

	public void AwardsPlusOneEmpty()///SuperStrikeObj
	{
		// Counts a black crystal, which raises crystalTotal and the score, without touching
		// awardCount or the challenge label.
		int powerLvl = 1;
		totalAwardCount += powerLvl;

		////Add to Score
		ScoreCountUp("black-crystal");///Added to score
		UpdateGUIAwardCount();
	}

	public void AwardsPlusOneEmptyCoin()///Basic Cristal
	{
		int powerLvl = 1;
		totalAwardCount += powerLvl;
		// Adds 2 coins when ShopDoubleCoin is above zero and 1 otherwise, then refreshes
		// awardCountString, which updateGUIGameObjects turns into digit sprites.
		if (PlayerPrefs.GetInt("ShopDoubleCoin") > 0)
		{
			coinsCount += 2;
		}
		else
		{
			coinsCount++;
		}
		awardCountString = "" + coinsCount;

		////Add to Score
		ScoreCountUp("black-crystal");
	}

	public void AwardsPlusOneEmptyAttack()
	{
		// Red and blue crystals are counted, but SetTotalScore gives them no score weight.
		int powerLvl = 1;
		totalAwardCount += powerLvl;

		////Add to Score
		ScoreCountUp("red-crystal");///Added to score
		UpdateGUIAwardCount();
	}

	public void AwardsPlusOneEmptySlow()
	{
		int powerLvl = 1;
		totalAwardCount += powerLvl;

		////Add to Score
		ScoreCountUp("blue-crystal");///Added to score
		UpdateGUIAwardCount();
	}

	public void UpdateGUIAwardCount()
	{
	}

	////////////SOULS/////////////
	public IEnumerator SoulPlusOne()
	{
		// Souls count only from level 2 onward or in auto mode.
		if (gameManager.GetComponent<LevelProgressManager>().currentLevel >= 2 || gameManager.autoMode_bol == true)
		{
			soulTrueCount += 1;
			// 100 / attackCrystalSpawnDivider is integer division before the float store. A
			// divider of 8 gives 12, so each soul adds 0.12 to the bar and 8 souls leave it at
			// 0.96. The scale is capped at 1, and a divider of 0 throws.
			float div1 = 100 / attackCrystalSpawnDivider;
			float div2 = div1 / 100;
			float scale = div2 * soulTrueCount;

			if (scale > 1) scale = 1;

			soulCountBar.GetComponent<TransitionManager>().Scale1Transition(0.2f, soulCountBar, new Vector3(scale, soulCountBar.transform.localScale.y, soulCountBar.transform.localScale.z));
			// When the count reaches the divider outside tutorial mode and the global disable
			// flag, the count resets and a ball flies from the soul icon to a random x at height
			// 2.1. An attack crystal spawns there once the ball lands, and the bar empties 0.2 s
			// later. In tutorial mode the count keeps rising with the bar held full.
			if ((soulTrueCount != 0) && (soulTrueCount >= attackCrystalSpawnDivider) && gameManager.tutorialMode_global == false && gameManager.globalDiable_convar == false)
			{
				///Sourcing random X pos to produce attack Cristal
				float xpos = gameObject.GetComponent<AwardManager>().RollCrystalSpawnX();
				float ypos = 2.1f;
				soulTrueCount = 0;
				soulmeterHolder.GetComponent<TransitionManager>().ShakeObject(soulmeterHolder, 0.12f, 0.006f);

				// The icon lives in GUI camera space; going through screen coordinates gives the
				// matching point in main camera space.
				Vector3 screenCoordinates = cameraGui.WorldToScreenPoint(souldCountIcon.transform.position);// get screen position
				Vector3 translatedV3 = Camera.main.ScreenToWorldPoint(screenCoordinates);				// convert to camera pixel
				GameObject aFS_go = (GameObject)Instantiate(soulFlyingObj_prefab, new Vector3(translatedV3.x, translatedV3.y, (soulmeterHolder.transform.position.z - 0.2f)), new Quaternion(0, 0, 0, 0));

				aFS_go.GetComponent<TransitionManager>().Move1Transition(soulFlyingTime, aFS_go, new Vector3(xpos, ypos, (soulmeterHolder.transform.position.z - 0.2f)));
				audioSourceObj.GetComponent<AudioSourceController>().PlaySoulBarFull();
				yield return new WaitForSeconds(soulFlyingTime);
				Destroy(aFS_go);
				///Spawn Attack PowerUp on the top
				gameObject.GetComponent<AwardManager>().SpawnAttackAwardObj(xpos);

				yield return new WaitForSeconds(0.2f);
				soulCountBar.GetComponent<TransitionManager>().Scale1Transition(0.2f, soulCountBar, new Vector3(0, soulCountBar.transform.localScale.y, soulCountBar.transform.localScale.z));
			}
		}
	}

	public IEnumerator TutorialSoulPowerAnimation()
	{
		// Plays a fixed tutorial version of the full-bar sequence: the bar fills over 1 s, the
		// ball flies to (2.1, 2.1) in 1 s, the attack crystal spawns at x 2.8 and the bar empties.
		// soulTrueCount is not changed.
		soulCountBar.GetComponent<TransitionManager>().Scale1Transition(1, soulCountBar, new Vector3(1, soulCountBar.transform.localScale.y, soulCountBar.transform.localScale.z));

		yield return new WaitForSeconds(1);

		soulmeterHolder.GetComponent<TransitionManager>().ShakeObject(soulmeterHolder, 0.12f, 0.006f);

		Vector3 screenCoordinates = cameraGui.WorldToScreenPoint(souldCountIcon.transform.position);
		Vector3 translatedV3 = Camera.main.ScreenToWorldPoint(screenCoordinates);
		GameObject aFS_go = (GameObject)Instantiate(soulFlyingObj_prefab, new Vector3(translatedV3.x, translatedV3.y, (soulmeterHolder.transform.position.z - 0.2f)), new Quaternion(0, 0, 0, 0));

		aFS_go.GetComponent<TransitionManager>().Move1Transition(1, aFS_go, new Vector3(2.1f, 2.1f, (soulmeterHolder.transform.position.z - 0.2f)));

		audioSourceObj.GetComponent<AudioSourceController>().PlaySoulBarFull();

		yield return new WaitForSeconds(1);
		Destroy(aFS_go);

		gameObject.GetComponent<AwardManager>().SpawnAttackAwardObj(2.8f);

		yield return new WaitForSeconds(0.2f);
		soulCountBar.GetComponent<TransitionManager>().Scale1Transition(0.2f, soulCountBar, new Vector3(0, soulCountBar.transform.localScale.y, soulCountBar.transform.localScale.z));
	}

	public void PlaceCrystalGUIIcons(float newMaxCap)
	{
		// Resets level progress, lays out one icon per crystal needed at 0.3-unit spacing, and
		// then centers the row on screen. For a cap of 5 the offset is 0.6, so the icons span from
		// mid − 0.6 to mid + 0.6.
		progressCount = 0;
		progressBarWidth = 0;
		progressCap = newMaxCap;
		awardGuiIcon_Current = 0;

		///Clear array
		if (awardGuiIconsArray.Count != 0)
		{
			// Previous icons are destroyed and the list is replaced before the new row is built.
			for (int j = 0; j < awardGuiIconsArray.Count; j++)
			{
				Destroy((Object)awardGuiIconsArray[j]);
			}
			awardGuiIconsArray = new ArrayList();
		}

		float awardIconPoxX;///X position for icon
		for (int i = 0; i < progressCap; i++)
		{
			awardIconPoxX = awardGuiObjectsHoler.transform.position.x + (i * 0.3f);
			awardGuiIcoObj = (GameObject)Instantiate(awardGuiIcoPrefab, new Vector3(awardIconPoxX, awardGuiObjectsHoler.transform.position.y, awardGuiObjectsHoler.transform.position.z), awardGuiObjectsHoler.transform.rotation);

			awardGuiIconsArray.Add(awardGuiIcoObj);

			// Parenting to the holder lets the centering step below move the whole row at once.
			awardGuiIcoObj.transform.parent = awardGuiObjectsHoler.transform;
		}

		Vector3 horizMid = new Vector3(0.5f, 0);
		float midScreen = Camera.main.ViewportToWorldPoint(horizMid).x;

		float objOffset = (0.3f * (progressCap - 1)) / 2;

		Vector3 holderPos = awardGuiObjectsHoler.transform.position;
		holderPos.x = midScreen - objOffset;
		awardGuiObjectsHoler.transform.position = holderPos;
	}

	public IEnumerator UpdateGUIAwardIcons(Vector3 awardCoordinates)
	{
		// Once every icon has been used, further crystals start no animation.
		if (awardGuiIcon_Current <= (awardGuiIconsArray.Count - 1))
		{
			GameObject awardGuiIco_go = (GameObject)awardGuiIconsArray[(int)awardGuiIcon_Current];
			awardGuiIcon_Current = awardGuiIcon_Current + 1;

			// When progress reaches the cap, the level-end sequence starts at once, before the
			// shape finishes flying. Tutorial mode advances the tutorial, a level found among the
			// first six boss entries starts the apocalypse sequence, and any other level starts
			// the prepocalipse sequence.
			if (progressCount == progressCap)
			{
				if (gameObject.GetComponent<GameManager>().tutorialMode_global == true)
				{
					print("开始进入下一次游戏了55555");
					StartCoroutine(gameObject.GetComponent<TutorialManager>().SequenceExecuteOne());
				}
				else
				{
					bossLevelsList = gameObject.GetComponent<DataManager>().bossLevels;

					if (bossLevelsList[0] == currentLevel || bossLevelsList[1] == currentLevel || bossLevelsList[2] == currentLevel ||
					bossLevelsList[3] == currentLevel || bossLevelsList[4] == currentLevel || bossLevelsList[5] == currentLevel)
					{
						print("开始进入下一次游戏了1111");
						StartCoroutine(gameManager.StartApocalipse());
					}
					else
					{
						print("开始进入下一次游戏了22222");
						StartCoroutine(gameManager.StartPrepocalipse());///Is normal level
					}
				}
			}

			///Flying shape
			///Converting coordinates
			Vector3 screenCoordinates = Camera.main.WorldToScreenPoint(awardCoordinates);// get screen position
			// The world position is converted from main camera space to GUI camera space through
			// screen coordinates, so the shape starts where the crystal was seen.
			Vector3 translatedV3 = cameraGui.ScreenToWorldPoint(screenCoordinates);

			GameObject aFS_go = (GameObject)Instantiate(awardFlyinngShape_pref, new Vector3(translatedV3.x, translatedV3.y, translatedV3.z - 0.2f), new Quaternion(0, 0, 0, 0));
			aFS_go.GetComponent<TransitionManager>().Move1Transition(awardFlyingTime, aFS_go, new Vector3(awardGuiIco_go.transform.position.x, awardGuiIco_go.transform.position.y, awardGuiIco_go.transform.position.z - 0.2f));

			yield return new WaitForSeconds(awardFlyingTime);

			Destroy(aFS_go);
			// After the flight the shape is destroyed, and the icon shakes and switches its
			// animator to on.
			awardGuiIco_go.GetComponent<TransitionManager>().ShakeObject(awardGuiIco_go, 0.1f, 0.006f);

			awardGuiIco_go.GetComponent<Animator>().SetBool("isOn", true);///Animations
		}
	}

	public float GetCurrentCrystalsCount()
	{
		// Counts icons whose lighting has started, because the index is raised before the flight
		// animation ends.
		return awardGuiIcon_Current;
	}

	public IEnumerator UpdateGUIAwardCountIcon(Vector3 awardCoordinates)
	{
		// Flies a coin sprite from a world position to the coin icon and counts the coin only when
		// it lands, so the numbers change on arrival.
		Vector3 screenCoordinates = Camera.main.WorldToScreenPoint(awardCoordinates);// get screen position
		Vector3 translatedV3 = cameraGui.ScreenToWorldPoint(screenCoordinates);

		GameObject cF_go = (GameObject)Instantiate(coinFlyingObject_prefab, new Vector3(translatedV3.x, translatedV3.y, translatedV3.z - 0.2f), new Quaternion(0, 0, 0, 0));
		cF_go.GetComponent<TransitionManager>().Move1Transition(coinIconFlyTime, cF_go, new Vector3(awardCountIconObj.transform.position.x, awardCountIconObj.transform.position.y, awardCountIconObj.transform.position.z - 0.2f));
		cF_go.GetComponent<SpriteRenderer>().sortingOrder = 2;

		yield return new WaitForSeconds(coinIconFlyTime);

		AwardsPlusOneEmptyCoin();

		if (PlayerPrefs.GetInt("ShopDoubleCoin") > 0)
		{
			print("金币多少<<<<<<<：" + globalCoinsCountObj.GetComponent<TextMesh>().text);
			// The shown global coin total is parsed from its own text and raised by 2 or 1,
			// matching AwardsPlusOneEmptyCoin, and the same amount is added to StartAnginCoins in
			// PlayerPrefs. int.Parse throws if the text is not a plain integer.
			globalCoinsCountObj.GetComponent<TextMesh>().text = (int.Parse(globalCoinsCountObj.GetComponent<TextMesh>().text) + 2).ToString();
			print("金币多少：" + globalCoinsCountObj.GetComponent<TextMesh>().text + ">>>" + 2);
			PlayerPrefs.SetInt("StartAnginCoins", PlayerPrefs.GetInt("StartAnginCoins") + 2);
			PlayerPrefs.Save();
		}
		else
		{
			globalCoinsCountObj.GetComponent<TextMesh>().text = (int.Parse(globalCoinsCountObj.GetComponent<TextMesh>().text) + 1).ToString();
			PlayerPrefs.SetInt("StartAnginCoins", PlayerPrefs.GetInt("StartAnginCoins") + 1);
			PlayerPrefs.Save();
		}

		Destroy(cF_go);
	}

	public IEnumerator GoldRushEnemyCoin(GameObject gameObject)
	{
		// Inside this coroutine the parameter named gameObject hides the component's own
		// gameObject, so it refers to the enemy. The gold rush counter rises at once, and the coin
		// starts 0.7 units above the enemy.
		GoldRushPlusCoins();
		Vector3 vectorPos = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.7f, gameObject.transform.position.z);
		Vector3 screenCoordinates = Camera.main.WorldToScreenPoint(vectorPos);// get screen position
		Vector3 translatedV3 = cameraGui.ScreenToWorldPoint(screenCoordinates);

		GameObject cF_go = (GameObject)Instantiate(coinFlyingObject_prefab, new Vector3(translatedV3.x, translatedV3.y, translatedV3.z - 0.2f), new Quaternion(0, 0, 0, 0));
		cF_go.GetComponent<TransitionManager>().Move1Transition(coinIconFlyTime, cF_go, new Vector3(awardCountIconObj.transform.position.x, awardCountIconObj.transform.position.y, awardCountIconObj.transform.position.z - 0.2f));
		cF_go.GetComponent<SpriteRenderer>().sortingOrder = 2;

		yield return new WaitForSeconds(coinIconFlyTime);

		AwardsPlusOneEmptyCoin();

		// Unlike UpdateGUIAwardCountIcon, this path updates the shown total without adding to
		// StartAnginCoins.
		if (PlayerPrefs.GetInt("ShopDoubleCoin") > 0)
		{
			print("金币多少<<<<<<<》》》》》》》》》》》：" + globalCoinsCountObj.GetComponent<TextMesh>().text);
			globalCoinsCountObj.GetComponent<TextMesh>().text = (int.Parse(globalCoinsCountObj.GetComponent<TextMesh>().text) + 2).ToString();
		}
		else
		{
			globalCoinsCountObj.GetComponent<TextMesh>().text = (int.Parse(globalCoinsCountObj.GetComponent<TextMesh>().text) + 1).ToString();
		}

		Destroy(cF_go);
	}

	/////GUI Stuff

	public void SetLevelInfo(UnityScript.Lang.Array dataArray)
	{
		// If the entry is a floating value, Convert.ToInt32 rounds it to the nearest integer, with
		// halves going to even, rather than truncating.
		currentLevel = System.Convert.ToInt32(dataArray[0]);
	}

	public void changeGUIColor(UnityScript.Lang.Array dataArray)
	{
		// dataArray[0] is the fade duration and dataArray[1] is the target opacity, both converted
		// through System.Convert.
		guiChangeColorDuration = System.Convert.ToSingle(dataArray[0]);
		guiChangeColorDurationFix = System.Convert.ToSingle(dataArray[0]);
		guiChangeColorStartTime = Time.time;
		guiChangeColorStartOpacity = guiOpacity;
		guiChangeColorEndOpacity = System.Convert.ToSingle(dataArray[1]);
		// guiOpacity takes the target at once, before Update has faded to it.
		guiOpacity = guiChangeColorEndOpacity;
		// The soul bar is emptied on every GUI color change.
		soulCountBar.GetComponent<TransitionManager>().Scale1Transition(0.2f, soulCountBar, new Vector3(0, soulCountBar.transform.localScale.y, soulCountBar.transform.localScale.z));
		guiChangeColorOn_bol = true;

		if (goldRushModeOn_bol == true)
		{
			gr_coinsCointTop_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(guiChangeColorDuration, gr_coinsCointTop_go, 1);
			gr_timerBottom_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(guiChangeColorDuration, gr_timerBottom_go, 1);
			// GetComponentsInChildren includes the root object itself, so the root also receives
			// the children's opacity transition after its own transition to 1.
			Transform[] components = gr_coinsCointTop_go.GetComponentsInChildren<Transform>();
			for (int i = 0; i < components.Length; i++)
			{
				GameObject compGo = components[i].gameObject;
				if (compGo.GetComponent<SpriteRenderer>() != null && compGo.GetComponent<TransitionManager>() != null) compGo.GetComponent<TransitionManager>().Opacity1Transition(guiChangeColorDuration, compGo, guiChangeColorEndOpacity);
				if (compGo.GetComponent<TextMesh>() != null && compGo.GetComponent<TransitionManager>() != null) compGo.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(guiChangeColorDuration, compGo, guiChangeColorEndOpacity);
			}

			Transform[] components2 = gr_timerBottom_go.GetComponentsInChildren<Transform>();
			for (int j = 0; j < components2.Length; j++)
			{
				GameObject compGo2 = components2[j].gameObject;
				if (compGo2.GetComponent<SpriteRenderer>() != null && compGo2.GetComponent<TransitionManager>() != null) compGo2.GetComponent<TransitionManager>().Opacity1Transition(guiChangeColorDuration, compGo2, guiChangeColorEndOpacity);
				if (compGo2.GetComponent<TextMesh>() != null && compGo2.GetComponent<TransitionManager>() != null) compGo2.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(guiChangeColorDuration, compGo2, guiChangeColorEndOpacity);
			}
		}
	}

	///////GOLD RUSH
	public void GoldRushPlusCoins()
	{
		// Pads the count to three digits: 7 becomes "007", 42 becomes "042", and values of 1000 or
		// more are shown as they are.
		goldRushCoint++;
		string t = goldRushCoint + "";
		if (t.Length == 1) t = "00" + t;
		if (t.Length == 2) t = "0" + t;

		gr_coinsCointTop_go.GetComponent<TextMesh>().text = t;
	}

	public void ShowOptionsPopMenu(bool isShowGameObj)
	{
		// Flags the popup as opened from the menu, so the close_suare handler restarts the music
		// and restores the pause states that this method changes.
		IsOpenStartMusic = true;
		ShowOptionsPop(isShowGameObj);

		audioSourceObj.SendMessage("StopGameMusic");
		gameObject.GetComponent<GameManager>().GetIsOpenHomePause(false);
		gameObject.GetComponent<GameManager>().PauseTime();
		gameObject.GetComponent<ShopMenuControll>().SetIsClickPause(false);
	}

	//首页显示弹出框
	public void ShowOptionsPop(bool isShowGameObj)
	{
		audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
		// Each call overwrites guipopup, and checkTouch destroys only the instance held there.
		guipopup = (GameObject)Instantiate(guiPopup, guiPopup.transform.position, new Quaternion(0, 0, 0, 0));
		guipopup.GetComponent<PausePopup>().GetIsShowGameObject(isShowGameObj);
	}

	//显示退出GUI
	public void ShowExitPop()
	{
		audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
		gameObject.GetComponent<GameManager>().PauseTime();
		// The clone is kept so the ExitClose handler can destroy it; the game stays paused until
		// that handler unpauses it.
		guiExitPopupClone = (GameObject)Instantiate(guiExitPopup, guiExitPopup.transform.position, new Quaternion(0, 0, 0, 0));
	}
}
