using UnityEngine;
using System.Collections;

public partial class ShopMenuControll : MonoBehaviour
{
	/// <summary>
	/// Runs only while spamBtnSkinpopBlocker_bol is false. It sets the flag but never clears it, so
	/// repeat calls do nothing until something else resets the flag.
	/// </summary>
	public virtual IEnumerator HidePopupSkins () //Hide popup selected skins.
	{
		if ( spamBtnSkinpopBlocker_bol != true ) {
			spamBtnSkinpopBlocker_bol = true;
			StartCoroutine( skinBuyBigObj.GetComponent< SkinMenuPopupController > ().HidePopup () );
			skinPopupCloseBtn.GetComponent< TransitionManager > ().Opacity1Transition ( 0.3f, skinPopupCloseBtn, 0 );
			skinPopupCloseBtn2.GetComponent< TransitionManager > ().TextMesh1TransitionOpacity ( 0.3f, skinPopupCloseBtn2, 0 );
			// The wait matches the 0.3 second fades above, so the close buttons stop taking taps
			// only after they have faded out.
			yield return new WaitForSeconds( 0.3f );
			skinPopupCloseBtn.GetComponent< BoxCollider2D > ().enabled = false;
			skinPopupCloseBtn2.GetComponent< BoxCollider2D > ().enabled = false;
		}
	}

	 /// <summary>
	 /// Turns a screen position into a button action by matching the tapped collider's GameObject
	 /// name. pos must hold a Vector3, or the cast throws. The method is an iterator, so nothing in
	 /// it runs unless it is started with StartCoroutine.
	 /// </summary>
	 public virtual IEnumerator checkTouch (object pos) //PC-MAC-??? (isEditor) and Android - have differences in Camera view-compute. Android need 2 point to be sure is the same in editor.
	 {
		 Vector3 wp3;
		 Vector3 wp3_2;
		 Vector2 touchPos = new Vector2();
		 Vector2 touchPos_2 = new Vector2();
		 if ( platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer ) { //Play this code in Android or iOS.
			 Debug.Log ( "checking android pos :" + touchPos );
			 wp3 = this.cameraGUIObj.ScreenToWorldPoint ( ( Vector3 ) pos );  //Compute touch position point.
			 wp3_2 = this.cameraGUIObj.ScreenToWorldPoint ( ( Vector3 ) pos ); //This is 2 pos points for Android.
			 touchPos = new Vector2( wp3.x, wp3.y ); //Get 2d vector.
			 touchPos_2 = new Vector2( wp3_2.x, wp3_2.y ); //2 touch point
		 }else{
			 wp3 = this.cameraGUIObj.ScreenToWorldPoint ( ( Vector3 ) pos );
			 wp3_2 = this.cameraGUIObj.ScreenToWorldPoint ( ( Vector3 ) pos );
			 touchPos = new Vector2( wp3.x, wp3.y );
			 touchPos_2 = new Vector2( wp3_2.x, wp3_2.y );
			 Debug.Log ( "checking android pos two :" + touchPos );
		 }
		 // OverlapPoint gives null when nothing is under the point, and the null then fails the
		 // check below.
		 Collider2D hit = Physics2D.OverlapPoint ( touchPos ); //Touch point in 2d control point for click event
		 Collider2D hit2 = Physics2D.OverlapPoint ( touchPos_2 ); //2 touch point
		 // The name checks below are not exclusive. Every matching branch runs, so two buttons
		 // with the same name both fire.
		 if ( hit && buttonsActive_bol == true ) { //If hit and buttons are active
			 if ( hit.transform.gameObject.name == skillBtn_go.name ) { //Transition to SkillTree Shop
				 StartCoroutine( AnimateToSkillshop () );
				 gameObject.GetComponent< GameManager > ().SetExitGamePlayerPrefas ( 0 ); //Set room name to actual
			 }
			 if ( hit.transform.gameObject.name == backToHomeBtn_go.name ) { //Transition to main menu
				 StartCoroutine( AnimateToHome () );
				 gameObject.GetComponent< GameManager > ().SetExitGamePlayerPrefas ( 1 ); //Set room name to actual
			 }
		   if ( hit.transform.gameObject.name == rewardChestObj_go.name ) RewardChestClicked ();
		   if ( hit.transform.gameObject.name == "buy_btn" ) buySkillClick ();
		   // The flag is cleared before hiding, so a second tap while the popup closes is ignored.
		   // The level must be 3 or more.
		   if ( hit.transform.gameObject.name == "changeCatStaminaBtn" && currPlayerLevel >= 3 && nostaminaBtnActive_bol == true ) {
			 	 nostaminaBtnActive_bol = false;
			 	 nostaminainfoPop.SendMessage ( "HidePopup" ); //Hide nostamina popup
				 ShowPopupSkins ();
		   }
		 	 // Clears the same flag as the stamina button above, so the popup's buttons stop
		 	 // responding once it starts closing.
		 	 if ( hit.transform.gameObject.name == "closeBtnNostaminaPop" ) { //No Stamina Popup. Close popup btn
		 		 nostaminaBtnActive_bol = false;
		 		 nostaminainfoPop.SendMessage ( "HidePopup" ); //Hide Popup
		 	 }
		   // Both close buttons must exist before the skin icon taps are handled.
		   if (skinPopupCloseBtn != null && skinPopupCloseBtn2 != null ) //For Skins Popup Btns
				 if ( hit.transform.gameObject.name == "sic_skins-icon" || hit.transform.gameObject.name == "smexp_catico" ) //smexp_catico - cat body button touch tocus
					 if ( currPlayerLevel >= 3 ) {
						 // GetInt returns 0 for a missing key. The exclamation mark is only
						 // removed when the stored value is exactly 1, and storing 0 makes that
						 // happen once.
						 if ( PlayerPrefs.GetInt ( "SkinMenuExcShow" ) == 1 ) { //If showed End dissapear exclamation mark feature.
							 skinPopExc_go.SetActive ( false ); //Dissapear effect
							 skinPopExc_go.GetComponent< TransitionManager > ().ShakeObjectLocal ( skinPopExc_go, 0.15f, 0.0045f ); //Shake it a little bit
							 PlayerPrefs.SetInt ( "SkinMenuExcShow", 0 );
							 PlayerPrefs.Save ();
						 }
						 ShowPopupSkins (); //Show popup only if player level is grother than 2
					 }
			 if ( hit.transform.gameObject.name == "sic_highscore" ){ //For highscore btn in MM
				 // Each tap makes a new instance and overwrites achPop_go. The close button below
				 // only messages the latest one.
				 achPop_go = Instantiate ( achPop_prefab, achPop_prefab.transform.position, achPop_prefab.transform.rotation );
				 achPop_go.SendMessage ( "ShowPopup" );
				 gameObject.GetComponent< GameManager > ().SetExitGamePlayerPrefas ( 0 ); //Set room name to actual
				 audioSourceObj.GetComponent< AudioSourceController > ().PlayClick ();
			 }
			 if ( hit.transform.gameObject.name == "closeBtnAchPop" ) {
			 	 achPop_go.SendMessage ( "HidePopup" );
				 gameObject.GetComponent< GameManager > ().SetExitGamePlayerPrefas ( 1 ); //Set room name to actual
			 }
			 if ( hit.transform.gameObject.name == "ui-fight-btn" ) { //Fight Btn
				 gameObject.GetComponent< StaminaManager > ().CheckStamina (); //This will start popupLevels or not
				 gameObject.GetComponent< GameManager > ().SetExitGamePlayerPrefas ( 0 ); //Set room name to actual
				 audioSourceObj.GetComponent< AudioSourceController > ().PlayClick ();
			 }
			if ( hit.transform.gameObject.name == "sic_skillbtn1" ) StartCoroutine( UpdateSkillInfo ( 0, true ) ); //For Skills PopUp on MM
			if ( hit.transform.gameObject.name == "sic_skillbtn2" ) {
				 StartCoroutine( UpdateSkillInfo ( 1, true ) );
				 // Setting 999 right after the check means this block runs once per wait for
				 // callback 2.
				 if ( waitingForUIBtnCallbakc == 2 ) {
					 startMenuBtnsOn_bol = false; //For MM buttons (enable because if not player want to press color notificator again and again).
					 waitingForUIBtnCallbakc = 999; //Spam blocker
					 StartCoroutine ( UpdateSkillInfo ( 1, true ) ); //Start update with true.
					 UiBtnCallback(2); //If player click on his slected skill again, he dont need to wait for notificator. Second btn slected and will be response
				 }
			 }
			if ( hit.transform.gameObject.name == "sic_skillbtn3" ){
				 StartCoroutine( UpdateSkillInfo ( 2, true ) );
				 if ( waitingForUIBtnCallbakc == 2 ) {
					 startMenuBtnsOn_bol = false;
					 waitingForUIBtnCallbakc = 999;
					 StartCoroutine ( UpdateSkillInfo ( 2, true ) );
					 UiBtnCallback(2); //If player click on his slected skill again, he dont need to wait for notificator. Second btn slected and will be response
				 }
			}
			if ( hit.transform.gameObject.name == "sic_skillbtn4" ) {
				 StartCoroutine( UpdateSkillInfo ( 3, true ) );
				 if ( waitingForUIBtnCallbakc == 2 ) {
					 startMenuBtnsOn_bol = false;
					 waitingForUIBtnCallbakc = 999;
					 StartCoroutine ( UpdateSkillInfo ( 3, true ) );
					 UiBtnCallback(2); //If player click on his slected skill again, he dont need to wait for notificator. Second btn slected and will be response
				 }
			}
			if ( hit.transform.gameObject.name == "sic_skillbtn5" ) {
				 StartCoroutine( UpdateSkillInfo ( 4, true ) );
				 if ( waitingForUIBtnCallbakc == 2 ) {
					 startMenuBtnsOn_bol = false;
					 waitingForUIBtnCallbakc = 999;
					 StartCoroutine ( UpdateSkillInfo ( 4, true ) );
					 UiBtnCallback(2); //If player click on his slected skill again, he dont need to wait for notificator. Second btn slected and will be response
				 }
			}
			if ( hit.transform.gameObject.name == "sic_skillbtn6" ) {
				 StartCoroutine( UpdateSkillInfo ( 5, true ) );
				 if ( waitingForUIBtnCallbakc == 2 ) {
					 startMenuBtnsOn_bol = false;
					 waitingForUIBtnCallbakc = 999;
					 StartCoroutine ( UpdateSkillInfo ( 5, true ) );
					 UiBtnCallback(2); //If player click on his slected skill again, he dont need to wait for notificator. Second btn slected and will be response
				 }
			}
			if ( hit.transform.gameObject.name == "sic_skillbtn7" ) {
				 StartCoroutine( UpdateSkillInfo ( 6, true ) );
				 if ( waitingForUIBtnCallbakc == 2 ) {
					 startMenuBtnsOn_bol = false;
					 waitingForUIBtnCallbakc = 999;
					 StartCoroutine ( UpdateSkillInfo ( 6, true ) );
					 UiBtnCallback(2); //If player click on his slected skill again, he dont need to wait for notificator. Second btn slected and will be response
				 }
			}
			if ( hit.transform.gameObject.name == "sic_skillbtn8" ) {
				 StartCoroutine( UpdateSkillInfo ( 7, true ) );
				 if ( waitingForUIBtnCallbakc == 2 ) {
					 startMenuBtnsOn_bol = false;
					 waitingForUIBtnCallbakc = 999;
					 StartCoroutine ( UpdateSkillInfo ( 7, true ) );
					 UiBtnCallback(2); //If player click on his slected skill again, he dont need to wait for notificator. Second btn slected and will be response
				 }
			}
			if ( hit.transform.gameObject.name == "sic_home-sm" ) {
				 moneyPlusBtn.SendMessage ( "ShowShopPopup" ); //Show my shop popup on main menu
				 audioSourceObj.GetComponent< AudioSourceController > ().PlayClick ();
			}
			if ( hit.transform.gameObject.name == "sic_optionsbtn" ) {
				 gameObject.GetComponent< GUIManager > ().ShowOptionsPop ( true ); //Open options
				 gameObject.GetComponent< GameManager > ().SetExitGamePlayerPrefas ( 0 ); //Set room name to actual
				 audioSourceObj.GetComponent< AudioSourceController > ().PlayClick ();
			}
			if ( hit.transform.gameObject.name == LeaderboardsBtn_obj.name ) {
				 unityHelperObj.GetComponent<JsCallUnityHelperCs> ().GetUnityShowLeaderboards ( "CatScore" ); //Refresh leaderboards and show it
				 audioSourceObj.GetComponent< AudioSourceController > ().PlayClick ();
			}
			if ( hit.transform.gameObject.name == DebugPlayAD.name )	unityHelperObj.GetComponent<JsCallUnityHelperCs> ().SetUnityDebugPlayAD (); //Debug, play simple ad in msg balloon
			if ( hit.transform.gameObject.name == "staminaAdd" ) unityHelperObj.GetComponent<JsCallUnityHelperCs> ().GetUnityHelperplayVideoAD ( "PlayADNostamina" ); //Show video ad in tamagotchi popup To add free stamina
			if ( hit.transform.gameObject.name == "s-ui-freemoney" ) { //Play add to get free money
				 unityHelperObj.GetComponent<JsCallUnityHelperCs> ().GetUnityHelperplayVideoAD ( "PlayADCoin" );// Simple way to play ad, without opportunity to check loaded ad.
				 audioSourceObj.GetComponent< AudioSourceController > ().PlayClick ();
			}
		  // The order matters. Menu music stops and coins are saved before the scene changes. The
		  // 0.65 second wait lets the loading screen appear before the shop load starts.
		  if ( hit.transform.gameObject.name == "menuGuiBtnTimmy" || hit.transform.gameObject.name == "vendorBtnSkinpopup" || hit.transform.gameObject.name == "staminavendorBtn"  ) //Tamagotchi btn, popup sale btn to go shop, NoStamina Btn to go optimistically
			  {
				  startMenuBtnsOn_bol = false; //If btns active, off it.
				  StopStartMusic (); //Stop menu music
				  SaveFromCounter (); //Save coins
				  ShowLoading2 ();
				  yield return new WaitForSeconds ( 0.65f );
				  AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync ( "shop" ); //Load shop scene
			  }
		  }
	}

	 /// <summary>
	 /// true shows the counter and false hides it.
	 /// </summary>
	 public virtual void SetIsClickPause ( bool isClickPause ) //Show or hide the coins counter.
	 {
		if ( isClickPause == true ) CoinsCounter_obj.SetActive ( true );
		else CoinsCounter_obj.SetActive ( false );

	 }

	 public virtual void SetIsOpenVideoCoinsReward ( string tmp ) //Bool (Active, NotActive)
	 {
		 if (FreeMoney_obj == null) return; //If Btn is not active
		 // Only the exact string "2" enables the button. Any other value, null included, dims the
		 // sprite to half alpha and turns off its collider and the chest glow.
		 if ( tmp == "2" ) {
			 Color color = FreeMoney_obj.GetComponent<SpriteRenderer> ().color;
			 // The int 1 becomes alpha 1.0, which is fully opaque.
			 color.a = 1;
			 FreeMoney_obj.GetComponent<SpriteRenderer> ().color = color;
			 FreeMoney_obj.GetComponent<BoxCollider2D> ().enabled = true;
			rewardChestGlow_go.SetActive ( true );
		 }else{
			 Color color = FreeMoney_obj.GetComponent<SpriteRenderer> ().color;
			 color.a = 0.5f;
			 FreeMoney_obj.GetComponent<SpriteRenderer> ().color = color;
			 FreeMoney_obj.GetComponent<BoxCollider2D> ().enabled = false;
			rewardChestGlow_go.SetActive ( false );
		 }
	 }

	 public virtual void ShowLoading2 () //Show loading screen
	 {
		 GameObject tmp_go = Instantiate ( loadingScreenPrefab, loadingScreenPrefab.transform.position, new Quaternion ( 0, 0 , 0, 0 ) );
			// DontRequireReceiver avoids an error if the instance has no Show method.
			tmp_go.SendMessage ( "Show", null, SendMessageOptions.DontRequireReceiver );
	 }

	 public virtual void StaminaCheckResponsePositive ()
	 {
		 // Swiping stays off until UnlockSwipe is called.
		 swipePossible_bol = false; //We dont wanna give player ability to go swipe in Level Select
		 lspopup = Instantiate( LevelSelectPopup_prefab, new Vector3 ( LevelSelectPopup_prefab.transform.position.x, LevelSelectPopup_prefab.transform.position.y, LevelSelectPopup_prefab.transform.position.z ), LevelSelectPopup_prefab.transform.rotation );
		 lspopup.SendMessage ( "ShowPopup" );
		 //Destroy all root focusBlocks
		 GameObject[] sceneObjects = ( GameObject[] ) FindObjectsOfType( typeof( GameObject ) );
		 // FindObjectsOfType returns only active objects, so inactive focus blocks stay. Only root
		 // objects are removed. Destroy takes effect at the end of the frame.
		 foreach ( GameObject uaa in sceneObjects ) if ( uaa && uaa.transform.parent == null && uaa.name.Contains ( "focusBlock" ) == true ) Destroy ( uaa );
	 }

	 public virtual void UnlockSwipe () //Simple, from js.
	 {
		 swipePossible_bol = true; //Enable swiping
	 }

	 public virtual void StaminaCheckResponseNegative ()
	 {
		nostaminainfoPop = Instantiate ( nostaminaPopup, new Vector3 ( nostaminaPopup.transform.position.x, nostaminaPopup.transform.position.y, nostaminaPopup.transform.position.z ), nostaminaPopup.transform.rotation );
		// SendMessage carries a single argument, so the skin icon and rarity colour travel
		// together in one array.
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array ( new object[]{ selectedskinIco, rarityColor } );
		// The flag is set before the popup is shown, so taps on its buttons are accepted from the
		// start.
		nostaminaBtnActive_bol = true; //Unlock btns
	    nostaminainfoPop.SendMessage ( "ShowPopup", arr );
	 }

	 public virtual void GetPlayADNostamian ( string strParam ) //This for different user case (nostamina popup, open popup to buy+ 1)
	 {
		 if ( nostaminainfoPop == null ) return; //Case when after we pressed on "no more stamines" free stamina btn, if sooo fast closed info popup, dont do anything and also do not block level
	     nostaminainfoPop.SendMessage ( "CallForStaminaCallback", strParam ); //Call popup cache and balloon shower
	 }

	 public virtual void GetPlayADNostaminaMenu () //Restore stamina for the skin selected in the skin popup. Saved in PlayerPrefs
	 {
		int tmp = skinBuyBigObj.GetComponent< SkinMenuPopupController > ().selectedSkinId; //Selected skin in the skin popup
		// The key is "Stamina" followed by the skin id. For example, skin 0 stores "Stamina0" = 4
		// and skin 5 stores "Stamina5" = 2.
		if ( tmp == 0 ) PlayerPrefs.SetInt ( "Stamina" + tmp, 4 ); //First skin gets 4 stamina
		else PlayerPrefs.SetInt ( "Stamina" + tmp, 2 ); //Other skins get 2 stamina
        // The value is written to disk before the stamina rules coroutine starts.
        PlayerPrefs.Save();
		StartCoroutine( gameObject.GetComponent<StaminaManager>().SetStaminaRules ( tmp ) ); //Apply stamina rules for the skin
		nostaminainfoPop.SendMessage ( "HidePopup" ); //Hide nostamina popup
	 }

	 public virtual void ShowLoadingScreen () //Show loading screen. Right after go to Level clicked
	 {
		 GameObject tmp_go = Instantiate( loadingImgPref, new Vector3 ( loadingImgPref.transform.position.x, loadingImgPref.transform.position.y, loadingImgPref.transform.position.z ), loadingImgPref.transform.rotation );
		 Color color = tmp_go.GetComponent<SpriteRenderer> ().color;
		 // Alpha starts at 0 so the fade below always runs from transparent, whatever alpha the
		 // prefab has.
		 color.a = 0;
		 tmp_go.GetComponent<SpriteRenderer> ().color = color;
		 // Fades to full opacity over 0.4 seconds. Nothing here removes the instance.
		 tmp_go.GetComponent< TransitionManager > ().Opacity1Transition ( 0.4f, tmp_go, 1 ); //Show it to not dissapear
	 }

	 public virtual IEnumerator SkillLvlAnimate ( GameObject obj ) //Perform SkillUp animation in MM. Skill anim popup init
	 {
		GameObject focusElement = obj;
		GameObject bgObj = Instantiate ( skillAnimBg_prefab, new Vector3 ( skillAnimBg_prefab.transform.position.x, skillAnimBg_prefab.transform.position.y, skillAnimBg_prefab.transform.position.z ), skillAnimBg_prefab.transform.rotation );
		 Color color = bgObj.GetComponent<SpriteRenderer> ().color;
		 color.a = 0;
		 bgObj.GetComponent<SpriteRenderer> ().color = color;
		// The original z is kept so the element can be put back at the end.
		float preFocusZPos = focusElement.transform.position.z;
		// Places the element 0.2 in z from the background so it shows over the dim layer during
		// the animation.
		focusElement.transform.position = new Vector3 ( focusElement.transform.position.x, focusElement.transform.position.y, ( bgObj.transform.position.z-0.2f ) );
		audioSourceObj.GetComponent< AudioSourceController > ().PlayEnergyshot ();
		Color color2 = focusElement.GetComponent<SpriteRenderer> ().color;
		// Forces the element fully opaque in case it was faded before.
		color2.a = 1;
		focusElement.GetComponent<SpriteRenderer> ().color = color2;
		//Anim
		focusElement.GetComponent< Animator >().SetBool ( "appear", true );
		focusElement.GetComponent< Animator >().SetBool ( "full", true );
		bgObj.GetComponent< TransitionManager > ().Opacity1Transition ( 0.1f, bgObj, 0.5f ); //Show bg to not dissapear
		// Holds the level-up animation for 0.8 seconds before the background fades out.
		yield return new WaitForSeconds ( 0.8f );
		bgObj.GetComponent< TransitionManager > ().Opacity1Transition ( 0.1f, bgObj, 0 ); //Hide bg 0.8sec to not dissapear
		audioSourceObj.GetComponent< AudioSourceController > ().PlayTentacleAttack2 ();
		// Restores the saved z, so a second call stacks correctly only after the first has
		// finished.
		focusElement.transform.position = new Vector3 ( focusElement.transform.position.x, focusElement.transform.position.y, preFocusZPos );
		// The background instance is destroyed right after its 0.1 second fade-out starts.
		Destroy ( bgObj );
	 }

}
