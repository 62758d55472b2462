/*
 * Drives the look and layout of a menu hub scene. PrepareHubColors turns a stage number into one
 * of seven colour motives and sets the nightmare and cosmic flags, then calls SetHubColorMotive,
 * which reads those flags to show or hide the decorative layers before recolouring sprites,
 * animators and particles. Motives 0 to 5 come from fixed array slots and are cached in
 * currActiveColor so a repeated motive is skipped; motive 6 is rebuilt at random on every call.
 * SetObjectOnEdges sorts the main camera's aspect into three bands and moves GUI holders to match,
 * and SetCoinFromLoad writes a coin total into a text object found by name.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public partial class ShopMenuControll : MonoBehaviour
{
	public GameObject rarityCrystalColor_go;

	//hub

	public GameObject nightmareObjects;
	public GameObject staticBg;
	
	public GameObject hubBg1_go;
	public GameObject hubBg2_go;
	public GameObject hubHouse_go;
	public GameObject hubPiramid_go;
	public GameObject hubCourtain_go;
	public GameObject[] hubLaterns_goa;
	public GameObject[] hubBushes_goa;
	public GameObject hubCatSpotBot_go;

	/// <summary>
	/// Each hcol array except the lantern, bush and particle ones is indexed by motive id, so it
	/// needs a slot for every motive used; hcolStaticBg_cola is also read at index 6.
	/// </summary>
	public Color[] hcolBg1_cola;
	public Color[] hcolBg2_cola;
	public Color[] hcolHousePiramid_cola;
	public Color[] hcolCourain_cola;
	/// <summary>
	/// Lantern and bush colours are indexed by the position of the lantern or bush, not by motive,
	/// so these arrays need at least as many entries as hubLaterns_goa and hubBushes_goa.
	/// </summary>
	public Color[] hcolLaterns_cola;
	public Color[] hcolBushes_cola;
	public Color[] hcolCatSpot_cola;
	public Color[] hcolStaticBg_cola;
	/// <summary>
	/// Read with Random.Range(0,6), which for ints yields 0 to 5, so at least six entries are
	/// needed.
	/// </summary>
	public Color[] hcolParticles_cola;
	/// <summary>
	/// The cosmic motive reads slot 5 of the static background sprites, so this array needs at
	/// least six entries.
	/// </summary>
	public Sprite[] hsprStaticBg_spra;
	public Sprite[] hsprBg1_spra;
	public Sprite[] hsprBg2_spra;

	public GameObject particleBack;
	public GameObject particleFront;
	/// <summary>
	/// Last motive from 0 to 5 that was applied; -1 means none yet, so the first call for any of
	/// those motives always runs.
	/// </summary>
	int currActiveColor = -1;
	/// <summary>
	/// These two flags are written by PrepareHubColors before it calls SetHubColorMotive, which
	/// reads them to pick which layers to show.
	/// </summary>
	private bool nightmareOn_bol;
	private bool cosmicOn_bol;

	public GameObject hcol_obelisk1;
	public GameObject hcol_obelisk2;
	/// <summary>
	/// Indexed by motive id in nightmare mode and by a random 0 to 5 in cosmic mode, so six sprites
	/// are needed.
	/// </summary>
	public Sprite[] hcol_ObeSprites;

	public GameObject hcol_CosmiCHolder;
	public GameObject hcol_StarHolder;

		
	public GameObject moneyPlusBtn;
	/// <summary>
	/// Animator trigger names picked per lantern and per bush in the cosmic motive.
	/// </summary>
	private string triggerString;
	private string triggerStringB;
	private GameObject moneyaddPopup_obj;
	public GameObject moneyaddPopup_prefab;
	public GameObject chestrewardPopup_prefab;
	public GameObject skinPopExc_go;


	/// <summary>
	/// Set by SetObjectOnEdges per aspect band: 1.6 and 1.9 for wide screens, 1.85 and 1.9 for
	/// medium, 2.1 and 2.1 for narrow.
	/// </summary>
	public float cameraGuiDynamicPos;
	public float cameramainDynamicPos;

	/// <summary>
	/// 1, 2 or 3 as chosen in SetObjectOnEdges from the main camera's aspect ratio.
	/// </summary>
	int aspectRatioMode;
	/// <summary>
	/// Wide screens (band 1) keep this serialized value; bands 2 and 3 overwrite it before the
	/// bottom menu is placed.
	/// </summary>
	public float topY = -2.2f;//position of top object for the gui




	GameObject globalCoinCount_txt;
	string[,] csvGrid;
	int languageNumber;
	string basicRarity_str;
	string commonRarity_str;
	string rareRarity_str;
	string epicRarity_str;
	string legendaryRarity_str;


	//chest

	public GameObject FuseHQ_go;

	
	bool prepareChestAlreadyOn;
	DateTime openDate; 
	public GameObject chestInfo_prefab;
	GameObject chestInfo_go;

	public GameObject rewardChestObj_go;
	public GameObject rewardChestGlow_go;
	public GameObject rewardchectRdyBar_go;
	public GameObject rewardchectTimerBar_go;
	public GameObject rewardchectTimerTxt_go;
	
	bool timerOn_bol;
	bool playCountdown;
	float playStartTime;
	int playRestSeconds;
	int playRoundedRestSeconds;
	int playDisplaySeconds = 0;//Variables to display playCountdown
	int playDisplayMinutes = 0;
	int playDisplayHours = 0;
	public int playCountDownSeconds;
	int playtimeAddValue;

	//coin pile
	bool prepareCoinpileAlreadyOn;
	DateTime openDateCp;

	bool menuHidden_bol;

	string graphicQuality;
	bool showingDailyChest_bol;
	public GameObject audioSourceObj;
	public GameObject unityHelperObj;


	bool startMenuBtnsOn_bol;


	RuntimePlatform platform = Application.platform;
	
	Vector2 startPos;
	Vector2 direction;
	bool directionChosen;
	
	bool moveblockerEnabled_bol;
	bool swipePossible_bol;

	public GameObject starTransition_prefab;
	public float starTransitionSpawnTime;
	float starTransitionSpawnTime_curr;
	bool starTransition_bol;

	public Camera cameraGUIObj;


	//animation
	public float showAnimDuration;
	public float showAnimX;
	public float showAnimY;
	public GameObject wrapper_go;
	public float startAnimDelay;




	public GameObject UpgradesTop_obj;
	public GameObject UpgradesBottom_obj;
	public GameObject CoinsCounter_obj;
	public GameObject CoinsCounterBg_obj;
	public GameObject CoinsCounterIcon_obj;
	public GameObject FreeMoney_obj;

	public GameObject VendorSkins_obj;

	public GameObject HomeBtn_obj;
	public GameObject HighScoreBtn_obj;
	public GameObject SkinsBookBtn_obj;
	public GameObject FightBtn_obj;
	public GameObject LeaderboardsBtn_obj;

	public GameObject DebugPlayAD;

	Vector3 UpgradesTop_Position;
	Vector3 UpgradesBottom_Position;
	Vector3 CoinsCounter_Position;
	Vector3 FreeMoney_Position;

	Vector3 VendorSkins_Position;

	Vector3 HomeBtn_Position;
	Vector3 HighScoreBtn_Position;
	Vector3 SkinsBookBtn_Position;
	Vector3 FightBtn_Position;



	//END



	///UPGRADES
	
	public GameObject Background;
	public GameObject[] infoFishes_goa;
	public GameObject vendorInfoFish_go;
	public GameObject skillInfoFish_go;



	public GameObject skpopVendorInfoFishs_go;
	public GameObject skpopVendorBtn_go;

	public GameObject buyFishGo;
	public GameObject buyFishTxt;

	public GameObject staminaInfo_go;

	public GameObject skinsInfoFish_go;
	public GameObject skinsInfoFish_txt;

	public GameObject shinePedestal_go;

	public GameObject vendorBtn_go;
	public GameObject skillBtn_go;
	public GameObject skillBtnTxt1_go;
	public GameObject skillBtnTxt2_go;
	public GameObject shopBtn_go;
	public GameObject shopBtnTxt1_go;
	public GameObject shopBtnTxt2_go;

	public GameObject bottomMenuHolder_holder;
	public GameObject expInfoHolder_holder;


	public GameObject masterCat_go;

	public GameObject MenuHolderStatic;
	public GameObject MenuHolderMoving;

	public GameObject backToHomeBtn_go;
	
	//END
	
	float sectionAnimTim1 = 0.33f; //seconds, for animation
	
	int[] expRequiredArr;
	int currPlayerLevel;
	public GameObject lvlIcoHolder_go;
	public GameObject levlFish_txt;
	public GameObject lvlBarFill_go;
	public GameObject bgExp_go;

	public GameObject rateUsPopup;
	GameObject rateUsPopup_go;
	GameObject rateusManagerObj;

	public int currBiggestStageSelected;
	public GameObject skinPrefabHolder_go;
	GameObject popupCatTempObj;
	Color rarityColor;
	Sprite selectedskinIco;
	GameObject popupCatTempAnimatorObj;
	
	Sprite[] skinIcons;
	Color[] skinColors;
	
	GameObject staminaFish_go;
	public GameObject staminaFishPrefab_go;





	public UnityScript.Lang.Array rarityBonusArrays;
	
	int playerCurrLevel;
	public GameObject lockHubInfo;
	public GameObject lockHubInfoLock;


	public GameObject tutorialClickBlock_prefab;
	GameObject tutorialClickBlock;

	public GameObject[] skillMasks_goa;
	public GameObject[] skillBtns_goa;
	public GameObject[] skillInfo_goa;
	
	public GameObject[] locks_goa;

	bool skillTutCallbackOn_bol;
	float waitingForUIBtnCallbakc = 0f;
	public GameObject lockSkillUpgrade;
	public GameObject skillsMask;
	public GameObject lockSkinsShop;
	public GameObject skinsMask;


	public GameObject buyBtn;
	public GameObject playBtn;

	float afterLockWait = 1f;


	int skillTutId;
	int focusSkill = 999;

	public GameObject globalMoneyCount_txt;
	


	string tempCurrSkillPower_str;
	
	public GameObject popupSkLvlUp_prefab;
	GameObject popupSkLvlUp_go;
	public GameObject skinBuyBigObj;
	public GameObject skinPopupCloseBtn;
	public GameObject skinPopupCloseBtn2;
	bool spamBtnSkinpopBlocker_bol;
	
	public GameObject skinsMenuBtn_go;


	public bool buttonsActive_bol;


	/// friends
	public GameObject lspopup;


	public GameObject achPop_prefab;
	GameObject achPop_go;

	
	public GameObject loadingScreenPrefab;
	
	
	public GameObject nostaminaPopup;
	
	GameObject nostaminainfoPop;
	
	bool nostaminaBtnActive_bol;


	//miniscreen
	public GameObject loadingImgPref;

	public GameObject skillAnimBg_prefab;

	public float coinsGameplayPositionX = 0;
	public float coinsGameplayPositionY = 0;



	
	public GameObject LevelSelectPopup_prefab;
	public GameObject selectedSkinGObj_go;
	public string rarityString;


	public GameObject toAnimateHolder_holder;
	public GameObject BigBackgroundTop_go;

	public GameObject[] selectIcons_arr;
	public GameObject[] selectBgs_arr;
	public GameObject[] levelIcons;
	public GameObject[] levelBars;
	public Sprite[] skillIcons_goa;
	public GameObject skillIcoBotHolder;
	
	public GameObject skillName;
	public GameObject skillLevel;
	public GameObject skillDesc;
	public GameObject skillCurrPower;
	public GameObject skillNextPower;
	public GameObject skillPrice;
	public GameObject skillArrowIcon;
	public GameObject skillPowerBg;

	public float hideTime = 0.22f;
	public float showTime = 0.22f;



	public GameObject[] fancyAnimations_arr;
	public GameObject[] fancyButtonsIcons_arr;
	public Vector3[] fancyButtonsOrgPos_arr;
	public Vector3[] fancyButtonsOrgScale_arr;

	public GameObject fishName_go;
	public GameObject fishSkillPowerInfo_go;
	public GameObject fishDesc_go;



	public GameObject flyingObjShop_prefab;
	public float flyingObjShop_time;
	int focusSkillLvl;

	int focusBtnNym;
	public GameObject maxlvlBtnInfo_go;
	public GameObject moneyCounterTxt;

	public GameObject saveManager_go;
	
	public GameObject challengeInfoDesc_go;
	public GameObject challengeInfoDesc2_go;
	public GameObject challengeInfoTxt_go;
	public GameObject challengeMedal_go;
	public GameObject challengeCrystalNum_go;



	/// <summary>
	/// The checks are disjoint, so exactly one block runs: stages up to 53 use motives 0 to 5 in
	/// bands of nine (the sixth band, 44 to 53, holds ten), 54 to 107 reuse motives 0 to 5 with
	/// nightmare on, and above 107 is cosmic. For example num = 60 falls in 53 &lt; num ≤ 62,
	/// giving nightmare on and motive 0; num = 0 or below gives motive 0 with both flags off.
	/// </summary>
	public virtual void PrepareHubColors(int num)
	{

		print("received hub change call: "+num);



		if(num<=7)
		{
			nightmareOn_bol = false;
			cosmicOn_bol = false;
			SetHubColorMotive(0);
		}
		if(num>7 && num<=16)
		{
			nightmareOn_bol = false;
			cosmicOn_bol = false;
			SetHubColorMotive(1);

		}

		if(num>16 && num<=25)
		{
			nightmareOn_bol = false;
			cosmicOn_bol = false;
			SetHubColorMotive(2);

		}
		if(num>25 && num<=34)
		{
			nightmareOn_bol = false;
			cosmicOn_bol = false;
			SetHubColorMotive(3);

		}


		if(num>34 &&num<=43)
		{
			nightmareOn_bol = false;
			cosmicOn_bol = false;
			SetHubColorMotive(4);
		}

		if(num>43 && num<=53)
		{
			nightmareOn_bol = false;
			cosmicOn_bol = false;
			SetHubColorMotive(5);
		}
		if(num>53 && num<=62)
		{
			nightmareOn_bol = true;
			cosmicOn_bol = false;
			SetHubColorMotive(0);
		}
		if(num>62 && num<=71)
		{
			nightmareOn_bol = true;
			cosmicOn_bol = false;
			SetHubColorMotive(1);

		}
		
		if(num>71 && num<=80)
		{
			nightmareOn_bol = true;
			cosmicOn_bol = false;
			SetHubColorMotive(2);

		}
		if(num>80 && num<=89)
		{
			nightmareOn_bol = true;
			cosmicOn_bol = false;
			SetHubColorMotive(3);

		}
		
		
		if(num>89 && num<=98)
		{
			nightmareOn_bol = true;
			cosmicOn_bol = false;
			SetHubColorMotive(4);
		}
		
		if(num>98 && num<=107)
		{
			nightmareOn_bol = true;
			cosmicOn_bol = false;
			SetHubColorMotive(5);
		}

		// Every stage past 107 maps to motive 6, which SetHubColorMotive fills at random instead
		// of from fixed slots.
		if(num>107)
		{
				nightmareOn_bol = false;
				cosmicOn_bol = true;
				SetHubColorMotive(6);
		}


	}

	/// <summary>
	/// Expects nightmareOn_bol and cosmicOn_bol to be set first, as PrepareHubColors does. The
	/// layer toggles run on every call; after that, id 6 takes the random branch and ids 0 to 5
	/// take the indexed branch.
	/// </summary>
	public virtual void SetHubColorMotive(int id)
	{
		if (cosmicOn_bol == true)
			hcol_CosmiCHolder.SetActive (true);
		else
			hcol_CosmiCHolder.SetActive (false);
		
		if (nightmareOn_bol == true)
			nightmareObjects.SetActive (true);
		else 
			nightmareObjects.SetActive (false);

		// Obelisks are visible in both the nightmare and cosmic modes and hidden otherwise.
		if (nightmareOn_bol == true || cosmicOn_bol == true) 
		{
			hcol_obelisk1.SetActive(true);
			hcol_obelisk2.SetActive(true);
		}
		else 
		{
			hcol_obelisk1.SetActive(false);
			hcol_obelisk2.SetActive(false);
		}


		// The cosmic branch does not check or update currActiveColor, so it re-randomizes on every
		// call and the cache keeps the last motive from 0 to 5.
		if (id == 6) 
		{
			hcol_obelisk1.GetComponent<SpriteRenderer>().sprite = hcol_ObeSprites[UnityEngine.Random.Range(0,6)];
			hcol_obelisk2.GetComponent<SpriteRenderer>().sprite = hcol_ObeSprites[UnityEngine.Random.Range(0,6)];


			// GetComponentsInChildren also returns the holder's own Transform, so the holder gets
			// recoloured too, and every returned object is expected to carry a SpriteRenderer.
			Component[] aa = hcol_StarHolder.GetComponentsInChildren(typeof(Transform));
		
			foreach (Transform t  in aa) 
			{
				GameObject g = t.gameObject;

				// Color is a struct, so the alpha is changed on a copy that is written back; each
				// star ends up with a random palette colour and an opacity between 0.6 and 1.
				g.GetComponent<SpriteRenderer>().color = hcolParticles_cola[UnityEngine.Random.Range(0,6)];
				float f = UnityEngine.Random.Range(0.6f,1);
				Color c = g.GetComponent<SpriteRenderer>().color;
				
				c.a = f;
				g.GetComponent<SpriteRenderer>().color = c;
				
				
				
				
			}



			// Cosmic uses a fixed background sprite from slot 5 but its own colour from slot 6.
			staticBg.GetComponent<SpriteRenderer>().sprite = hsprStaticBg_spra[5];
			staticBg.GetComponent<SpriteRenderer>().color = hcolStaticBg_cola[6];
			// The sprite index is kept in num so the vertical offset below matches the sprite that
			// was chosen.
			int num = UnityEngine.Random.Range(0,6);
			hubBg1_go.GetComponent<SpriteRenderer>().sprite = hsprBg1_spra[num];
			
			// Background sprites 1 and 4 sit at y = -0.48 and all others at 0.05; the indexed
			// branch below applies the same rule.
			if(num==1 || num==4)
			{
				Vector3 tempPos = hubBg1_go.transform.localPosition;
				tempPos.y = -0.48f;
				hubBg1_go.transform.localPosition = tempPos;
			}
			else
			{
				Vector3 tempPos = hubBg1_go.transform.localPosition;
				tempPos.y = 0.05f;
				hubBg1_go.transform.localPosition = tempPos;
			}
			
			hubBg1_go.GetComponent<SpriteRenderer>().color = hcolBg1_cola[UnityEngine.Random.Range(0,6)];
			hubBg2_go.GetComponent<SpriteRenderer>().sprite = hsprBg2_spra[UnityEngine.Random.Range(0,6)];
			hubBg2_go.GetComponent<SpriteRenderer>().color = hcolBg2_cola[UnityEngine.Random.Range(0,6)];
			hubHouse_go.GetComponent<SpriteRenderer>().color = hcolHousePiramid_cola[UnityEngine.Random.Range(0,6)];
			hubPiramid_go.GetComponent<SpriteRenderer>().color = hcolHousePiramid_cola[UnityEngine.Random.Range(0,6)];
			
			hubCourtain_go.GetComponent<SpriteRenderer>().color = hcolCourain_cola[UnityEngine.Random.Range(0,6)];
			hubCatSpotBot_go.GetComponent<SpriteRenderer>().color = hcolCatSpot_cola[UnityEngine.Random.Range(0,6)];
			
			// The parameter id is reused here as a random pick from 0 to 5, so each lantern gets
			// its own trigger while its colour still comes from its own index.
			for(int i = 0 ; i< hubLaterns_goa.Length ; i++)
			{
				id = UnityEngine.Random.Range(0,6);
				
				hubLaterns_goa[i].GetComponent<SpriteRenderer>().color = hcolLaterns_cola[i];
				// Range(0,6) never returns 6, so one of these six branches always assigns the
				// trigger name.
				if(id == 0) triggerString = "blue";
				if(id == 1) triggerString = "violet";
				if(id == 2) triggerString = "yellow";
				if(id == 3) triggerString = "green";
				if(id == 4) triggerString = "red";
				if(id == 5) triggerString = "black";
				hubLaterns_goa[i].GetComponent<Animator>().SetTrigger(triggerString);
			}
			
			for(int i = 0 ; i< hubBushes_goa.Length ; i++)
			{
				
				id = UnityEngine.Random.Range(0,6);
				hubBushes_goa[i].GetComponent<SpriteRenderer>().color = hcolBushes_cola[i];
				
				if(id == 0) triggerStringB = "blue";
				if(id == 1) triggerStringB = "violet";
				if(id == 2) triggerStringB = "yellow";
				if(id == 3) triggerStringB = "green";
				if(id == 4) triggerStringB = "red";
				if(id == 5) triggerStringB = "black";
				hubBushes_goa[i].GetComponent<Animator>().SetTrigger(triggerStringB);
			}
			
			particleBack.GetComponent<ParticleSystem>().startColor = hcolParticles_cola[UnityEngine.Random.Range(0,6)];
			particleFront.GetComponent<ParticleSystem>().startColor = hcolParticles_cola[UnityEngine.Random.Range(0,6)];
		}
		else
		{

			// Skips all recolouring when this motive is already applied. A change in the nightmare
			// flag alone, such as stage 5 followed by stage 60 (both motive 0), does not rerun
			// this block, so the obelisk sprites are not reassigned then.
			if(currActiveColor != id )
			{
				if (nightmareOn_bol == true)
				{
					// Obelisk sprites are only set in nightmare mode because in plain mode the
					// obelisks were just hidden.
					hcol_obelisk1.GetComponent<SpriteRenderer>().sprite = hcol_ObeSprites[id];
					hcol_obelisk2.GetComponent<SpriteRenderer>().sprite = hcol_ObeSprites[id];
				}

				staticBg.GetComponent<SpriteRenderer>().sprite = hsprStaticBg_spra[id];
				staticBg.GetComponent<SpriteRenderer>().color = hcolStaticBg_cola[id];
				hubBg1_go.GetComponent<SpriteRenderer>().sprite = hsprBg1_spra[id];
				
				if(id==1 || id==4)
				{
					Vector3 tempPos = hubBg1_go.transform.localPosition;
					tempPos.y = -0.48f;
					hubBg1_go.transform.localPosition = tempPos;
				}
				else
				{
					Vector3 tempPos = hubBg1_go.transform.localPosition;
					tempPos.y = 0.05f;
					hubBg1_go.transform.localPosition = tempPos;
				}
				
				hubBg1_go.GetComponent<SpriteRenderer>().color = hcolBg1_cola[id];
				hubBg2_go.GetComponent<SpriteRenderer>().sprite = hsprBg2_spra[id];
				hubBg2_go.GetComponent<SpriteRenderer>().color = hcolBg2_cola[id];
				hubHouse_go.GetComponent<SpriteRenderer>().color = hcolHousePiramid_cola[id];
				hubPiramid_go.GetComponent<SpriteRenderer>().color = hcolHousePiramid_cola[id];
				
				hubCourtain_go.GetComponent<SpriteRenderer>().color = hcolCourain_cola[id];
				hubCatSpotBot_go.GetComponent<SpriteRenderer>().color = hcolCatSpot_cola[id];
				
				for(int i = 0 ; i< hubLaterns_goa.Length ; i++)
				{
					
					hubLaterns_goa[i].GetComponent<SpriteRenderer>().color = hcolLaterns_cola[i];
					// Unlike the cosmic branch, the trigger follows the motive id, so every
					// lantern and bush plays the same colour animation.
					string sstring = null;
					if(id == 0) sstring = "blue";
					if(id == 1) sstring = "violet";
					if(id == 2) sstring = "yellow";
					if(id == 3) sstring = "green";
					if(id == 4) sstring = "red";
					if(id == 5) sstring = "black";
					hubLaterns_goa[i].GetComponent<Animator>().SetTrigger(sstring);
				}
				
				for(int i = 0 ; i< hubBushes_goa.Length ; i++)
				{
					
					hubBushes_goa[i].GetComponent<SpriteRenderer>().color = hcolBushes_cola[i];
					
					
					string sstring = null;
					if(id == 0) sstring = "blue";
					if(id == 1) sstring = "violet";
					if(id == 2) sstring = "yellow";
					if(id == 3) sstring = "green";
					if(id == 4) sstring = "red";
					if(id == 5) sstring = "black";
					hubBushes_goa[i].GetComponent<Animator>().SetTrigger(sstring);
				}
				
				particleBack.GetComponent<ParticleSystem>().startColor = hcolParticles_cola[id];
				particleFront.GetComponent<ParticleSystem>().startColor = hcolParticles_cola[id];
				// Recorded only after every assignment succeeds, so a motive whose update throws
				// partway is not marked as applied.
				currActiveColor = id;
			}
		}
		
	}




	/// <summary>
	/// Bands by width over height: 16:9 (about 1.78) gives band 1, 3:2 (1.5) gives band 2, and 4:3
	/// (about 1.33) gives band 3. Band 1 leaves the exp info and coin counter where they are and
	/// keeps topY as it is.
	/// </summary>
	public virtual void SetObjectOnEdges()
	{
		if (Camera.main.aspect >= 1.7f)
			aspectRatioMode = 1;
		else if(Camera.main.aspect >= 1.5f)
			aspectRatioMode = 2;
		else
			aspectRatioMode = 3;
		
		
		if(aspectRatioMode ==1)
		{
			cameraGuiDynamicPos = 1.6f;
			cameramainDynamicPos = 1.9f;
		}
		if(aspectRatioMode ==2)
		{
			cameraGuiDynamicPos = 1.85f;
			cameramainDynamicPos = 1.9f;
		}
		if(aspectRatioMode ==3)
		{
			cameraGuiDynamicPos = 2.1f;
			cameramainDynamicPos = 2.1f;
		}
		
		if (aspectRatioMode == 2) {
			topY = -2.35f;

			// x and y are set in two separate statements, each keeping the other components, so
			// the order of the two does not matter.
			expInfoHolder_holder.transform.localPosition = new Vector3 (5.038f, expInfoHolder_holder.transform.localPosition.y, expInfoHolder_holder.transform.localPosition.z);
			expInfoHolder_holder.transform.localPosition = new Vector3 (expInfoHolder_holder.transform.localPosition.x, 1.347f, expInfoHolder_holder.transform.localPosition.z);
			CoinsCounter_obj.transform.localPosition = new Vector3 (6.48f, CoinsCounter_obj.transform.localPosition.y, CoinsCounter_obj.transform.localPosition.z);
			CoinsCounter_obj.transform.localPosition = new Vector3 (CoinsCounter_obj.transform.localPosition.x, 1.75f, CoinsCounter_obj.transform.localPosition.z);

		}
		if (aspectRatioMode == 3) {
			topY = -2.62f;

			expInfoHolder_holder.transform.localPosition = new Vector3 (4.99f, expInfoHolder_holder.transform.localPosition.y, expInfoHolder_holder.transform.localPosition.z);
			expInfoHolder_holder.transform.localPosition = new Vector3 (expInfoHolder_holder.transform.localPosition.x, 1.62f, expInfoHolder_holder.transform.localPosition.z);
			CoinsCounter_obj.transform.localPosition = new Vector3 (6.53f, CoinsCounter_obj.transform.localPosition.y, CoinsCounter_obj.transform.localPosition.z);
			CoinsCounter_obj.transform.localPosition = new Vector3 (CoinsCounter_obj.transform.localPosition.x, 2.03f, CoinsCounter_obj.transform.localPosition.z);


		}
		
		
		
		// Runs for every band, so the bottom menu's y always equals topY after this call while its
		// x and z stay as they were.
		bottomMenuHolder_holder.transform.localPosition = new Vector3 (bottomMenuHolder_holder.transform.localPosition.x, topY, bottomMenuHolder_holder.transform.localPosition.z);

		
	}






	/// <summary>
	/// Looks up the object named SCORE on every call instead of caching it, so an active object
	/// with that name and a TextMesh must exist when this runs.
	/// </summary>
	public virtual void SetCoinFromLoad(int amount)
	{


		globalCoinCount_txt = GameObject.Find ("SCORE");
		// Concatenating with an empty string converts the int to its decimal text, so 1250 shows
		// as "1250".
		globalCoinCount_txt.GetComponent<TextMesh>().text = ""+amount;


	}



}
