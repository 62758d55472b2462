/*
 * Runs three coroutine state machines for the shop menu: one acts on a tap, one plays a skill
 * reveal, and one spends stamina, removes the shop menu and applies the chosen skin's bonus. Each
 * enumerator's MoveNext does one step per call and resumes from _state. Yield(n, wait) stores the
 * next state and hands Unity a WaitForSeconds, and state 1 always returns false, which ends the
 * coroutine. The enumerators read and write fields on the owning ShopMenuControll. They reach its
 * sibling components (GameManager, AudioSourceController, TransitionManager and others) through
 * GetComponent on the owner's game object. The two generators shown build a fresh enumerator on
 * each GetEnumerator call, so their sequences can run again.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public partial class ShopMenuControll : MonoBehaviour
{
	internal sealed partial class CheckTouchGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class CheckTouchEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Handles one tap. It converts the screen point pos to world space through the GUI
			/// camera, finds the 2D collider under it and acts by that object's name. A run ends
			/// after a single step unless a vendor button was hit.
			/// </summary>
			public override bool MoveNext()
			{
				// State 0, the default, runs the tap test below. State 2 runs after the 0.65
				// second wait started by a vendor button. State 1 means the run is over.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// The load is started asynchronously and its handle is kept in sceneLoad
					// without being waited on, so the enumerator still finishes in this same step.
					this.sceneLoad = SceneManager.LoadSceneAsync( "shop");
					// YieldDefault(1) moves to the finished state, so any later MoveNext call
					// stops at case 1.
					YieldDefault(1);
					return false;
				}
				// Every per-tap field is cleared first, so nothing computed by an earlier run of
				// this enumerator carries into this one.
				this.worldPos = default(Vector3);
				this.unusedTouchPos = default(Vector2);
				this.worldPos2 = default(Vector3);
				this.unusedTouchPos2 = default(Vector2);
				this.touchPos = default(Vector2);
				this.touchPos2 = default(Vector2);
				// Both branches convert the same screen point pos, so touchPos and touchPos2 always
				// hold the same position and hit and hit2 come from the same overlap test.
				if (this.owner.platform == RuntimePlatform.Android || this.owner.platform == RuntimePlatform.IPhonePlayer)
				{
					Debug.Log( Boo.Lang.Runtime.RuntimeServices.op_Addition( "checking android pos :", (object) this.touchPos));
					// Only x and y of the converted point are kept below, because OverlapPoint
					// tests in the 2D plane.
					this.worldPos = this.owner.cameraGUIObj.ScreenToWorldPoint( (Vector3) this.pos);
					this.worldPos2 = this.owner.cameraGUIObj.ScreenToWorldPoint( (Vector3) this.pos);
					this.touchPos = new Vector2( this.worldPos.x,  this.worldPos.y);
					this.touchPos2 = new Vector2( this.worldPos2.x,  this.worldPos2.y);
				}
				else
				{
					this.worldPos = this.owner.cameraGUIObj.ScreenToWorldPoint( (Vector3) this.pos);
					this.worldPos2 = this.owner.cameraGUIObj.ScreenToWorldPoint( (Vector3) this.pos);
					this.touchPos = new Vector2( this.worldPos.x,  this.worldPos.y);
					this.touchPos2 = new Vector2( this.worldPos2.x,  this.worldPos2.y);
					Debug.Log( Boo.Lang.Runtime.RuntimeServices.op_Addition( "checking android pos two :", (object) this.touchPos));
				}
				// OverlapPoint gives a collider overlapping the point, or null when there is none.
				// For example, a tap on the fight button gives the collider of the object named
				// ui-fight-btn.
				this.hit = Physics2D.OverlapPoint( this.touchPos);
				this.hit2 = Physics2D.OverlapPoint( this.touchPos2);
				// The bool cast is Unity's object test, which is false for null or destroyed
				// objects. Taps are ignored while buttonsActive_bol is false. The checks below are
				// separate ifs rather than else-ifs, so every check whose name matches runs.
				if ((bool) this.hit != false && this.owner.buttonsActive_bol)
				{
					// Matching is by name against the owner's button objects, so any collider
					// carrying the same name triggers the same action.
					if (this.hit.transform.gameObject.name == this.owner.skillBtn_go.name)
					{
						this.owner.StartCoroutine( this.owner.AnimateToSkillshop());
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(0);
					}
					if (this.hit.transform.gameObject.name == this.owner.backToHomeBtn_go.name)
					{
						this.owner.StartCoroutine( this.owner.AnimateToHome());
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(1);
					}
					if (this.hit.transform.gameObject.name == this.owner.rewardChestObj_go.name)
					{
						this.owner.RewardChestClicked();
					}
					// From here on, most buttons are matched by literal object names, which must
					// equal the scene object names exactly.
					if (this.hit.transform.gameObject.name ==  "buy_btn")
					{
						this.owner.buySkillClick();
					}
					// The stamina popup leads to skins only from player level 3 and only while
					// nostaminaBtnActive_bol is set. Clearing the flag first stops a second tap
					// from opening the skins again from the same popup.
					if (this.hit.transform.gameObject.name ==  "changeCatStaminaBtn" && this.owner.currPlayerLevel >= 3 && this.owner.nostaminaBtnActive_bol)
					{
						this.owner.nostaminaBtnActive_bol = false;
						this.owner.nostaminainfoPop.SendMessage( "HidePopup");
						this.owner.ShowPopupSkins();
					}
					// Closing clears the same flag, so the changeCatStaminaBtn check above stops
					// reacting until something sets it again.
					if (this.hit.transform.gameObject.name ==  "closeBtnNostaminaPop")
					{
						this.owner.nostaminaBtnActive_bol = false;
						this.owner.nostaminainfoPop.SendMessage( "HidePopup");
					}
					// Both skin popup close buttons must pass the Unity object test before either
					// skin icon can open the skins popup.
					if ((bool) this.owner.skinPopupCloseBtn && (bool) this.owner.skinPopupCloseBtn2)
					{
						if (this.hit.transform.gameObject.name ==  "sic_skins-icon" || this.hit.transform.gameObject.name ==  "smexp_catico")
						{
							if (this.owner.currPlayerLevel >= 3)
							{
								// When SkinMenuExcShow is 1, the marker object is hidden, the key
								// is reset to 0 and saved at once, so this branch runs only on the
								// first opening.
								if (PlayerPrefs.GetInt( "SkinMenuExcShow") == 1)
								{
									this.owner.skinPopExc_go.SetActive( false);
									((TransitionManager) this.owner.skinPopExc_go.GetComponent(typeof(TransitionManager))).ShakeObjectLocal( this.owner.skinPopExc_go,  0.15f,  0.0045f);
									PlayerPrefs.SetInt( "SkinMenuExcShow",  0);
									PlayerPrefs.Save();
								}
								this.owner.ShowPopupSkins();
							}
						}
					}
					// Each tap instantiates a new popup at the prefab's own position and rotation
					// and overwrites achPop_go with it.
					if (this.hit.transform.gameObject.name ==  "sic_highscore")
					{
						this.owner.achPop_go = (GameObject) UnityEngine.Object.Instantiate(this.owner.achPop_prefab, this.owner.achPop_prefab.transform.position, this.owner.achPop_prefab.transform.rotation);
						this.owner.achPop_go.SendMessage( "ShowPopup");
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(0);
						((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
					}
					// Only the popup that achPop_go last pointed to is hidden.
					if (this.hit.transform.gameObject.name ==  "closeBtnAchPop")
					{
						this.owner.achPop_go.SendMessage( "HidePopup");
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(1);
					}
					if (this.hit.transform.gameObject.name ==  "ui-fight-btn")
					{
						((StaminaManager) this.owner.gameObject.GetComponent(typeof(StaminaManager))).CheckStamina();
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(0);
						((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
					}
					// Skill buttons 1 to 8 map to UpdateSkillInfo indices 0 to 7; for example,
					// sic_skillbtn3 passes 2.
					if (this.hit.transform.gameObject.name ==  "sic_skillbtn1")
					{
						this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 0,  true));
					}
					if (this.hit.transform.gameObject.name ==  "sic_skillbtn2")
					{
						this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 1,  true));
						// When the owner is waiting on callback 2, this tap also answers it. Start
						// menu buttons go off, and the wait value becomes 999 so later taps skip
						// this branch. The skill info is then updated a second time and
						// UiBtnCallback runs with 2. Button 1 has no such branch.
						if (this.owner.waitingForUIBtnCallbakc == 2)
						{
							this.owner.startMenuBtnsOn_bol = false;
							this.owner.waitingForUIBtnCallbakc = 999;
							this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 1,  true));
							this.owner.UiBtnCallback( 2f);
						}
					}
					if (this.hit.transform.gameObject.name ==  "sic_skillbtn3")
					{
						this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 2,  true));
						// Same callback-2 handling as button 2, using index 2.
						if (this.owner.waitingForUIBtnCallbakc == 2)
						{
							this.owner.startMenuBtnsOn_bol = false;
							this.owner.waitingForUIBtnCallbakc = 999;
							this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 2,  true));
							this.owner.UiBtnCallback( 2f);
						}
					}
					if (this.hit.transform.gameObject.name ==  "sic_skillbtn4")
					{
						this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 3,  true));
						if (this.owner.waitingForUIBtnCallbakc == 2)
						{
							this.owner.startMenuBtnsOn_bol = false;
							this.owner.waitingForUIBtnCallbakc = 999;
							this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 3,  true));
							this.owner.UiBtnCallback( 2f);
						}
					}
					if (this.hit.transform.gameObject.name ==  "sic_skillbtn5")
					{
						this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 4,  true));
						if (this.owner.waitingForUIBtnCallbakc == 2)
						{
							this.owner.startMenuBtnsOn_bol = false;
							this.owner.waitingForUIBtnCallbakc = 999;
							this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 4,  true));
							this.owner.UiBtnCallback( 2f);
						}
					}
					if (this.hit.transform.gameObject.name ==  "sic_skillbtn6")
					{
						this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 5,  true));
						if (this.owner.waitingForUIBtnCallbakc == 2)
						{
							this.owner.startMenuBtnsOn_bol = false;
							this.owner.waitingForUIBtnCallbakc = 999;
							this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 5,  true));
							this.owner.UiBtnCallback( 2f);
						}
					}
					if (this.hit.transform.gameObject.name ==  "sic_skillbtn7")
					{
						this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 6,  true));
						if (this.owner.waitingForUIBtnCallbakc == 2)
						{
							this.owner.startMenuBtnsOn_bol = false;
							this.owner.waitingForUIBtnCallbakc = 999;
							this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 6,  true));
							this.owner.UiBtnCallback( 2f);
						}
					}
					if (this.hit.transform.gameObject.name ==  "sic_skillbtn8")
					{
						this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 7,  true));
						if (this.owner.waitingForUIBtnCallbakc == 2)
						{
							this.owner.startMenuBtnsOn_bol = false;
							this.owner.waitingForUIBtnCallbakc = 999;
							this.owner.StartCoroutine( this.owner.UpdateSkillInfo( 7,  true));
							this.owner.UiBtnCallback( 2f);
						}
					}
					if (this.hit.transform.gameObject.name ==  "sic_home-sm")
					{
						this.owner.moneyPlusBtn.SendMessage( "ShowShopPopup");
						((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
					}
					if (this.hit.transform.gameObject.name ==  "sic_optionsbtn")
					{
						((GUIManager) this.owner.gameObject.GetComponent(typeof(GUIManager))).ShowOptionsPop( true);
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(0);
						((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
					}
					// The leaderboard id CatScore and the ad tags below are passed as plain
					// strings to JsCallUnityHelperCs.
					if (this.hit.transform.gameObject.name == this.owner.LeaderboardsBtn_obj.name)
					{
						((JsCallUnityHelperCs) this.owner.unityHelperObj.GetComponent(typeof(JsCallUnityHelperCs))).GetUnityShowLeaderboards( "CatScore");
						((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
					}
					if (this.hit.transform.gameObject.name == this.owner.DebugPlayAD.name)
					{
						((JsCallUnityHelperCs) this.owner.unityHelperObj.GetComponent(typeof(JsCallUnityHelperCs))).SetUnityDebugPlayAD();
					}
					if (this.hit.transform.gameObject.name ==  "staminaAdd")
					{
						((JsCallUnityHelperCs) this.owner.unityHelperObj.GetComponent(typeof(JsCallUnityHelperCs))).GetUnityHelperplayVideoAD( "PlayADNostamina");
					}
					if (this.hit.transform.gameObject.name ==  "s-ui-freemoney")
					{
						((JsCallUnityHelperCs) this.owner.unityHelperObj.GetComponent(typeof(JsCallUnityHelperCs))).GetUnityHelperplayVideoAD( "PlayADCoin");
						((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClick();
					}
					// The three vendor buttons share one exit path. Start menu buttons are
					// disabled, music stops, SaveFromCounter runs and the loading screen shows.
					// The coroutine then waits 0.65 seconds and resumes at state 2, where the shop
					// scene load begins.
					if (this.hit.transform.gameObject.name ==  "menuGuiBtnTimmy" || this.hit.transform.gameObject.name ==  "vendorBtnSkinpopup" || this.hit.transform.gameObject.name ==  "staminavendorBtn")
					{
						this.owner.startMenuBtnsOn_bol = false;
						this.owner.StopStartMusic();
						this.owner.SaveFromCounter();
						this.owner.ShowLoading2();
						return Yield(2, new WaitForSeconds( 0.65f));
					}
				}
				// Every tap that did not hit a vendor button, including a tap on empty space, ends
				// here in one step.
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Enumerable for the skill reveal animation. Each GetEnumerator returns a new SkillLvlAnimateEnumerator with the same
	/// skill object and owner, so the animation can be run again.
	/// </summary>
	[Serializable]
	internal sealed class SkillLvlAnimateGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The skill object to reveal and the controller that supplies the prefab and audio; both
		/// are passed unchanged to every new enumerator.
		/// </summary>
		internal GameObject skillObj;
		internal ShopMenuControll owner;
		public SkillLvlAnimateGenerator(GameObject obj, ShopMenuControll self_)
		{
			this.skillObj = obj;
			this.owner = self_;
		}
		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ShopMenuControll.SkillLvlAnimateGenerator.SkillLvlAnimateEnumerator( skillObj,  owner);
		}

		[Serializable]
		internal sealed class SkillLvlAnimateEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Working values are stored as fields so they survive between the two MoveNext steps;
			/// state 2 needs skill and animBg to restore the skill and remove the background.
			/// </summary>
			internal GameObject skill;
			internal GameObject animBg;
			/// <summary>
			/// skillZ saves the skill's original depth, which state 2 writes back through
			/// restoredPos after raisedZ has changed it.
			/// </summary>
			internal float skillZ;
			/// <summary>
			/// bgAlpha and skillAlpha are ints cast to float alpha, so 0 makes the background fully
			/// transparent and 1 makes the skill fully opaque.
			/// </summary>
			internal int bgAlpha;
			internal Color bgColor;
			internal float raisedZ;
			internal Vector3 raisedPos;
			internal int skillAlpha;
			internal Color skillColor;
			internal float restoredZ;
			internal Vector3 restoredPos;
			internal GameObject skillObj;
			internal ShopMenuControll owner;
			public SkillLvlAnimateEnumerator(GameObject obj, ShopMenuControll self_)
			{
				skillObj = obj;
				owner = self_;
			}
			public override bool MoveNext()
			{
				// The first call (state 0) starts the reveal and waits 0.8 seconds, the second
				// call (state 2) ends it, and state 1 returns false.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					((TransitionManager) this.animBg.GetComponent(typeof(TransitionManager))).Opacity1Transition( 0.1f,  this.animBg,  0f);
					((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayTentacleAttack2();
					// The skill's saved depth is restored. For example, a skill at z 1 moved to
					// -0.2 against a background at z 0 goes back to z 1, with x and y unchanged.
					this.restoredZ = this.skillZ;
					this.restoredPos = this.skill.transform.position;
					this.restoredPos.z = this.restoredZ;
					this.skill.transform.position = this.restoredPos;
					// The background is an instance made by this run, so each reveal creates and
					// destroys its own.
					UnityEngine.Object.Destroy( this.animBg);
					YieldDefault(1);
					return false;
				}
				this.skill = skillObj;
				// A new background is cloned from skillAnimBg_prefab at the prefab's own position
				// and rotation, so every run starts from the same pose.
				this.animBg = (GameObject) UnityEngine.Object.Instantiate(this.owner.skillAnimBg_prefab, new Vector3( this.owner.skillAnimBg_prefab.transform.position.x,  this.owner.skillAnimBg_prefab.transform.position.y,  this.owner.skillAnimBg_prefab.transform.position.z), this.owner.skillAnimBg_prefab.transform.rotation);
				this.bgAlpha = 0;
				this.bgColor = ((SpriteRenderer) this.animBg.GetComponent(typeof(SpriteRenderer))).color;
				this.bgColor.a = (float) this.bgAlpha;
				((SpriteRenderer) this.animBg.GetComponent(typeof(SpriteRenderer))).color = this.bgColor;
				this.skillZ =  this.skill.transform.position.z;
				// The skill is placed 0.2 below the background's z so the two never share a depth;
				// for example, a background at 0 puts the skill at -0.2.
				this.raisedZ = this.animBg.transform.position.z - 0.2f;
				this.raisedPos = this.skill.transform.position;
				this.raisedPos.z = this.raisedZ;
				this.skill.transform.position = this.raisedPos;
				((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayEnergyshot();
				this.skillAlpha = 1;
				this.skillColor = ((SpriteRenderer) this.skill.GetComponent(typeof(SpriteRenderer))).color;
				this.skillColor.a = (float) this.skillAlpha;
				((SpriteRenderer) this.skill.GetComponent(typeof(SpriteRenderer))).color = this.skillColor;
				((Animator) this.skill.GetComponent(typeof(Animator))).SetBool( "appear",  true);
				((Animator) this.skill.GetComponent(typeof(Animator))).SetBool( "full",  true);
				((TransitionManager) this.animBg.GetComponent(typeof(TransitionManager))).Opacity1Transition( 0.1f,  this.animBg,  0.5f);
				// The coroutine resumes at state 2 after 0.8 seconds, which is how long the skill
				// stays moved over the background.
				return Yield(2, new WaitForSeconds( 0.8f));
			}
		}
	}

	/// <summary>
	/// Enumerable for the sequence that spends stamina, removes the shop menu and applies the
	/// chosen skin's bonus. Each GetEnumerator returns a new EndSkillShopEnumerator for the same
	/// owner.
	/// </summary>
	[Serializable]
	internal sealed class EndSkillShopGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal ShopMenuControll owner;

		public EndSkillShopGenerator(ShopMenuControll self_)
		{
			owner = self_;
		}
		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ShopMenuControll.EndSkillShopGenerator.EndSkillShopEnumerator(owner);
		}
		[Serializable]
		internal sealed class EndSkillShopEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// skinId indexes both catPrefabs and skinDescriptions_sta of the
			/// SkinMenuPopupController, so those two arrays must line up entry for entry.
			/// </summary>
			internal int skinId;
			/// <summary>
			/// firstBonus and secondBonus are the first two entries of the popup's bonus table,
			/// each indexed by rarity from 0 to 4 in state 3.
			/// </summary>
			internal UnityScript.Lang.Array firstBonus;
			internal UnityScript.Lang.Array secondBonus;
			/// <summary>
			/// These fields hold the child lists, indices and counts for the two layer loops in
			/// state 2.
			/// </summary>
			internal Component[] staticChildren;
			internal Transform staticChild;
			internal GameObject staticChildObj;
			internal Component[] movingChildren;
			internal Transform movingChild;
			internal GameObject movingChildObj;
			internal GameObject catBody;
			internal int staticIndex;
			internal Component[] staticList;
			internal int staticCount;
			internal int movingIndex;
			internal Component[] movingList;
			internal int movingCount;
			internal ShopMenuControll owner;
			public EndSkillShopEnumerator(ShopMenuControll self_)
			{
				owner = self_;
			}
			public override bool MoveNext()
			{
				// State 0 runs the teardown at the bottom of this method. States 2, 3 and 4
				// follow, with waits of 0.01, 0.2 and 4 seconds before each. State 1 is finished.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					this.skinId = default(int);
					// The skin comes from the player's selection or, with random selection on,
					// from GetRandomAvailableSkin. That prefab must be one of catPrefabs, since
					// IndexOf supplies its index and returns -1 for anything else.
					if (!((SkinMenuPopupController) this.owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).randomSkinSelectionOn_bol)
					{
						this.skinId = ((SkinMenuPopupController) this.owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).selectedSkinId;
						this.owner.selectedSkinGObj_go = ((SkinMenuPopupController) this.owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).catPrefabs[this.skinId];
					}
					else
					{
						this.owner.selectedSkinGObj_go = ((SkinMenuPopupController) this.owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).GetRandomAvailableSkin();
						this.skinId = System.Array.IndexOf(((SkinMenuPopupController) this.owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).catPrefabs, this.owner.selectedSkinGObj_go);
					}
					// Everything needed from the skin popup is read before skinBuyBigObj is
					// destroyed a few lines down.
					this.owner.rarityString = ((SkinMenuPopupController) this.owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).skinDescriptions_sta[this.skinId];
					this.owner.rarityBonusArrays = ((SkinMenuPopupController) this.owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).GetSkinBonus();
					// Each bonus entry is coerced to a UnityScript Array when it is not one
					// already, so the indexed reads in state 3 work on it.
					object first = this.owner.rarityBonusArrays[0];
					if (!(first is UnityScript.Lang.Array))
						first = RuntimeServices.Coerce( first, typeof(UnityScript.Lang.Array));
					this.firstBonus = (UnityScript.Lang.Array) first;
					object second = this.owner.rarityBonusArrays[1];
					if (!(second is UnityScript.Lang.Array))
						second = RuntimeServices.Coerce( second, typeof(UnityScript.Lang.Array));
					this.secondBonus = (UnityScript.Lang.Array) second;
					UnityEngine.Object.Destroy( this.owner.skinBuyBigObj);
					((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).GetCatHeadSpecificBeforeStart( this.owner.selectedSkinGObj_go);
					// Setting the parent to null moves CoinsCounter_obj to the scene root.
					this.owner.CoinsCounter_obj.transform.parent = null;
					// Both menu holders and the active objects under them are moved to layer 0. By
					// default, GetComponentsInChildren also returns the holder itself and skips
					// inactive children.
					this.owner.MenuHolderMoving.layer = 0;
					this.owner.MenuHolderStatic.layer = 0;
					this.staticChildren = this.owner.MenuHolderStatic.GetComponentsInChildren(typeof(Transform));
					this.staticIndex = 0;
					this.staticList = this.staticChildren;
					this.staticCount = this.staticList.Length;
					while (this.staticIndex < this.staticCount)
					{
						this.staticChildObj = ((Transform) this.staticList[this.staticIndex]).gameObject;
						this.staticChildObj.layer = 0;
						this.staticIndex += 1;
					}
					this.movingChildren = this.owner.MenuHolderMoving.GetComponentsInChildren(typeof(Transform));
					this.movingIndex = 0;
					this.movingList = this.movingChildren;
					this.movingCount = this.movingList.Length;
					while (this.movingIndex < this.movingCount)
					{
						this.movingChildObj = ((Transform) this.movingList[this.movingIndex]).gameObject;
						this.movingChildObj.layer = 0;
						this.movingIndex += 1;
					}
					// lspopup is told to close only when it passes the Unity object test, which
					// already covers null.
					if ((bool) this.owner.lspopup && this.owner.lspopup != null)
						this.owner.lspopup.SendMessage("HidePopupEndShopCallback");
					((TransitionManager) this.owner.BigBackgroundTop_go.GetComponent(typeof(TransitionManager))).Opacity1Transition( 0.3f,  this.owner.BigBackgroundTop_go,  0f);
					// The coroutine waits 0.2 seconds before the burst, camera shake and bonus
					// work in state 3.
					return Yield(3, new WaitForSeconds( 0.2f));
				case 3:
					// catBody is found by name in the scene, so an object named catBody must exist
					// for the burst to have a target.
					this.catBody = GameObject.Find( "catBody");
					((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).FxYellowBurst( 50,  this.catBody,  250,  50,  false);
					((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySendGuiExplo1();
					((TransitionManager) ((Component) Camera.main).GetComponent(typeof(TransitionManager))).ShakeCamera( Camera.main,  0.2f,  0.008f);
					// rarityString is compared with the owner's five rarity strings, and the match
					// picks an index from 0 to 4 for both the color and the bonus pair. For
					// example, the rare string gives SkinSkillSetColor(2) and the pair
					// firstBonus[2], secondBonus[2]. If none matches, neither call is made.
					if (this.owner.rarityString == this.owner.basicRarity_str)
					{
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SkinSkillSetColor(0);
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetSkinBonus( new UnityScript.Lang.Array(new object[]{ this.firstBonus[0],  this.secondBonus[0]}));
					}
					if (this.owner.rarityString == this.owner.commonRarity_str)
					{
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SkinSkillSetColor(1);
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetSkinBonus( new UnityScript.Lang.Array(new object[]{ this.firstBonus[1],  this.secondBonus[1]}));
					}
					if (this.owner.rarityString == this.owner.rareRarity_str)
					{
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SkinSkillSetColor(2);
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetSkinBonus( new UnityScript.Lang.Array(new object[]{ this.firstBonus[2],  this.secondBonus[2]}));
					}
					if (this.owner.rarityString == this.owner.epicRarity_str)
					{
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SkinSkillSetColor(3);
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetSkinBonus( new UnityScript.Lang.Array(new object[]{ this.firstBonus[3],  this.secondBonus[3]}));
					}
					if (this.owner.rarityString == this.owner.legendaryRarity_str)
					{
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SkinSkillSetColor(4);
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).SetSkinBonus( new UnityScript.Lang.Array(new object[]{ this.firstBonus[4],  this.secondBonus[4]}));
					}
					// Music stops and HideMenu starts, then the enumerator waits 4 seconds before
					// setting the pause options.
					this.owner.StopStartMusic();
					this.owner.StartCoroutine( this.owner.HideMenu());
					return Yield(4, new WaitForSeconds( 4f));
				case 4:
					// TutorialPause at 1 passes false to both pause switches. Any other value,
					// including a missing key, which PlayerPrefs reads as 0, passes true.
					if (PlayerPrefs.GetInt("TutorialPause") == 1)
					{
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).GetIsOpenOptionsBox2D( false);
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).GetIsOpenHomePause( false);
					}
					else
					{
						MonoBehaviour.print( "开启暂停设置了");
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).GetIsOpenOptionsBox2D( true);
						((GameManager) this.owner.gameObject.GetComponent(typeof(GameManager))).GetIsOpenHomePause( true);
					}
					YieldDefault(1);
					return false;
				}
				// First step: StaminaMinus runs as its own coroutine, and the start menu is locked
				// and marked hidden before the shop objects are destroyed.
				this.owner.StartCoroutine( ((StaminaManager) this.owner.gameObject.GetComponent(typeof(StaminaManager))).StaminaMinus());
				this.owner.startMenuBtnsOn_bol = false;
				this.owner.menuHidden_bol = true;
				this.owner.ShowPlusBtn( false);
				UnityEngine.Object.Destroy( this.owner.popupCatTempObj);
				UnityEngine.Object.Destroy( this.owner.bottomMenuHolder_holder);
				UnityEngine.Object.Destroy( this.owner.skinPopExc_go);
				// Each object in this group is destroyed only when it is set; the ones above and
				// below the group are destroyed without a check.
				if (this.owner.lockSkinsShop != null)
				{
					UnityEngine.Object.Destroy( this.owner.lockSkinsShop);
				}
				if (this.owner.lockSkillUpgrade != null)
				{
					UnityEngine.Object.Destroy( this.owner.lockSkillUpgrade);
				}
				if (this.owner.skinsInfoFish_go != null)
				{
					UnityEngine.Object.Destroy( this.owner.skinsInfoFish_go);
				}
				if (this.owner.staminaInfo_go != null)
				{
					UnityEngine.Object.Destroy( this.owner.staminaInfo_go);
				}
				if (this.owner.shinePedestal_go != null)
				{
					UnityEngine.Object.Destroy( this.owner.shinePedestal_go);
				}
				if (this.owner.shopBtn_go != null)
				{
					UnityEngine.Object.Destroy( this.owner.shopBtn_go);
				}
				if (this.owner.skillBtn_go != null)
				{
					UnityEngine.Object.Destroy( this.owner.skillBtn_go);
				}
				if (this.owner.vendorInfoFish_go != null)
				{
					UnityEngine.Object.Destroy( this.owner.vendorInfoFish_go);
				}
				if (this.owner.chestInfo_go != null)
				{
					UnityEngine.Object.Destroy( this.owner.chestInfo_go);
				}
				if (this.owner.skillInfoFish_go != null)
				{
					UnityEngine.Object.Destroy( this.owner.skillInfoFish_go);
				}
				UnityEngine.Object.Destroy( this.owner.UpgradesTop_obj);
				UnityEngine.Object.Destroy( this.owner.UpgradesBottom_obj);
				UnityEngine.Object.Destroy( this.owner.Background);
				((AudioSourceController) this.owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlaySwordKling();
				((SkillLevelManager) this.owner.gameObject.GetComponent(typeof(SkillLevelManager))).CastSkillRules();
				// PlayerPrefs are saved before the 0.01 second wait that leads to skin selection
				// in state 2.
				PlayerPrefs.Save();
				return Yield(2, new WaitForSeconds( 0.01f));
			}
		}
	}
}
