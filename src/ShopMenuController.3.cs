using UnityEngine;
using System.Collections;

public partial class ShopMenuControll : MonoBehaviour 
{
	
	// Use this for initialization
	IEnumerator Start () {
		// Startup coroutine: reads the saved level once and, for a level with a pending tutorial
		// step, blocks input, waits, then enables that level's lock and focus hint. For levels
		// with nothing pending it only sets startMenuBtnsOn_bol and swipePossible_bol.
		playerCurrLevel = gameObject.GetComponent<LevelProgressManager>().currentLevel;

		if (playerCurrLevel == 0) {
			// The first interface tutorial runs when the key is absent or still 1. It is written
			// as 0 below, so it shows only once.
			if (!gameObject.GetComponent<LevelProgressManager>().beforeFirstInfo && playerCurrLevel==0 && (PlayerPrefs.HasKey("InterfaceTutorial1")!=true || PlayerPrefs.GetInt("InterfaceTutorial1")==1)) {
				moneyPlusBtn.SetActive(false);
				// The click block is spawned before the wait so the player cannot press anything
				// during the 0.5 s delay.
				tutorialClickBlock = (GameObject)GameObject.Instantiate(
					tutorialClickBlock_prefab,new Vector3(tutorialClickBlock_prefab.transform.position.x,tutorialClickBlock_prefab.transform.position.y,tutorialClickBlock_prefab.transform.position.z),
					new Quaternion(0,0,0,0));
				// The focus hint is set only after this delay. Removing the wait starts the focus
				// while the menu is still appearing.
				yield return new WaitForSeconds(0.5f);



				StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(playBtn,"left"));
				startMenuBtnsOn_bol = true;

				// Root objects whose name contains "focusBlock" are destroyed here. This happens
				// right after the SetFocusElement coroutine is started, so only blockers present
				// at this moment are removed.
				GameObject[] gos = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
				foreach (GameObject go in gos) {
					if(go && go.transform.parent==null)
					if (go.name.Contains("focusBlock"))
						Object.Destroy(go);
				}

				// Saving 0 marks the first interface tutorial as done, so the check above skips it
				// on later launches.
				PlayerPrefs.SetInt("InterfaceTutorial1",0);
				PlayerPrefs.Save();
			} else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}
		
		// Level 1 has no tutorial step, so the menu and swiping are enabled at once.
		if(playerCurrLevel==1) {
			startMenuBtnsOn_bol = true;
			swipePossible_bol = true;
		}

		if (playerCurrLevel==2) {

			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill1Focus) {
				tutorialClickBlock = (GameObject)GameObject.Instantiate(
					tutorialClickBlock_prefab,new Vector3(tutorialClickBlock_prefab.transform.position.x,tutorialClickBlock_prefab.transform.position.y,tutorialClickBlock_prefab.transform.position.z),
					new Quaternion(0,0,0,0));
				// The money plus button stays hidden while a tutorial step owns the screen.
				moneyPlusBtn.SetActive(false);
				
				yield return new WaitForSeconds(0.5f);

				lockSkillUpgrade.GetComponent<LockController>().lockIsEnabled_bol = true;
				StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(lockSkillUpgrade,"right"));
			}
			else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}

		if (playerCurrLevel==3) {
			
			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill2Focus) {
				tutorialClickBlock = (GameObject)GameObject.Instantiate(
					tutorialClickBlock_prefab,new Vector3(tutorialClickBlock_prefab.transform.position.x,tutorialClickBlock_prefab.transform.position.y,tutorialClickBlock_prefab.transform.position.z),
					new Quaternion(0,0,0,0));
				moneyPlusBtn.SetActive(false);
				
				yield return new WaitForSeconds(0.5f);

				lockSkinsShop.GetComponent<LockController>().lockIsEnabled_bol = true;
				StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(lockSkinsShop,"left"));
			}
			else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}
		// The shop button's collider is enabled only from level 3 on, so it cannot be tapped
		// before the skins lock is shown.
		if (playerCurrLevel>=3) {
			shopBtn_go.GetComponent<BoxCollider2D>().enabled = true;
		} else {
			shopBtn_go.GetComponent<BoxCollider2D>().enabled = false;
		}

		if (playerCurrLevel==4) {
			


			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill3Focus) {
				tutorialClickBlock = (GameObject)GameObject.Instantiate(
					tutorialClickBlock_prefab,new Vector3(tutorialClickBlock_prefab.transform.position.x,tutorialClickBlock_prefab.transform.position.y,tutorialClickBlock_prefab.transform.position.z),
					new Quaternion(0,0,0,0));
				moneyPlusBtn.SetActive(false);
				
				yield return new WaitForSeconds(0.5f);

				// locks_goa indexes follow the skill slots. Level 4 uses index 1 and level 6 uses
				// index 2.
				locks_goa[1].GetComponent<LockController>().lockIsEnabled_bol = true;
				SetSkillTutCutscene(1);
			}
			else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}

		if (playerCurrLevel==6) {
			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill4Focus) {
				tutorialClickBlock = (GameObject)GameObject.Instantiate(
					tutorialClickBlock_prefab,new Vector3(tutorialClickBlock_prefab.transform.position.x,tutorialClickBlock_prefab.transform.position.y,tutorialClickBlock_prefab.transform.position.z),
					new Quaternion(0,0,0,0));
				moneyPlusBtn.SetActive(false);
				
				yield return new WaitForSeconds(0.5f);

				locks_goa[2].GetComponent<LockController>().lockIsEnabled_bol = true;
				SetSkillTutCutscene(2);
				StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(locks_goa[2],"right"));
			}
			else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}

		// From level 8 on, each threshold (8, 10, 12, 14, 16) is a ">=" check, so at a high level
		// every block runs. For example, level 12 runs the blocks for 8, 10 and 12, and each may
		// enable its lock and call ShowLockInfoHub. Unlike the steps above, these steps neither
		// block clicks nor wait.
		if (playerCurrLevel>=8) {
			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill5Focus) {
				locks_goa[3].SendMessage("EnableLock");
				ShowLockInfoHub();
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			} else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}

		if (playerCurrLevel>=10) {
			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill6Focus) {
				locks_goa[4].SendMessage("EnableLock");
				ShowLockInfoHub();
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			} else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}

		if (playerCurrLevel>=12) {
			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill7Focus) {
				locks_goa[5].SendMessage("EnableLock");
				ShowLockInfoHub();
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			} else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}

		if (playerCurrLevel>=14) {
			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill8Focus) {
				locks_goa[6].SendMessage("EnableLock");
				ShowLockInfoHub();
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			} else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}

		if (playerCurrLevel>=16) {
			if (gameObject.GetComponent<LevelProgressManager>().beforeSkill9Focus) {
				locks_goa[7].SendMessage("EnableLock");
				ShowLockInfoHub();
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			} else {
				startMenuBtnsOn_bol = true;
				swipePossible_bol = true;
			}
		}
		// Above 16 no further step exists. Input is enabled whatever the flags above were.
		if (playerCurrLevel>16) {
			startMenuBtnsOn_bol = true;
			swipePossible_bol = true;
		}
	}



	/// <summary>
	/// Unlocks the shop button. It fades in after the lock delay, and its collider is enabled
	/// before the skins mask is removed and the focus moves to it.
	/// </summary>
	IEnumerator Wait1UiCbf() {
		yield return new WaitForSeconds(afterLockWait);

		shopBtn_go.GetComponent<TransitionManager>().Opacity1Transition(1,shopBtn_go,1);
		shopBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1,shopBtnTxt1_go,1);
		shopBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1,shopBtnTxt2_go,1);

		shopBtn_go.GetComponent<BoxCollider2D>().enabled = true;

		// This 1 s pause matches the fade duration, so the focus appears only after the button is
		// fully visible.
		yield return new WaitForSeconds(1);

		Destroy(skinsMask);
		StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(shopBtn_go,"left"));
		startMenuBtnsOn_bol=true;
	}

	/// <summary>
	/// Fades in the skill button at once, then shows slot 0 as unowned with price 1000 before
	/// starting the slot 0 cutscene.
	/// </summary>
	IEnumerator Wait2UiCbf() {
		skillBtn_go.GetComponent<TransitionManager>().Opacity1Transition(1,skillBtn_go,1);
		skillBtnTxt1_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1,skillBtnTxt1_go,1);
		skillBtnTxt2_go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(1,skillBtnTxt2_go,1);
		yield return new WaitForSeconds(afterLockWait);
		StartCoroutine(UpdateSkillInfo(0,false));
		skillPrice.GetComponent<TextMesh>().text = "1000";
		skillLevel.GetComponent<TextMesh>().text = "NOT OWNED";
		yield return new WaitForSeconds(1);
		SetSkillTutCutscene(0);
	}
	
	
	/// <summary>
	/// Reveals skill slot 0. The skillsMask is destroyed only after its 0.5 s fade, so destroying
	/// it earlier cuts the fade short.
	/// </summary>
	IEnumerator Wait3UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[0].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[0],0);
		skillInfo_goa[0].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[0],1);
		skillsMask.GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillsMask,0);
		StartCoroutine(UiCallbackFunc2());
		yield return new WaitForSeconds(0.5f);
		Destroy(skillsMask);
	}	
	
	/// <summary>
	/// Reveals skill slot 1, then sets waitingForUIBtnCallbakc to 2 and re-enables the menu. This
	/// happens before the focus moves to that slot's button, whose collider is enabled first.
	/// </summary>
	IEnumerator Wait4UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[1].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[1],0);
		skillInfo_goa[1].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[1],1);
		yield return new WaitForSeconds(1);
		waitingForUIBtnCallbakc = 2;
		startMenuBtnsOn_bol = true;

		skillBtns_goa[1].GetComponent<BoxCollider2D>().enabled = true;
		StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(skillBtns_goa[1],"right"));
	}
	
	
	IEnumerator Wait5UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[2].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[2],0);
		skillInfo_goa[2].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[2],1);
		yield return new WaitForSeconds(1);
		waitingForUIBtnCallbakc = 2;
		startMenuBtnsOn_bol = true;

		StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(skillBtns_goa[2],"right"));
		skillBtns_goa[2].GetComponent<BoxCollider2D>().enabled = true;
	}
	
	
	/// <summary>
	/// Slots 3 to 5 clear their beforeSkillNFocus flag and save after the reveal. This way the lock
	/// does not reappear on the next Start. Their buttons become clickable only after the 1 s
	/// pause.
	/// </summary>
	IEnumerator Wait6UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[3].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[3],0);
		skillInfo_goa[3].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[3],1);
		yield return new WaitForSeconds(1);
		gameObject.GetComponent<LevelProgressManager>().beforeSkill5Focus = false;
		gameObject.GetComponent<LevelProgressManager>().SaveProgressState();

		skillBtns_goa[3].GetComponent<BoxCollider2D>().enabled = true;
	}
	
	IEnumerator Wait7UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[4].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[4],0);
		skillInfo_goa[4].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[4],1);
		yield return new WaitForSeconds(1);

		skillBtns_goa[4].GetComponent<BoxCollider2D>().enabled = true;
		gameObject.GetComponent<LevelProgressManager>().beforeSkill6Focus = false;
		gameObject.GetComponent<LevelProgressManager>().SaveProgressState();
	}
	
	IEnumerator Wait8UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
		
		skillMasks_goa[5].GetComponent<TransitionManager>().Opacity1Transition(0.5f,skillMasks_goa[5],0);
		skillInfo_goa[5].GetComponent<TransitionManager>().TextMesh1TransitionOpacity(0.5f,skillInfo_goa[5],1);
		yield return new WaitForSeconds(1);

		gameObject.GetComponent<LevelProgressManager>().beforeSkill7Focus = false;
		gameObject.GetComponent<LevelProgressManager>().SaveProgressState();
		skillBtns_goa[5].GetComponent<BoxCollider2D>().enabled = true;
	}

	IEnumerator Wait9UiCbf() {
		yield return new WaitForSeconds(afterLockWait);
	}
}
