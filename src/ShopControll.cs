using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class ShopControll : MonoBehaviour {
	public GameObject moneyPlusBtn;
	private RuntimePlatform platform = Application.platform;
	public GameObject moneyCountObj_go;
	public GameObject buyBtn_go;
	public GameObject skipBtn_go;
	public GameObject skipBtnBg_go;
	public GameObject skipBtnQuestion_go;
	public GameObject rollSecBtn;
	public GameObject buySecBtn;
	public GameObject arrowSecIcon;
	public GameObject sectionRollHolder;
	public GameObject skinBuyBigObj;
	public int skipBtnClickCount = 0;
	public float skipBtnAnimTime = 0.32f;
	public GameObject buyTitleTxt1;
	public GameObject buyTitleTxt2;
	public GameObject buyBtnTitleTxt1;
	public GameObject buyBtnTitleTxt2;
	private string[,] csvGrid;
	private int languageNumber;
	public GameObject infoFish_go;
	private int currSectionOn = 1;
	public GameObject prevSkinsBtn;
	public GameObject nextSkinsBtn;
	public GameObject skinPageInfo;
	public GameObject swapHeadsIcon;
	public float swapHeadTime;
	private float swapHeadTimeCurr;
	public Sprite[] swapHeadsSprites_a;
	public GameObject vendorObj;
	public GameObject owlObj;
	public Texture2D playImg;
	public GUISkin guiSkin;
	private GUIStyle guiStyle = new GUIStyle();
	public GameObject guiPopup;
	public GameObject guiPopupHolder;
	private GameObject guipopup;
	public Sprite[] skinSpritesArray;
	public string[] skinNamesArray;
	public string[] skinDescriptionsArray;
	public Camera guiCamera;
	public GameObject playBtn;

	private bool shopTutorialOn_bol;
	private GameObject saveManager_go;
	public GameObject unityHelperObj;
	public GameObject tutorialClickBlock_prefab;
	private GameObject tutorialClickBlock;

	public GameObject coinsCounter_go;
	public GameObject coinsCounter_txt;

	private float posRight;
	private float posLeft;
	private Vector3 v3PosLeft;
	private Vector3 v3PosRight;
	public int aspectRatioMode;

	public ShopControll() {
		swapHeadTimeCurr = swapHeadTime;
	}

	public void SkipBtnClicked () {
		if (skipBtnClickCount == 0) {
			skipBtnClickCount++;
			skipBtnBg_go.GetComponent<TransitionManager>().Opacity1Transition(skipBtnAnimTime, skipBtnBg_go, 0.85f);
			skipBtnBg_go.GetComponent<TransitionManager>().Scale1Transition(skipBtnAnimTime, skipBtnBg_go, new Vector3(0.23f, skipBtnBg_go.transform.localScale.y, skipBtnBg_go.transform.localScale.z));
			skipBtnBg_go.GetComponent<TransitionManager>().Move1Transition(skipBtnAnimTime, skipBtnBg_go, new Vector3(skipBtnBg_go.transform.position.x - 0.17f, skipBtnBg_go.transform.position.y, skipBtnBg_go.transform.position.z));
			skipBtnQuestion_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(skipBtnAnimTime, skipBtnQuestion_go, 1f);
			skipBtn_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(skipBtnAnimTime, skipBtn_go, 1f);
			skipBtn_go.GetComponent<TransitionManager>().Move1Transition(skipBtnAnimTime, skipBtn_go, new Vector3(skipBtn_go.transform.position.x - 0.23f, skipBtn_go.transform.position.y, skipBtn_go.transform.position.z));
		} else if (skipBtnClickCount == 1) {
			skipBtnClickCount++;
			SkipOn();
			skipBtnClickCount = 0;
		}
	}

	public void LanguageGridReceived (UnityScript.Lang.Array arr) {
		csvGrid = (string[,])arr[1];
		languageNumber = (int)arr[0];
		buyTitleTxt1.GetComponent<TextMesh>().text = csvGrid[languageNumber,2].ToUpper();
		buyTitleTxt2.GetComponent<TextMesh>().text = csvGrid[languageNumber,2].ToUpper();
		buyBtnTitleTxt1.GetComponent<TextMesh>().text = csvGrid[languageNumber,3].ToUpper();
		buyBtnTitleTxt2.GetComponent<TextMesh>().text = csvGrid[languageNumber,3].ToUpper();
	}

	public void SkinBuyPositive () {
		skinBuyBigObj.GetComponent<SkinMenuPopupController>().SkinUnlockFromRoll();
		string item1 = "";
		item1 += PlayerPrefs.GetInt("PlayerLvl");
		string item2 = "";
		item2 += PlayerPrefs.GetInt("ChallengeIteration");
		gameObject.SendMessage("RegisterEvent", new string[] {"catRoll","currLevel",item1,"currChallenge",item2});
	}

	// ENABLE SKIP BUTTON
	public void EnableSkipBtn () {
		skipBtn_go.GetComponent<BoxCollider2D>().enabled = true;
	}

	// DISABLE SKIP BUTTON
	public void DisableSkipBtn () {
		skipBtn_go.GetComponent<BoxCollider2D>().enabled = false;
		skipBtn_go.GetComponent<TransitionManager>().Move1Transition(skipBtnAnimTime, skipBtn_go, new Vector3(skipBtn_go.transform.position.x, -0.85f, skipBtn_go.transform.position.z));

		// Change skip button width
		skipBtnBg_go.GetComponent<TransitionManager>().Opacity1Transition(skipBtnAnimTime, skipBtnBg_go, 0.5f);
		skipBtnBg_go.GetComponent<TransitionManager>().Scale1Transition(skipBtnAnimTime, skipBtnBg_go, new Vector3(0.18f, skipBtnBg_go.transform.localScale.y, skipBtnBg_go.transform.localScale.z));
		skipBtnBg_go.GetComponent<TransitionManager>().Move1Transition(skipBtnAnimTime, skipBtnBg_go, new Vector3(skipBtnBg_go.transform.position.x + 0.17f, skipBtnBg_go.transform.position.y, skipBtnBg_go.transform.position.z));
		skipBtnQuestion_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(skipBtnAnimTime, skipBtnQuestion_go, 0f);
		skipBtn_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(skipBtnAnimTime, skipBtn_go, 0.8f);
		skipBtn_go.GetComponent<TransitionManager>().Move1Transition(skipBtnAnimTime, skipBtn_go, new Vector3(skipBtn_go.transform.position.x + 0.23f, skipBtn_go.transform.position.y, skipBtn_go.transform.position.z));
	}

	public void SkipOnSeuquenceEnd () {
		Time.timeScale = 1;
		DisableSkipBtn();
		gameObject.GetComponent<VendorCutsceneController>().skipIsOn_bol = false;
	}

	public void SkipOn () {
		Time.timeScale = 18;
		gameObject.GetComponent<VendorCutsceneController>().skipIsOn_bol = true;
		gameObject.GetComponent<VendorCutsceneController>().SkipButtonsAutoClick();
	}

	public void FishInfoUpdate () {
		int currentMoney = int.Parse(moneyCountObj_go.GetComponent<TextMesh>().text);
		int currentMoneyPrice = currentMoney / 1000;
		if (currentMoneyPrice >= 1) {
			infoFish_go.SetActive(true);

			TextMesh[] currentMoneyPriceTmp = infoFish_go.GetComponentsInChildren<TextMesh>();
			foreach (TextMesh currentMoneyPriceTxt in currentMoneyPriceTmp) {
				currentMoneyPriceTxt.text = currentMoneyPrice + "";
			}
		} else {
			infoFish_go.SetActive(false);
		}
	}

	public void SkipSequenceBtnClick (string btnIdString) {
		if (btnIdString == "torch") {
			audioSourceObj.GetComponent<AudioSourceController>().PlayblowtorchBtn();
			StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().TorchSequence());
			audioSourceObj.GetComponent<AudioSourceController>().VendorMusicSwap(2);
		}
		if (btnIdString == "hammer") {
			audioSourceObj.GetComponent<AudioSourceController>().PlayblacksmithBtn();
			StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().HammerSequence());
			audioSourceObj.GetComponent<AudioSourceController>().VendorMusicSwap(3);
		}
		if (btnIdString == "alchemy") {
			audioSourceObj.GetComponent<AudioSourceController>().PlayalchemyBtn();
			StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().AlchemySequence());
			audioSourceObj.GetComponent<AudioSourceController>().VendorMusicSwap(4);
		}
		if (btnIdString == "courtains") {
			audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
			StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().CourtainSequence());
		}
	}

	public void SwapHeadIco () {
		swapHeadTimeCurr -= 1 * Time.deltaTime;
		if (swapHeadTimeCurr < 0) {
			swapHeadTimeCurr = swapHeadTime;
			swapHeadsIcon.GetComponent<SpriteRenderer>().sprite = swapHeadsSprites_a[Random.Range(0, swapHeadsSprites_a.Length)];
		}
	}

	public void SetCoinFromLoad (int amount) {
		coinsCounter_txt = GameObject.Find("SCORE");
		coinsCounter_txt.GetComponent<TextMesh>().text = "" + amount;
		FishInfoUpdate();
	}

	public IEnumerator Start () {
		//All DEPENDENCES INIT
		audioSourceObj = GameObject.Find("AudioSource");
		SetObjectOnEdges();
		saveManager_go = GameObject.Find("SaveLoadHq");
		saveManager_go.SendMessage("GetCoinsNumCall");
		unityHelperObj = GameObject.Find("UnityHelper");

		float yPos = -0.9f;
		Vector3 skipBtn = skipBtn_go.transform.position;
		skipBtn.y = yPos;
		skipBtn_go.transform.position = skipBtn;
		if (PlayerPrefs.GetInt("BeforeSkill2Tutorial") == 1) {
			shopTutorialOn_bol = true;
			tutorialClickBlock = Instantiate(tutorialClickBlock_prefab, new Vector3(tutorialClickBlock_prefab.transform.position.x, tutorialClickBlock_prefab.transform.position.y, tutorialClickBlock_prefab.transform.position.z), new Quaternion(0, 0, 0, 0));
		}

		gameObject.GetComponent<ButterflyManager>().PlaceButterflyies3(1);
		CameraZoomAnimation(1.6f, 1);
		audioSourceObj.SendMessage("PlayVendorMusic");

		if (shopTutorialOn_bol) {
			// MAKE SURE CAN'T BUY SKINS
			buttonsShopEnabled_bol = false;
			yield return new WaitForSeconds(1.6f);
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(1500));
			yield return new WaitForSecondsRealtime(3.4f);
			StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(shopBuyRollBtn_go, "right"));
			buttonsShopEnabled_bol = true;
		} else {
			buttonsShopEnabled_bol = true;
		}
	}

	public void GetShowShopPopupMoneyBuy (string tmp) {
		moneyPlusBtn.SendMessage("ShowShopPopupMoneyBuy", tmp);
	}

	public void GetBillingPayCallBack (string strParam) {
		if (strParam == "lkpp_coins1") {
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(5000));
		} else if (strParam == "lkpp_coins2") {
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(12000));
		} else if (strParam == "lkpp_coins3") {
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(26000));
		} else if (strParam == "lkpp_coins4") {
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(55000));
		} else if (strParam == "lkpp_coins5") {
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(12000));
		} else if (strParam == "lkpp_doublecoins") {
			PlayerPrefs.SetInt("ShopDoubleCoin", 1);
			PlayerPrefs.Save();
			moneyPlusBtn.SendMessage("HideDoubleCoin");
		} else if (strParam == "lkpp_noads") {
			PlayerPrefs.SetInt("ShopNotADS", 1);
			PlayerPrefs.Save();
			moneyPlusBtn.SendMessage("HideNotADS");
		}
	}

	public void GetPopMoneyBuyPlayAD (string tmp) {
		moneyPlusBtn.SendMessage("ShowShopPopupPlayAD", tmp);
	}

	public void Unity_PlayAdCallBack (string strParam) {
		if (strParam == "PlayADShopCoin") {
			StartCoroutine(gameObject.GetComponent<MoneyBoostPopup>().CoinAdd(50));
		}
	}

	public void SetObjectOnEdges () {
		if (Camera.main.aspect >= 1.7f) {
			aspectRatioMode = 1;
		} else if (Camera.main.aspect >= 1.5f) {
			aspectRatioMode = 2;
			guiCamera.orthographicSize = 1.8f;
			Camera.main.orthographicSize = 1.8f;
		} else {
			aspectRatioMode = 3;
			guiCamera.orthographicSize = 2.1f;
			Camera.main.orthographicSize = 1.8f;
		}

		v3PosLeft = new Vector3(0, 0, 0);
		v3PosRight = new Vector3(1, 1, 0);
		posRight = guiCamera.ViewportToWorldPoint(v3PosRight).x;
		posLeft = guiCamera.ViewportToWorldPoint(v3PosLeft).x;

		Vector3 allshit = coinsCounter_go.transform.position;
		allshit.x = guiCamera.ViewportToWorldPoint(v3PosRight).x - 0.81f;
		coinsCounter_go.transform.position = allshit;
		allshit = coinsCounter_go.transform.position;
		allshit.y = guiCamera.ViewportToWorldPoint(v3PosRight).y - 0.27f;
		coinsCounter_go.transform.position = allshit;

		Vector3 skipBtnPos = skipBtn_go.transform.position;
		skipBtnPos.x = guiCamera.ViewportToWorldPoint(v3PosRight).x - 0.83f;
		skipBtn_go.transform.position = skipBtnPos;
	}

	private int currentSkin;
	public GameObject skinHolder;
	public GameObject skinNameHolder;
	public GameObject skinDescHolder;
	public void SwapSkin (string direction) {
		audioSourceObj.GetComponent<AudioSourceController>().PlayClickSpecial();
		if (direction == "up") {
			if (currentSkin + 1 <= skinSpritesArray.Length-1) {
				currentSkin++;
			} else {
				currentSkin = 0;
			}
		}
		if (direction == "down") {
			if (currentSkin - 1 >= 0) {
				currentSkin--;
			} else {
				currentSkin = skinSpritesArray.Length-1;
			}
		}
		skinHolder.GetComponent<SpriteRenderer>().sprite = skinSpritesArray[currentSkin];
		skinNameHolder.GetComponent<TextMesh>().text = skinNamesArray[currentSkin];
		skinDescHolder.GetComponent<TextMesh>().text = skinDescriptionsArray[currentSkin];
	}
	public GameObject audioSourceObj;

	//ANIMATION CAMERA
	private float outroCameraZoomStartTime;
	private bool outroCameraZoom_bol = false;
	private float outroCameraZoom_t;
	private float cameraZoomDuration;
	private float cameraZoomEndPos;
	private float cameraZoomStartPos;

	private float animationCameraTransformStartTime;
	private bool animationCameraTransform_bol = false;
	private float animationCameraTransform_t;
	private float animationCameraTransformDuration;
	private Vector3 animationCameraTransformEndPos;
	private Vector3 animationCameraTransformStartPos;

	public bool buttonsShopEnabled_bol;
	public GameObject shopBuyRollBtn_go;
	private bool skinGalBtnActive_bol = true;
	private bool sectionBtnsZSwap_BADFIX_bol;

	public void Update () {
		// CAMERA MOVE
		if (true==animationCameraTransform_bol) {
			animationCameraTransform_t = Mathf.SmoothStep(0, 1, (Time.time - animationCameraTransformStartTime) / animationCameraTransformDuration);
			Camera.main.transform.position = Vector3.Lerp(animationCameraTransformStartPos, animationCameraTransformEndPos, animationCameraTransform_t);
			if (Camera.main.transform.position == animationCameraTransformEndPos) {
				animationCameraTransform_bol = false;
			}
		}
		//DESKTOP DEBUG
		if (platform==RuntimePlatform.Android || platform==RuntimePlatform.IPhonePlayer) {
			//Catch touch
			if (Input.touchCount>0) {
				if (Input.GetTouch(0).phase==TouchPhase.Began) {
					Vector3 pos = Input.GetTouch(0).position;
					StartCoroutine(checkTouch(pos));
				}
			}
		} else {
			if (Input.GetMouseButtonDown(0)) {
				Vector3 pos2 = Input.mousePosition;
				StartCoroutine(checkTouch(pos2));
			}
		}

		// ANIM COINS SHOW
		if (loadingImgShow_bol == true) {
			loadingImgShow_t = Mathf.SmoothStep(0, 1, (Time.time - loadingImgShow_StartTime) / loadingImgShow_Duration);
			loadingImgObject.GetComponent<SpriteRenderer>().color = Color.Lerp(loadingImgShow_startCol, loadingImgShow_endCol, loadingImgShow_t);
			if (loadingImgObject.GetComponent<SpriteRenderer>().color == loadingImgShow_endCol) {
				loadingImgShow_bol = false;
			}
		}

		// CAMERA ZOOM IN-OUT
		if (outroCameraZoom_bol == true) {
			outroCameraZoom_t = Mathf.SmoothStep(0, 1, (Time.time - outroCameraZoomStartTime) / cameraZoomDuration);
			Camera.main.orthographicSize = Mathf.Lerp(cameraZoomStartPos, cameraZoomEndPos, outroCameraZoom_t);
			if (Camera.main.orthographicSize == cameraZoomEndPos) {
				outroCameraZoom_bol = false;
			}
		}
	}

	public void CameraZoomAnimation (float endpos, float duration) {
		outroCameraZoomStartTime = Time.time;
		cameraZoomDuration = duration;
		cameraZoomStartPos = Camera.main.orthographicSize;
		cameraZoomEndPos = endpos;
		outroCameraZoom_bol = true;
	}

	public void CameraMoveToCoordinate (Vector3 vector3, float duration) {
		animationCameraTransformStartTime = Time.time;
		animationCameraTransformDuration = duration;
		animationCameraTransformStartPos = Camera.main.transform.position;
		animationCameraTransformEndPos = vector3;
		animationCameraTransform_bol = true;
	}

	public void SaveMoneyFixAmount (int amount) {
		saveManager_go.SendMessage("SaveCoinsPlus", amount);
	}
	public GameObject moneyCounterTxt;
	public bool clicking2Possible_bol = true;
	public IEnumerator checkTouch(object pos) {
		if (true==buttonsShopEnabled_bol) {
			Vector3 wp3;
			Vector2 wp2;
			Vector2 touchPos;
			if (platform==RuntimePlatform.Android || platform==RuntimePlatform.IPhonePlayer) {
				wp3 = guiCamera.ScreenToWorldPoint((Vector3)pos);
				touchPos = new Vector2(wp3.x, wp3.y);
			} else {
				wp3 = guiCamera.ScreenToWorldPoint((Vector3)pos);
				touchPos = new Vector2(wp3.x, wp3.y);
			}

			Vector3 wp3_mc;
			Vector2 touchPos_mc;
			if (platform==RuntimePlatform.Android || platform==RuntimePlatform.IPhonePlayer) {
				wp3_mc = Camera.main.ScreenToWorldPoint((Vector3)pos);
				touchPos_mc = new Vector2(wp3_mc.x, wp3_mc.y);
			} else {
				wp3_mc = Camera.main.ScreenToWorldPoint((Vector3)pos);
				touchPos_mc = new Vector2(wp3_mc.x, wp3_mc.y);
			}

			Collider2D hit = Physics2D.OverlapPoint(touchPos);
			Collider2D hit_mc = Physics2D.OverlapPoint(touchPos_mc);
			//OVERLAY SKIN MENU OBJECT CLICKS
			if(hit) {
				// BUY CLICK
				if (hit.transform.gameObject.name == rollSecBtn.name && sectionBtnsZSwap_BADFIX_bol == false) {
					StartCoroutine(skinBuyBigObj.GetComponent<SkinMenuPopupController>().HidePopup());
					arrowSecIcon.GetComponent<TransitionManager>().Movelocal1Transition(0.5f, arrowSecIcon, new Vector3(arrowSecIcon.transform.localPosition.x, -0.02f, arrowSecIcon.transform.localPosition.z));
					yield return new WaitForSeconds(0.5f);
					Vector3 rollSecPos = rollSecBtn.transform.position;
					rollSecPos.z = -2.3f;
					rollSecBtn.transform.position = rollSecPos;
					Vector3 buySecPos = buySecBtn.transform.position;
					buySecPos.z = -2.3f;
					buySecBtn.transform.position = buySecPos;
					sectionBtnsZSwap_BADFIX_bol = true;
				}
				if (hit.transform.gameObject.name == buySecBtn.name) {
					moneyPlusBtn.SendMessage("ShowShopPopup");
				}
				if (hit.transform.gameObject.name == "shop-btn-right") {
					SwapSkin("up");
				}
				if (hit.transform.gameObject.name == "shop-btn-left") {
					SwapSkin("down");
				}
				if (hit.transform.gameObject.name == skipBtn_go.name) {
					SkipBtnClicked();
				}

				// BUY ROLL
				if (hit.transform.gameObject.name == "buyBtn") {
					if (int.Parse(moneyCountObj_go.GetComponent<TextMesh>().text) >= 1500) {
						SaveMoneyFixAmount(-1500);
						gameObject.GetComponent<MoneyBoostPopup>().FxCoinBurst(20, shopBuyRollBtn_go, 300, 50, true);
						gameObject.GetComponent<MoneyBoostPopup>().MoneyMinus(1500);
						hit.transform.gameObject.GetComponent<BoxCollider2D>().enabled = false;
						playBtn.GetComponent<BoxCollider2D>().enabled = false;
						audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
						StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().StartSequence());
						EnableSkipBtn();
						audioSourceObj.SendMessage("VendorMusicSwap", 1);
						coinsCounter_go.GetComponent<TransitionManager>().Move1Transition(0.8f, coinsCounter_go, new Vector3(coinsCounter_go.transform.position.x + 4.5f, coinsCounter_go.transform.position.y, coinsCounter_go.transform.position.z));

						SkinBuyPositive();
						if (PlayerPrefs.GetInt("BeforeSkill2Tutorial") == 1) {
							//SET SHOW CHEST VIDEO ON NEXT GAMEVIEW TO TRUE
							PlayerPrefs.SetInt("SkinMenuExcShow", 1);
							gameObject.GetComponent<VendorCutsceneController>().tutorialSequenceOn_bol = true;
							PlayerPrefs.SetInt("BeforeSkill2Tutorial", 0);
							PlayerPrefs.Save();
						}
					} else {
						moneyPlusBtn.SendMessage("ShowShopPopup");
					}
				}

				if(hit.transform.gameObject.name == "exit-icon"){
					guipopup = Instantiate(guiPopup, guiPopupHolder.transform.position, new Quaternion(0,0,0,0));
					audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
				}
				if(hit.transform.gameObject.name == "close_suare"){
					audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
					Destroy(guipopup);
				}

				//GO TO MAIN
				if(hit.transform.gameObject.name == "play_btn"){
					audioSourceObj.SendMessage("StopVendorMusic");
					audioSourceObj.GetComponent<AudioSourceController>().PlaytartBtnMenu();
					ShowLoading2();
					SaveFromCounter();
					yield return new WaitForSeconds(1);
					AsyncOperation test = SceneManager.LoadSceneAsync("level6");
				}

				// BACK FROM SKIN MENU
				if (hit.transform.gameObject.name == "closebtnskinpop") {
					Vector3 playBtnPos = playBtn.transform.position;
					playBtnPos.z = -2.3f;
					playBtn.transform.position = playBtnPos;
					sectionBtnsZSwap_BADFIX_bol = false;
					StartCoroutine(skinBuyBigObj.GetComponent<SkinMenuPopupController>().HidePopup());
				}

				//BACK TO SHOP FROM SKIN INFO
				if (hit.transform.gameObject.name == "backBtn2" && clicking2Possible_bol == true) {
					clicking2Possible_bol = false;
					hit.transform.GetComponent<BoxCollider2D>().enabled = false;
					coinsCounter_go.GetComponent<TransitionManager>().Move1Transition(0.8f, coinsCounter_go, new Vector3(coinsCounter_go.transform.position.x - 4.5f, coinsCounter_go.transform.position.y, coinsCounter_go.transform.position.z));
					audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
					StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().BackToShop());
					FishInfoUpdate();
					gameObject.GetComponent<VendorCutsceneController>().HideSkinInfoPopup();
					audioSourceObj.SendMessage("VendorMusicSwap", (object)0);
					if (tutorialClickBlock && tutorialClickBlock != null) {
						Destroy(tutorialClickBlock);
					}
				}

				// SELECT BTN
				if (hit.transform.gameObject.name == "bpop_selectbtn" && clicking2Possible_bol == true) {
					clicking2Possible_bol = false;
					hit.transform.GetComponent<BoxCollider2D>().enabled = false;
					audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
					StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().SkinSelectBtnClick());
				}
			}

			//INDEPENDENT CLICKS

			if(hit_mc) {
				//TORCH SEQ
				if (hit_mc.transform.gameObject.name == "torch-icon") {
					audioSourceObj.GetComponent<AudioSourceController>().PlayblowtorchBtn();
					StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().TorchSequence());
					audioSourceObj.SendMessage("VendorMusicSwap", 1);
				}

				//HAMMER SEQ
				if (hit_mc.transform.gameObject.name == "hammer-icon") {
					audioSourceObj.GetComponent<AudioSourceController>().PlayblacksmithBtn();
					StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().HammerSequence());
					audioSourceObj.SendMessage("VendorMusicSwap", 2);
				}

				//ALCHEMY SEQ
				if (hit_mc.transform.gameObject.name == "alchemy-icon") {
					audioSourceObj.GetComponent<AudioSourceController>().PlayalchemyBtn();
					StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().AlchemySequence());
					audioSourceObj.SendMessage("VendorMusicSwap", 3);
				}

				//COURTAIN SEQ
				if (hit_mc.transform.gameObject.name == "courtin-icon") {
					audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
					StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().CourtainSequence());
					if (PlayerPrefs.GetInt("BeforeSkill2Tutorial") == 1) {
						PlayerPrefs.SetInt("BeforeSkill2Tutorial", 0);
						PlayerPrefs.Save();
					}
				}

				//BACK TO SHOP FROM CHEST
				if (hit_mc.transform.gameObject.name == "end-icon") {
					audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
					StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().BackToShop());
					FishInfoUpdate();
					audioSourceObj.SendMessage("VendorMusicSwap", (object)0);
					if (tutorialClickBlock && tutorialClickBlock != null) {
						Destroy(tutorialClickBlock);
					}
				}
			}
		}
	}

	public void SaveFromCounter () {
		string moneyPlusCount = moneyCounterTxt.GetComponent<TextMesh>().text;
		saveManager_go.SendMessage("SaveCoinsFromCounter", moneyPlusCount);
	}

	// BACK TO SHOP
	public void BackAfterSelectClick () {
		coinsCounter_go.GetComponent<TransitionManager>().Move1Transition(0.8f, coinsCounter_go, new Vector3(coinsCounter_go.transform.position.x - 4.5f, coinsCounter_go.transform.position.y, coinsCounter_go.transform.position.z));
		audioSourceObj.GetComponent<AudioSourceController>().PlayClick();
		StartCoroutine(gameObject.GetComponent<VendorCutsceneController>().BackToShop());
		FishInfoUpdate();
		gameObject.GetComponent<VendorCutsceneController>().HideSkinInfoPopup();
		audioSourceObj.SendMessage("VendorMusicSwap", (object)0);
		if (tutorialClickBlock && tutorialClickBlock != null) {
			Destroy(tutorialClickBlock);
		}
	}

	public GameObject loadingImgObject;
	private bool loadingImgShow_bol;
	public float loadingImgShow_Duration;
	private float loadingImgShow_StartTime;
	private float loadingImgShow_t;
	private Color loadingImgShow_startCol;
	private Color loadingImgShow_endCol;
	public GameObject loadingScreenPrefab;

	// FUNC: FADE IN
	public void ShowLoading () {
		loadingImgShow_StartTime = Time.time;
		loadingImgShow_startCol = new Color(1, 1, 1, 0);
		loadingImgShow_endCol = new Color(1, 1, 1, 1);
		loadingImgShow_bol = true;
	}

	public void ShowLoading2 () {
		GameObject loadingScreenPref = Instantiate(loadingScreenPrefab, loadingScreenPrefab.transform.position, new Quaternion(0,0,0,0));
		loadingScreenPref.SendMessage("Show", null, SendMessageOptions.DontRequireReceiver);
	}
}
