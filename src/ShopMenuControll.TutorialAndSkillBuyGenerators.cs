using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ShopMenuControll : MonoBehaviour
{
#if false // Boo generator only half there; nothing creates it
	internal sealed partial class nb : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class nc : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Flow: wait afterLockWait, fade out mask 6 and fade in info 6, wait 1 s, then clear
			/// the skill 8 focus flag, save, and enable button 6.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						((TransitionManager)cdy.skillMasks_goa[6].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, cdy.skillMasks_goa[6], 0);
						((TransitionManager)cdy.skillInfo_goa[6].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5f, cdy.skillInfo_goa[6], 1);
						return Yield(3, new WaitForSeconds(1));
					case 3:
						((LevelProgressManager)((Component)cdy).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill8Focus = false;
						((LevelProgressManager)((Component)cdy).gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
						((BoxCollider2D)cdy.skillBtns_goa[6].GetComponent(typeof(BoxCollider2D))).enabled = true;
						YieldDefault(1);
						return false;
					default:
						return Yield(2, new WaitForSeconds(cdy.afterLockWait));
				}
			}
		}
	}
#endif

	[Serializable]
	internal sealed class LockFunc8Generator : GenericGenerator<WaitForSeconds>
	{
		internal ShopMenuControll owner;

		public LockFunc8Generator(ShopMenuControll self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new LockFunc8Enumerator(owner);
		}

		[Serializable]
		internal sealed class LockFunc8Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal ShopMenuControll owner;

			public LockFunc8Enumerator(ShopMenuControll self_)
			{
				owner = self_;
			}

			/// <summary>
			/// Same unlock sequence as for index 6, applied to index 7 and the skill 9 focus flag.
			/// The collider is enabled last, so the button cannot be tapped during the fade.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						((TransitionManager)owner.skillMasks_goa[7].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5f, owner.skillMasks_goa[7], 0);
						((TransitionManager)owner.skillInfo_goa[7].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5f, owner.skillInfo_goa[7], 1);
						return Yield(3, new WaitForSeconds(1));
					case 3:
						((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill9Focus = false;
						((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
						((BoxCollider2D)owner.skillBtns_goa[7].GetComponent(typeof(BoxCollider2D))).enabled = true;
						YieldDefault(1);
						return false;
					default:
						return Yield(2, new WaitForSeconds(owner.afterLockWait));
				}
			}
		}
	}

	[Serializable]
	internal sealed class UiCallbackFunc3Generator : GenericGenerator<WaitForSeconds>
	{
		internal ShopMenuControll owner;

		public UiCallbackFunc3Generator(ShopMenuControll self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new UiCallbackFunc3Enumerator(owner);
		}

		[Serializable]
		internal sealed class UiCallbackFunc3Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject[] foundObjects;

			internal GameObject otherFoundObject;

			internal GameObject[] otherFoundObjects;

			internal GameObject foundObject;

			internal int index;

			internal GameObject[] objects;

			internal int count;

			internal int otherIndex;

			internal GameObject[] otherObjects;

			internal int otherCount;

			internal ShopMenuControll owner;

			public UiCallbackFunc3Enumerator(ShopMenuControll self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						MonoBehaviour.print(RuntimeServices.op_Addition("UI CALLBACK 3 FOCUS SKILL IS:", owner.focusSkill));
						MonoBehaviour.print(RuntimeServices.op_Addition("checking for focus:", owner.focusSkill));
						// Each focusSkill value clears one beforeSkillNFocus flag; value 2 maps to
						// skill 3, so no skill-2 flag is cleared here. Values outside 1 to 8 clear
						// nothing but are still saved.
						if (owner.focusSkill == 1)
						{
							((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill1Focus = false;
						}
						if (owner.focusSkill == 2)
						{
							((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill3Focus = false;
						}
						if (owner.focusSkill == 3)
						{
							((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill4Focus = false;
						}
						if (owner.focusSkill == 4)
						{
							((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill5Focus = false;
						}
						if (owner.focusSkill == 5)
						{
							((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill6Focus = false;
						}
						if (owner.focusSkill == 6)
						{
							((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill7Focus = false;
						}
						if (owner.focusSkill == 7)
						{
							((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill8Focus = false;
						}
						if (owner.focusSkill == 8)
						{
							((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill9Focus = false;
							MonoBehaviour.print("explosion unlocked and tutorial is over");
						}
						((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
						// Both branches remove the root-level focusBlock objects and show
						// moneyPlusBtn; only value 1 also sets buttonsActive_bol.
						if (owner.focusSkill == 1)
						{
							owner.startMenuBtnsOn_bol = true;
							owner.buttonsActive_bol = true;
							foundObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
							index = 0;
							objects = foundObjects;
							count = objects.Length;
							for (; index < count; index++)
							{
								// Only root objects are destroyed; a focusBlock that has a parent
								// is kept. The bool check skips objects that were already
								// destroyed.
								if ((bool)objects[index] && objects[index].transform.parent == null && objects[index].name.Contains("focusBlock"))
								{
									UnityEngine.Object.Destroy(objects[index]);
								}
							}
							owner.moneyPlusBtn.SetActive(true);
						}
						else
						{
							MonoBehaviour.print("search for block2");
							otherFoundObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
							otherIndex = 0;
							otherObjects = otherFoundObjects;
							otherCount = otherObjects.Length;
							for (; otherIndex < otherCount; otherIndex++)
							{
								if ((bool)otherObjects[otherIndex] && otherObjects[otherIndex].transform.parent == null && otherObjects[otherIndex].name.Contains("focusBlock"))
								{
									UnityEngine.Object.Destroy(otherObjects[otherIndex]);
								}
							}
							owner.moneyPlusBtn.SetActive(true);
						}
						owner.startMenuBtnsOn_bol = true;
						YieldDefault(1);
						return false;
					default:
						// Menu buttons are turned off for the one-second wait and turned back on
						// in state 2, after the focus flags are cleared and saved.
						owner.startMenuBtnsOn_bol = false;
						return Yield(2, new WaitForSeconds(1));
				}
			}
		}
	}

	[Serializable]
	internal sealed class UiCallbackFunc1Generator : GenericGenerator<WaitForSeconds>
	{
		internal ShopMenuControll owner;

		public UiCallbackFunc1Generator(ShopMenuControll self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new UiCallbackFunc1Enumerator(owner);
		}

		[Serializable]
		internal sealed class UiCallbackFunc1Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject[] foundObjects;

			internal GameObject foundObject;

			internal int index;

			internal GameObject[] objects;

			internal int count;

			internal ShopMenuControll owner;

			public UiCallbackFunc1Enumerator(ShopMenuControll self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						MonoBehaviour.print("search3");
						// FindObjectsOfType returns active objects only, so an inactive focusBlock
						// stays in the scene.
						foundObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
						index = 0;
						objects = foundObjects;
						count = objects.Length;
						for (; index < count; index++)
						{
							if ((bool)objects[index] && objects[index].transform.parent == null && objects[index].name.Contains("focusBlock"))
							{
								UnityEngine.Object.Destroy(objects[index]);
							}
						}
						owner.moneyPlusBtn.SetActive(true);
						// Focus moves to the play button, and the flag is saved 0.3 s later in
						// state 3.
						owner.StartCoroutine(((ElementFocusController)((Component)owner).gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(owner.playBtn, "left"));
						return Yield(3, new WaitForSeconds(0.3f));
					case 3:
						((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill1Focus = false;
						((LevelProgressManager)((Component)owner).gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
						owner.startMenuBtnsOn_bol = true;
						YieldDefault(1);
						return false;
					default:
						owner.startMenuBtnsOn_bol = false;
						return Yield(2, new WaitForSeconds(1));
				}
			}
		}
	}

	[Serializable]
	internal sealed class UiCallbackFunc2Generator : GenericGenerator<WaitForSeconds>
	{
		internal ShopMenuControll owner;

		public UiCallbackFunc2Generator(ShopMenuControll self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new UiCallbackFunc2Enumerator(owner);
		}

		[Serializable]
		internal sealed class UiCallbackFunc2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal ShopMenuControll owner;

			public UiCallbackFunc2Enumerator(ShopMenuControll self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// Grants 1000 coins, then waits 3.4 s so the coin effect can finish before
						// focus moves to the buy button.
						owner.StartCoroutine(((MoneyBoostPopup)((Component)owner).gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(1000));
						return Yield(3, new WaitForSeconds(3.4f));
					case 3:
						owner.StartCoroutine(((ElementFocusController)((Component)owner).gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(owner.buyBtn, "right"));
						owner.startMenuBtnsOn_bol = true;
						// Marks that the next UI button callback is step 3 of the tutorial.
						owner.waitingForUIBtnCallbakc = 3;
						YieldDefault(1);
						return false;
					default:
						return Yield(2, new WaitForSeconds(1));
				}
			}
		}
	}

	[Serializable]
	internal sealed class BuySkillPositiveGenerator : GenericGenerator<WaitForSeconds>
	{
		internal ShopMenuControll owner;

		public BuySkillPositiveGenerator(ShopMenuControll self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new BuySkillPositiveEnumerator(owner);
		}

		[Serializable]
		internal sealed class BuySkillPositiveEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int moneyChange;

			internal UnityScript.Lang.Array skillInfo;

			internal int levelNumber;

			internal string levelText;

			internal ShopMenuControll owner;

			public BuySkillPositiveEnumerator(ShopMenuControll self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						((GameManager)((Component)owner).gameObject.GetComponent(typeof(GameManager))).FxCoinBurst(20, owner.buyBtn, 270, 50, true);
						((AudioSourceController)owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCrystalAppear();
						return Yield(3, new WaitForSeconds(0.4f));
					case 3:
						// skillsLvlArray is 0-based while focusSkill starts at 1, hence focusSkill
						// - 1; levelIcons is indexed by level - 1, so a stored level of 0 would
						// index -1 and throw.
						levelNumber = RuntimeServices.UnboxInt32(((SkillLevelManager)((Component)owner).gameObject.GetComponent(typeof(SkillLevelManager))).skillsLvlArray[owner.focusSkill - 1]);
						owner.StartCoroutine(owner.SkillLvlAnimate(owner.levelIcons[levelNumber - 1]));
						return Yield(4, new WaitForSeconds(0.4f));
					case 4:
						// The yellow burst only runs on "mid" or "high" graphics; the shake always
						// runs.
						if (owner.graphicQuality == "mid" || owner.graphicQuality == "high")
						{
							((GameManager)((Component)owner).gameObject.GetComponent(typeof(GameManager))).FxYellowBurst(50, owner.levelIcons[levelNumber - 1], 200, 50, true);
						}
						((GameManager)((Component)owner).gameObject.GetComponent(typeof(GameManager))).ShakeSmallNoConflict();
						return Yield(5, new WaitForSeconds(0.25f));
					case 5:
						// Applies the skillInfo captured after the level-up; the level icon has
						// already animated in state 3 from the saved level.
						UpdateSkillTexts();
						return Yield(6, new WaitForSeconds(0.65f));
					case 6:
						owner.ShowSkillLvlPopup();
						YieldDefault(1);
						return false;
					default:
						// Runs on the first MoveNext: the purchase is applied here before any
						// effect plays, so the price text is read while it still shows the cost of
						// the level being bought.
						owner.tempCurrSkillPower_str = ((TextMesh)owner.skillCurrPower.GetComponent(typeof(TextMesh))).text;
						owner.startMenuBtnsOn_bol = false;
						((TransitionManager)owner.buyBtn.GetComponent(typeof(TransitionManager))).ShakeObject(owner.buyBtn, 0.08f, 0.004f);
						((MoneyBoostPopup)((Component)owner).gameObject.GetComponent(typeof(MoneyBoostPopup))).MoneyMinus(UnityBuiltins.parseInt(((TextMesh)owner.skillPrice.GetComponent(typeof(TextMesh))).text));
						((AudioSourceController)owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCoinsMany();
						((SkillLevelManager)((Component)owner).gameObject.GetComponent(typeof(SkillLevelManager))).SkillLevelUp(owner.focusSkill);
						((SkillLevelManager)((Component)owner).gameObject.GetComponent(typeof(SkillLevelManager))).SkillLevelSave();
						((AchievmentsManager)((Component)owner).gameObject.GetComponent(typeof(AchievmentsManager))).UpgradePlus();
						// Same label parsed again and negated, e.g. a price of 250 saves a change
						// of -250; it still holds the old price because the texts refresh only in
						// state 5.
						moneyChange = -UnityBuiltins.parseInt(((TextMesh)owner.skillPrice.GetComponent(typeof(TextMesh))).text);
						owner.SaveMoneyFixAmount(moneyChange);
						// Captured now, after SkillLevelUp and SkillLevelSave, so state 5 shows
						// the new level; index 2 is the level text, 3 the price, 4 and 5 the
						// current and next power.
						skillInfo = ((SkillLevelManager)((Component)owner).gameObject.GetComponent(typeof(SkillLevelManager))).GetSkillInfo(owner.focusSkill);
						return Yield(2, new WaitForSeconds(0.1f));
				}
			}

			/// <summary>
			/// Coerces the items of the untyped UnityScript Array into strings through the Boo
			/// runtime.
			/// </summary>
			private static string AsString(object value)
			{
				if (!(value is string))
				{
					value = RuntimeServices.Coerce(value, typeof(string));
				}
				return (string)value;
			}

			private void PinkBurst(GameObject target)
			{
				// Pink bursts follow the same quality rule as the yellow burst; on any other
				// graphicQuality value only the shakes are seen.
				if (owner.graphicQuality == "mid" || owner.graphicQuality == "high")
				{
					((GameManager)((GameManager)((Component)owner).gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(20, target, 150, 50, true);
				}
			}

			private void UpdateSkillTexts()
			{
				levelText = AsString(skillInfo[2]);
				// "NOT OWNED" is shown as is; any other value becomes "n/10", e.g. "4" shows as
				// "4/10".
				if (levelText != "NOT OWNED")
				{
					levelText = RuntimeServices.op_Addition(levelText, "/10");
				}
				((TextMesh)owner.skillLevel.GetComponent(typeof(TextMesh))).text = levelText;
				((TextMesh)owner.skillCurrPower.GetComponent(typeof(TextMesh))).text = AsString(skillInfo[4]);
				((TextMesh)owner.skillNextPower.GetComponent(typeof(TextMesh))).text = AsString(skillInfo[5]);
				((TextMesh)owner.skillPrice.GetComponent(typeof(TextMesh))).text = AsString(skillInfo[3]);
				MonoBehaviour.print(RuntimeServices.op_Addition("skillSelcectNum", levelNumber));
				// At level 10 or above the price is hidden and the max-level info is shown
				// instead, so no further price is displayed.
				if (levelNumber >= 10)
				{
					owner.maxlvlBtnInfo_go.SetActive(true);
					owner.skillPrice.SetActive(false);
				}
				else
				{
					owner.maxlvlBtnInfo_go.SetActive(false);
					owner.skillPrice.SetActive(true);
				}
				((TextMesh)owner.skillInfo_goa[owner.focusSkill - 1].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(((SkillLevelManager)((Component)owner).gameObject.GetComponent(typeof(SkillLevelManager))).skillsLvlArray[owner.focusSkill - 1], "/10");
				PinkBurst(owner.skillInfo_goa[owner.focusSkill - 1]);
				((TransitionManager)owner.skillInfo_goa[owner.focusSkill - 1].GetComponent(typeof(TransitionManager))).ShakeObject(owner.skillLevel, 0.08f, 0.004f);
				((TransitionManager)owner.skillLevel.GetComponent(typeof(TransitionManager))).ShakeObject(owner.skillLevel, 0.08f, 0.004f);
				PinkBurst(owner.skillLevel);
				((TransitionManager)owner.skillCurrPower.GetComponent(typeof(TransitionManager))).ShakeObject(owner.skillCurrPower, 0.08f, 0.004f);
				PinkBurst(owner.skillCurrPower);
				((TransitionManager)owner.skillNextPower.GetComponent(typeof(TransitionManager))).ShakeObject(owner.skillNextPower, 0.08f, 0.004f);
				PinkBurst(owner.skillNextPower);
				((TransitionManager)owner.skillDesc.GetComponent(typeof(TransitionManager))).ShakeObject(owner.skillDesc, 0.08f, 0.004f);
				PinkBurst(owner.skillDesc);
				((TransitionManager)owner.skillIcoBotHolder.GetComponent(typeof(TransitionManager))).ShakeObject(owner.skillIcoBotHolder, 0.08f, 0.004f);
				PinkBurst(owner.skillIcoBotHolder);
				((TransitionManager)owner.skillName.GetComponent(typeof(TransitionManager))).ShakeObject(owner.skillName, 0.08f, 0.004f);
				PinkBurst(owner.skillName);
			}
		}
	}

	[Serializable]
	internal sealed class BuySkillNegative2Generator : GenericGenerator<WaitForSeconds>
	{
		internal ShopMenuControll owner;

		public BuySkillNegative2Generator(ShopMenuControll self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new BuySkillNegative2Enumerator(owner);
		}

		[Serializable]
		internal sealed class BuySkillNegative2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal ShopMenuControll owner;

			public BuySkillNegative2Enumerator(ShopMenuControll self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						owner.startMenuBtnsOn_bol = true;
						YieldDefault(1);
						return false;
					default:
						// Buttons stay off for the 0.6 s press animation and are turned back on in
						// state 2.
						owner.startMenuBtnsOn_bol = false;
						((TransitionManager)owner.buyBtn.GetComponent(typeof(TransitionManager))).ShakeObject(owner.buyBtn, 0.1f, 0.006f);
						((AudioSourceController)owner.audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickSpecial();
						return Yield(2, new WaitForSeconds(0.6f));
				}
			}
		}
	}

	[Serializable]
	internal sealed class HidePopupSkinsGenerator : GenericGenerator<WaitForSeconds>
	{
		internal ShopMenuControll owner;

		public HidePopupSkinsGenerator(ShopMenuControll self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new HidePopupSkinsEnumerator(owner);
		}

		[Serializable]
		internal sealed class HidePopupSkinsEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal ShopMenuControll owner;

			public HidePopupSkinsEnumerator(ShopMenuControll self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						((BoxCollider2D)owner.skinPopupCloseBtn.GetComponent(typeof(BoxCollider2D))).enabled = false;
						((BoxCollider2D)owner.skinPopupCloseBtn2.GetComponent(typeof(BoxCollider2D))).enabled = false;
						YieldDefault(1);
						return false;
					default:
						// spamBtnSkinpopBlocker_bol blocks repeated close taps. It is only ever
						// set to true here, so a later close needs it reset somewhere else.
						if (owner.spamBtnSkinpopBlocker_bol)
						{
							YieldDefault(1);
							return false;
						}
						owner.spamBtnSkinpopBlocker_bol = true;
						owner.StartCoroutine(((SkinMenuPopupController)owner.skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).HidePopup());
						((TransitionManager)owner.skinPopupCloseBtn.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.3f, owner.skinPopupCloseBtn, 0);
						((TransitionManager)owner.skinPopupCloseBtn2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.3f, owner.skinPopupCloseBtn2, 0);
						return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class CheckTouchGenerator : GenericGenerator<WaitForSeconds>
	{
		internal object pos;

		internal ShopMenuControll owner;

		public CheckTouchGenerator(object pos, ShopMenuControll self_)
		{
			this.pos = pos;
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new CheckTouchEnumerator(pos, owner);
		}

		[Serializable]
		internal sealed partial class CheckTouchEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Vector3 worldPos;

			internal Vector2 unusedTouchPos;

			internal Vector3 worldPos2;

			internal Vector2 unusedTouchPos2;

			internal Vector2 touchPos;

			internal Vector2 touchPos2;

			internal Collider2D hit;

			internal Collider2D hit2;

			internal AsyncOperation sceneLoad;

			internal object pos;

			internal ShopMenuControll owner;

			public CheckTouchEnumerator(object pos, ShopMenuControll self_)
			{
				this.pos = pos;
				owner = self_;
			}
		}
	}
}
