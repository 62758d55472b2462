using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class ShopMenuControll : UnityEngine.MonoBehaviour
{
	public System.Collections.IEnumerator LockFunc1()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)(object)skillMasks_goa[((int)(0))].GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillMasks_goa[((int)(0))], ((float)(0)));
		((TransitionManager)(object)skillInfo_goa[((int)(0))].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.5F)), skillInfo_goa[((int)(0))], ((float)(1)));
		((TransitionManager)(object)skillsMask.GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillsMask, ((float)(0)));
		StartCoroutine(UiCallbackFunc2());
		yield return new UnityEngine.WaitForSeconds(((float)(0.5F)));
		global::UnityEngine.Object.Destroy(((global::UnityEngine.Object)(skillsMask)));
	}
	public System.Collections.IEnumerator LockFunc2()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)(object)skillMasks_goa[((int)(1))].GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillMasks_goa[((int)(1))], ((float)(0)));
		((TransitionManager)(object)skillInfo_goa[((int)(1))].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.5F)), skillInfo_goa[((int)(1))], ((float)(1)));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		waitingForUIBtnCallbakc = ((float)(2));
		startMenuBtnsOn_bol = ((bool)(true));
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[((int)(1))].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
		StartCoroutine(((ElementFocusController)(object)gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(skillBtns_goa[((int)(1))], "right"));
	}
	public System.Collections.IEnumerator LockFunc3()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)(object)skillMasks_goa[((int)(2))].GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillMasks_goa[((int)(2))], ((float)(0)));
		((TransitionManager)(object)skillInfo_goa[((int)(2))].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.5F)), skillInfo_goa[((int)(2))], ((float)(1)));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		waitingForUIBtnCallbakc = ((float)(2));
		startMenuBtnsOn_bol = ((bool)(true));
		StartCoroutine(((ElementFocusController)(object)gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(skillBtns_goa[((int)(2))], "right"));
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[((int)(2))].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
	}
	public System.Collections.IEnumerator LockFunc4()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)(object)skillMasks_goa[((int)(3))].GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillMasks_goa[((int)(3))], ((float)(0)));
		((TransitionManager)(object)skillInfo_goa[((int)(3))].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.5F)), skillInfo_goa[((int)(3))], ((float)(1)));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill5Focus = ((bool)(false));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[((int)(3))].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
	}
	public System.Collections.IEnumerator LockFunc5()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)(object)skillMasks_goa[((int)(4))].GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillMasks_goa[((int)(4))], ((float)(0)));
		((TransitionManager)(object)skillInfo_goa[((int)(4))].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.5F)), skillInfo_goa[((int)(4))], ((float)(1)));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[((int)(4))].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill6Focus = ((bool)(false));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
	}
	public System.Collections.IEnumerator LockFunc6()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)(object)skillMasks_goa[((int)(5))].GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillMasks_goa[((int)(5))], ((float)(0)));
		((TransitionManager)(object)skillInfo_goa[((int)(5))].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.5F)), skillInfo_goa[((int)(5))], ((float)(1)));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill7Focus = ((bool)(false));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[((int)(5))].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
	}
	public System.Collections.IEnumerator LockFunc7()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)(object)skillMasks_goa[((int)(6))].GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillMasks_goa[((int)(6))], ((float)(0)));
		((TransitionManager)(object)skillInfo_goa[((int)(6))].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.5F)), skillInfo_goa[((int)(6))], ((float)(1)));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill8Focus = ((bool)(false));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[((int)(6))].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
	}
	public System.Collections.IEnumerator LockFunc8()
	{
		yield return new UnityEngine.WaitForSeconds(afterLockWait);
		((TransitionManager)(object)skillMasks_goa[((int)(7))].GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.5F)), skillMasks_goa[((int)(7))], ((float)(0)));
		((TransitionManager)(object)skillInfo_goa[((int)(7))].GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.5F)), skillInfo_goa[((int)(7))], ((float)(1)));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill9Focus = ((bool)(false));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skillBtns_goa[((int)(7))].GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
	}
	public void UiBtnCallback(System.Single callbackid)
	{
		if (callbackid == ((float)(1))) StartCoroutine(UiCallbackFunc1());
		if (callbackid == ((float)(2))) StartCoroutine(UiCallbackFunc2());
		if (callbackid == ((float)(3))) StartCoroutine(UiCallbackFunc3());
	}
	public System.Collections.IEnumerator UiCallbackFunc3()
	{
		startMenuBtnsOn_bol = ((bool)(false));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		print(RuntimeServices.op_Addition("UI CALLBACK 3 FOCUS SKILL IS:", (object)focusSkill));
		print(RuntimeServices.op_Addition("checking for focus:", (object)focusSkill));
		if (focusSkill == ((int)(1))) ((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill1Focus = ((bool)(false));
		if (focusSkill == ((int)(2))) ((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill3Focus = ((bool)(false));
		if (focusSkill == ((int)(3))) ((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill4Focus = ((bool)(false));
		if (focusSkill == ((int)(4))) ((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill5Focus = ((bool)(false));
		if (focusSkill == ((int)(5))) ((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill6Focus = ((bool)(false));
		if (focusSkill == ((int)(6))) ((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill7Focus = ((bool)(false));
		if (focusSkill == ((int)(7))) ((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill8Focus = ((bool)(false));
		if (focusSkill == ((int)(8)))
		{
			((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill9Focus = ((bool)(false));
			print("explosion unlocked and tutorial is over");
		}
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		if (focusSkill == ((int)(1)))
		{
			startMenuBtnsOn_bol = ((bool)(true));
			buttonsActive_bol = ((bool)(true));
			global::UnityEngine.GameObject[] gos = ((global::UnityEngine.GameObject[])(global::UnityEngine.Object.FindObjectsOfType(typeof(global::UnityEngine.GameObject))));
			foreach (UnityEngine.GameObject go in gos)
			{
				if (((bool)(go))) if (go.transform.parent == null) if (go.name.Contains("focusBlock")) global::UnityEngine.Object.Destroy(((global::UnityEngine.Object)(go)));
			}
			moneyPlusBtn.SetActive(((bool)(true)));
		}
		else
		{
			print("search for block2");
			global::UnityEngine.GameObject[] gos2 = ((global::UnityEngine.GameObject[])(global::UnityEngine.Object.FindObjectsOfType(typeof(global::UnityEngine.GameObject))));
			foreach (UnityEngine.GameObject go in gos2)
			{
				if (((bool)(go))) if (go.transform.parent == null) if (go.name.Contains("focusBlock")) global::UnityEngine.Object.Destroy(((global::UnityEngine.Object)(go)));
			}
			moneyPlusBtn.SetActive(((bool)(true)));
		}
		startMenuBtnsOn_bol = ((bool)(true));
	}
	public void GetPopMoneyBuyPlayAD(System.String tmp)
	{
		moneyPlusBtn.SendMessage("ShowShopPopupPlayAD", ((object)(tmp)));
	}
	public void GetShowShopPopupMoneyBuy(System.String tmp)
	{
		moneyPlusBtn.SendMessage("ShowShopPopupMoneyBuy", ((object)(tmp)));
	}
	public void GetBillingPayCallBack(System.String strParam)
	{
		if (strParam == "lkpp_coins1")
		{
			StartCoroutine(((MoneyBoostPopup)(object)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(((int)(10000))));
		}
		else
		{
			if (strParam == "lkpp_coins2")
			{
				StartCoroutine(((MoneyBoostPopup)(object)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(((int)(22000))));
			}
			else
			{
				if (strParam == "lkpp_coins3")
				{
					StartCoroutine(((MoneyBoostPopup)(object)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(((int)(36000))));
				}
				else
				{
					if (strParam == "lkpp_coins4")
					{
						StartCoroutine(((MoneyBoostPopup)(object)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(((int)(52000))));
					}
					else
					{
						if (strParam == "lkpp_coins5")
						{
							StartCoroutine(((MoneyBoostPopup)(object)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(((int)(70000))));
						}
						else
						{
							if (strParam == "lkpp_doublecoins")
							{
								UnityEngine.PlayerPrefs.SetInt("ShopDoubleCoin", ((int)(1)));
								UnityEngine.PlayerPrefs.Save();
								moneyPlusBtn.SendMessage("HideDoubleCoin");
							}
							else
							{
								if (strParam == "lkpp_noads")
								{
									UnityEngine.PlayerPrefs.SetInt("ShopNotADS", ((int)(1)));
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
	public System.Collections.IEnumerator UiCallbackFunc1()
	{
		startMenuBtnsOn_bol = ((bool)(false));
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		print("search3");
		global::UnityEngine.GameObject[] gos = ((global::UnityEngine.GameObject[])(global::UnityEngine.Object.FindObjectsOfType(typeof(global::UnityEngine.GameObject))));
		foreach (UnityEngine.GameObject go in gos)
		{
			if (((bool)(go))) if (go.transform.parent == null) if (go.name.Contains("focusBlock")) global::UnityEngine.Object.Destroy(((global::UnityEngine.Object)(go)));
		}
		moneyPlusBtn.SetActive(((bool)(true)));
		StartCoroutine(((ElementFocusController)(object)gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(playBtn, "left"));
		yield return new UnityEngine.WaitForSeconds(((float)(0.3F)));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill1Focus = ((bool)(false));
		((LevelProgressManager)(object)gameObject.GetComponent(typeof(LevelProgressManager))).SaveProgressState();
		startMenuBtnsOn_bol = ((bool)(true));
	}
	public System.Collections.IEnumerator UiCallbackFunc2()
	{
		yield return new UnityEngine.WaitForSeconds(((float)(1)));
		StartCoroutine(((MoneyBoostPopup)(object)gameObject.GetComponent(typeof(MoneyBoostPopup))).CoinAdd(((int)(1000))));
		yield return new UnityEngine.WaitForSeconds(((float)(3.4F)));
		StartCoroutine(((ElementFocusController)(object)gameObject.GetComponent(typeof(ElementFocusController))).SetFocusElement(buyBtn, "right"));
		startMenuBtnsOn_bol = ((bool)(true));
		waitingForUIBtnCallbakc = ((float)(3));
	}
	public void buySkillClick()
	{
		if (focusBtnNym == ((int)(0))) focusSkillLvl = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).redLaserLvl;
		if (focusBtnNym == ((int)(1))) focusSkillLvl = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).blueSphereLvl;
		if (focusBtnNym == ((int)(2))) focusSkillLvl = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).splashLvl;
		if (focusBtnNym == ((int)(3))) focusSkillLvl = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).shieldLvl;
		if (focusBtnNym == ((int)(4))) focusSkillLvl = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).beamLvl;
		if (focusBtnNym == ((int)(5))) focusSkillLvl = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).cooldownLvl;
		if (focusBtnNym == ((int)(6))) focusSkillLvl = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).voidLvl;
		if (focusBtnNym == ((int)(7))) focusSkillLvl = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).explosionLvl;
		if (focusSkillLvl >= ((int)(10))) StartCoroutine(buySkillNegative2());
		else
		{
			if (UnityBuiltins.parseInt(((global::UnityEngine.TextMesh)(object)skillPrice.GetComponent(typeof(global::UnityEngine.TextMesh))).text) > UnityBuiltins.parseInt(((global::UnityEngine.TextMesh)(object)globalMoneyCount_txt.GetComponent(typeof(global::UnityEngine.TextMesh))).text))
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
		tempCurrSkillPower_str = ((global::UnityEngine.TextMesh)(object)skillCurrPower.GetComponent(typeof(global::UnityEngine.TextMesh))).text;
		startMenuBtnsOn_bol = ((bool)(false));
		((TransitionManager)(object)buyBtn.GetComponent(typeof(TransitionManager))).ShakeObject(buyBtn, ((float)(0.08F)), ((float)(0.004F)));
		((MoneyBoostPopup)(object)gameObject.GetComponent(typeof(MoneyBoostPopup))).MoneyMinus(UnityBuiltins.parseInt(((global::UnityEngine.TextMesh)(object)skillPrice.GetComponent(typeof(global::UnityEngine.TextMesh))).text));
		((AudioSourceController)(object)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCoinsMany();
		((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).SkillLevelUp(((int)(focusSkill)));
		((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).SkillLevelSave();
		((AchievmentsManager)(object)gameObject.GetComponent(typeof(AchievmentsManager))).UpgradePlus();
		System.Int32 minusamount = (-(UnityBuiltins.parseInt(((global::UnityEngine.TextMesh)(object)skillPrice.GetComponent(typeof(global::UnityEngine.TextMesh))).text)));
		SaveMoneyFixAmount(((int)(minusamount)));
		global::UnityScript.Lang.Array sk_dataarray = ((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).GetSkillInfo(((int)(focusSkill)));
		yield return new UnityEngine.WaitForSeconds(((float)(0.1F)));
		((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).FxCoinBurst(((int)(20)), buyBtn, ((int)(270)), ((int)(50)), ((bool)(true)));
		((AudioSourceController)(object)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayCrystalAppear();
		yield return new UnityEngine.WaitForSeconds(((float)(0.4F)));
		System.Int32 skillSelcectNum = RuntimeServices.UnboxInt32(((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).skillsLvlArray[((int)((focusSkill - 1)))]);
		StartCoroutine(SkillLvlAnimate(levelIcons[((int)((skillSelcectNum - 1)))]));
		yield return new UnityEngine.WaitForSeconds(((float)(0.4F)));
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).FxYellowBurst(((int)(50)), levelIcons[((int)((skillSelcectNum - 1)))], ((int)(200)), ((int)(50)), ((bool)(true)));
		((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).ShakeSmallNoConflict();
		yield return new UnityEngine.WaitForSeconds(((float)(0.25F)));
		System.String stringlvl = ((System.String)(RuntimeServices.Coerce(sk_dataarray[((int)(2))], typeof(System.String))));
		if (stringlvl != "NOT OWNED") stringlvl = RuntimeServices.op_Addition(stringlvl, "/10");
		((global::UnityEngine.TextMesh)(object)skillLevel.GetComponent(typeof(global::UnityEngine.TextMesh))).text = stringlvl;
		((global::UnityEngine.TextMesh)(object)skillCurrPower.GetComponent(typeof(global::UnityEngine.TextMesh))).text = ((System.String)(RuntimeServices.Coerce(sk_dataarray[((int)(4))], typeof(System.String))));
		((global::UnityEngine.TextMesh)(object)skillNextPower.GetComponent(typeof(global::UnityEngine.TextMesh))).text = ((System.String)(RuntimeServices.Coerce(sk_dataarray[((int)(5))], typeof(System.String))));
		((global::UnityEngine.TextMesh)(object)skillPrice.GetComponent(typeof(global::UnityEngine.TextMesh))).text = ((System.String)(RuntimeServices.Coerce(sk_dataarray[((int)(3))], typeof(System.String))));
		print(RuntimeServices.op_Addition("skillSelcectNum", (object)skillSelcectNum));
		if (skillSelcectNum >= ((int)(10)))
		{
			maxlvlBtnInfo_go.SetActive(((bool)(true)));
			skillPrice.SetActive(((bool)(false)));
		}
		else
		{
			maxlvlBtnInfo_go.SetActive(((bool)(false)));
			skillPrice.SetActive(((bool)(true)));
		}
		((global::UnityEngine.TextMesh)(object)skillInfo_goa[((int)((focusSkill - 1)))].GetComponent(typeof(global::UnityEngine.TextMesh))).text = RuntimeServices.op_Addition(((SkillLevelManager)(object)gameObject.GetComponent(typeof(SkillLevelManager))).skillsLvlArray[((int)((focusSkill - 1)))], "/10");
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)(object)((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(((int)(20)), skillInfo_goa[((int)((focusSkill - 1)))], ((int)(150)), ((int)(50)), ((bool)(true)));
		((TransitionManager)(object)skillInfo_goa[((int)((focusSkill - 1)))].GetComponent(typeof(TransitionManager))).ShakeObject(skillInfo_goa[((int)((focusSkill - 1)))], ((float)(0.08F)), ((float)(0.004F)));
		((TransitionManager)(object)skillLevel.GetComponent(typeof(TransitionManager))).ShakeObject(skillLevel, ((float)(0.08F)), ((float)(0.004F)));
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)(object)((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(((int)(20)), skillLevel, ((int)(150)), ((int)(50)), ((bool)(true)));
		((TransitionManager)(object)skillCurrPower.GetComponent(typeof(TransitionManager))).ShakeObject(skillCurrPower, ((float)(0.08F)), ((float)(0.004F)));
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)(object)((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(((int)(20)), skillCurrPower, ((int)(150)), ((int)(50)), ((bool)(true)));
		((TransitionManager)(object)skillNextPower.GetComponent(typeof(TransitionManager))).ShakeObject(skillNextPower, ((float)(0.08F)), ((float)(0.004F)));
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)(object)((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(((int)(20)), skillNextPower, ((int)(150)), ((int)(50)), ((bool)(true)));
		((TransitionManager)(object)skillDesc.GetComponent(typeof(TransitionManager))).ShakeObject(skillDesc, ((float)(0.08F)), ((float)(0.004F)));
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)(object)((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(((int)(20)), skillDesc, ((int)(150)), ((int)(50)), ((bool)(true)));
		((TransitionManager)(object)skillIcoBotHolder.GetComponent(typeof(TransitionManager))).ShakeObject(skillIcoBotHolder, ((float)(0.08F)), ((float)(0.004F)));
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)(object)((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(((int)(20)), skillIcoBotHolder, ((int)(150)), ((int)(50)), ((bool)(true)));
		((TransitionManager)(object)skillName.GetComponent(typeof(TransitionManager))).ShakeObject(skillName, ((float)(0.08F)), ((float)(0.004F)));
		if (graphicQuality == "mid" || graphicQuality == "high") ((GameManager)(object)((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).GetComponent(typeof(GameManager))).FxPinkBurst(((int)(20)), skillName, ((int)(150)), ((int)(50)), ((bool)(true)));
		yield return new UnityEngine.WaitForSeconds(((float)(0.65F)));
		ShowSkillLvlPopup();
	}
	public void ShowSkillLvlPopup()
	{
		global::UnityEngine.GameObject goPopup = ((global::UnityEngine.GameObject)(global::UnityEngine.Object.Instantiate(((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)), ((global::UnityEngine.Vector3)(new global::UnityEngine.Vector3(((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)).transform.position.x, ((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)).transform.position.y, ((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)).transform.position.z))), ((global::UnityEngine.Quaternion)(((global::UnityEngine.GameObject)(popupSkLvlUp_prefab)).transform.rotation))) as global::UnityEngine.GameObject));
		StartCoroutine(((SkillLvlUpPopup)(object)goPopup.GetComponent(typeof(SkillLvlUpPopup))).ShowPopup(((global::UnityEngine.TextMesh)(object)skillName.GetComponent(typeof(global::UnityEngine.TextMesh))).text, tempCurrSkillPower_str, ((global::UnityEngine.TextMesh)(object)skillCurrPower.GetComponent(typeof(global::UnityEngine.TextMesh))).text, ((global::UnityEngine.SpriteRenderer)(object)skillIcoBotHolder.GetComponent(typeof(global::UnityEngine.SpriteRenderer))).sprite));
	}
	public void PopupSkillLvlCloseFunc()
	{
		startMenuBtnsOn_bol = ((bool)(true));
		if (waitingForUIBtnCallbakc == ((float)(1)))
		{
			waitingForUIBtnCallbakc = ((float)(999));
			UiBtnCallback(((float)(1)));
			startMenuBtnsOn_bol = ((bool)(false));
		}
		if (waitingForUIBtnCallbakc == ((float)(3)))
		{
			waitingForUIBtnCallbakc = ((float)(999));
			startMenuBtnsOn_bol = ((bool)(false));
			UiBtnCallback(((float)(3)));
		}
		SetShopInfoFishes();
	}
	public void buySkillNegative()
	{
		moneyPlusBtn.SendMessage("ShowShopPopup");
	}
	public System.Collections.IEnumerator buySkillNegative2()
	{
		startMenuBtnsOn_bol = ((bool)(false));
		((TransitionManager)(object)buyBtn.GetComponent(typeof(TransitionManager))).ShakeObject(buyBtn, ((float)(0.1F)), ((float)(0.006F)));
		((AudioSourceController)(object)audioSourceObj.GetComponent(typeof(AudioSourceController))).PlayClickSpecial();
		yield return new UnityEngine.WaitForSeconds(((float)(0.6F)));
		startMenuBtnsOn_bol = ((bool)(true));
	}
	public void ShowPopupSkins()
	{
		((GameManager)(object)gameObject.GetComponent(typeof(GameManager))).SetExitGamePlayerPrefas(((int)(0)));
		swipePossible_bol = ((bool)(false));
		spamBtnSkinpopBlocker_bol = ((bool)(false));
		StartCoroutine(((SkinMenuPopupController)(object)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).ShowPopup());
		((TransitionManager)(object)skinPopupCloseBtn.GetComponent(typeof(TransitionManager))).Opacity1Transition(((float)(0.3F)), skinPopupCloseBtn, ((float)(1)));
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skinPopupCloseBtn.GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
		((TransitionManager)(object)skinPopupCloseBtn2.GetComponent(typeof(TransitionManager))).TextMesh1TransitionOpacity(((float)(0.3F)), skinPopupCloseBtn2, ((float)(1)));
		((global::UnityEngine.Behaviour)(global::UnityEngine.BoxCollider2D)(skinPopupCloseBtn2.GetComponent(typeof(global::UnityEngine.BoxCollider2D)))).enabled = ((bool)(true));
	}
	public void GetShowSkinMenuPopupCatSkinBuy(System.String strParam)
	{
		((SkinMenuPopupController)(object)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).ReceiveProductPrices(strParam);
	}
	public void GetBuyCarSucceed()
	{
		((SkinMenuPopupController)(object)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).SkinUnlockBuyCat();
	}
	public void GetPlayADIsLoadingSuccend(System.String tmp)
	{
		if (skinBuyBigObj == null) return;
		((SkinMenuPopupController)(object)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).GetPlayADIsLoadingSuccend(tmp);
	}
	public void GetPlayADShowRandomCatMenu()
	{
		((SkinMenuPopupController)(object)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).PlayADRamdomUnlockCat();
	}
}
