/*
 * Drives the hub menu's entry after a load and the tutorial focus steps that follow it.
 * ShowMenuAfterLoad animates the coin counter and colours the hub. It then either plays a one-time
 * first-run intro that tears the menu down and hands control to GameManager's auto mode, or zooms
 * the GUI camera in and starts CheckForFocusCutscene. CheckForFocusCutscene reads the saved level
 * and per-step flags from LevelProgressManager, then blocks clicks, enables a lock and focuses an
 * element through ElementFocusController, or just turns menu buttons and swiping on. LockCallback
 * routes lock ids to the LockFunc coroutines; SetSkillTutCutscene and its callback chain a
 * skill-button focus before a lock focus, with startMenuBtnsOn_bol and swipePossible_bol as the
 * shared input state.
 */
using System;
using UnityEngine;
using System.Collections;


public partial class ShopMenuControll : MonoBehaviour
{
	/// <summary>
	/// Coroutine with about 0.2 s of fixed waits before it branches. It tests playerCurrLevel as
	/// this component already holds it; CheckForFocusCutscene re-reads the level later. When
	/// showingDailyChest_bol is true, nothing runs after the second wait, so no camera zoom or
	/// focus cutscene starts from here.
	/// </summary>
	public virtual IEnumerator  ShowMenuAfterLoad()
	{
		((TransitionManager) CoinsCounterBg_obj.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.1f, CoinsCounterBg_obj, 0.85f);
		((TransitionManager) CoinsCounterBg_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(0.1f, CoinsCounterBg_obj, new Vector3(0.95f, 0.86f, 1));
		((TransitionManager) CoinsCounterBg_obj.GetComponent(typeof(TransitionManager))).Movelocal1Transition(0.1f, CoinsCounterBg_obj, 
			new Vector3(0.049f, -0.026f, CoinsCounterBg_obj.transform.localPosition.z));
		
		((TransitionManager) CoinsCounterIcon_obj.GetComponent(typeof(TransitionManager))).Scale1Transition(0.1f, CoinsCounterIcon_obj, new Vector3(0.75f, 0.75f, 1));
		((TransitionManager) CoinsCounterIcon_obj.GetComponent(typeof(TransitionManager))).Movelocal1Transition(0.1f, CoinsCounterIcon_obj, 
			new Vector3(-0.491f, -0.027f, CoinsCounterIcon_obj.transform.localPosition.z));
		// Waits out the 0.1 s coin-counter transitions started above before the hub is coloured.
		yield return new WaitForSeconds(0.1f);
		
		//Set hub's coloring.
		this.currBiggestStageSelected = ((ChallengeSystemManager) gameObject.GetComponent(typeof(ChallengeSystemManager))).currChallengeIteration;
		// The challenge iteration is stored in currBiggestStageSelected and is the same value
		// PrepareHubColors receives.
		PrepareHubColors(this.currBiggestStageSelected);
		
		// Started, not awaited: SetMenuLevelState runs alongside this coroutine, and only the
		// fixed 0.1 s wait below separates it from the next step.
		StartCoroutine(SetMenuLevelState());
		yield return new WaitForSeconds(0.1f);
		
		if (!showingDailyChest_bol)
		{
			if(playerCurrLevel == 0)
			{
				startMenuBtnsOn_bol = false;
				
				// First-run intro, only at level 0 while beforeFirstInfo is still true. Saving
				// InterfaceTutorial1 as 1 makes a later CheckForFocusCutscene run the play-button
				// tutorial, which then resets the key to 0.
				if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeFirstInfo == true)
				{
					PlayerPrefs.SetInt("InterfaceTutorial1", 1); PlayerPrefs.Save();
					// Menu hidden and button and swipe input off for the whole intro.
					this.menuHidden_bol = true;
					this.buttonsActive_bol = false;
					this.swipePossible_bol = false;
					
					((GameManager) gameObject.GetComponent(typeof(GameManager))).PlaceAutoTxt();

					((GameManager) gameObject.GetComponent(typeof(GameManager))).GetGameBackgroundRandomSpecificLevelSpecific2(UnityEngine.Random.Range (1, 4), 5);
					// Random.Range with int bounds excludes the upper bound, so the background
					// argument above is 1, 2 or 3. Skin prefab 35 and baseCatHead (prefab 0) are
					// both read from the skin popup before that popup is destroyed below.
					int selectedSkinId = 35;
					GameObject selectedSkinGObj_go;
					
					selectedSkinGObj_go = this.skinBuyBigObj.GetComponent<SkinMenuPopupController>().catPrefabs[selectedSkinId];
					((GameManager) gameObject.GetComponent(typeof(GameManager))).baseCatHead = this.skinBuyBigObj.GetComponent<SkinMenuPopupController>().catPrefabs[0];


					
					// Unparented before the menu objects are destroyed, so the coin counter is no
					// longer tied to its former parent; it is still moved and faded later in this
					// sequence.
					this.CoinsCounter_obj.transform.parent = null;


					
					// Destroy takes effect at the end of the frame. Only some of these fields are
					// null-checked; the rest must still exist here.
					Destroy (this.skinBuyBigObj);
					Destroy (this.popupCatTempObj);
					Destroy (this.bottomMenuHolder_holder);
					Destroy (this.skinPopExc_go);
					if(this.lockSkinsShop != null) Destroy (this.lockSkinsShop);
					if(this.lockSkillUpgrade != null) Destroy (this.lockSkillUpgrade);
						
					if(this.skinsInfoFish_go != null) Destroy (this.skinsInfoFish_go);
					if(this.staminaInfo_go != null) Destroy (this.staminaInfo_go);
					if(this.shinePedestal_go != null) Destroy (this.shinePedestal_go);
					if(this.shopBtn_go != null) Destroy (this.shopBtn_go);
					if(this.skillBtn_go != null) Destroy (this.skillBtn_go);
					if(this.vendorInfoFish_go != null) Destroy (this.vendorInfoFish_go);
					if(this.chestInfo_go != null) Destroy (this.chestInfo_go);
					if(this.skillInfoFish_go != null) Destroy (this.skillInfoFish_go);
					Destroy (this.UpgradesTop_obj);
					Destroy (this.UpgradesBottom_obj);
					Destroy (this.Background);
					
					// Moves both holders to layer 0, Unity's Default layer;
					// GetComponentsInChildren includes the holder itself and, with this overload,
					// only active children.
					this.MenuHolderMoving.layer = 0; 
					this.MenuHolderStatic.layer = 0;
					
					Component[] transforms11 = this.MenuHolderStatic.GetComponentsInChildren(typeof(Transform));
					foreach (Transform t11 in transforms11) 
					{
			 			GameObject go_go11 = t11.gameObject;
			 			go_go11.layer = 0;
					}
					
					Component[] transforms22 = this.MenuHolderMoving.GetComponentsInChildren(typeof(Transform));
					foreach (Transform t22 in transforms22) 
					{
			 			GameObject go_go22 = t22.gameObject;
			 			go_go22.layer = 0;
					}
					
					// A short wait lets the deferred Destroy calls complete before the cat head is
					// built from the saved prefab.
					yield return new WaitForSeconds(0.01f);

					
					((GameManager) gameObject.GetComponent(typeof(GameManager))).GetCatHeadSpecificBeforeStart(selectedSkinGObj_go);
					
					// Transform.position returns a copy, so z is changed on the local Vector3 and
					// written back, placing the counter at world z 3.92.
					Vector3 coinsCounterPos = this.CoinsCounter_obj.transform.position;
					coinsCounterPos.z = 3.92f;
					this.CoinsCounter_obj.transform.position = coinsCounterPos;
					
					// Keeps each colour's RGB and sets only alpha to 0 on every sprite and text
					// under the coin counter.
					Component[] CoinsCounter_obj_trans = this.CoinsCounter_obj.GetComponentsInChildren(typeof(Transform));
					foreach (Transform t6 in CoinsCounter_obj_trans) 
					{
			 			GameObject go_go6 = t6.gameObject;
						if(go_go6.GetComponent(typeof(SpriteRenderer))) {float cam = 0; Color col = ((SpriteRenderer) go_go6.GetComponent(typeof(SpriteRenderer))).color; col.a = cam; ((SpriteRenderer) go_go6.GetComponent(typeof(SpriteRenderer))).color = col;}
						if(go_go6.GetComponent(typeof(TextMesh))) {float arr = 0; Color bol = ((TextMesh) go_go6.GetComponent(typeof(TextMesh))).color; bol.a = arr; ((TextMesh) go_go6.GetComponent(typeof(TextMesh))).color = bol;}
					}
					
					

					// Same alpha-0 pass over MenuHolderStatic, except sprites on objects named
					// exactly main2, which stay visible; text meshes are cleared whatever their
					// name.
					Component[] transforms = this.MenuHolderStatic.GetComponentsInChildren(typeof(Transform));
					foreach (Transform t in transforms) 
					{
			 			GameObject go_go = t.gameObject;
						if(go_go.GetComponent(typeof(SpriteRenderer)) && go_go.name != "main2") {float csv = 0; Color dex = ((SpriteRenderer) go_go.GetComponent(typeof(SpriteRenderer))).color; dex.a = csv; ((SpriteRenderer) go_go.GetComponent(typeof(SpriteRenderer))).color = dex;}
						if(go_go.GetComponent(typeof(TextMesh))) {float dey = 0; Color dez = ((TextMesh) go_go.GetComponent(typeof(TextMesh))).color;	dez.a = dey; ((TextMesh) go_go.GetComponent(typeof(TextMesh))).color = dez;}
					}
			

					// Second short wait so the hidden state is in place before the background fade
					// and camera zoom begin.
					yield return new WaitForSeconds(0.01f);
					
					((TransitionManager) this.BigBackgroundTop_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(1, this.BigBackgroundTop_go, 0);
					
					((Camera) Camera.main.GetComponent(typeof(Camera))).orthographicSize = 0.9f;
					((TransitionManager) Camera.main.GetComponent(typeof(TransitionManager))).CameraZoomAnimation(4, Camera.main, this.cameramainDynamicPos);
					
					((GameManager) gameObject.GetComponent(typeof(GameManager))).autoMode_bol = true;
					
					// Matches the 4 s CameraZoomAnimation started above from orthographic size
					// 0.9, while GameManager runs in auto mode.
					yield return new WaitForSeconds(4);
					
					float animTime = 0.44f; //This is the time of transformation from hub to menu.
					// Found by name; FxYellowBurst is centred on it, together with a short camera
					// shake.
					GameObject catBody = GameObject.Find("catBody");
					((GameManager) gameObject.GetComponent(typeof(GameManager))).FxYellowBurst(50, catBody, 250, 50, false);
					((TransitionManager) Camera.main.GetComponent(typeof(TransitionManager))).ShakeCamera(Camera.main, 0.2f, 0.008f);
					
					// Start music stops and the explosion sound plays at the same moment as the
					// burst.
					StopStartMusic();
					((AudioSourceController) audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo1();
					
					// Over animTime (0.44 s), sprites under toAnimateHolder_holder, staticBg and
					// masterCat_go turn opaque black and text meshes fade out. Each child with a
					// SpriteRenderer or TextMesh must carry a TransitionManager, since the cast
					// result is used directly.
					Component[] transforms2 = this.toAnimateHolder_holder.GetComponentsInChildren(typeof(Transform));
					foreach (Transform t2 in transforms2) 
					{
			 			GameObject go_go2 = t2.gameObject;
						if(go_go2.GetComponent(typeof(SpriteRenderer))) ((TransitionManager) go_go2.GetComponent(typeof(TransitionManager))).Color1Transition(animTime, go_go2, new Color(0,0,0,1));
						if(go_go2.GetComponent(typeof(TextMesh))) ((TransitionManager) go_go2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go2, 0);
					}
					
					
					((TransitionManager) this.staticBg.GetComponent(typeof(TransitionManager))).Color1Transition(animTime, this.staticBg, new Color(0,0,0,1));
					Component[] transforms3 = this.masterCat_go.GetComponentsInChildren(typeof(Transform));
					foreach (Transform t3 in transforms3) 
					{
			 			GameObject go_go3 = t3.gameObject;
						if(go_go3.GetComponent(typeof(SpriteRenderer))) ((TransitionManager) go_go3.GetComponent(typeof(TransitionManager))).Color1Transition(animTime, go_go3, new Color(0,0,0,1));
						if(go_go3.GetComponent(typeof(TextMesh))) ((TransitionManager) go_go3.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go3, 0);
					}
					

					// The coin counter, already at alpha 0 from the earlier pass, also gets
					// opacity-0 transitions, so it stays hidden.
					Component[] CoinsCounter_obj_transforms = this.CoinsCounter_obj.GetComponentsInChildren(typeof(Transform));
					foreach (Transform t4 in CoinsCounter_obj_transforms) 
					{
			 			GameObject go_go4 = t4.gameObject;
						if(go_go4.GetComponent(typeof(SpriteRenderer))) ((TransitionManager) go_go4.GetComponent(typeof(TransitionManager))).Opacity1Transition(animTime, go_go4, 0);
						if(go_go4.GetComponent(typeof(TextMesh))) ((TransitionManager) go_go4.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(animTime, go_go4, 0);
					}
				
					((GameManager) gameObject.GetComponent(typeof(GameManager))).ShowStartUI2();

					// Waits exactly animTime so the fades finish before their holders are
					// destroyed.
					yield return new WaitForSeconds(animTime);
					
					Destroy (this.BigBackgroundTop_go);
					Destroy (this.MenuHolderStatic);
					Destroy (this.MenuHolderMoving);
					
					// Built from a fresh two-element int array, so SetSkinBonus receives two
					// zeros, after SkinSkillSetColor(0).
					UnityScript.Lang.Array tmparray = new UnityScript.Lang.Array((IEnumerable) new int[2]);
					((GameManager) gameObject.GetComponent(typeof(GameManager))).SkinSkillSetColor(0);
					((GameManager) gameObject.GetComponent(typeof(GameManager))).SetSkinBonus(tmparray);
								
					// Ends the coroutine, so the first-run intro never reaches the GUI camera zoom
					// or CheckForFocusCutscene below.
					yield break;
				}
			}

			((TransitionManager) this.BigBackgroundTop_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, this.BigBackgroundTop_go, 0);
			((Camera) cameraGUIObj.GetComponent(typeof(Camera))).orthographicSize = 1.5f;
			((TransitionManager) cameraGUIObj.GetComponent(typeof(TransitionManager))).CameraZoomAnimation(1.2f, cameraGUIObj, cameraGuiDynamicPos);
			// Waits 0.4 s, shorter than both the 0.5 s fade and the 1.2 s zoom, then switches off
			// the top background's collider so it stops taking 2D hits.
			yield return new WaitForSeconds(0.4f);
			((BoxCollider2D) this.BigBackgroundTop_go.GetComponent(typeof(BoxCollider2D))).enabled = false;

			// Reached in every case except the first-run intro and a showing daily chest.
			StartCoroutine(CheckForFocusCutscene());
		}
	}
	
	
	/// <summary>
	/// Picks which tutorial step, if any, plays on the hub. Levels 0 to 4 and 6 are tested for
	/// equality; from 8 upward the tests use &gt;=, so at level 16 five lock checks run in turn and
	/// ShowLockInfoHub can be called several times. At levels 5 and 7 no block sets
	/// startMenuBtnsOn_bol or swipePossible_bol, so they keep their earlier values.
	/// </summary>
	public virtual IEnumerator  CheckForFocusCutscene()
	{
		// Refreshes the field, so the checks below use the saved level rather than the value
		// ShowMenuAfterLoad tested.
		playerCurrLevel = ((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel;
		if(playerCurrLevel == 0)
		{
			// Runs once the intro is over and InterfaceTutorial1 is missing or 1. Example: the
			// intro saves 1, the next run of this method shows the tutorial and saves 0, and after
			// that the else branch is taken.
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeFirstInfo == false && playerCurrLevel == 0
				&& (PlayerPrefs.HasKey("InterfaceTutorial1") != true || PlayerPrefs.GetInt("InterfaceTutorial1") == 1))
			{
				this.moneyPlusBtn.SetActive(false);
				// The click blocker is placed at the prefab's own position and kept in
				// tutorialClickBlock.
				this.tutorialClickBlock = Instantiate(this.tutorialClickBlock_prefab, new Vector3(this.tutorialClickBlock_prefab.transform.position.x, this.tutorialClickBlock_prefab.transform.position.y, this.tutorialClickBlock_prefab.transform.position.z), new Quaternion(0,0,0,0));
		

				yield return new WaitForSeconds(0.5f);
				
				// Started without waiting; menu buttons are enabled at once, but swipePossible_bol
				// is not set on this path.
				StartCoroutine(((ElementFocusController) gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(this.playBtn, "left"));
				this.startMenuBtnsOn_bol = true;


				// FindObjectsOfType returns active objects only; each root-level one whose name
				// contains focusBlock is destroyed. The check on gos[a] uses Unity's bool
				// conversion to skip destroyed objects.
				GameObject[] gos = GameObject.FindObjectsOfType<GameObject>();
				for(int a = 0; a < gos.Length; a++)
				{
					if(gos[a] && gos[a].transform.parent == null && gos[a].name.Contains("focusBlock") == true)
					{
						Destroy(gos[a]);
					}
				}

				
				// Saving 0 leaves the key present but not 1, so this tutorial is not shown again.
				PlayerPrefs.SetInt("InterfaceTutorial1", 0); PlayerPrefs.Save();
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		
		if(playerCurrLevel == 1)
		{
			this.startMenuBtnsOn_bol = true;
			this.swipePossible_bol = true;
		}
		
		if(playerCurrLevel == 2) //RELEASE FIRST SKILL MISSION
		{
			
			// Each tutorial branch from here follows one pattern: click blocker, hidden money
			// button, a 0.5 s wait, then a lock is enabled and focused. The menu flags stay off on
			// that path; only the else branch turns them on.
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill1Focus == true)
			{
				this.tutorialClickBlock = Instantiate(this.tutorialClickBlock_prefab, new Vector3(this.tutorialClickBlock_prefab.transform.position.x, this.tutorialClickBlock_prefab.transform.position.y, this.tutorialClickBlock_prefab.transform.position.z), new Quaternion(0,0,0,0));
				this.moneyPlusBtn.SetActive(false);
				yield return new WaitForSeconds(0.5f);
				
				((LockController) this.lockSkillUpgrade.GetComponent(typeof(LockController))).lockIsEnabled_bol = true;
				StartCoroutine(((ElementFocusController) gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(this.lockSkillUpgrade, "right"));
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}

		if(playerCurrLevel == 3) //RELEASE SHOP MISSION
		{
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill2Focus == true)
			{
				this.tutorialClickBlock = Instantiate(this.tutorialClickBlock_prefab, new Vector3(this.tutorialClickBlock_prefab.transform.position.x, this.tutorialClickBlock_prefab.transform.position.y, this.tutorialClickBlock_prefab.transform.position.z), new Quaternion(0,0,0,0));
				this.moneyPlusBtn.SetActive(false);
				yield return new WaitForSeconds(0.5f);
				
				((LockController) this.lockSkinsShop.GetComponent(typeof(LockController))).lockIsEnabled_bol = true;
				StartCoroutine(((ElementFocusController) gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(this.lockSkinsShop, "left"));
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		
		// The shop button's collider is on only from level 3; below that it is switched off each
		// time this runs.
		if(playerCurrLevel >= 3)
		{
			((BoxCollider2D) this.shopBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = true;
		}
		else
		{
			((BoxCollider2D) this.shopBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = false;
		}

		if(playerCurrLevel == 4)
		{
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill3Focus == true)
			{
				this.tutorialClickBlock = Instantiate(this.tutorialClickBlock_prefab, new Vector3(this.tutorialClickBlock_prefab.transform.position.x, this.tutorialClickBlock_prefab.transform.position.y, this.tutorialClickBlock_prefab.transform.position.z), new Quaternion(0,0,0,0));
				this.moneyPlusBtn.SetActive(false);
				yield return new WaitForSeconds(0.5f);
				
				((LockController) this.locks_goa[1].GetComponent(typeof(LockController))).lockIsEnabled_bol = true;
				// Stores 1 as skillTutId and focuses the skill button; the lock was already
				// enabled on the line above.
				this.SetSkillTutCutscene(1);
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		
		if(playerCurrLevel == 6)
		{
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill4Focus == true)
			{
				this.tutorialClickBlock = Instantiate(this.tutorialClickBlock_prefab, new Vector3(this.tutorialClickBlock_prefab.transform.position.x, this.tutorialClickBlock_prefab.transform.position.y, this.tutorialClickBlock_prefab.transform.position.z), new Quaternion(0,0,0,0));
				this.moneyPlusBtn.SetActive(false);
				yield return new WaitForSeconds(0.5f);
				
				((LockController) this.locks_goa[2].GetComponent(typeof(LockController))).lockIsEnabled_bol = true;
				// Starts the skill-button focus. The lock focus follows in SetSkillTutCutsceneCallback.
				this.SetSkillTutCutscene(2);
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		// From level 8, locks are enabled by SendMessage, which calls EnableLock on any component
		// of the lock that defines it. Both branches turn buttons and swiping on.
		if(playerCurrLevel >= 8)
		{
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill5Focus == true)
			{
				this.locks_goa[3].SendMessage("EnableLock");
				this.ShowLockInfoHub();
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		if(playerCurrLevel >= 10)
		{
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill6Focus == true)
			{
				this.locks_goa[4].SendMessage("EnableLock");
				this.ShowLockInfoHub();
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		if(playerCurrLevel >= 12)
		{
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill7Focus == true)
			{
				this.locks_goa[5].SendMessage("EnableLock");
				this.ShowLockInfoHub();
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		if(playerCurrLevel >= 14)
		{
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill8Focus == true)
			{
				this.locks_goa[6].SendMessage("EnableLock");
				this.ShowLockInfoHub();
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		if(playerCurrLevel >= 16)
		{
			if(((LevelProgressManager) gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill9Focus == true)
			{
				this.locks_goa[7].SendMessage("EnableLock");
				this.ShowLockInfoHub();
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
			else
			{
				this.startMenuBtnsOn_bol = true;
				this.swipePossible_bol = true;
			}
		}
		if(playerCurrLevel > 16)
		{
			this.startMenuBtnsOn_bol = true;
			this.swipePossible_bol = true;
		}
	}
	
	
	
	/// <summary>
	/// Shows the lock hint and shakes its lock icon in local space with strength 0.025;
	/// CheckForFocusCutscene calls it each time a &gt;= level block finds its flag set.
	/// </summary>
	public virtual void  ShowLockInfoHub()
	{
		this.lockHubInfo.SetActive(true);
		((TransitionManager) this.lockHubInfoLock.GetComponent(typeof(TransitionManager))).ShakeObjectLocal(this.lockHubInfoLock, 0.025f, 0);
	}
	
	
	
	/// <summary>
	/// Counterpart to ShowLockInfoHub; deactivating lockHubInfo hides the hint together with its
	/// children.
	/// </summary>
	public virtual void  HideLockInfoHub()
	{
		this.lockHubInfo.SetActive(false);
	}
	
	
	
	/// <summary>
	/// Maps a lock id to its coroutine: 200 is the shop unlock, 100 the skill-button unlock, and 1
	/// to 8 go to LockFunc1 to LockFunc8. The ids are distinct, so at most one coroutine starts;
	/// any other id does nothing.
	/// </summary>
	public virtual void  LockCallback( int lockNumber  )
	{
		if(lockNumber == 200) StartCoroutine(this.LockFunc200());
		if(lockNumber == 1) StartCoroutine(this.LockFunc1());
		if(lockNumber == 2) StartCoroutine(this.LockFunc2());
		if(lockNumber == 3) StartCoroutine(this.LockFunc3());
		if(lockNumber == 4) StartCoroutine(this.LockFunc4());
		if(lockNumber == 5) StartCoroutine(this.LockFunc5());
		if(lockNumber == 6) StartCoroutine(this.LockFunc6());
		if(lockNumber == 7) StartCoroutine(this.LockFunc7());
		if(lockNumber == 8) StartCoroutine(this.LockFunc8());
		if(lockNumber == 100) StartCoroutine(this.LockFunc100());
	}
	

	
	
	//New to unlock skill 3.
	public virtual void  SetSkillTutCutscene( int id  )
	{
		// skillTutId and skillTutCallbackOn_bol record the pending step, and the skill button's
		// collider is switched on before its focus begins.
		this.skillTutId = id;
		this.skillTutCallbackOn_bol = true;
		
		((BoxCollider2D) this.skillBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = true;
		StartCoroutine(this.gameObject.GetComponent<ElementFocusController>().SetFocusElement(this.skillBtn_go, "right"));	
	}
	
	
	public virtual void  SetSkillTutCutsceneCallback( int id  )
	{
		// Picks the lock from its id argument, not the stored skillTutId. Example: a call with 2
		// enables and focuses locks_goa[2].
		this.skillTutCallbackOn_bol = false;
		
		((LockController) this.locks_goa[id].GetComponent(typeof(LockController))).lockIsEnabled_bol = true;
		StartCoroutine(this.gameObject.GetComponent<ElementFocusController>().SetFocusElement(this.locks_goa[id], "right"));
	}
	
	
	public virtual IEnumerator  LockFunc200()
	{
		// Waits afterLockWait, fades the shop button and both labels in over 1 s and enables its
		// collider, then waits the same 1 s before removing skinsMask and focusing the button.
		// Unlike LockFunc100, it turns startMenuBtnsOn_bol on at the end.
		yield return new WaitForSeconds(this.afterLockWait);
		((TransitionManager) this.shopBtn_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(1, this.shopBtn_go, 1);
		((TransitionManager) this.shopBtnTxt1_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(1, this.shopBtnTxt1_go, 1);
		((TransitionManager) this.shopBtnTxt2_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(1, this.shopBtnTxt2_go, 1);
		((BoxCollider2D) this.shopBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = true;
		yield return new WaitForSeconds(1);
		Destroy(this.skinsMask);
		
		StartCoroutine(gameObject.GetComponent<ElementFocusController>().SetFocusElement(this.shopBtn_go, "left"));
		this.startMenuBtnsOn_bol = true;
	}
	
	
	public virtual IEnumerator  LockFunc100()
	{
		((TransitionManager) this.skillBtn_go.GetComponent(typeof(TransitionManager))).Opacity1Transition(1, this.skillBtn_go, 1);
		((TransitionManager) this.skillBtnTxt1_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(1, this.skillBtnTxt1_go, 1);
		((TransitionManager) this.skillBtnTxt2_go.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(1, this.skillBtnTxt2_go, 1);
		// The skill button's fade-in starts before the afterLockWait pause, the reverse of
		// LockFunc200's order.
		yield return new WaitForSeconds(this.afterLockWait);
		
		// The price and NOT OWNED texts are written after UpdateSkillInfo starts, so they override
		// anything it sets before its first yield.
		StartCoroutine(this.UpdateSkillInfo(0, false));
		((TextMesh) this.skillPrice.GetComponent(typeof(TextMesh))).text = "1000";
		((TextMesh) this.skillLevel.GetComponent(typeof(TextMesh))).text = "NOT OWNED";
		yield return new WaitForSeconds(1);
		// One second later, the skill-button focus starts with id 0.
		this.SetSkillTutCutscene(0);
	}
	
}
