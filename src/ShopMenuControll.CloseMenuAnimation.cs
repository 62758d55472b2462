/*
 * Closes the shop menu and handles a skill button press inside it. CloseMenuAnimation removes root
 * focusBlock objects and starts fading every sprite and text under four menu holders to zero over
 * 0.44 seconds. It then picks the next start screen or tutorial from playerCurrLevel, waits out
 * the fade and destroys the menu objects. PlayClickSound turns menu button input off through
 * startMenuBtnsOn_bol and plays the selection effects on the chosen button. It waits hideTime,
 * refreshes the skill info, waits showTime, and only then turns input back on.
 */
using UnityEngine;
using System.Collections;

public partial class ShopMenuControll : MonoBehaviour
{
	// ================================= MAIN =====================================

	IEnumerator CloseMenuAnimation (){

		// Scans every active object in the scene and removes only top-level ones whose name
		// contains "focusBlock", so children with that name stay in place.
		GameObject[] gameObjects =(GameObject[])FindObjectsOfType(typeof(GameObject));
		foreach (GameObject gameObject in gameObjects) {
		    if (gameObject && gameObject.transform.parent == null){
		        if(gameObject.name.Contains("focusBlock") == true){
					Destroy(gameObject);
				}
			}
		}

		// One duration is shared by all four fade loops and by the final wait, so the menu is
		// destroyed only once every fade has had its full time.
		float MenuAnimationTime = 0.44f;

		Component[] ItemsInMenuHolder;
		GameObject ItemsInMenuHolderObj;
		ItemsInMenuHolder = MenuHolderStatic.GetComponentsInChildren (typeof(Transform));
		foreach (Transform ItemInMenuHolder in ItemsInMenuHolder) {
			ItemsInMenuHolderObj = ItemInMenuHolder.gameObject;
			if (ItemsInMenuHolderObj.GetComponent (typeof(SpriteRenderer))) {
				// Each child with a SpriteRenderer or TextMesh is expected to carry a
				// TransitionManager, because GetComponent for it is called without a null check.
				ItemsInMenuHolderObj.GetComponent <TransitionManager> ().Opacity1Transition (MenuAnimationTime, ItemsInMenuHolderObj, 0);
			}
			if (ItemsInMenuHolderObj.GetComponent (typeof(TextMesh))) {
				ItemsInMenuHolderObj.GetComponent <TransitionManager> ().TextMesh1TransitionOpacity(MenuAnimationTime, ItemsInMenuHolderObj, 0);
			}
		}

		Component[] ItemsInMenuHolderMoving;
		GameObject ItemsInMenuHolderMovingObj;
		ItemsInMenuHolderMoving = toAnimateHolder_holder.GetComponentsInChildren (typeof(Transform));
		foreach (Transform ItemInMenuHolderMoving in ItemsInMenuHolderMoving) {
			ItemsInMenuHolderMovingObj = ItemInMenuHolderMoving.gameObject;
			if (ItemsInMenuHolderMovingObj.GetComponent (typeof(SpriteRenderer))) {
				ItemsInMenuHolderMovingObj.GetComponent <TransitionManager> ().Opacity1Transition (MenuAnimationTime, ItemsInMenuHolderMovingObj, 0);
			}
			if (ItemsInMenuHolderMovingObj.GetComponent (typeof(TextMesh))) {
				ItemsInMenuHolderMovingObj.GetComponent <TransitionManager> ().TextMesh1TransitionOpacity(MenuAnimationTime, ItemsInMenuHolderMovingObj, 0);
			}
		}

		Component[] ItemsInMasterCat;
		GameObject ItemsInMasterCatObj;
		ItemsInMasterCat = masterCat_go.GetComponentsInChildren (typeof(Transform));
		foreach (Transform ItemInMasterCat in ItemsInMasterCat) {
			ItemsInMasterCatObj = ItemInMasterCat.gameObject;
			if (ItemsInMasterCatObj.GetComponent (typeof(SpriteRenderer))) {
				ItemsInMasterCatObj.GetComponent <TransitionManager> ().Opacity1Transition (MenuAnimationTime, ItemsInMasterCatObj, 0);
			}
			if (ItemsInMasterCatObj.GetComponent (typeof(TextMesh))) {
				ItemsInMasterCatObj.GetComponent <TransitionManager> ().TextMesh1TransitionOpacity(MenuAnimationTime, ItemsInMasterCatObj, 0);
			}
		}

		Component[] ItemsInCoinsCounter;
		GameObject ItemsInCoinsCounterObj;
		ItemsInCoinsCounter = CoinsCounter_obj.GetComponentsInChildren (typeof(Transform));
		foreach (Transform ItemInCoinsCounter in ItemsInCoinsCounter) {
			ItemsInCoinsCounterObj = ItemInCoinsCounter.gameObject;
			if (ItemsInCoinsCounterObj.GetComponent (typeof(SpriteRenderer))) {
				ItemsInCoinsCounterObj.GetComponent <TransitionManager> ().Opacity1Transition (MenuAnimationTime, ItemsInCoinsCounterObj, 0);
			}
			if (ItemsInCoinsCounterObj.GetComponent (typeof(TextMesh))) {
				ItemsInCoinsCounterObj.GetComponent <TransitionManager> ().TextMesh1TransitionOpacity(MenuAnimationTime, ItemsInCoinsCounterObj, 0);
			}
		}

		// The coins counter is faded rather than destroyed, so after this it is pushed back to z
		// 3.92 instead of being removed.
		moneyPlusBtn.SetActive (false);

		float goTobackground_z;
		goTobackground_z = 3.92F;
		Vector3 CoinsCounterParams;
		CoinsCounterParams = CoinsCounter_obj.transform.position;
		CoinsCounterParams.z = goTobackground_z;
		CoinsCounter_obj.transform.position = CoinsCounterParams;

		// At level 0 the start UI is shown only when beforeFirstInfo is not true, and no other
		// case runs. A negative level matches none of the four branches.
		if (playerCurrLevel == 0 && gameObject.GetComponent (typeof(LevelProgressManager)).GetComponent <LevelProgressManager>().beforeFirstInfo != true) {
			gameObject.GetComponent (typeof(GameManager)).GetComponent <GameManager>().ShowStartUI2();
		}
		if (playerCurrLevel == 1) {
			if (gameObject.GetComponent (typeof(LevelProgressManager)).GetComponent <LevelProgressManager>().beforeSkill1Tutorial == true) {
				tutorialAnimation (2);
			} else {
				gameObject.GetComponent (typeof(GameManager)).GetComponent <GameManager>().ShowStartUI2();
			}
		}
		if (playerCurrLevel == 2) {
			if (gameObject.GetComponent (typeof(LevelProgressManager)).GetComponent <LevelProgressManager>().beforeSkill2Tutorial == true) {
				tutorialAnimation (3);
			} else {
				gameObject.GetComponent (typeof(GameManager)).GetComponent <GameManager>().ShowStartUI2();
			}
		}
		if (playerCurrLevel >= 3) {
			// From level 3 on, the tutorial plays only at the exact skinSkillLevel. For example,
			// with level 5, skinSkillLevel 5 and beforeSkill3Tutorial true, tutorialAnimation(4)
			// runs, while level 6 shows the start UI.
			if (playerCurrLevel == gameObject.GetComponent (typeof(GameManager)).GetComponent <GameManager>().skinSkillLevel && gameObject.GetComponent (typeof(LevelProgressManager)).GetComponent <LevelProgressManager>().beforeSkill3Tutorial == true) {
				tutorialAnimation (4);
			} else {
				gameObject.GetComponent (typeof(GameManager)).GetComponent <GameManager>().ShowStartUI2();
			}
		}

		// The destroys must wait this long, or the fades started above would be cut off when their
		// objects disappear.
		yield return new WaitForSeconds (MenuAnimationTime);

		Destroy (BigBackgroundTop_go);
		Destroy (MenuHolderStatic);
		Destroy (MenuHolderMoving);
	}

	// ========================= SELECT SKILL =====================

	public IEnumerator PlayClickSound( int btnNum, bool playSound ){
		// Blocks further menu button input until the very end of this coroutine, after hideTime
		// plus showTime have passed.
		startMenuBtnsOn_bol = false;
		HideSkillInfo ();

		if (playSound == true) {
			audioSourceObj.GetComponent (typeof(AudioSourceController)).GetComponent <AudioSourceController>().PlayClick ();
		}

		if( infoFishes_goa [btnNum].activeSelf == true ){	
			StartCoroutine( PlaceFlyingObject( btnNum ) );
		}
		selectBgs_arr [btnNum].GetComponent <TransitionManager> ().Opacity1Transition (0.35F, selectBgs_arr[btnNum], 0.8F);
		fancyAnimations_arr [btnNum].SetActive (true);

		// The icon target keeps the button's original x and z and lifts y by 0.22 above its stored
		// position, so repeated presses do not stack the offset.
		Vector3 iconPos;
		iconPos.x = fancyButtonsOrgPos_arr [btnNum].x;
		iconPos.y = fancyButtonsOrgPos_arr [btnNum].y + 0.22F;
		iconPos.z = fancyButtonsOrgPos_arr [btnNum].z;

		fancyButtonsIcons_arr [btnNum].GetComponent <TransitionManager> ().Movelocal1Transition (0.35F, fancyButtonsIcons_arr[btnNum], iconPos);

		Vector3 params2;
		params2.x = 0.5F;
		params2.y = 0.5F;
		params2.z = 1;
		fancyButtonsIcons_arr [btnNum].GetComponent <TransitionManager> ().Scale1Transition (0.35F, fancyButtonsIcons_arr[btnNum], params2);
			
		fancyButtonsIcons_arr [btnNum].GetComponent <TransitionManager> ().Opacity1Transition (0.35F, fancyButtonsIcons_arr[btnNum], 0.3F);

		// Stored 1-based, so btnNum 0 gives focusSkill 1.
		focusSkill = btnNum + 1;

		yield return new WaitForSeconds (hideTime);

		// Runs between the two waits, so the new skill info is filled in after hideTime has passed
		// and before showTime starts.
		UpdateSkillInfo2 (btnNum);

		yield return new WaitForSeconds (showTime);

		startMenuBtnsOn_bol = true;
	}

}
