/*
 * Drives the skill tutorial and the purchase flow of the shop menu. The LockFunc coroutines reveal
 * one skill slot each. Each then either hands the tutorial on through waitingForUIBtnCallbakc or
 * clears a before...Focus flag and saves progress. UiBtnCallback and PopupSkillLvlCloseFunc route
 * numbered steps to UiCallbackFunc1 to 3, which remove focusBlock overlays, move focus and clear
 * flags. buySkillClick chooses between the max-level shake, the coin shop popup and
 * buySkillPositive, which charges the price, levels up the skill, refreshes the panel and opens
 * the level-up popup. startMenuBtnsOn_bol is the shared gate these methods close during animations
 * and reopen afterwards.
 */
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class ShopMenuControll : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Reveals slot 0 after afterLockWait: its mask and the shared skillsMask get opacity
	/// transitions toward 0 and its label toward 1, all with a 0.5 argument. UiCallbackFunc2 starts
	/// in the same frame, and skillsMask is destroyed only after a 0.5 s wait so its transition has
	/// that time to run.
	/// </summary>
	public System.Collections.IEnumerator LockFunc1()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)skillMasks_goa[0].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillMasks_goa[0], 0);
		((TransitionManager)skillInfo_goa[0].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5F, skillInfo_goa[0], 1);
		((TransitionManager)skillsMask.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillsMask, 0);
		StartCoroutine(UiCallbackFunc2());
		yield return new UnityEngine.WaitForSeconds(0.5F);
		global::UnityEngine.Object.Destroy(((global::UnityEngine.Object)(skillsMask)));
	}
	/// <summary>
	/// Same reveal for slot 1, followed by one more second of waiting. Then waitingForUIBtnCallbakc
	/// is set to 2, input is reopened, the slot's collider is enabled and focus is moved to its
	/// button with the side right.
	/// </summary>
	public System.Collections.IEnumerator LockFunc2()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)skillMasks_goa[1].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillMasks_goa[1], 0);
		((TransitionManager)skillInfo_goa[1].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5F, skillInfo_goa[1], 1);
		yield return new UnityEngine.WaitForSeconds(1);
		waitingForUIBtnCallbakc = 2;
		startMenuBtnsOn_bol = true;
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[1].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
		StartCoroutine(((ElementFocusController)gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(skillBtns_goa[1], "right"));
	}
	/// <summary>
	/// Identical to LockFunc2 for slot 2, except that focus starts before the collider is enabled;
	/// both happen in the same frame.
	/// </summary>
	public System.Collections.IEnumerator LockFunc3()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)skillMasks_goa[2].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillMasks_goa[2], 0);
		((TransitionManager)skillInfo_goa[2].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5F, skillInfo_goa[2], 1);
		yield return new UnityEngine.WaitForSeconds(1);
		waitingForUIBtnCallbakc = 2;
		startMenuBtnsOn_bol = true;
		StartCoroutine(((ElementFocusController)gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(skillBtns_goa[2], "right"));
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[2].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
	}
	/// <summary>
	/// From slot 3 on, no tutorial step is handed on: after the reveal, the slot's flag is cleared
	/// and saved directly. LockFunc n clears beforeSkill(n+1)Focus, here beforeSkill5Focus. That is
	/// the flag SetMenuLevelState checks for skillBtns_goa[3], so the slot stays open on the next
	/// load.
	/// </summary>
	public System.Collections.IEnumerator LockFunc4()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)skillMasks_goa[3].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillMasks_goa[3], 0);
		((TransitionManager)skillInfo_goa[3].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5F, skillInfo_goa[3], 1);
		yield return new UnityEngine.WaitForSeconds(1);
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill5Focus = false;
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[3].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
	}
	/// <summary>
	/// Reveals slot 4 and saves beforeSkill6Focus as false; the collider and the save happen in the
	/// same frame, so their order does not change the outcome.
	/// </summary>
	public System.Collections.IEnumerator LockFunc5()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)skillMasks_goa[4].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillMasks_goa[4], 0);
		((TransitionManager)skillInfo_goa[4].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5F, skillInfo_goa[4], 1);
		yield return new UnityEngine.WaitForSeconds(1);
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[4].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill6Focus = false;
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
	}
	/// <summary>
	/// Reveals slot 5 and saves beforeSkill7Focus as false, so SetMenuLevelState keeps this slot
	/// open on later loads.
	/// </summary>
	public System.Collections.IEnumerator LockFunc6()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)skillMasks_goa[5].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillMasks_goa[5], 0);
		((TransitionManager)skillInfo_goa[5].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5F, skillInfo_goa[5], 1);
		yield return new UnityEngine.WaitForSeconds(1);
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill7Focus = false;
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[5].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
	}
	/// <summary>
	/// Reveals slot 6 and saves beforeSkill8Focus as false, so SetMenuLevelState keeps this slot
	/// open on later loads.
	/// </summary>
	public System.Collections.IEnumerator LockFunc7()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)skillMasks_goa[6].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillMasks_goa[6], 0);
		((TransitionManager)skillInfo_goa[6].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5F, skillInfo_goa[6], 1);
		yield return new UnityEngine.WaitForSeconds(1);
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill8Focus = false;
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[6].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
	}
	/// <summary>
	/// Reveals slot 7 and saves beforeSkill9Focus as false, so SetMenuLevelState keeps this slot
	/// open on later loads.
	/// </summary>
	public System.Collections.IEnumerator LockFunc8()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)skillMasks_goa[7].GetComponent(typeof(TransitionManager))).Opacity1Transition(0.5F, skillMasks_goa[7], 0);
		((TransitionManager)skillInfo_goa[7].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.5F, skillInfo_goa[7], 1);
		yield return new UnityEngine.WaitForSeconds(1);
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill9Focus = false;
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[7].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
	}
	/// <summary>
	/// Takes the step id as a float, as sent by message; the values 1, 2 and 3 start the matching
	/// UiCallbackFunc, and any other value is ignored.
	/// </summary>
	public void UiBtnCallback(System.Single callbackid)
	{
		if (callbackid == 1) StartCoroutine(UiCallbackFunc1());
		if (callbackid == 2) StartCoroutine(UiCallbackFunc2());
		if (callbackid == 3) StartCoroutine(UiCallbackFunc3());
	}
	/// <summary>
	/// Ends the current tutorial step after a one-second pause with input blocked.
	/// </summary>
	public System.Collections.IEnumerator UiCallbackFunc3()
	{
		startMenuBtnsOn_bol = false;
		yield return new UnityEngine.WaitForSeconds(1);
		print(RuntimeServices.op_Addition("UI CALLBACK 3 FOCUS SKILL IS:", (object)focusSkill));
		print(RuntimeServices.op_Addition("checking for focus:", (object)focusSkill));
		// focusSkill 1 clears beforeSkill1Focus, and each higher value n clears
		// beforeSkill(n+1)Focus, e.g. 2 clears beforeSkill3Focus; beforeSkill2Focus is not set
		// here. Values outside 1 to 8 clear nothing, but the state is still saved.
		if (focusSkill == 1) ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill1Focus = false;
		if (focusSkill == 2) ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill3Focus = false;
		if (focusSkill == 3) ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill4Focus = false;
		if (focusSkill == 4) ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill5Focus = false;
		if (focusSkill == 5) ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill6Focus = false;
		if (focusSkill == 6) ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill7Focus = false;
		if (focusSkill == 7) ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill8Focus = false;
		if (focusSkill == 8)
		{
			((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill9Focus = false;
			print("explosion unlocked and tutorial is over");
		}
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		// Both branches remove every root object whose name contains focusBlock and show
		// moneyPlusBtn; only step 1 also sets buttonsActive_bol.
		if (focusSkill == 1)
		{
			startMenuBtnsOn_bol = true;
			buttonsActive_bol = true;
			global::UnityEngine.GameObject[] gos = ((global::UnityEngine.GameObject[])(global::UnityEngine.Object.FindObjectsOfType(typeof(global::UnityEngine.GameObject))));
			foreach (UnityEngine.GameObject go in gos)
			{
				// The bool conversion is Unity's liveness test, so objects Unity reports as
				// destroyed are skipped. Only objects without a parent are matched, so child
				// objects with that name stay.
				if (((bool)(go))) if (go.transform.parent == null) if (go.name.Contains("focusBlock")) global::UnityEngine.Object.Destroy(((global::UnityEngine.Object)(go)));
			}
			moneyPlusBtn.SetActive(true);
		}
		else
		{
			print("search for block2");
			global::UnityEngine.GameObject[] gos2 = ((global::UnityEngine.GameObject[])(global::UnityEngine.Object.FindObjectsOfType(typeof(global::UnityEngine.GameObject))));
			foreach (UnityEngine.GameObject go in gos2)
			{
				if (((bool)(go))) if (go.transform.parent == null) if (go.name.Contains("focusBlock")) global::UnityEngine.Object.Destroy(((global::UnityEngine.Object)(go)));
			}
			moneyPlusBtn.SetActive(true);
		}
		// Input is reopened last, after the flags have been saved.
		startMenuBtnsOn_bol = true;
	}
	public void GetPopMoneyBuyPlayAD(System.String tmp)
	{
		// Relays the string by SendMessage to moneyPlusBtn, whose ShowShopPopupPlayAD handler does
		// the work.
		moneyPlusBtn.SendMessage("ShowShopPopupPlayAD", tmp);
	}
	public void GetShowShopPopupMoneyBuy(System.String tmp)
	{
		// Relays the string by SendMessage to moneyPlusBtn, whose ShowShopPopupMoneyBuy handler
		// does the work.
		moneyPlusBtn.SendMessage("ShowShopPopupMoneyBuy", tmp);
	}
	/// <summary>
	/// Maps a completed purchase id to its reward. The five coin ids add 10000, 22000, 36000, 52000
	/// or 70000 coins through MoneyBoostPopup.CoinAdd. The doublecoins and noads ids set a
	/// PlayerPrefs key to 1, and unknown ids do nothing.
	/// </summary>
	public void GetBillingPayCallBack(System.String strParam)
	{
		if (strParam == "lkpp_coins1")
		{
			StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(10000));
		}
		else
		{
			if (strParam == "lkpp_coins2")
			{
				StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(22000));
			}
			else
			{
				if (strParam == "lkpp_coins3")
				{
					StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(36000));
				}
				else
				{
					if (strParam == "lkpp_coins4")
					{
						StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(52000));
					}
					else
					{
						if (strParam == "lkpp_coins5")
						{
							StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(70000));
						}
						else
						{
							if (strParam == "lkpp_doublecoins")
							{
								// PlayerPrefs.Save writes the key to storage at once; the matching
								// button is then hidden by message.
								UnityEngine.PlayerPrefs.SetInt("ShopDoubleCoin", 1);
								UnityEngine.PlayerPrefs.Save();
								moneyPlusBtn.SendMessage("HideDoubleCoin");
							}
							else
							{
								if (strParam == "lkpp_noads")
								{
									// The no-ads purchase follows the same pattern: the ShopNotADS
									// key is set to 1, written out immediately and its button
									// hidden.
									UnityEngine.PlayerPrefs.SetInt("ShopNotADS", 1);
									UnityEngine.PlayerPrefs.Save();
									moneyPlusBtn.SendMessage("HideNotADS");
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// First tutorial step after the level-up popup closes. After a one-second pause it removes the
	/// focusBlock overlays and moves focus to playBtn from the left. 0.3 s later it clears and
	/// saves beforeSkill1Focus before reopening input.
	/// </summary>
	public System.Collections.IEnumerator UiCallbackFunc1()
	{
		startMenuBtnsOn_bol = false;
		yield return new UnityEngine.WaitForSeconds(1);
		print("search3");
		global::UnityEngine.GameObject[] gos = ((global::UnityEngine.GameObject[])(global::UnityEngine.Object.FindObjectsOfType(typeof(global::UnityEngine.GameObject))));
		foreach (UnityEngine.GameObject go in gos)
		{
			if (((bool)(go))) if (go.transform.parent == null) if (go.name.Contains("focusBlock")) global::UnityEngine.Object.Destroy(((global::UnityEngine.Object)(go)));
		}
		moneyPlusBtn.SetActive(true);
		StartCoroutine(((ElementFocusController)gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(playBtn, "left"));
		yield return new UnityEngine.WaitForSeconds(0.3F);
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill1Focus = false;
		((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		startMenuBtnsOn_bol = true;
	}
	/// <summary>
	/// Started by LockFunc1. After a second it grants 1000 coins, waits 3.4 s and moves focus to
	/// buyBtn. It then sets waitingForUIBtnCallbakc to 3, so the next close of the level-up popup
	/// runs UiCallbackFunc3.
	/// </summary>
	public System.Collections.IEnumerator UiCallbackFunc2()
	{
		yield return new UnityEngine.WaitForSeconds(1);
		StartCoroutine(((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(1000));
		yield return new UnityEngine.WaitForSeconds(3.4F);
		StartCoroutine(((ElementFocusController)gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(buyBtn, "right"));
		startMenuBtnsOn_bol = true;
		waitingForUIBtnCallbakc = 3;
	}
	/// <summary>
	/// focusBtnNym 0 to 7 selects which saved skill level to check; for any other value
	/// focusSkillLvl keeps whatever value it held before.
	/// </summary>
	public void buySkillClick()
	{
		if (focusBtnNym == 0) focusSkillLvl = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).redLaserLvl;
		if (focusBtnNym == 1) focusSkillLvl = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).blueSphereLvl;
		if (focusBtnNym == 2) focusSkillLvl = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).splashLvl;
		if (focusBtnNym == 3) focusSkillLvl = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).shieldLvl;
		if (focusBtnNym == 4) focusSkillLvl = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).beamLvl;
		if (focusBtnNym == 5) focusSkillLvl = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).cooldownLvl;
		if (focusBtnNym == 6) focusSkillLvl = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).voidLvl;
		if (focusBtnNym == 7) focusSkillLvl = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).explosionLvl;
		// A skill at level 10 or more gets only the shake feedback and no purchase.
		if (focusSkillLvl >= 10) StartCoroutine(buySkillNegative2());
		else
		{
			// Price and balance are both parsed back from the displayed TextMesh texts, so those
			// labels must hold plain integers. E.g. a price of 500 against a balance of 300 opens
			// the coin shop, while 500 against 500 buys.
			if (UnityBuiltins.parseInt(((global::UnityEngine.TextMesh)skillPrice.GetComponent(typeof(global::UnityEngine.TextMesh))).text) > UnityBuiltins.parseInt(((global::UnityEngine.TextMesh)globalMoneyCount_txt.GetComponent(typeof(global::UnityEngine.TextMesh))).text))
			{
				buySkillNegative();
			}
			else
			{
				StartCoroutine(buySkillPositive());
			}
		}
	}
	public System.Collections.IEnumerator buySkillPositive()
	{
		// The power text is kept before the upgrade so the level-up popup can show the old value
		// next to the new one.
		tempCurrSkillPower_str = ((global::UnityEngine.TextMesh)skillCurrPower.GetComponent(typeof(global::UnityEngine.TextMesh))).text;
		startMenuBtnsOn_bol = false;
		((TransitionManager)buyBtn.GetComponent(typeof(TransitionManager))).ShakeObject(buyBtn, 0.08F, 0.004F);
		((MoneyBoostPopup)gameObject.GetComponent(typeof(MoneyBoostPopup))).MoneyMinus(UnityBuiltins.parseInt(((global::UnityEngine.TextMesh)skillPrice.GetComponent(typeof(global::UnityEngine.TextMesh))).text));
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCoinsMany();
		((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).SkillLevelUp(focusSkill);
		((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).SkillLevelSave();
		((AchievmentsManager)gameObject.GetComponent(typeof(AchievmentsManager))).UpgradePlus();
		// The price label still shows the old price here; it is replaced with the next level's
		// price only further down, so moving that update above this line would change the amount
		// charged.
		System.Int32 minusamount = (-(UnityBuiltins.parseInt(((global::UnityEngine.TextMesh)skillPrice.GetComponent(typeof(global::UnityEngine.TextMesh))).text)));
		SaveMoneyFixAmount(minusamount);
		// GetSkillInfo is read after SkillLevelUp, so it describes the new level. Further down,
		// index 2 feeds the level label, 3 the price label, 4 the current power and 5 the next
		// power.
		global::UnityScript.Lang.Array sk_dataarray = ((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).GetSkillInfo(focusSkill);
		yield return new UnityEngine.WaitForSeconds(0.1F);
		((GameManager)gameObject.GetComponent(typeof(GameManager))).FxCoinBurst(20, buyBtn, 270, 50, true);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCrystalAppear();
		yield return new UnityEngine.WaitForSeconds(0.4F);
		// skillsLvlArray is indexed from 0 while focusSkill starts at 1, so focusSkill 1 reads
		// entry 0. The new level then picks the icon, e.g. level 4 animates levelIcons[3].
		System.Int32 skillSelcectNum = RuntimeServices.UnboxInt32(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).skillsLvlArray[focusSkill - 1]);
		StartCoroutine(SkillLvlAnimate(levelIcons[skillSelcectNum - 1]));
		yield return new UnityEngine.WaitForSeconds(0.4F);
		// The particle bursts run only at mid or high graphicQuality; the shakes run at every
		// setting.
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)gameObject.GetComponent(typeof(GameManager))).FxYellowBurst(50, levelIcons[skillSelcectNum - 1], 200, 50, true);
		((GameManager)gameObject.GetComponent(typeof(GameManager))).ShakeSmallNoConflict();
		yield return new UnityEngine.WaitForSeconds(0.25F);
		System.String stringlvl = ((System.String)(RuntimeServices.Coerce(sk_dataarray[2], typeof(System.String))));
		// A NOT OWNED level is shown unchanged; any number gets /10 appended, e.g. 4 becomes 4/10.
		if (stringlvl != "NOT OWNED") stringlvl = RuntimeServices.op_Addition(stringlvl, "/10");
		((global::UnityEngine.TextMesh)skillLevel.GetComponent(typeof(global::UnityEngine.TextMesh))).text = stringlvl;
		((global::UnityEngine.TextMesh)skillCurrPower.GetComponent(typeof(global::UnityEngine.TextMesh))).text = ((System.String)(RuntimeServices.Coerce(sk_dataarray[4], typeof(System.String))));
		((global::UnityEngine.TextMesh)skillNextPower.GetComponent(typeof(global::UnityEngine.TextMesh))).text = ((System.String)(RuntimeServices.Coerce(sk_dataarray[5], typeof(System.String))));
		((global::UnityEngine.TextMesh)skillPrice.GetComponent(typeof(global::UnityEngine.TextMesh))).text = ((System.String)(RuntimeServices.Coerce(sk_dataarray[3], typeof(System.String))));
		print(RuntimeServices.op_Addition("skillSelcectNum", (object)skillSelcectNum));
		// From level 10 the price label is hidden and the max-level info shown, matching the
		// level-10 check in buySkillClick.
		if (skillSelcectNum >= 10)
		{
			maxlvlBtnInfo_go.SetActive(true);
			skillPrice.SetActive(false);
		}
		else
		{
			maxlvlBtnInfo_go.SetActive(false);
			skillPrice.SetActive(true);
		}
		((global::UnityEngine.TextMesh)skillInfo_goa[focusSkill - 1].GetComponent(typeof(global::UnityEngine.TextMesh))).text = RuntimeServices.op_Addition(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).skillsLvlArray[focusSkill - 1], "/10");
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)((GameManager)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(20, skillInfo_goa[focusSkill - 1], 150, 50, true);
		((TransitionManager)skillInfo_goa[focusSkill - 1].GetComponent(typeof(TransitionManager))).ShakeObject(skillInfo_goa[focusSkill - 1], 0.08F, 0.004F);
		((TransitionManager)skillLevel.GetComponent(typeof(TransitionManager))).ShakeObject(skillLevel, 0.08F, 0.004F);
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)((GameManager)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(20, skillLevel, 150, 50, true);
		((TransitionManager)skillCurrPower.GetComponent(typeof(TransitionManager))).ShakeObject(skillCurrPower, 0.08F, 0.004F);
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)((GameManager)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(20, skillCurrPower, 150, 50, true);
		((TransitionManager)skillNextPower.GetComponent(typeof(TransitionManager))).ShakeObject(skillNextPower, 0.08F, 0.004F);
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)((GameManager)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(20, skillNextPower, 150, 50, true);
		((TransitionManager)skillDesc.GetComponent(typeof(TransitionManager))).ShakeObject(skillDesc, 0.08F, 0.004F);
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)((GameManager)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(20, skillDesc, 150, 50, true);
		((TransitionManager)skillIcoBotHolder.GetComponent(typeof(TransitionManager))).ShakeObject(skillIcoBotHolder, 0.08F, 0.004F);
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)((GameManager)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(20, skillIcoBotHolder, 150, 50, true);
		((TransitionManager)skillName.GetComponent(typeof(TransitionManager))).ShakeObject(skillName, 0.08F, 0.004F);
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)((GameManager)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(20, skillName, 150, 50, true);
		yield return new UnityEngine.WaitForSeconds(0.65F);
		ShowSkillLvlPopup();
	}
	/// <summary>
	/// Spawns the level-up popup at the prefab's own position and rotation. It passes the skill
	/// name, the power kept before the purchase, the new power and the current icon sprite.
	/// </summary>
	public void ShowSkillLvlPopup()
	{
		global::UnityEngine.GameObject goPopup = ((global::UnityEngine.GameObject)(global::UnityEngine.Object.Instantiate(((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)), ((global::UnityEngine.Vector3)(new global::UnityEngine.Vector3(((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)).transform.position.x, ((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)).transform.position.y, ((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)).transform.position.z))), ((global::UnityEngine.Quaternion)(((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)).transform.rotation))) as global::UnityEngine.GameObject));
		StartCoroutine(((SkillLvlUpPopup)goPopup.GetComponent(typeof(SkillLvlUpPopup))).ShowPopup(((global::UnityEngine.TextMesh)skillName.GetComponent(typeof(global::UnityEngine.TextMesh))).text, tempCurrSkillPower_str, ((global::UnityEngine.TextMesh)skillCurrPower.GetComponent(typeof(global::UnityEngine.TextMesh))).text, ((global::UnityEngine.SpriteRenderer)skillIcoBotHolder.GetComponent(typeof(global::UnityEngine.SpriteRenderer))).sprite));
	}
	/// <summary>
	/// Runs when the level-up popup closes. Input is reopened, then a pending tutorial step starts.
	/// Setting 999 first marks the step as consumed, so at most one of the two checks matches and
	/// none fires twice. Both branches leave input blocked, and the started step reopens it after
	/// its waits.
	/// </summary>
	public void PopupSkillLvlCloseFunc()
	{
		startMenuBtnsOn_bol = true;
		if (waitingForUIBtnCallbakc == 1)
		{
			waitingForUIBtnCallbakc = 999;
			UiBtnCallback(1);
			startMenuBtnsOn_bol = false;
		}
		if (waitingForUIBtnCallbakc == 3)
		{
			waitingForUIBtnCallbakc = 999;
			startMenuBtnsOn_bol = false;
			UiBtnCallback(3);
		}
		SetShopInfoFishes();
	}
	public void buySkillNegative()
	{
		// With too few coins the coin shop popup is opened on moneyPlusBtn by message.
		moneyPlusBtn.SendMessage("ShowShopPopup");
	}
	/// <summary>
	/// Feedback for a skill already at the cap: a stronger shake and a special click, with input
	/// blocked for 0.6 s.
	/// </summary>
	public System.Collections.IEnumerator buySkillNegative2()
	{
		startMenuBtnsOn_bol = false;
		((TransitionManager)buyBtn.GetComponent(typeof(TransitionManager))).ShakeObject(buyBtn, 0.1F, 0.006F);
		((AudioSourceController)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickSpecial();
		yield return new UnityEngine.WaitForSeconds(0.6F);
		startMenuBtnsOn_bol = true;
	}
	/// <summary>
	/// Opens the skin popup. SetExitGamePlayerPrefas(0) is called, swiping is turned off and
	/// spamBtnSkinpopBlocker_bol is reset before the popup coroutine starts. Both close buttons get
	/// an opacity transition toward 1 and have their colliders enabled.
	/// </summary>
	public void ShowPopupSkins()
	{
		((GameManager)gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(0);
		swipePossible_bol = false;
		spamBtnSkinpopBlocker_bol = false;
		StartCoroutine(((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).ShowPopup());
		((TransitionManager)skinPopupCloseBtn.GetComponent(typeof(TransitionManager))).Opacity1Transition(0.3F, skinPopupCloseBtn, 1);
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skinPopupCloseBtn.GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
		((TransitionManager)skinPopupCloseBtn2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(0.3F, skinPopupCloseBtn2, 1);
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skinPopupCloseBtn2.GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = true;
	}
	/// <summary>
	/// Hands the price string to the skin popup controller's ReceiveProductPrices.
	/// </summary>
	public void GetShowSkinMenuPopupCatSkinBuy(System.String strParam)
	{
		((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).ReceiveProductPrices(strParam);
	}
	public void GetBuyCarSucceed()
	{
		((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).SkinUnlockBuyCat();
	}
	public void GetPlayADIsLoadingSuccend(System.String tmp)
	{
		// Unity's null comparison is true for both a missing and a destroyed object, so the
		// message is dropped in either case.
		if (skinBuyBigObj == null) return;
		((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).GetPlayADIsLoadingSuccend(tmp);
	}
	public void GetPlayADShowRandomCatMenu()
	{
		((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).PlayADRamdomUnlockCat();
	}
}
