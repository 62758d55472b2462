/*
 * Runs the end-of-run results screen. It builds the end GUI from a prefab, finds its parts by
 * name, hides them and fades them in, then plays a chain of animations: score count, coin count,
 * experience bar fill, and an optional level-up reward popup. ShowEndGUIController is the entry
 * point and expects SetScore to have stored the run's time, score, stage and coins; it starts
 * ShowScoreAnimation, which starts ShowCoinsAnimation, which starts ExpBarAnimate. Best score,
 * stored experience, coin total and the ad counter persist through PlayerPrefs, and level data
 * comes from LevelProgressManager on the same GameObject. Update drives flying coins, three
 * decorative star streams and the bar endpoint marker, and passes taps or clicks to checkTouch,
 * which acts on the name of the 2D collider that was hit.
 */
using UnityEngine;

[System.Serializable]
public class EndGUIControll : MonoBehaviour
{
	/// <summary>
	/// Prefab for the banner that slides in on a new best score; ShowBestAnimation instantiates it
	/// into bestScoreCatInfo_go.
	/// </summary>
	public GameObject bestScoreCatInfo_prefab;
	GameObject bestScoreCatInfo_go;
	// Application running platform
	private RuntimePlatform platform= Application.platform;
	
	/// <summary>
	/// Helper object taken from the main camera's ShopMenuControll in Start. Every video ad, share
	/// and leaderboard request in this class goes through its JsCallUnityHelperCs component.
	/// </summary>
	GameObject gameUnityHelperEndObj;
	// Current best for hiscore check
	int currentBest;
	
	/// <summary>
	/// Quality string copied from GameManager in Start. Particle bursts, star streams and reward
	/// fireworks run only when it equals "mid" or "high".
	/// </summary>
	string graphicQuality;
	
	// Experience array to compare and calculate player levels
	int[] expRequiredArr;
	
	//Skills icons for each corresponding cat levels
	public Sprite[] skillsIcons;
	
	//Skills names for each corresponding cat levels
	public string[] skillsNames;

	//Skills descriptions for each corresponding cat levels
	public string[] skillsDesc;	
	// players cat icon sprite
	public Sprite selectedSprite_sprite;
	
	/// <summary>
	/// Experience needed to finish the current level. The 50 is only a starting value: Start and
	/// SetEndGuiObj replace it with expRequiredArr[currPlayerLevel].
	/// </summary>
	float expLvlRequired=50;
	/// <summary>
	/// Experience earned this run, as a float: the score, quartered when the stage was not
	/// finished, plus the skin bonus. SetExpBarVariables computes it.
	/// </summary>
	float expGained;
	/// <summary>
	/// expLvlRequired divided by expGained. Dividing the bar background's x scale by this ratio
	/// gives how far the fill grows.
	/// </summary>
	float expToBarWidthRatio;
	float expBarScaleToAnim;
	float expBarFinalScaleToAnim;
	/// <summary>
	/// Fill x scale at the moment SetExpBarVariables runs, which SetEndGuiObj set earlier from the
	/// stored experience.
	/// </summary>
	float barStartScale;
	/// <summary>
	/// Seconds the fill takes to grow. ExpBarAnimate waits half of it, shows the bonus fish, then
	/// waits the other half.
	/// </summary>
	public float expBarFillTime;
	/// <summary>
	/// Experience carried over from earlier runs, loaded from PlayerPrefs "ExpCurrent" in
	/// SetEndGuiObj.
	/// </summary>
	float expCurrent;
	/// <summary>
	/// expCurrent plus expGained. It is written back to "ExpCurrent" only when the level is not
	/// completed.
	/// </summary>
	float expTotalCurrent;
	/// <summary>
	/// True while the fill is growing. Update emits a small burst at the bar endpoint on every
	/// frame it stays set.
	/// </summary>
	bool expBarMoving_bol;
	
	//gui camera to convert touchposition
	public Camera cameraGUIObj;
	
	public GameObject moneyaddPopup_prefab;
	/// <summary>
	/// Gate for the next and share buttons in checkTouch. Only the end of ExpBarAnimate sets it,
	/// after enabling their colliders.
	/// </summary>
	bool endMenuBtnsOn_bol;

	//game gui
	bool nonRewardedLoaded;
	/// <summary>
	/// Set by DoubleCoinsClick as soon as its coin-add coroutine starts.
	/// </summary>
	bool doubleAddIsPlaying_bol;
	//gameover gui spritesz
	GameObject scoreDiamond;
	GameObject scoreDesc_txt;
	GameObject scoreTxt_txt;
	GameObject scoreTxt_txt2;
	GameObject scoreBestDesc_txt;
	GameObject scoreBestTxt_txt;
	GameObject coinsDesc_txt;
	GameObject coinsTxt_txt;
	GameObject coinsIco_go;
	GameObject doubleTxt_txt;
	/// <summary>
	/// Root of the double-coins button. checkTouch compares the hit collider's name with this
	/// object's name, and ShowPlayVideoDouble turns its collider on or off.
	/// </summary>
	GameObject double_go;
	GameObject bgMain_go;
	GameObject outlineMain_go;
	
	GameObject bgAdditional_go;
	GameObject stageDesc_txt;
	GameObject stageTxt_txt;
	GameObject timeTxt_txt;
	GameObject timeDesc_txt;
	GameObject bgExp_go;
	GameObject lvlDesc1_txt;
	GameObject lvlDesc2_txt;
	GameObject lvlTxt1_txt;
	GameObject lvlTxt2_txt;
	GameObject lvlNext_txt;
	GameObject lvlSkillName_txt;
	GameObject lvlQuestionMark_txt;
	GameObject lvlQuestionBg_go;
	GameObject lvlCat_go;
	GameObject lvlBarOutline_go;
	GameObject lvlArrow_go;
	GameObject lvlIcoBg_go;
	GameObject lvlIcoHolder_go;
	GameObject lvlBarBg_go;
	GameObject lvlBarFill_go;
	GameObject bgBottom1_go;
	GameObject bgBottom2_go;
	GameObject highscoreBtn_go;
	GameObject highscoreIcon_go;
	GameObject highscoreTxt1_txt;
	GameObject highscoreTxt2_txt;
	GameObject shareBtn_go;
	GameObject shareIcon_go;
	GameObject shareTxt1_txt;
	GameObject shareTxt2_txt;
	GameObject nextBtn_go;
	GameObject shareFacebbook_go;
	/// <summary>
	/// Marker whose x and y are the target of the global coin counter's move in
	/// ShowEndGUIController.
	/// </summary>
	GameObject coinsDummy_go;
	GameObject bgBackBig_go;
	GameObject challDesc_txt;
	GameObject challTxt_txt;
	public GameObject skillglow1_go;
	public GameObject skillglow2_go;
	public GameObject skillglow3_go;
	public GameObject levelFish_go;
	public GameObject levlFish_txt;
	GameObject CoinsCointerGlobalBg_go;
	GameObject CoinsCointerGlobalIco_go;
	GameObject doubleCoinsAmount_txt;
	public GameObject challCrysIco;
	
	/// <summary>
	/// Marker that Update keeps on the fill's right edge. It is the origin of the per-frame bursts
	/// while the bar grows.
	/// </summary>
	GameObject expBarEndpoint_go;
	
	GameObject doubleBtnTxt1;
	GameObject doubleBtnTxt2;
	GameObject doubleBtnTxt3;
	
	/// <summary>
	/// Bonus info objects: the first shows the coin bonus, the second the experience bonus.
	/// ShowBonusCoins and ShowBonusExp fill and show them.
	/// </summary>
	GameObject bonusFishInfo1;
	GameObject bonusFishInfo2;
	
	// language array variables
	string[ , ] csvGrid;
	/// <summary>
	/// Row of csvGrid for the active language; every localized label reads a fixed column from this
	/// row.
	/// </summary>
	int languageNumber;
	/// <summary>
	/// Localized text that SetRewardPopup compares against to decide whether the OK tap should open
	/// the coin popup.
	/// </summary>
	string coinsString;
	/// <summary>
	/// Localized share template that checkTouch splits on '|'. It must have at least four pieces,
	/// or the share handler's indexing fails.
	/// </summary>
	string catLanguageName;
	/// <summary>
	/// Number of times LanguageGridReceivedSave has run. While it is 0, row 0 is the source for
	/// retranslating skill texts instead of the stored previous language.
	/// </summary>
	int languageChangedIterator;
	
	// exp flying numbers vars
	GameObject ExpFlyObj;
	GameObject ExpCurrObj;
	GameObject ExpGoalObj;
	GameObject moneyPlusBtn;
	GameObject infoDoubleMoneny;
	
	/// <summary>
	/// Stored experience at the moment the end GUI opens. The experience counter counts from this
	/// value up to this value plus the gained amount.
	/// </summary>
	int startExpNum;
	
	// current player level integer
	int currPlayerLevel;
	
	/// <summary>
	/// Global coin counter text. ShowCoinsAnimation parses it with int.Parse, so it must hold only
	/// digits when that runs.
	/// </summary>
	GameObject globalCoinCount_txt;

	// audio source object for sfx
	public GameObject audioSourceObj;
	
	// gui prefab
	public GameObject endGuiPrefab;
	/// <summary>
	/// Instance of endGuiPrefab created by ShowEndGUIController. Its children are the objects that
	/// SetEndGuiObj looks up by name.
	/// </summary>
	GameObject endGuiObj;
	
	//play ad gui prefab
	public GameObject playADGuiPrefab;
	/// <summary>
	/// Ad popup created every third game when the no-ads flag is not set. It is destroyed when its
	/// "PlayADClose" collider is tapped.
	/// </summary>
	GameObject playADGuiObj;
	
	/// <summary>
	/// Base fade duration. Reward popup steps use half of it and the coin counter move uses a
	/// quarter.
	/// </summary>
	public float quickAnimTime;
	/// <summary>
	/// Extra pause added after the score count and after the coin count before the next stage of
	/// the chain starts.
	/// </summary>
	public float delaySection;
	
	//variables passed from gamemanager
	string ScTime;
	/// <summary>
	/// Run score from SetScore. It drives the score counter, the best-score check, the leaderboard
	/// posts, the share text and the experience gain.
	/// </summary>
	int ScScore;
	/// <summary>
	/// Run coins from SetScore. ShowCoinsAnimation doubles it when double money is on, and
	/// ShowBonusCoins later adds the skin bonus to it.
	/// </summary>
	float ScCoins;
	float ScStage;
	
	public Color ScoreStartColor;
	public Color ScoreEndColor;
	public float ScoreAnimTime;
	
	GameObject CoinsCointerGlobal_go;
	
	public GameObject doubleBlock_go;
	GameObject FuseHQ_go;
	
	bool doubleAddPreloaded_bol;
	
	/// <summary>
	/// Coins offered by the double button: twice the run coins, or 10 when that comes to 0.
	/// ShowCoinsAnimation sets it; DoubleCoinsClick and DoubleCoinsGiveReward pay it out.
	/// </summary>
	int doubleamountint;
	
	/// <summary>
	/// Leaderboard object. Every use in this class is guarded by a null check, so score posts and
	/// the score display run only when it is set.
	/// </summary>
	GameObject GamecenterFQ_go;
	
	/// <summary>
	/// Text of a new best score. ShowScoreAnimation sets it and saves it; ShowBestAnimation shows
	/// it on the banner.
	/// </summary>
	string bestScoreString;
	
	GameObject srp_SkillName_txt;
	GameObject srp_LevelReard_txt;
	GameObject srp_SkillDesc_txt;
	GameObject srp_BiggerIn_go;
	GameObject srp_BiggerOut_go;
	GameObject srp_SmallerIn_go;
	GameObject srp_SmallerOut_go;
	GameObject srp_BigBg_go;
	GameObject srp_OkBtn_go;
	GameObject srp_okTxt;
	GameObject srp_okTxt2;
	GameObject srp_SkillHolder_go;
	GameObject srp_SkillDescBg_go;
	GameObject srp_BottomBg_go;
	GameObject srp_TopHolder_go;
	GameObject srp_BottomHolder_go;
	GameObject srp_fireworks1_go;
	GameObject srp_fireworks2_go;
	GameObject srp_fireworks3_go;
	GameObject srp_fireworks4_go;
	GameObject srp_nextrewardDesc_txt;
	GameObject srp_nextrewardTxt_txt;
	GameObject srp_nextrewardIco_go;
	GameObject rewardglow1_go;
	GameObject rewardglow2_go;
	GameObject rewardglow3_go;
	GameObject srp_IcoBg;
	GameObject srp_upgradeFish;
	GameObject srp_skillnameFish;
	GameObject srp_descFish;
	GameObject srp_megaglow;
	GameObject masterCat_go;
	GameObject cattxt1;
	GameObject cattxt2;
	
	/// <summary>
	/// Localized level word that SetPopupStrings puts in front of the new level number.
	/// </summary>
	string levelString;
	
	/// <summary>
	/// Set by SetRewardPopup when the popup's skill name text equals coinsString. The first OK tap
	/// then opens the coin popup and clears the flag, so the coin popup appears once per reward.
	/// </summary>
	bool ShowGoldPopup_bol;

	public GameObject levelRewardPrefab;
	GameObject levelRewardObj;
	
	GameObject srp_WingLeft_go;
	GameObject srp_WingRight_go;
	//end gui sprites
	
	// coin spawn var
	public GameObject coinFlying_pref;
	public float coinFlyingTime;
	public GameObject coinGlobalIcon_go;
	
	public float coinSpawnTime;
	public float coinSpawnDelay;
	/// <summary>
	/// Countdown to the next flying coin. It starts at the default 0, so the first coin spawns on
	/// the first frame of a spawn run.
	/// </summary>
	float coinSpawnDelayCurrent;
	bool coinSpawning_bol;
	

	//starTransition instatiate var + bg
	public GameObject starTransition_prefab;
	public float starTransitionSpawnTime;
	/// <summary>
	/// Countdown for the first star stream. It defaults to 0, so the first star spawns on the first
	/// frame after the flag is set, unless StarsTransitionsSpawnStart reset it first.
	/// </summary>
	float starTransitionSpawnTime_curr;
	bool starTransition_bol;
		
	//starTransition instatiate var + bg
	public GameObject starTransition2_prefab;
	public float starTransition2SpawnTime;
	float starTransition2SpawnTime_curr;
	bool starTransition2_bol;
	
	//starTransition instatiate var + bg
	public GameObject starTransition3_prefab;
	public float starTransition3SpawnTime;
	float starTransition3SpawnTime_curr;
	bool starTransition3_bol;
	
	/// <summary>
	/// Caches values from components on this GameObject and the main camera. GameManager and
	/// LevelProgressManager must be present here, and expRequiredArray must have an entry at index
	/// currentLevel.
	/// </summary>
	public void Start()
	{
		//find gameobjects
		audioSourceObj = GameObject.Find("AudioSource");
		globalCoinCount_txt = GameObject.Find("SCORE");
		
		//connect script
		graphicQuality = gameObject.GetComponent<GameManager>().graphicQuality;
		gameUnityHelperEndObj = Camera.main.GetComponent<ShopMenuControll>().unityHelperObj;
		
		// get players current level
		currPlayerLevel = gameObject.GetComponent<LevelProgressManager>().currentLevel;
		
		expRequiredArr = gameObject.GetComponent<LevelProgressManager>().expRequiredArray;
		
		// For example, an array starting {50, 120, 300} at level 2 gives expLvlRequired 300.
		// SetEndGuiObj repeats this lookup when the end screen opens, in case the level has
		// changed since Start.
		expLvlRequired = expRequiredArr[currPlayerLevel];
	}
	
	public void Update()
	{
		// CoinSpawnUpdate counts its own timers down and clears coinSpawning_bol when the spawn
		// time runs out.
		if(coinSpawning_bol==true) CoinSpawnUpdate();
		// Each star stream counts down by the frame time and spawns one star when the countdown
		// drops below 0, then restarts from its interval. With an interval of 0.5 that is about
		// two stars a second. Low quality stops the countdown altogether.
		if(starTransition_bol==true) if(graphicQuality=="mid"||graphicQuality=="high")
		{
			starTransitionSpawnTime_curr-=1* Time.deltaTime;
			
			if(starTransitionSpawnTime_curr<0)
			{
				StarsTransitionsSpawn();
				starTransitionSpawnTime_curr=starTransitionSpawnTime;
			}
		}
		// Second stream, switched on by ShowEndGUIController and never switched off in this class.
		if(starTransition2_bol==true) if(graphicQuality=="mid"||graphicQuality=="high")
		{
			starTransition2SpawnTime_curr-=1* Time.deltaTime;
			
			if(starTransition2SpawnTime_curr<0)
			{
				StarsTransitionsSpawn2();
				starTransition2SpawnTime_curr=starTransition2SpawnTime;
			}
		}
		// Third stream, switched on while the level reward popup is shown and off again in
		// HideLevelRewardPopup.
		if(starTransition3_bol==true) if(graphicQuality=="mid"||graphicQuality=="high")
		{
			starTransition3SpawnTime_curr-=1* Time.deltaTime;
			
			if(starTransition3SpawnTime_curr<0)
			{
				StarsTransitionsSpawn3();
				starTransition3SpawnTime_curr=starTransition3SpawnTime;
			}
		}
		
		// The marker's x is the fill's position plus its rendered width. If the fill sprite's
		// pivot is on its left edge, this is the right edge, so the marker follows the fill as it
		// grows; y and z stay as they are.
		if(expBarEndpoint_go!=null&&expBarEndpoint_go)
		{
			float expBarFillEndX = lvlBarFill_go.transform.position.x + lvlBarFill_go.GetComponent<SpriteRenderer>().bounds.size.x;
			expBarEndpoint_go.transform.position = new Vector3(expBarFillEndX, expBarEndpoint_go.transform.position.y
				,expBarEndpoint_go.transform.position.z);
		}
		
		// A burst of 5 particles every frame while the fill moves, on mid and high quality only.
		if(expBarMoving_bol==true)if(graphicQuality=="high"||graphicQuality=="mid")
		{
			gameObject.GetComponent<GameManager>().FxYellowBurst(5,expBarEndpoint_go,140,20,true);
		}
		
		//setting touch variables (only on mobiles)
		//mouse input
		if(platform==RuntimePlatform.IPhonePlayer||platform==RuntimePlatform.Android)
		    {
		    	// Only the first touch counts, and only in its Began phase, so a finger held down
		    	// triggers one check.
		    	if(Input.touchCount>0)
		    	{
			    	if(Input.GetTouch(0).phase==TouchPhase.Began)
			    	{
						Vector3 pos = Input.GetTouch(0).position;
						// checkTouch is a coroutine because the reward popup's OK branch waits
						// before animating the bar.
						StartCoroutine(checkTouch(pos));
					}
				}
		    }
		else if(Input.GetMouseButtonDown(0))
		{
			// On other platforms a left mouse button press takes the place of a touch.
			StartCoroutine(checkTouch(Input.mousePosition));
		}
	}
	/// <summary>
	/// Converts the screen position through the GUI camera into a 2D world point, finds the 2D
	/// collider under it, and acts on the collider's name. The mobile and desktop branches run the
	/// same checks. The checks are separate ifs, so one tap is tested against every button name.
	/// pos must box a Vector3.
	/// </summary>
	public virtual System.Collections.IEnumerator checkTouch(object pos)
	{
		//convert touchpos to 2dworld pos
		//setting touchpos for mobile
		if(platform==RuntimePlatform.IPhonePlayer||platform==RuntimePlatform.Android)
		{
			// Only x and y of the world point are kept, because OverlapPoint tests 2D colliders.
			Vector3 wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			Vector3 wp3_2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			Vector2 touchPos = new Vector2(wp3.x, wp3.y);
			Vector2 touchPos_2 = new Vector2(wp3_2.x, wp3_2.y);
			
			Collider2D hit = Physics2D.OverlapPoint(touchPos);
			Collider2D hit2 = Physics2D.OverlapPoint(touchPos_2);
			
			// No collider under the point means the tap does nothing.
			if(hit)
			{
				if(double_go&&double_go!=null&&hit.transform.gameObject.name == double_go.name)
				{
					// Requests a rewarded video for the double-coins offer. This branch does not
					// pay any coins itself; DoubleCoinsClick and DoubleCoinsGiveReward do.
					gameUnityHelperEndObj.GetComponent<JsCallUnityHelperCs>().GetUnityHelperplayVideoAD("PlayADDoubleCoin");
				}
				//highscore button press
				if(highscoreBtn_go!=null&&highscoreBtn_go&&hit.transform.gameObject.name == highscoreBtn_go.name)
				{
				    	// The button lookup is repeated before the message is sent, so a missing
				    	// leaderboard object turns the tap into a no-op.
				    	if(highscoreBtn_go!=null&&highscoreBtn_go&&GamecenterFQ_go&&GamecenterFQ_go!=null) GamecenterFQ_go.SendMessage("DisplayScore");
				}
				
				if(hit.transform.gameObject.name == "PlayADClose")
				{
					// Closing the ad popup tells the helper to show the play-video option again,
					// then destroys the popup instance.
					audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
				    gameUnityHelperEndObj.GetComponent<JsCallUnityHelperCs>().SetShowPlayVideo("1|PlayADDoubleCoin");
				    
				    Destroy(playADGuiObj);
				}
				
				//if game is finished
				if(endMenuBtnsOn_bol==true)
				{
					//continue pressed
					if(hit.transform.gameObject.name == "next-btn")
					{
						// SaveFromCounter is delivered to every component on this GameObject that
						// defines it, and runs before EndGame leaves the screen.
						gameObject.SendMessage("SaveFromCounter");
						
						audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
						gameObject.GetComponent<GameManager>().EndGame();
					}
					//facebook pressed
					if(hit.transform.gameObject.name == "ShareFacebbook")
					{
						string catName = PlayerPrefs.GetString("SetCatName");
						// Example: the template "A|B|C|D" gives A + cat name + B + run score + C +
						// stored best score + D.
						string[] catLanguageNameArr = catLanguageName.Split("|"[0]);
						string totleCatLanguageTxt = catLanguageNameArr[0]+catName+catLanguageNameArr[1]+ScScore+catLanguageNameArr[2]+PlayerPrefs.GetString("highestBestScoreString")+catLanguageNameArr[3];
						gameUnityHelperEndObj.GetComponent<JsCallUnityHelperCs>().GetUnityShareFacebook(totleCatLanguageTxt);
					}
				}
				
				// The reward popup's OK button: it opens the coin popup if needed, moves the level
				// labels to the next level, hides the popup and resets the bar.
				if(hit.transform.gameObject.name == "srp_okBtn")
				{
					if(ShowGoldPopup_bol==true)
					{
						// The coin popup is spawned at the prefab's own position with a zero
						// quaternion, and told not to show the end GUI before it shows itself.
						GameObject moneyaddPopup_obj = Instantiate(moneyaddPopup_prefab, new Vector3(moneyaddPopup_prefab.transform.position.x,moneyaddPopup_prefab.transform.position.y,moneyaddPopup_prefab.transform.position.z),new Quaternion(0,0,0,0));
						moneyaddPopup_obj.SendMessage("DisableShowEndGUI",null,SendMessageOptions.DontRequireReceiver);
						
						
						moneyaddPopup_obj.SendMessage("ShowPopup",null,SendMessageOptions.DontRequireReceiver);
						ShowGoldPopup_bol = false;
					}
					
					// Example: currPlayerLevel 4 gives "05" and "06" here and "LVL.5" below. The
					// field itself is not changed here.
					lvlTxt1_txt.GetComponent<TextMesh>().text = "0"+(currPlayerLevel+1);
					lvlTxt2_txt.GetComponent<TextMesh>().text = "0"+(currPlayerLevel+2);
					
					// The index stops at 20, so skillsNames and skillsIcons need at least 21
					// entries.
					if(currPlayerLevel<20)
					{
						lvlSkillName_txt.GetComponent<TextMesh>().text = skillsNames[currPlayerLevel+1];
						
						lvlIcoHolder_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[currPlayerLevel+1];
					}
					else
					{
						lvlSkillName_txt.GetComponent<TextMesh>().text = skillsNames[20];
						lvlIcoHolder_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[20];
					}
					
					levlFish_txt.GetComponent<TextMesh>().text = "LVL." + (currPlayerLevel+1);
					
					StartCoroutine(HideLevelRewardPopup());
					// Waits half a fade so the popup is already fading out before the bar resets.
					yield return new WaitForSeconds(quickAnimTime/2);
					
					//scale exp bar and shake cat
					lvlBarFill_go.GetComponent<TransitionManager>().Scale1Transition(2,lvlBarFill_go,new Vector3(0,1,1));
					levelFish_go.GetComponent<TransitionManager>().ShakeObject(levelFish_go,0.1f,0.006f);
						
					// A larger burst on the level fish, on mid and high quality only.
					if(graphicQuality=="high"||graphicQuality=="mid")gameObject.GetComponent<GameManager>().FxYellowBurst(40, levelFish_go, 130, 50, true);
				}
			}
		}
		else
		{
			// Desktop branch; the same name checks, fed by the mouse position.
			Vector3 wp3 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			Vector3 wp3_2 = cameraGUIObj.ScreenToWorldPoint((Vector3)pos);
			Vector2 touchPos = new Vector2(wp3.x, wp3.y);
			Vector2 touchPos_2 = new Vector2(wp3_2.x, wp3_2.y);
			
			Collider2D hit = Physics2D.OverlapPoint(touchPos);
			Collider2D hit2 = Physics2D.OverlapPoint(touchPos_2);
			
			if(hit)
			{
				// Same as the mobile branch: requests the rewarded video for the double offer.
				if(double_go&&double_go!=null&&hit.transform.gameObject.name == double_go.name)
				{
					gameUnityHelperEndObj.GetComponent<JsCallUnityHelperCs>().GetUnityHelperplayVideoAD("PlayADDoubleCoin");
				}
				//highscore button press
				if(highscoreBtn_go!=null&&highscoreBtn_go&&hit.transform.gameObject.name == highscoreBtn_go.name)
				{
				   	if(highscoreBtn_go!=null&&highscoreBtn_go&&GamecenterFQ_go&&GamecenterFQ_go!=null) GamecenterFQ_go.SendMessage("DisplayScore");
				}
				// Same close handling as the mobile branch.
				if(hit.transform.gameObject.name == "PlayADClose")
				{
					audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
				    gameUnityHelperEndObj.GetComponent<JsCallUnityHelperCs>().SetShowPlayVideo("1|PlayADDoubleCoin");
				    
				    Destroy(playADGuiObj);
				}
				//if game is finished
				if(endMenuBtnsOn_bol==true)
				{
					//continue pressed
					if(hit.transform.gameObject.name == "next-btn")
					{
						gameObject.SendMessage("SaveFromCounter");
						
						audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
						gameObject.GetComponent<GameManager>().EndGame();
					}
					//facebook pressed
					if(hit.transform.gameObject.name == "ShareFacebbook")
					{
						string catName = PlayerPrefs.GetString("SetCatName");
						string[] catLanguageNameArr = catLanguageName.Split("|"[0]);
						string totleCatLanguageTxt = catLanguageNameArr[0]+catName+catLanguageNameArr[1]+ScScore+catLanguageNameArr[2]+PlayerPrefs.GetString("highestBestScoreString")+catLanguageNameArr[3];
						
						gameUnityHelperEndObj.GetComponent<JsCallUnityHelperCs>().GetUnityShareFacebook(totleCatLanguageTxt);
					}
				}
				
				// Same OK handling as the mobile branch.
				if(hit.transform.gameObject.name == "srp_okBtn")
				{
					if(ShowGoldPopup_bol==true)
					{
						GameObject moneyaddPopup_obj = Instantiate(moneyaddPopup_prefab, new Vector3(moneyaddPopup_prefab.transform.position.x,moneyaddPopup_prefab.transform.position.y,moneyaddPopup_prefab.transform.position.z),new Quaternion(0,0,0,0));
						moneyaddPopup_obj.SendMessage("DisableShowEndGUI",null,SendMessageOptions.DontRequireReceiver);
						
						
						moneyaddPopup_obj.SendMessage("ShowPopup",null,SendMessageOptions.DontRequireReceiver);
						ShowGoldPopup_bol = false;
					}
					
					// Example: currPlayerLevel 4 gives "05" and "06".
					lvlTxt1_txt.GetComponent<TextMesh>().text = "0"+(currPlayerLevel+1);
					lvlTxt2_txt.GetComponent<TextMesh>().text = "0"+(currPlayerLevel+2);
					
					// The same cap at index 20 applies here.
					if(currPlayerLevel<20)
					{
						lvlSkillName_txt.GetComponent<TextMesh>().text = skillsNames[currPlayerLevel+1];
						
						lvlIcoHolder_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[currPlayerLevel+1];
					}
					else
					{
						lvlSkillName_txt.GetComponent<TextMesh>().text = skillsNames[20];
						lvlIcoHolder_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[20];
					}
					
					levlFish_txt.GetComponent<TextMesh>().text = "LVL." + (currPlayerLevel+1);
					
					StartCoroutine(HideLevelRewardPopup());
					// Same half-fade wait before the bar resets.
					yield return new WaitForSeconds(quickAnimTime/2);
					
					//scale exp bar and shake cat
					lvlBarFill_go.GetComponent<TransitionManager>().Scale1Transition(2,lvlBarFill_go,new Vector3(0,1,1));
					levelFish_go.GetComponent<TransitionManager>().ShakeObject(levelFish_go,0.1f,0.006f);
						
					if(graphicQuality=="high"||graphicQuality=="mid")gameObject.GetComponent<GameManager>().FxYellowBurst(40, levelFish_go, 130, 50, true);
				}
			}
		}
	}
	
	/// <summary>
	/// Computes the experience gain and the fill's target scale, then saves the carried-over
	/// experience. It must run after SetEndGuiObj has set expCurrent, expLvlRequired and the fill's
	/// starting scale.
	/// </summary>
	public virtual void SetExpBarVariables()
	{
		expGained = ScScore;
		
		// Example: score 200 on a stage that was not finished gives 50.
		if(!gameObject.GetComponent<GameManager>().playerFinishedStage_bol) expGained/=4;
		
		//calculating bonus
		UnityScript.Lang.Array bonusArray = gameObject.GetComponent<GameManager>().GetSkinBonus();
		
		// Index 0 of the skin bonus is an experience percentage. It applies to the full score, not
		// the quartered one: score 200 at 10 percent adds floor(20) = 20, giving 70 on an
		// unfinished stage.
		if(System.Convert.ToSingle(bonusArray[0])!=0)
		{
			float bonus = System.Convert.ToSingle(bonusArray[0]);
			float bonusAmount = Mathf.Floor(ScScore*(bonus/100));
			
			expGained += bonusAmount;
		}
		
		expTotalCurrent = expGained + expCurrent;
		
		// Example: expLvlRequired 50, expCurrent 10 (bar starts at 0.2), expGained 20 and an exp
		// bar background x scale of 1. Then expTotalCurrent is 30, the ratio is 50/20 = 2.5,
		// expBarScaleToAnim is 1/2.5 = 0.4, and the final scale is 0.2 + 0.4 = 0.6.
		expToBarWidthRatio = expLvlRequired/expGained;
		
		// This reads the fill after SetEndGuiObj has scaled it, so the growth below adds to the
		// stored progress.
		barStartScale=lvlBarFill_go.transform.localScale.x;
		
		// If expGained is 0, the ratio is infinite and the growth is 0, so the bar does not move.
		expBarScaleToAnim = bgExp_go.transform.localScale.x/expToBarWidthRatio;
		
		expBarFinalScaleToAnim=barStartScale+expBarScaleToAnim;
		
		//if not last level
		if(expBarFinalScaleToAnim < 1)
		{
			PlayerPrefs.SetInt("ExpCurrent", (int)(expTotalCurrent));
			PlayerPrefs.Save();
		}
		
		// At 1 or more the target is clamped to exactly 1, which ExpBarAnimate tests with ==.
		// Stored experience resets to 0, so experience beyond the requirement is not carried over.
		if(expBarFinalScaleToAnim >= 1)
		{
			expBarFinalScaleToAnim = 1;
			PlayerPrefs.SetInt("ExpCurrent", 0);
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Flies the gained number into the bar, grows the fill, counts up the experience text, and
	/// shows the bonus fish halfway through. It then either starts the level-up sequence or goes
	/// straight to the end buttons; both paths end by enabling the next and share buttons.
	/// </summary>
	public virtual System.Collections.IEnumerator ExpBarAnimate()
	{
		SetExpBarVariables();
		
		// The gain is computed again as an integer for the flying text and the counter. Integer
		// division truncates, so a score of 30 on an unfinished stage gives 7.
		int expGained = ScScore;
		if(!gameObject.GetComponent<GameManager>().playerFinishedStage_bol) expGained/=4;
		
		//calculating bonus
		UnityScript.Lang.Array bonusArray = gameObject.GetComponent<GameManager>().GetSkinBonus();
		
		if(System.Convert.ToSingle(bonusArray[0])!=0)
		{
			float bonus = System.Convert.ToSingle(bonusArray[0]);
			float bonusAmount = Mathf.Floor(ScScore*(bonus/100));
			
			// The floored bonus is added and the sum is truncated back to an int.
			expGained = (int)(expGained + bonusAmount);
		}
		
		ExpFlyObj.GetComponent<TextMesh>().text = string.Empty+expGained;
		// The flying text copies the score counter's font size and character size, so it starts
		// out looking like the score.
		ExpFlyObj.GetComponent<TextMesh>().fontSize = scoreTxt_txt.GetComponent<TextMesh>().fontSize;
		ExpFlyObj.GetComponent<TextMesh>().characterSize = scoreTxt_txt.GetComponent<TextMesh>().characterSize;
		// The flying text sits 0.2 in front of the bar outline in z and starts fully opaque.
		float flyingZ = lvlBarOutline_go.transform.position.z+0.2f;
		ExpFlyObj.transform.position = new Vector3(ExpFlyObj.transform.position.x,ExpFlyObj.transform.position.y,flyingZ);
			
		float expFlyOpacity = 1;
		ExpFlyObj.GetComponent<TextMesh>().color = new Color(ExpFlyObj.GetComponent<TextMesh>().color.r,ExpFlyObj.GetComponent<TextMesh>().color.g,ExpFlyObj.GetComponent<TextMesh>().color.b,expFlyOpacity);
				
		gameObject.GetComponent<GameManager>().FxYellowBurst(50,ExpFlyObj,220,50,true);
		audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo3();

		float animtimefly = 1;
		
		ExpFlyObj.GetComponent<TransitionManager>().Move1Transition(animtimefly,ExpFlyObj,new Vector3(lvlBarOutline_go.transform.position.x,lvlBarOutline_go.transform.position.y,lvlBarOutline_go.transform.position.z));
		
		// Waits until 0.15 seconds before the text arrives, then shrinks it to nothing over those
		// last 0.15 seconds.
		yield return new WaitForSeconds(animtimefly-0.15f);
		
		ExpFlyObj.GetComponent<TransitionManager>().textCharacterSizeTransition(0.15f,ExpFlyObj,0);
		
		yield return new WaitForSeconds(0.15f);
		
		expBarMoving_bol = true;
		
		lvlCat_go.GetComponent<TransitionManager>().ShakeObject(lvlCat_go,0.1f,0.006f);

		// The fill grows to the target from SetExpBarVariables, which is exactly 1 on a level-up.
		lvlBarFill_go.GetComponent<TransitionManager>().Scale1Transition(expBarFillTime,lvlBarFill_go,new Vector3(expBarFinalScaleToAnim,1,1));
		
		// Example: 10 stored plus 70 gained counts the text from 10 to 80.
		int finalToString = startExpNum+expGained;
		
		ExpCurrObj.GetComponent<TransitionManager>().TextstringTransition(expBarFillTime,ExpCurrObj,finalToString,startExpNum,string.Empty);
		
		audioSourceObj.GetComponent<AudioSourceController>().PlayScoreLoop();
		
		// The bonus fish appear halfway through the fill.
		yield return new WaitForSeconds(expBarFillTime/2);
		
		ShowBonusCoins();
		ShowBonusExp();
		
		yield return new WaitForSeconds(expBarFillTime/2);
		
		// Stopping the flag ends the per-frame bursts from Update.
		expBarMoving_bol = false;
		
		//if level is up
		if(expBarFinalScaleToAnim==1)
		{
			lvlIcoHolder_go.GetComponent<TransitionManager>().ShakeObject(lvlIcoHolder_go,0.2f,0.006f);
			
			if(graphicQuality=="high"||graphicQuality=="mid")
			{
				gameObject.GetComponent<GameManager>().FxRedBurst(80,lvlIcoHolder_go,220,50,true);
				gameObject.GetComponent<GameManager>().FxPinkBurst(80,lvlIcoHolder_go,220,50,true);
				gameObject.GetComponent<GameManager>().FxYellowBurst(80,lvlIcoHolder_go,220,50,true);
				gameObject.GetComponent<GameManager>().FxBlueBurst(80,lvlIcoHolder_go,220,50,true);
			}
			
			gameObject.GetComponent<GameManager>().ShakeSmallNoConflict();
			audioSourceObj.GetComponent<AudioSourceController>().PlayEndGuiExplosion();
			
			// After 0.8 seconds the reward popup starts. It runs up to its first wait,
			// SetRewardPopup included, before LevelUp is called on the next line.
			yield return new WaitForSeconds(0.8f);
			StartCoroutine(ShowLevelRewardPopup());
			
			//increase level and level required to free gui
			gameObject.GetComponent<LevelProgressManager>().LevelUp();
	
			// The next and share buttons fade in and become tappable, and the flag lets checkTouch
			// act on them.
			nextBtn_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, nextBtn_go,1);
			nextBtn_go.GetComponent<BoxCollider2D>().enabled = true;
	
			shareFacebbook_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, shareFacebbook_go,1);
			shareFacebbook_go.GetComponent<BoxCollider2D>().enabled = true;
			
			endMenuBtnsOn_bol = true;
		}
		else
		{
			// Without a level-up, the buttons appear after a 0.2 second pause.
			ShowNonRewardAdd();
			
			yield return new WaitForSeconds(0.2f);
			
			nextBtn_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, nextBtn_go,1);
			nextBtn_go.GetComponent<BoxCollider2D>().enabled = true;
	
			shareFacebbook_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, shareFacebbook_go,1);
			shareFacebbook_go.GetComponent<BoxCollider2D>().enabled = true;
			
			endMenuBtnsOn_bol = true;
		}
	}
	
	public virtual void CallForNonRewardedCallback()
	{
		// Sets nonRewardedLoaded.
		nonRewardedLoaded = true;
	}
	
	/// <summary>
	/// tmp "2" makes the double button tappable and clears its block overlay. Any other value
	/// disables the button and dims it with a 0.65 alpha overlay. It does nothing until
	/// SetEndGuiObj has found both objects.
	/// </summary>
	public virtual void ShowPlayVideoDouble(string tmp)
	{
		if(double_go==null) return;
		if(doubleBlock_go==null) return;
		
		if(tmp=="2")
		{
			double_go.GetComponent<BoxCollider2D>().enabled = true;
			
			int colorAlpha = 0;
			doubleBlock_go.GetComponent<SpriteRenderer>().color = new Color(doubleBlock_go.GetComponent<SpriteRenderer>().color.r,doubleBlock_go.GetComponent<SpriteRenderer>().color.g,doubleBlock_go.GetComponent<SpriteRenderer>().color.b,colorAlpha);
		}
		else
		{
			double_go.GetComponent<BoxCollider2D>().enabled = false;
			
			float colorAlpha = 0.65f;
			doubleBlock_go.GetComponent<SpriteRenderer>().color = new Color(doubleBlock_go.GetComponent<SpriteRenderer>().color.r,doubleBlock_go.GetComponent<SpriteRenderer>().color.g,doubleBlock_go.GetComponent<SpriteRenderer>().color.b,colorAlpha);
		}
	}
	
	public virtual void ShowBonusCoins()
	{
		//calculating bonus
		UnityScript.Lang.Array bonusArray = gameObject.GetComponent<GameManager>().GetSkinBonus();
		
		// Index 1 of the skin bonus is a coin percentage. Example: 40 coins at 25 percent adds 10,
		// so ScCoins becomes 50. This runs after ShowCoinsAnimation has already counted the coins
		// and fixed doubleamountint.
		float bonus = System.Convert.ToSingle(bonusArray[1]);
		float bonusAmount = Mathf.Floor(ScCoins*(bonus/100));
		
		ScCoins+=bonusAmount;
		
		// Index 2 of the skin bonus is the color for the info fish.
		bonusFishInfo1.GetComponent<skinBonusInfoFish>().SetInfoFish(System.Convert.ToInt32(bonusArray[1]),(int)bonusAmount,(Color)(bonusArray[2]), selectedSprite_sprite);
		
		StartCoroutine(bonusFishInfo1.GetComponent<skinBonusInfoFish>().ShowObject());
		
		// The global coin counter is credited only when the bonus is not 0.
		if(bonusAmount!=0)
		StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd((int)Mathf.Round(bonusAmount)));
	}
	
	public virtual void ShowBonusExp()
	{
		//calculating bonus
		UnityScript.Lang.Array bonusArray = gameObject.GetComponent<GameManager>().GetSkinBonus();
		
		// Same experience bonus formula as SetExpBarVariables, used here only for the info fish.
		float bonus = System.Convert.ToSingle(bonusArray[0]);
		float bonusAmount = Mathf.Floor(ScScore*(bonus/100));
		
		bonusFishInfo2.GetComponent<skinBonusInfoFish>().SetInfoFish(System.Convert.ToInt32(bonusArray[0]),(int)bonusAmount,(Color)(bonusArray[2]), selectedSprite_sprite);
		
		StartCoroutine(bonusFishInfo2.GetComponent<skinBonusInfoFish>().ShowObject());
	}
	
	public virtual void ShowNonRewardAdd()
	{
	}
	
	// language grid saving, to set text right on prefab
	public virtual void LanguageGridReceivedSave(UnityScript.Lang.Array arr)
	{
		// arr[0] is the language row and arr[1] the grid. Every label below reads a fixed column
		// from that row.
		csvGrid = ((string[,])(arr[1]));
		languageNumber = System.Convert.ToInt32(arr[0]);
		
		// The texts are upper-cased before StringBreak's SpliceText with its second argument.
		doubleBtnTxt1.GetComponent<TextMesh>().text = gameObject.GetComponent<StringBreak>().SpliceText(csvGrid[languageNumber, 90].ToUpper(), 3);
		doubleBtnTxt2.GetComponent<TextMesh>().text = gameObject.GetComponent<StringBreak>().SpliceText(csvGrid[languageNumber, 76].ToUpper(), 1);
		
		scoreDesc_txt.GetComponent<TextMesh>().text = csvGrid[languageNumber, 77].ToUpper();
		scoreBestDesc_txt.GetComponent<TextMesh>().text = csvGrid[languageNumber, 78].ToUpper()+":";
		lvlNext_txt.GetComponent<TextMesh>().text = csvGrid[languageNumber, 79].ToUpper();
		
		levelString = csvGrid[languageNumber, 130].ToUpper();
		
		coinsString = csvGrid[languageNumber, 127].ToUpper();
		
		catLanguageName = csvGrid[languageNumber, 169].ToUpper();
		
		int changedFromLanguageNumber;
		
		//(set in android projects) language number to compare with
		if(PlayerPrefs.HasKey("PrevSelectedLanguage")&&languageChangedIterator>0)
		{
			changedFromLanguageNumber = PlayerPrefs.GetInt("PrevSelectedLanguage");
		}
		else
		{
			changedFromLanguageNumber = 0;
		}
		
		
		//compare skill names and change to changed language
		for(int i = 0; i <skillsNames.Length;i++)
		{
			// Scans columns 0 to 174 of the source row. A skill name equal to a cell, ignoring
			// case, is replaced with the same column of the active row, in upper case. Because the
			// arrays are overwritten, the next language change matches the translated text.
			for(var j = 0; j < 175; j++)
			{
			   //if skillsArray[i]==feedbackword_grid from top to bottom, replace that name in that place with corresponding translated string
			   //0 is language number colom, so we are starting from 0
			   	if(skillsNames[i].ToUpper() == csvGrid[changedFromLanguageNumber, j].ToUpper())
			   	{
			   		skillsNames[i] = csvGrid[languageNumber, j].ToUpper();
			   	}
			}
		}
		
		for(int i = 0; i <skillsDesc.Length;i++)
		{
			// Descriptions are matched the same way, but the replacement keeps the grid's case.
			for(var j = 0; j < 175; j++)
			{
			   //if skillsArray[i]==feedbackword_grid from top to bottom, replace that name in that place with corresponding translated string
			   //0 is language number colom, so we are starting from 0
			   	if(skillsDesc[i].ToUpper() == csvGrid[changedFromLanguageNumber, j].ToUpper())
			   	{
			   		skillsDesc[i] = csvGrid[languageNumber, j];
			   	}
			}
		}
		
		// Refreshes the shown skill for the current level, capped at index 20.
		if(currPlayerLevel<20)
		{
			lvlSkillName_txt.GetComponent<TextMesh>().text = skillsNames[currPlayerLevel];
			
			lvlIcoHolder_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[currPlayerLevel];
		}
		else
		{
			lvlSkillName_txt.GetComponent<TextMesh>().text = skillsNames[20];
			lvlIcoHolder_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[20];
		}
		
		// Counts this call, so later calls use the stored previous language as the source row.
		languageChangedIterator++;
	}
	
	/// <summary>
	/// Finds every end-GUI part by name, loads stored experience and sets the bar's starting scale,
	/// level labels and goal text, and disables the end buttons. GameObject.Find returns only
	/// active objects, so the prefab must already be in the scene and its names unique.
	/// </summary>
	public virtual void SetEndGuiObj()
	{
		//set rate us manager
		GameObject rateUsManagerObj = GameObject.Find("rateusmanager");
		// An object named "rateusmanager" must exist, because the result is used without a check.
		rateUsManagerObj.SendMessage("EndOfGame");
		
		//set experience variables
		currPlayerLevel = gameObject.GetComponent<LevelProgressManager>().currentLevel;
		
		expRequiredArr = gameObject.GetComponent<LevelProgressManager>().expRequiredArray;
		
		// Same lookup as in Start, done again now that the run is over.
		expLvlRequired = expRequiredArr[currPlayerLevel];
		
		Camera.main.GetComponent<ShopMenuControll>().ShowPlusBtn(true);
		
		
		//set global variables
		infoDoubleMoneny = GameObject.Find("InfoIcoEndguiDouble");
		ExpFlyObj = GameObject.Find("SCORE_COUNT_FYING");
		ExpGoalObj = GameObject.Find("EXPGOAL");
		ExpCurrObj = GameObject.Find("CURREXP");

		bonusFishInfo1 = GameObject.Find("skinBonusIcoCoins");
		bonusFishInfo2 = GameObject.Find("skinBonusIcoExp");
		
		doubleBtnTxt1 = GameObject.Find("watchTxt");
		doubleBtnTxt2 = GameObject.Find("getTxt");
		doubleBtnTxt3 = GameObject.Find("getNumber");
		
		challDesc_txt = GameObject.Find("CHALLENGE DESC");
		challTxt_txt = GameObject.Find("CHALLENGE TXT");
		challCrysIco = GameObject.Find("awardchallIco");
		
		expBarEndpoint_go = GameObject.Find("expbar_endpoint");
		
		nextBtn_go = GameObject.Find("next-btn");
		shareFacebbook_go = GameObject.Find("ShareFacebbook");
		
		coinsTxt_txt = GameObject.Find("COINS COUNT");
		
		bgExp_go = GameObject.Find("exp_bar_bg");
		
		bgAdditional_go = GameObject.Find("additionalinfo_bg");
		
		highscoreBtn_go = GameObject.Find("Highscorebtn");
		highscoreTxt2_txt = GameObject.Find("HIGHSCORE2");
		highscoreTxt1_txt = GameObject.Find("HIGHSCORE");
		highscoreIcon_go = GameObject.Find("medal_ico");
		
		shareBtn_go = GameObject.Find("ShareBtn");
		shareTxt1_txt = GameObject.Find("SHARE");
		shareTxt2_txt = GameObject.Find("SHARE2");
		shareIcon_go = GameObject.Find("share_android_icon");
		
		lvlIcoHolder_go = GameObject.Find("skillIcoHolder");
		
		lvlCat_go = GameObject.Find("expbarcathead_ico");
		// The cat head on the bar shows the selected cat sprite.
		lvlCat_go.GetComponent<SpriteRenderer>().sprite = selectedSprite_sprite;
		
		lvlBarFill_go = GameObject.Find("expbar_fill");
		lvlBarBg_go = GameObject.Find("expbar_bg");
		lvlBarOutline_go = GameObject.Find("expbar_outline");
		lvlIcoBg_go = GameObject.Find("skillicoBack");

		bgMain_go = GameObject.Find("main bg");
		coinsIco_go = GameObject.Find("coinspinGui");
		
		
		double_go = GameObject.Find("double_money");
		doubleBlock_go = GameObject.Find("btnBlock");
		doubleCoinsAmount_txt = GameObject.Find("getNumber");
		
		
		outlineMain_go = GameObject.Find("main_bg_outline");
		
		lvlQuestionBg_go = GameObject.Find("question_bg");
		lvlQuestionMark_txt = GameObject.Find("QUESTION MARK");
		scoreTxt_txt = GameObject.Find("SCORE COUNT");
		scoreTxt_txt2 = GameObject.Find("SCORE COUNT 2");
		
		scoreDiamond = GameObject.Find("engameSuperDiamond");
		scoreDesc_txt = GameObject.Find("SCORE_DESC");
		
		coinsDesc_txt = GameObject.Find("COINS_DESC");
		scoreBestDesc_txt = GameObject.Find("BEST_DESC");
		scoreBestTxt_txt = GameObject.Find("BEST_COUNT");
		stageDesc_txt = GameObject.Find("STAGE_DESC");
		
		timeDesc_txt = GameObject.Find("TIME_DESC");
		stageTxt_txt = GameObject.Find("STAGE");
		timeTxt_txt = GameObject.Find("TIME");
		
		lvlDesc1_txt = GameObject.Find("LVLdesc1");
		lvlDesc2_txt = GameObject.Find("LVLdesc2");
		
		lvlTxt2_txt = GameObject.Find("LVL2");
		lvlTxt1_txt = GameObject.Find("LVL1");
		
		lvlArrow_go = GameObject.Find("arrow_right");

		coinsDummy_go = GameObject.Find("coinsDummy");
		
		lvlNext_txt = GameObject.Find("NEXT");
		lvlSkillName_txt = GameObject.Find("SKILL NAME");
		
		bgBackBig_go = GameObject.Find("backgroundDark");
		
		bgBottom1_go = GameObject.Find("bottomBg");
		bgBottom2_go = GameObject.Find("bottomBar");

		skillglow1_go = GameObject.Find("skillh-glow1");
		skillglow2_go = GameObject.Find("skillh-glow2");
		skillglow3_go = GameObject.Find("skillh-glow3");
		
		levelFish_go = GameObject.Find("catlvlinfofish");
		levlFish_txt = GameObject.Find("catlvlinfofish_txt");
		
		// The level fish shows the level before any level-up; the OK handler later shows
		// currPlayerLevel+1.
		levlFish_txt.GetComponent<TextMesh>().text = "LVL." + currPlayerLevel;
		
		CoinsCointerGlobal_go = GameObject.Find("s-ui-coincounter");
		CoinsCointerGlobalBg_go = GameObject.Find("s-ui-coincounterbg");
		CoinsCointerGlobalIco_go = GameObject.Find("coin_ico_dummy");
		
		// Example: level 3 gives "03" and "04".
		lvlTxt1_txt.GetComponent<TextMesh>().text = "0"+currPlayerLevel;
		lvlTxt2_txt.GetComponent<TextMesh>().text = "0"+(currPlayerLevel+1);
		
		// A missing key starts the bar empty.
		if(PlayerPrefs.HasKey("ExpCurrent"))
		{
			expCurrent = PlayerPrefs.GetInt("ExpCurrent");
		}
		else
		{
			expCurrent = 0;
		}
		
		
		// Example: required 50 and stored 10 give a ratio of 5 and a scale of 0.2. Stored 0 gives
		// an infinite ratio and a scale of 0. Stored 60 gives 1.2, which is clamped to 1.
		float expBarScaleRatio = expLvlRequired/expCurrent;
		
		float expBarNeededScale = 1/expBarScaleRatio;
		
		if(expBarNeededScale>1)
		{
			expBarNeededScale = 1;
		}
		
		// The stored experience, truncated to an int, is the counter's starting value.
		startExpNum = (int)expCurrent;
		
		ExpCurrObj.GetComponent<TextMesh>().text = string.Empty+startExpNum;
		
		lvlBarFill_go.transform.localScale = new Vector3(expBarNeededScale,lvlBarFill_go.transform.localScale.y,lvlBarFill_go.transform.localScale.z);
		
		ExpGoalObj.GetComponent<TextMesh>().text = string.Empty+expLvlRequired;
		
		// The end buttons stay untappable until ExpBarAnimate enables them.
		nextBtn_go.GetComponent<BoxCollider2D>().enabled = false;
		shareFacebbook_go.GetComponent<BoxCollider2D>().enabled = false;

		// Sends CallForLanguageVersionSave to the main camera's components, passing this
		// GameObject.
		Camera.main.SendMessage("CallForLanguageVersionSave",this.gameObject);
		
		// GetInt returns 0 for a missing key, so both branches give 0 when no best score has been
		// saved.
		if(PlayerPrefs.GetInt("CurrBest")!=0)
		{
			currentBest = PlayerPrefs.GetInt("CurrBest");
		}
		else {
			currentBest = 0;
		}
	}
	
	/// <summary>
	/// Stores the run results that ShowEndGUIController and the animation chain read. It must be
	/// called before ShowEndGUIController, or the labels show empty or zero values.
	/// </summary>
	public virtual void SetScore(string time, int score, float stage, float coins)
	{
		ScTime = time;
		ScScore = score;
		ScStage = stage;
		ScCoins = coins;
	}
	
	public virtual void DoubleCoinsClick()
	{
			// Credits doubleamountint through MoneyBoostPopup and marks the double offer as
			// played.
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(doubleamountint));
			
			doubleAddIsPlaying_bol = true;
	}
	
	//callback when playvideo adds are finished
	public virtual void DoubleCoinsGiveReward()
	{
		// Shows the coin popup with the double amount passed twice in the array, after telling the
		// popup not to show the end GUI.
		GameObject moneyaddPopup_obj = Instantiate(moneyaddPopup_prefab, new Vector3(moneyaddPopup_prefab.transform.position.x,moneyaddPopup_prefab.transform.position.y,moneyaddPopup_prefab.transform.position.z),new Quaternion(0,0,0,0));
		moneyaddPopup_obj.SendMessage("DisableShowEndGUI",null,SendMessageOptions.DontRequireReceiver);
		
		UnityScript.Lang.Array amountArr = new [] {doubleamountint, doubleamountint};
		
		moneyaddPopup_obj.SendMessage("SetAmount",amountArr,SendMessageOptions.DontRequireReceiver);
		moneyaddPopup_obj.SendMessage("ShowPopup",null,SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Counts the run's coins, starts the flying coins, saves the global coin total, and brings in
	/// the double-coins button with its offer amount. After the count and a pause it starts
	/// ExpBarAnimate.
	/// </summary>
	public virtual System.Collections.IEnumerator ShowCoinsAnimation()
	{//start counting coins animation
		
		audioSourceObj.GetComponent<AudioSourceController>().PlayEndGuiCoinsCount();
		
		
		// With double money on, the run coins are doubled first. Example: 15 becomes 30,
		// doubleamountint becomes 60, and 15 is added to the global counter text below.
		if(gameObject.GetComponent<VirtualGodsManager>().doubleIsOn_var)
		{
			print("double money on, initial money: "+ScCoins);
			ScCoins*=2;
			print("double money on, end money: "+ScCoins);
		}
		
		doubleamountint = (int)(ScCoins*2);
		// A run with no coins still offers 10 on the double button.
		if(doubleamountint==0) doubleamountint = 10;
		
		// Update now calls CoinSpawnUpdate every frame. coinSpawnTime is read below in this same
		// frame, before the countdown changes it.
		coinSpawning_bol = true;
		
		if(graphicQuality=="high"||graphicQuality=="mid")gameObject.GetComponent<GameManager>().FxYellowBurst(60,coinsIco_go,100,50,true);
		
		coinsIco_go.GetComponent<TransitionManager>().Opacity1Transition(coinSpawnTime/2,coinsIco_go,1);
		coinsIco_go.GetComponent<TransitionManager>().ShakeObject(coinsIco_go,0.1f,0.006f);
		
		coinsTxt_txt.GetComponent<TransitionManager>().TextstringTransition(coinSpawnTime*1.4f,coinsTxt_txt,ScCoins,0,string.Empty);
		coinsTxt_txt.GetComponent<TextMesh>().color = ScoreStartColor;
		coinsTxt_txt.GetComponent<TransitionManager>().TextMesh1TransitionColor(coinSpawnTime*1.4f,coinsTxt_txt,ScoreEndColor);
		
		//double money
		if(gameObject.GetComponent<VirtualGodsManager>().doubleIsOn_var)
		{
			// With double money on, the counter text gains half the doubled coins, which is the
			// extra amount from the doubling.
			int currGlobalCoinsTemp = int.Parse(globalCoinCount_txt.GetComponent<TextMesh>().text);
			print("double money on, text initial"+currGlobalCoinsTemp);
			currGlobalCoinsTemp = (int)(currGlobalCoinsTemp+(ScCoins/2));
			globalCoinCount_txt.GetComponent<TextMesh>().text = string.Empty+currGlobalCoinsTemp;
			
			infoDoubleMoneny.GetComponent<SpriteRenderer>().enabled = true;
			infoDoubleMoneny.GetComponent<TransitionManager>().Opacity1Transition(coinSpawnTime*1.4f,infoDoubleMoneny,1);
			print("double money on, added to txt: "+(ScCoins/2));
			print("double money on, text end pos"+currGlobalCoinsTemp);
		}
		
		// The counter text, after any double-money addition, is saved as the string "TotalCoin2".
		int currGlobalCoins = int.Parse(globalCoinCount_txt.GetComponent<TextMesh>().text);
		
		PlayerPrefs.SetString("TotalCoin2", ""+currGlobalCoins);
		PlayerPrefs.Save();
		
		//animate doubleobj
		coinsTxt_txt.GetComponent<TransitionManager>().textCharacterSizeTransition(coinSpawnTime*1.4f,coinsTxt_txt,0.028f);
		
		// Sets the double button's local z to -0.52.
		float zposDou = -0.52f;
		double_go.transform.localPosition = new Vector3(double_go.transform.localPosition.x,double_go.transform.localPosition.y,zposDou);
		
		// The double button scales up to full size and shakes, and its three texts become fully
		// opaque.
		double_go.GetComponent<TransitionManager>().Scale1Transition(1, double_go,new Vector3(1,1,1));
		double_go.GetComponent<TransitionManager>().ShakeObjectLocal(double_go, 0.15f,0.0045f);
		doubleBtnTxt1.GetComponent<TextMesh>().color = new Color(doubleBtnTxt1.GetComponent<TextMesh>().color.r,doubleBtnTxt1.GetComponent<TextMesh>().color.g,doubleBtnTxt1.GetComponent<TextMesh>().color.b,1);
		doubleBtnTxt2.GetComponent<TextMesh>().color = new Color(doubleBtnTxt2.GetComponent<TextMesh>().color.r,doubleBtnTxt2.GetComponent<TextMesh>().color.g,doubleBtnTxt2.GetComponent<TextMesh>().color.b,1);
		doubleBtnTxt3.GetComponent<TextMesh>().color = new Color(doubleBtnTxt3.GetComponent<TextMesh>().color.r,doubleBtnTxt3.GetComponent<TextMesh>().color.g,doubleBtnTxt3.GetComponent<TextMesh>().color.b,1);
		
		
		float doubleyBlockScale = 1.1f;
		doubleBlock_go.transform.localScale = new Vector3(doubleBlock_go.transform.localScale.x,doubleyBlockScale,doubleBlock_go.transform.localScale.z);
		
		// At 0.65 alpha the block overlay marks the button unavailable, as in
		// ShowPlayVideoDouble's non-"2" case, until a "2" clears it.
		float colorAlpha = 0.65f;
		doubleBlock_go.GetComponent<SpriteRenderer>().color = new Color(doubleBlock_go.GetComponent<SpriteRenderer>().color.r,doubleBlock_go.GetComponent<SpriteRenderer>().color.g,doubleBlock_go.GetComponent<SpriteRenderer>().color.b,colorAlpha);
		
		doubleCoinsAmount_txt.GetComponent<TextMesh>().text = string.Empty+doubleamountint;
		
		//double go animation
		yield return new WaitForSeconds(coinSpawnTime*1.4f+(delaySection+0.15f));
		
		StartCoroutine(ExpBarAnimate()); //show exp animation
	}
	/// <summary>
	/// Counts both score texts up from 0 while growing and fading them in. After the count and a
	/// pause it checks for a new best, posts to the leaderboard if one is set, then starts the coin
	/// stage.
	/// </summary>
	public virtual System.Collections.IEnumerator ShowScoreAnimation()
	{//start counting score animation
		
		audioSourceObj.GetComponent<AudioSourceController>().PlayEndGuiScoreCount();
		
		if(graphicQuality=="high"||graphicQuality=="mid")gameObject.GetComponent<GameManager>().FxYellowBurst(60, scoreTxt_txt, 130, 50, true);
		
		scoreTxt_txt.GetComponent<TransitionManager>().TextstringTransition(ScoreAnimTime,scoreTxt_txt,ScScore,0,string.Empty);
		scoreTxt_txt.GetComponent<TransitionManager>().textCharacterSizeTransition(ScoreAnimTime,scoreTxt_txt,0.033f);
		
		scoreTxt_txt2.GetComponent<TransitionManager>().TextstringTransition(ScoreAnimTime,scoreTxt_txt2,ScScore,0,string.Empty);
		scoreTxt_txt2.GetComponent<TransitionManager>().textCharacterSizeTransition(ScoreAnimTime,scoreTxt_txt2,0.033f);
		
		scoreTxt_txt.GetComponent<TransitionManager>().TextMesh1TransitionColor(ScoreAnimTime, scoreTxt_txt, new Color(scoreTxt_txt.GetComponent<TextMesh>().color.r,scoreTxt_txt.GetComponent<TextMesh>().color.g,scoreTxt_txt.GetComponent<TextMesh>().color.b,1));
		scoreTxt_txt2.GetComponent<TransitionManager>().TextMesh1TransitionColor(ScoreAnimTime, scoreTxt_txt2, new Color(scoreTxt_txt2.GetComponent<TextMesh>().color.r,scoreTxt_txt2.GetComponent<TextMesh>().color.g,scoreTxt_txt2.GetComponent<TextMesh>().color.b,1));
		
		yield return new WaitForSeconds(ScoreAnimTime+delaySection);
		
		//show best score animation
		if(currentBest<ScScore)
		{
			bestScoreString = ""+ScScore;
			scoreBestTxt_txt.GetComponent<TextMesh>().text = bestScoreString;
			PlayerPrefs.SetInt("CurrBest", ScScore);
			PlayerPrefs.SetString("highestBestScoreString", bestScoreString);
			gameUnityHelperEndObj.GetComponent<JsCallUnityHelperCs>().SetUnitySubmitLeaderboardsScore("CatScore|"+bestScoreString);

			StartCoroutine(ShowBestAnimation());
		}
		if(GamecenterFQ_go&&GamecenterFQ_go!=null)
		{
			// Sends the score and the current level together as a two-element int array.
			int[] values = new [] {ScScore, currPlayerLevel};
			
			GamecenterFQ_go.SendMessage("PostScoreOnLeaderBoard",values);
		}
		//show coins animation

		StartCoroutine(ShowCoinsAnimation());
	}
	
	/// <summary>
	/// Slides the banner to x -0.81 over 0.3 seconds, bursts coins, holds 4.7 seconds in total,
	/// then slides it to x -5.55. A scene object named "bestscoreNumTxt" must exist.
	/// </summary>
	public virtual System.Collections.IEnumerator ShowBestAnimation()
	{
		bestScoreCatInfo_go = Instantiate(bestScoreCatInfo_prefab, new Vector3(bestScoreCatInfo_prefab.transform.position.x,bestScoreCatInfo_prefab.transform.position.y,bestScoreCatInfo_prefab.transform.position.z),bestScoreCatInfo_prefab.transform.rotation);
		
		scoreBestDesc_txt.GetComponent<TransitionManager>().ShakeObject(scoreBestDesc_txt,0.16f,0.006f);
		scoreBestTxt_txt.GetComponent<TransitionManager>().ShakeObject(scoreBestTxt_txt,0.16f,0.006f);
		
		GameObject bestscoretxt = GameObject.Find("bestscoreNumTxt");
		bestscoretxt.GetComponent<TextMesh>().text = bestScoreString;
		
		bestScoreCatInfo_go.GetComponent<TransitionManager>().Move1Transition(0.3f,bestScoreCatInfo_go, new Vector3(-0.81f,bestScoreCatInfo_go.transform.position.y,bestScoreCatInfo_go.transform.position.z));
		yield return new WaitForSeconds(0.3f);
		
		gameObject.GetComponent<GameManager>().FxCoinBurst(40,bestScoreCatInfo_go,180,50,true);
		audioSourceObj.GetComponent<AudioSourceController>().PlayVendorCheer();
		
		yield return new WaitForSeconds(0.3f);
		
		yield return new WaitForSeconds(4.4f);
		
		bestScoreCatInfo_go.GetComponent<TransitionManager>().Move1Transition(0.3f,bestScoreCatInfo_go, new Vector3(-5.55f,bestScoreCatInfo_go.transform.position.y,bestScoreCatInfo_go.transform.position.z));
	}
	
	//show EndGUIController
	public virtual void ShowEndGUIController()
	{
		//challenges
		PlayerPrefs.SetInt("chestCrystalsCollected", (int)gameObject.GetComponent<GUIManager>().GetAwardCount());
		
		// Entry point of the end screen: it saves chest data, builds and fades in the end GUI,
		// maybe shows the ad popup, fills the run labels, and starts the score chain. This call
		// tells the helper to show the play-video option for the double coins.
		gameUnityHelperEndObj.GetComponent<JsCallUnityHelperCs>().SetShowPlayVideo("1|PlayADDoubleCoin");
		
		// Any nonzero award count flags the crystal chest to be shown.
		if(gameObject.GetComponent<GUIManager>().GetAwardCount()!=0) PlayerPrefs.SetInt("showCrystalChest", 1);
		else PlayerPrefs.SetInt("showCrystalChest", 0);
		
		PlayerPrefs.Save();
		
		gameObject.GetComponent<GameManager>().PlayEndMusic();
		
		// Starts the second star stream; nothing in this class stops it.
		starTransition2_bol = true;
		
		// The GUI is spawned 5 units to the left. It is moved back only after SetEndGuiObj has
		// found its parts and every renderer has been set to zero alpha.
		endGuiObj = (GameObject)Instantiate(endGuiPrefab, new Vector3(endGuiPrefab.transform.position.x-5,endGuiPrefab.transform.position.y,endGuiPrefab.transform.position.z), endGuiPrefab.transform.rotation);

		SetEndGuiObj();
		
		// Brings the global coin counter forward to z -5.72 before moving it over the end GUI.
		float coinsCounterZ = -5.72f;
		CoinsCointerGlobal_go.transform.position = new Vector3(CoinsCointerGlobal_go.transform.position.x,CoinsCointerGlobal_go.transform.position.y,coinsCounterZ);
		
		//show play ad popup every third game
		if(PlayerPrefs.GetInt("ShopNotADS")<=0)
		{
			// Counts games while the no-ads flag is not set. Example: 0, 1, 2, then 3 shows the
			// popup and resets to 0, so it appears every third game.
			PlayerPrefs.SetInt("playADGUIPrefab", PlayerPrefs.GetInt("playADGUIPrefab")+1);
			
			if(PlayerPrefs.GetInt("playADGUIPrefab")>=3)
			{
				playADGuiObj = (GameObject)Instantiate(playADGuiPrefab, playADGuiPrefab.transform.position, playADGuiPrefab.transform.rotation);
				PlayerPrefs.SetInt("playADGUIPrefab", 0);
			}
			
			PlayerPrefs.Save();
		}
		
		timeTxt_txt.GetComponent<TextMesh>().text = string.Empty+ScTime;
		stageTxt_txt.GetComponent<TextMesh>().text = string.Empty+ScStage;
		scoreTxt_txt.GetComponent<TextMesh>().text = string.Empty+0;
		scoreTxt_txt2.GetComponent<TextMesh>().text = string.Empty+0;
		coinsTxt_txt.GetComponent<TextMesh>().text = "+"+0;
		
		//challenge stage info
		ChallengeSystemManager challengeManager = gameObject.GetComponent<ChallengeSystemManager>();
		int selectedStage = challengeManager.selectdStage;
		// Example: selected stage 0 shows "STAGE 1:".
		challDesc_txt.GetComponent<TextMesh>().text = "STAGE "+(selectedStage+1)+":";
		
		string collectAmount;
		// The collect target is the stage's entry times 6, or "36" when the stage is past the
		// array. Example: an entry of 1 gives "6", padded to "06".
		if(challengeManager.selectdStage<challengeManager.challengesStagesArr.Length) collectAmount = string.Empty+(challengeManager.challengesStagesArr[challengeManager.selectdStage]*6);
		else collectAmount = "36";
		
		if(collectAmount.Length==1) collectAmount = "0"+collectAmount;
		challTxt_txt.GetComponent<TextMesh>().text = "COLLECT "+collectAmount;
		
		//set all textvariables and opacity
		Component[] spriteRenderersGameGui =  endGuiObj.GetComponentsInChildren(typeof(SpriteRenderer));
     
		// Every sprite and text in the new GUI starts fully transparent, so each fade below starts
		// from 0.
		for (int i=0; i<spriteRenderersGameGui.Length; ++i)
        {
			int id_2 = 0;
			((SpriteRenderer)(spriteRenderersGameGui[i])).color = new Color(((SpriteRenderer)(spriteRenderersGameGui[i])).color.r,((SpriteRenderer)(spriteRenderersGameGui[i])).color.g,((SpriteRenderer)(spriteRenderersGameGui[i])).color.b,id_2);
        }
		Component[] textMeshesGameGui =  endGuiObj.GetComponentsInChildren(typeof(TextMesh));
        
		for (int i=0; i<textMeshesGameGui.Length; ++i)
        {
			int id_2 = 0;
			((TextMesh)(textMeshesGameGui[i])).color = new Color(((TextMesh)(textMeshesGameGui[i])).color.r,((TextMesh)(textMeshesGameGui[i])).color.g,((TextMesh)(textMeshesGameGui[i])).color.b,id_2);
        }
		
		// Undoes the 5-unit offset now that the whole GUI is invisible.
		float endGuiXpos = endGuiObj.transform.position.x+5;
		endGuiObj.transform.position = new Vector3(endGuiXpos,endGuiObj.transform.position.y,endGuiObj.transform.position.z);
		
		// All coin counter moves take a quarter of the base fade time. The counter keeps its new z
		// while moving to the dummy's x and y.
		CoinsCointerGlobal_go.GetComponent<TransitionManager>().Move1Transition(quickAnimTime/4,CoinsCointerGlobal_go,new Vector3(coinsDummy_go.transform.position.x,coinsDummy_go.transform.position.y,CoinsCointerGlobal_go.transform.position.z));
		CoinsCointerGlobalBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/4,CoinsCointerGlobalBg_go,1);
		CoinsCointerGlobalBg_go.GetComponent<TransitionManager>().Scale1Transition(quickAnimTime/4,CoinsCointerGlobalBg_go,new Vector3(1,1,1));
		CoinsCointerGlobalBg_go.GetComponent<TransitionManager>().Movelocal1Transition(quickAnimTime/4,CoinsCointerGlobalBg_go,new Vector3(0,0,CoinsCointerGlobalBg_go.transform.localPosition.z));
		CoinsCointerGlobalIco_go.GetComponent<TransitionManager>().Scale1Transition(quickAnimTime/4,CoinsCointerGlobalIco_go,new Vector3(1,1,1));
		CoinsCointerGlobalIco_go.GetComponent<TransitionManager>().Movelocal1Transition(quickAnimTime/4,CoinsCointerGlobalIco_go,new Vector3(-0.551f,-0.001f,CoinsCointerGlobalIco_go.transform.localPosition.z));
		
		// Starts the first star stream; StarsTransitionsSpawnStop and StarsTransitionsSpawnStart
		// control it from outside.
		starTransition_bol = true;
		
		//fade background
		bgBackBig_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, bgBackBig_go, 0.9f);
      
		scoreDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, scoreDesc_txt, 1);
		
		// The best label shows the previous best. ShowScoreAnimation overwrites it if this run
		// beats it.
		scoreBestTxt_txt.GetComponent<TextMesh>().text = string.Empty+currentBest;
		
		scoreBestDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, scoreBestDesc_txt, 1);
		scoreBestTxt_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, scoreBestTxt_txt, 1);
		
		coinsDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, coinsDesc_txt, 1);
		
		bgMain_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, bgMain_go, 1);
		outlineMain_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, outlineMain_go, 0.3f);
		
		//move diamond
		Component[] ts = scoreDiamond.GetComponentsInChildren( typeof(Transform) );
		// Fades in every sprite and text under the score diamond, including the root object.
		foreach(Transform t in ts)
		{
			GameObject go = t.gameObject;
			
			if(go.GetComponent<SpriteRenderer>()) go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, go, 1);
			if(go.GetComponent<TextMesh>()) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, go, 1);
		}
		
		//show score animation
		StartCoroutine(ShowScoreAnimation());
		
		// ShowScoreAnimation has just been started and runs up to its first wait, so these fades
		// start in the same frame as the score count.
		stageDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, stageDesc_txt, 1);
      	stageTxt_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, stageTxt_txt, 1);
      	
      	timeTxt_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, timeTxt_txt, 1);
      	timeDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, timeDesc_txt, 1);
      	
      	scoreDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, scoreDesc_txt, 1);
      	
      	bgAdditional_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, bgAdditional_go, 1);
		
      	lvlDesc1_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, lvlDesc1_txt, 1);
		lvlDesc2_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, lvlDesc2_txt, 1);
		
		lvlTxt1_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, lvlTxt1_txt, 1);
		lvlTxt2_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, lvlTxt2_txt, 1);
			
		lvlNext_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, lvlNext_txt, 1);
		lvlSkillName_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, lvlSkillName_txt, 1);
		lvlQuestionMark_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, lvlQuestionMark_txt, 1);
		
		bgExp_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, bgExp_go, 1);
		
		lvlQuestionBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, lvlQuestionBg_go, 1);
		lvlCat_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, lvlCat_go, 1);
		lvlBarOutline_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, lvlBarOutline_go, 1);
		lvlArrow_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, lvlArrow_go, 1);
		lvlIcoBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, lvlIcoBg_go, 1);
		lvlIcoHolder_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, lvlIcoHolder_go, 1);
		lvlBarBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, lvlBarBg_go, 0.8f);
		lvlBarFill_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, lvlBarFill_go, 1);

		skillglow1_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, skillglow1_go, 0.8f);
		skillglow2_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, skillglow2_go, 0.8f);
		skillglow3_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, skillglow3_go, 0.8f);

		levelFish_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, levelFish_go, 1);
		levlFish_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, levlFish_txt, 1);
		
		ExpCurrObj.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, ExpCurrObj, 1);
		ExpGoalObj.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime, ExpGoalObj, 1);
		
		bgBottom1_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, bgBottom1_go, 1);
		bgBottom2_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, bgBottom2_go, 1);
			
		// Credits 20 percent of the run coins, at least 1 when there are any. Example: 12 gives 2,
		// 3 gives 1, and 0 credits nothing.
		int doubleamount_coins =  (int)ScCoins;	
		
		print("钱财多少："+doubleamount_coins);
		
		if(doubleamount_coins!=0){
			doubleamount_coins =  (int)(doubleamount_coins*0.2f);
			if(doubleamount_coins<1) doubleamount_coins = 1;
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd((int)Mathf.Round(doubleamount_coins)) );
		}	
	}
	
	public virtual void PlayADEndGamePopup(string tmp)
	{
		// Does nothing unless this game created the ad popup.
		if(playADGuiObj==null) return;
		
		playADGuiObj.GetComponent<PlayADPopupGUI>().SetShowPlayADBtn(tmp);
	}
	
	/// <summary>
	/// Finds the reward popup's parts by name and fills them with the current skill and the next
	/// one. It must run after the popup is instantiated and after LanguageGridReceivedSave has set
	/// coinsString, the skill texts and csvGrid.
	/// </summary>
	public virtual void SetRewardPopup()
	{
		srp_BigBg_go = GameObject.Find("srp_bg");
		masterCat_go = GameObject.Find("catmasterlevelreward");
		
		srp_SkillName_txt = GameObject.Find("srp_SKILL NAME");
		srp_LevelReard_txt = GameObject.Find("srp_LEVEL REWARD");
		srp_SkillDesc_txt = GameObject.Find("srp_SKILL DESC");
		srp_BiggerIn_go = GameObject.Find("srp_BiggerIn");
		srp_BiggerOut_go = GameObject.Find("srp_BiggerOut");
		srp_SmallerIn_go = GameObject.Find("srp_SmallIn");
		srp_SmallerOut_go = GameObject.Find("srp_SmallOuter");
		srp_OkBtn_go = GameObject.Find("srp_okBtn");
		srp_okTxt = GameObject.Find("srp_OK_txt1");
		srp_okTxt2 = GameObject.Find("srp_OK_txt2");
		srp_SkillHolder_go = GameObject.Find("srp_skillHolder");
		srp_SkillDescBg_go = GameObject.Find("srp_popup_skilldescbg");
		srp_BottomBg_go = GameObject.Find("srp_popup_okbg");
		
		cattxt1 = GameObject.Find("CTcattxt");
		srp_nextrewardDesc_txt = GameObject.Find("srp_NEXT REWARD DESC");
		srp_nextrewardTxt_txt = GameObject.Find("srp_NEXT REWARD NAME");
		srp_nextrewardIco_go = GameObject.Find("srp_NextSkillIcon");
			
		srp_TopHolder_go = GameObject.Find("srp_TopHolder");
		srp_BottomHolder_go = GameObject.Find("srp_BottomHolder");
		srp_fireworks1_go = GameObject.Find("srp_f1");
		srp_fireworks2_go = GameObject.Find("srp_f2");
		srp_fireworks3_go = GameObject.Find("srp_f3");
		srp_fireworks4_go = GameObject.Find("srp_f4");
			
		rewardglow1_go = GameObject.Find("rewardh-glow1");
		rewardglow2_go = GameObject.Find("rewardh-glow2");
		rewardglow3_go = GameObject.Find("rewardh-glow3");
		
		srp_IcoBg = GameObject.Find("lewelRewardSkillIcoBgWhite2");
		
		srp_upgradeFish = GameObject.Find("upgradefish2_upgradetxt");
		srp_skillnameFish = GameObject.Find("upgradefish2_skillname");
		srp_descFish = GameObject.Find("upgradefish2_txtbg");
		
		srp_megaglow = GameObject.Find("upgradesuperglow");
		
		srp_WingLeft_go = GameObject.Find("srp_GoldenWingLeft");
		srp_WingRight_go = GameObject.Find("srp_GoldenWingRight");
		
		// The cat starts 2 units to the left; ShowLevelRewardPopup moves it back in and
		// HideLevelRewardPopup moves it out again.
		masterCat_go.transform.position = new Vector3(masterCat_go.transform.position.x-2, masterCat_go.transform.position.y, masterCat_go.transform.position.z);
		
		// This runs before the skill name is written below, so it compares the text the popup's
		// name field holds at this point.
		if(srp_SkillName_txt.GetComponent<TextMesh>().text == coinsString) ShowGoldPopup_bol = true;
		
		// The current level's skill is the reward and the next index is the preview. Both are
		// capped at 20, so the arrays need 21 entries.
		if(currPlayerLevel<20)
		{
			//skill icon
			srp_SkillHolder_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[currPlayerLevel];
			srp_nextrewardIco_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[currPlayerLevel+1];
			
			//texts
			srp_SkillName_txt.GetComponent<TextMesh>().text = skillsNames[currPlayerLevel];
			srp_nextrewardTxt_txt.GetComponent<TextMesh>().text = skillsNames[currPlayerLevel+1];
			srp_SkillDesc_txt.GetComponent<TextMesh>().text = skillsDesc[currPlayerLevel];
		}
		else
		{
			//skill icon
			srp_SkillHolder_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[20];
			srp_nextrewardIco_go.GetComponent<SpriteRenderer>().sprite = skillsIcons[20];
			
			//texts
			srp_SkillName_txt.GetComponent<TextMesh>().text = skillsNames[20];
			srp_nextrewardTxt_txt.GetComponent<TextMesh>().text = skillsNames[20];
			srp_SkillDesc_txt.GetComponent<TextMesh>().text = skillsDesc[20];
		}
		
		SetPopupStrings();
	}
	
	public virtual void SetPopupStrings()
	{
		// Needs csvGrid; it reads two fixed columns of the active language row.
		srp_nextrewardDesc_txt.GetComponent<TextMesh>().text = csvGrid[languageNumber, 79].ToUpper();
		cattxt1.GetComponent<TextMesh>().text = csvGrid[languageNumber, 92].ToUpper();
		
		// Example: the level word followed by level 4 gives that word, then " 5!".
		srp_LevelReard_txt.GetComponent<TextMesh>().text = levelString+" "+(currPlayerLevel+1)+"!";
	}
	
	/// <summary>
	/// Shows the level reward popup. It turns on the third star stream, spawns the popup offset and
	/// transparent, moves it back, fades in the background and then every part, brings the OK
	/// button in last, and starts fireworks on mid and high quality.
	/// </summary>
	public virtual System.Collections.IEnumerator ShowLevelRewardPopup()
	{
		starTransition3_bol = true;
		
		// Same offset-and-hide trick as the end GUI: spawned 5 units left, made transparent, then
		// moved back.
		levelRewardObj = (GameObject)Instantiate(levelRewardPrefab, new Vector3(levelRewardPrefab.transform.position.x-5,levelRewardPrefab.transform.position.y,levelRewardPrefab.transform.position.z), levelRewardPrefab.transform.rotation);

		SetRewardPopup();
		
		//set all textvariables and opacity
		Component[] spriteRenderersGameGui =  levelRewardObj.GetComponentsInChildren(typeof(SpriteRenderer));
     
		for (int i=0; i<spriteRenderersGameGui.Length; ++i)
        {
			int id_2 = 0;
			((SpriteRenderer)(spriteRenderersGameGui[i])).color = new Color(((SpriteRenderer)(spriteRenderersGameGui[i])).color.r,((SpriteRenderer)(spriteRenderersGameGui[i])).color.g,((SpriteRenderer)(spriteRenderersGameGui[i])).color.b,id_2);
        }
		Component[] textMeshesGameGui =  levelRewardObj.GetComponentsInChildren(typeof(TextMesh));
        
		for (int i=0; i<textMeshesGameGui.Length; ++i)
        {
			int id_2 = 0;
			((TextMesh)(textMeshesGameGui[i])).color = new Color(((TextMesh)(textMeshesGameGui[i])).color.r,((TextMesh)(textMeshesGameGui[i])).color.g,((TextMesh)(textMeshesGameGui[i])).color.b,id_2);
        }
		
		float levelRewardObjPos = levelRewardObj.transform.position.x+5;
		levelRewardObj.transform.position = new Vector3(levelRewardObjPos,levelRewardObj.transform.position.y,levelRewardObj.transform.position.z);
		
		// After 0.5 seconds the dark background fades to 0.95, and the parts follow once that fade
		// is done.
		yield return new WaitForSeconds(0.5f);
		
		srp_BigBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime, srp_BigBg_go, 0.95f);
		
		yield return new WaitForSeconds(quickAnimTime);

		// The holders are looked up again after the waits.
		srp_TopHolder_go = GameObject.Find("srp_TopHolder");
		srp_BottomHolder_go = GameObject.Find("srp_BottomHolder");
		
		audioSourceObj.GetComponent<AudioSourceController>().PlayWooshZoom();
		
		srp_SkillName_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_SkillName_txt, 1);
		srp_LevelReard_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_LevelReard_txt, 1);
		srp_SkillDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_SkillDesc_txt, 1);
		srp_WingLeft_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_WingLeft_go,1);
		srp_WingRight_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_WingRight_go,1);
		 
		srp_BiggerIn_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_BiggerIn_go,1);
		srp_BiggerOut_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_BiggerOut_go,1);
		srp_SmallerIn_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_SmallerIn_go,1);
		srp_SmallerOut_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_SmallerOut_go,1);
		
		srp_SkillHolder_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_SkillHolder_go,1);
		srp_SkillDescBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_SkillDescBg_go,1);
		srp_BottomBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_BottomBg_go,1);
		rewardglow1_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,rewardglow1_go,1);
		rewardglow2_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,rewardglow2_go,1);
		rewardglow3_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,rewardglow3_go,1);
		
		srp_nextrewardIco_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_nextrewardIco_go,1);
		srp_nextrewardDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_nextrewardDesc_txt, 1);
		srp_nextrewardTxt_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_nextrewardTxt_txt, 1);
		
		srp_IcoBg.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_IcoBg,1);
		
		srp_upgradeFish.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_upgradeFish,1);
		srp_skillnameFish.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_skillnameFish,1);
		srp_descFish.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_descFish,1);
		srp_megaglow.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_megaglow,0.5f);
		
		// Moves the cat right by 2, undoing the offset from SetRewardPopup, while all its children
		// fade in.
		masterCat_go.GetComponent<TransitionManager>().Move1Transition(quickAnimTime/2,masterCat_go,new Vector3(masterCat_go.transform.position.x+2,masterCat_go.transform.position.y,masterCat_go.transform.position.z));
		
		Component[] transforms = masterCat_go.GetComponentsInChildren( typeof(Transform) );
		foreach(Transform t in transforms)
		{
			GameObject go_go = t.gameObject;
			
			if(go_go.GetComponent<SpriteRenderer>()) go_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2, go_go, 1);
			if(go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, go_go, 1);
		}
		
		yield return new WaitForSeconds(quickAnimTime/2);
		
		// The OK button fades in only after the rest of the popup, half a fade later.
		srp_OkBtn_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2, srp_OkBtn_go, 1);
		
		srp_okTxt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_okTxt, 1);
		srp_okTxt2.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_okTxt2, 1);
		
		audioSourceObj.GetComponent<AudioSourceController>().PlayGunshot();
		
		// The fireworks start 0.4 seconds after the OK button, and only on mid or high quality.
		if(graphicQuality=="high"||graphicQuality=="mid")
		{
			yield return new WaitForSeconds(0.4f);
			StartCoroutine(RewardFireworksPlay());
		}
	}
	/// <summary>
	/// Four bursts with their sounds, 0.3 seconds apart, about 0.9 seconds in all.
	/// </summary>
	public virtual System.Collections.IEnumerator RewardFireworksPlay()
	{
		gameObject.GetComponent<GameManager>().FxYellowBurst(40,srp_fireworks1_go,150,50,true);
		audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo1();
			
		yield return new WaitForSeconds(0.3f);

		gameObject.GetComponent<GameManager>().FxYellowBurst(40,srp_fireworks2_go,150,50,true);
		audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo2();
			
		yield return new WaitForSeconds(0.3f);

		gameObject.GetComponent<GameManager>().FxYellowBurst(40,srp_fireworks3_go,150,50,true);
		audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo3();

		yield return new WaitForSeconds(0.3f);

		gameObject.GetComponent<GameManager>().FxYellowBurst(40,srp_fireworks4_go,150,50,true);
		audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo4();
	}
	
	/// <summary>
	/// Reverses ShowLevelRewardPopup: it stops the third star stream, fades every part to 0, and
	/// slides the cat left by 2. After half a fade it destroys every scene object whose name
	/// contains "LevelrewardPopup".
	/// </summary>
	public virtual System.Collections.IEnumerator HideLevelRewardPopup()
	{
		starTransition3_bol = false;
		
		//play sound
		audioSourceObj.GetComponent<AudioSourceController>().PlayClickBack();
		audioSourceObj.GetComponent<AudioSourceController>().PlayWooshZoom();
		
		srp_SkillName_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_SkillName_txt, 0);
		srp_LevelReard_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_LevelReard_txt, 0);
		srp_SkillDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_SkillDesc_txt, 0);
		
		srp_BiggerIn_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_BiggerIn_go,0);
		srp_BiggerOut_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_BiggerOut_go,0);
		srp_SmallerIn_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_SmallerIn_go,0);
		srp_SmallerOut_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_SmallerOut_go,0);
		
		srp_OkBtn_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2, srp_OkBtn_go, 0);
		
		srp_SkillHolder_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_SkillHolder_go,0);
		srp_SkillDescBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_SkillDescBg_go,0);
		srp_BottomBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_BottomBg_go,0);
		
		srp_nextrewardIco_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_nextrewardIco_go,0);
		srp_nextrewardDesc_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_nextrewardDesc_txt, 0);
		srp_nextrewardTxt_txt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, srp_nextrewardTxt_txt, 0);
		
		srp_WingLeft_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_WingLeft_go,0);
		srp_WingRight_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_WingRight_go,0);
		
		srp_BigBg_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2, srp_BigBg_go, 0);
		
		srp_IcoBg.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_IcoBg,0);
		
		srp_upgradeFish.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_upgradeFish,0);
		srp_skillnameFish.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_skillnameFish,0);
		srp_descFish.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_descFish,0);
		srp_megaglow.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2,srp_megaglow,0);
		
		masterCat_go.GetComponent<TransitionManager>().Move1Transition(quickAnimTime/2,masterCat_go,new Vector3(masterCat_go.transform.position.x-2,masterCat_go.transform.position.y,masterCat_go.transform.position.z));
		
		Component[] transforms = masterCat_go.GetComponentsInChildren( typeof(Transform) );
		foreach(Transform t in transforms)
		{
			GameObject go_go = t.gameObject;
			
			if(go_go.GetComponent<SpriteRenderer>()) go_go.GetComponent<TransitionManager>().Opacity1Transition(quickAnimTime/2, go_go, 0);
			if(go_go.GetComponent<TextMesh>()) go_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(quickAnimTime/2, go_go, 0);
		}
		
		ShowNonRewardAdd();
		
		yield return new WaitForSeconds(quickAnimTime/2);
		
		// Searches every active GameObject in the scene; this catches the popup instance, whose
		// name includes the prefab's name.
		GameObject[] gos =(GameObject[]) GameObject.FindObjectsOfType(typeof(GameObject));
		for(int i=0; i<gos.Length; i++) if(gos[i].name.Contains("LevelrewardPopup")) Destroy(gos[i]);
	}
	/// <summary>
	/// Spawns one coin 0.2 in front of the coin icon, flies it to the global coin icon, and
	/// destroys it on arrival. On mid or high quality it adds a small burst there.
	/// </summary>
	public virtual System.Collections.IEnumerator SpawnCoinObj()
	{
		GameObject coinFlying_obj = Instantiate(coinFlying_pref, new Vector3(coinsIco_go.transform.position.x,coinsIco_go.transform.position.y,coinsIco_go.transform.position.z-0.2f),new Quaternion(0,0,0,0));
		
		coinFlying_obj.GetComponent<TransitionManager>().Move1Transition(coinFlyingTime,coinFlying_obj, new Vector3(coinGlobalIcon_go.transform.position.x,coinGlobalIcon_go.transform.position.y,coinGlobalIcon_go.transform.position.z-0.2f));
		
		yield return new WaitForSeconds(coinFlyingTime);
		Destroy(coinFlying_obj);
		
		if(graphicQuality=="high"||graphicQuality=="mid") gameObject.GetComponent<GameManager>().FxYellowBurst(5,coinGlobalIcon_go,100,50,true);
	}
	/// <summary>
	/// Counts coinSpawnTime down in place, so the field keeps its configured value only until the
	/// first run. Example: 1 second with a delay of 0.1 gives about ten coins, the first on the
	/// first frame.
	/// </summary>
	public virtual void CoinSpawnUpdate()
	{
		coinSpawnTime-=1* Time.deltaTime;
		coinSpawnDelayCurrent-=1* Time.deltaTime;
		if(coinSpawnDelayCurrent<0)
		{
			StartCoroutine(SpawnCoinObj());
			coinSpawnDelayCurrent=coinSpawnDelay;
		}
		if(coinSpawnTime<0) coinSpawning_bol=false;
	}
	
	public virtual void StarsTransitionsSpawnStop()
	{
		starTransition_bol=false;
	}
	public virtual void StarsTransitionsSpawnStart()
	{
		// Resets the countdown, so the next star comes one full interval after restarting.
		starTransitionSpawnTime_curr=starTransitionSpawnTime;
		starTransition_bol=true;
	}
	/// <summary>
	/// Spawns one star at x 6.2 with random height, opacity, size and travel time, and moves it to
	/// x -6.2. DestroyAfterTime removes it after the same travel time.
	/// </summary>
	public virtual void StarsTransitionsSpawn()
	{
		float zheight = Random.Range(0.49f,1.1f);
		// Random.Range with float arguments returns a value between 1.2 and 4.
		float travelTime = Random.Range(1.2f,4);
		
		float bgOpacity = Random.Range(0.1f,0.3f);
		float scale = Random.Range(0.25f,1);
		
		GameObject starTransition_obj = Instantiate(starTransition_prefab, new Vector3(6.2f,zheight,-6.48f), starTransition_prefab.transform.rotation);
				
		starTransition_obj.GetComponent<SpriteRenderer>().color = new Color(starTransition_obj.GetComponent<SpriteRenderer>().color.r,starTransition_obj.GetComponent<SpriteRenderer>().color.g,starTransition_obj.GetComponent<SpriteRenderer>().color.b,bgOpacity);
		
		starTransition_obj.GetComponent<TransitionManager>().Move1Transition(travelTime,starTransition_obj,new Vector3(-6.2f,starTransition_obj.transform.position.y,starTransition_obj.transform.position.z));
		
		// The star's lifetime equals its travel time, so it is destroyed when it arrives.
		starTransition_obj.GetComponent<DestroyAfterTime>().enabled = true;
		starTransition_obj.GetComponent<DestroyAfterTime>().destroyAfter = travelTime;
		
		var tmpScale = scale;
		
		//scale++scale--scale
		tmpScale = scale;
		// The same random scale goes to x and then to y; z is left as it was.
		starTransition_obj.transform.localScale = new Vector3(tmpScale,starTransition_obj.transform.localScale.y,starTransition_obj.transform.localScale.z);
		
		tmpScale = scale;
		starTransition_obj.transform.localScale = new Vector3(starTransition_obj.transform.localScale.x,tmpScale,starTransition_obj.transform.localScale.z);
	}
	/// <summary>
	/// Second stream: it starts at x 3.2, further back in z, and moves more slowly.
	/// </summary>
	public virtual void StarsTransitionsSpawn2()
	{
		float zheight = Random.Range(1.36f,3.77f);
		// Both arguments are ints, so the int overload is used, which excludes the maximum: travel
		// time is a whole number from 5 to 9 seconds.
		float travelTime = Random.Range(5,10);
		
		float bgOpacity = Random.Range(0.2f,0.6f);
		float scale = Random.Range(0.2f,0.6f);
		
		GameObject starTransition2_obj = Instantiate(starTransition2_prefab, new Vector3(3.2f,zheight,-6.28f), starTransition2_prefab.transform.rotation);
				
		starTransition2_obj.GetComponent<SpriteRenderer>().color = new Color(starTransition2_obj.GetComponent<SpriteRenderer>().color.r,starTransition2_obj.GetComponent<SpriteRenderer>().color.g,starTransition2_obj.GetComponent<SpriteRenderer>().color.b,bgOpacity);
		
		starTransition2_obj.GetComponent<TransitionManager>().Move1Transition(travelTime,starTransition2_obj,new Vector3(-6.2f,starTransition2_obj.transform.position.y,starTransition2_obj.transform.position.z));
		
		starTransition2_obj.GetComponent<DestroyAfterTime>().enabled = true;
		starTransition2_obj.GetComponent<DestroyAfterTime>().destroyAfter = travelTime;
		
		var tmpScale = scale;
		
		//scale++scale--scale
		tmpScale = scale;
		starTransition2_obj.transform.localScale = new Vector3(tmpScale,starTransition2_obj.transform.localScale.y,starTransition2_obj.transform.localScale.z);
		
		tmpScale = scale;
		starTransition2_obj.transform.localScale = new Vector3(starTransition2_obj.transform.localScale.x,tmpScale,starTransition2_obj.transform.localScale.z);
	}
	/// <summary>
	/// Third stream, used behind the reward popup. It starts far forward in z at -11.124 and
	/// crosses quickly.
	/// </summary>
	public virtual void StarsTransitionsSpawn3()
	{
		float zheight = Random.Range(0.5f,3.77f);
		// Both bounds are 0.5, so every star of this stream takes exactly 0.5 seconds to cross.
		float travelTime = Random.Range(0.5f,0.5f);
		
		float bgOpacity = Random.Range(0.2f,0.6f);
		float scale = Random.Range(0.2f,0.4f);
		
		GameObject starTransition3_obj = Instantiate(starTransition3_prefab, new Vector3(3.2f,zheight,-11.124f), starTransition3_prefab.transform.rotation);
				
		starTransition3_obj.GetComponent<SpriteRenderer>().color = new Color(starTransition3_obj.GetComponent<SpriteRenderer>().color.r,starTransition3_obj.GetComponent<SpriteRenderer>().color.g,starTransition3_obj.GetComponent<SpriteRenderer>().color.b,bgOpacity);
		
		starTransition3_obj.GetComponent<TransitionManager>().Move1Transition(travelTime,starTransition3_obj,new Vector3(-6.2f,starTransition3_obj.transform.position.y,starTransition3_obj.transform.position.z));
		
		starTransition3_obj.GetComponent<DestroyAfterTime>().enabled = true;
		starTransition3_obj.GetComponent<DestroyAfterTime>().destroyAfter = travelTime;
		
		var tmpScale = scale;
		
		//scale++scale--scale
		tmpScale = scale;
		starTransition3_obj.transform.localScale = new Vector3(tmpScale,starTransition3_obj.transform.localScale.y,starTransition3_obj.transform.localScale.z);
		
		tmpScale = scale;
		starTransition3_obj.transform.localScale = new Vector3(starTransition3_obj.transform.localScale.x,tmpScale,starTransition3_obj.transform.localScale.z);
	}
}
