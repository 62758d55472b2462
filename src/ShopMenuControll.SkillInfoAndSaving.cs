/*
 * Fills the shop's skill detail panel, drives the level bars and level icons, passes coin totals
 * to a save object, and runs timed pop-ups for a chest info panel. UpdateSkillInfo2 fades the
 * panel elements in and reads one skill row from the SkillLevelManager on the same GameObject. It
 * writes the row's fields into TextMesh labels and records the selected skill in focusSkillLvl and
 * focusBtnNym before it refreshes the buy button. Saving goes by SendMessage to saveManager_go,
 * after PlayerPrefs are checked for a pending restart amount to subtract. Both chest coroutines
 * write and later destroy the shared chestInfo_go field, so overlapping runs act on whichever
 * instance was assigned last.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang;
public partial class ShopMenuControll : MonoBehaviour
{
    /// <summary>
    /// Button index btnNum runs from 0 to 7 and maps to skill row btnNum + 1; for example, 3 reads
    /// GetSkillInfo(4) together with shieldLvl. Any other value leaves skillInfo null, and the
    /// first index read below then throws. All labels and sprites are faded to full opacity over
    /// showTime before their text is set.
    /// </summary>
    public virtual void UpdateSkillInfo2(int btnNum) {
        skillIcoBotHolder.GetComponent<TransitionManager>().GetComponent<SpriteRenderer>().sprite = skillIcons_goa[btnNum];
        buyFishTxt.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(showTime, buyFishTxt, 1);
        buyFishGo.GetComponent<TransitionManager>().Opacity1Transition(showTime, buyFishGo, 1);
        skillName.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(showTime, skillName, 1);
        skillLevel.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(showTime, skillLevel, 1);
        skillDesc.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(showTime, skillDesc, 1);
        skillCurrPower.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(showTime, skillCurrPower, 1);
        skillNextPower.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(showTime, skillNextPower, 1);
        skillArrowIcon.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(showTime, skillArrowIcon, 1);
        buyBtn.GetComponent<TransitionManager>().Opacity1Transition(showTime, buyBtn, 1);
        skillPowerBg.GetComponent<TransitionManager>().Opacity1Transition(showTime, skillPowerBg, 1);
        skillIcoBotHolder.GetComponent<TransitionManager>().Opacity1Transition(showTime, skillIcoBotHolder, 1);
        skillPrice.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(showTime, skillPrice, 1);
        // Stays null unless one of the eight branches below matches.
        UnityScript.Lang.Array skillInfo = null;
        // Each branch gets the row text, sets the level icons from that skill's level and stores
        // the level and button index in the focus fields, which the max-level check at the end
        // reads.
        if (btnNum == 0) {
            skillInfo = gameObject.GetComponent<SkillLevelManager>().GetSkillInfo(1);
            SetLevelIcons(gameObject.GetComponent<SkillLevelManager>().redLaserLvl);
            this.focusSkillLvl = gameObject.GetComponent<SkillLevelManager>().redLaserLvl;
            this.focusBtnNym = 0;
        }
        if (btnNum == 1) {
            skillInfo = gameObject.GetComponent<SkillLevelManager>().GetSkillInfo(2);
            SetLevelIcons(gameObject.GetComponent<SkillLevelManager>().blueSphereLvl);
            this.focusSkillLvl = gameObject.GetComponent<SkillLevelManager>().blueSphereLvl;
            this.focusBtnNym = 1;
        }
        if (btnNum == 2) {
            skillInfo = gameObject.GetComponent<SkillLevelManager>().GetSkillInfo(3);
            SetLevelIcons(gameObject.GetComponent<SkillLevelManager>().splashLvl);
            this.focusSkillLvl = gameObject.GetComponent<SkillLevelManager>().splashLvl;
            this.focusBtnNym = 2;
        }
        if (btnNum == 3) {
            skillInfo = gameObject.GetComponent<SkillLevelManager>().GetSkillInfo(4);
            SetLevelIcons(gameObject.GetComponent<SkillLevelManager>().shieldLvl);
            this.focusSkillLvl = gameObject.GetComponent<SkillLevelManager>().shieldLvl;
            this.focusBtnNym = 3;
        }
        if (btnNum == 4) {
            skillInfo = gameObject.GetComponent<SkillLevelManager>().GetSkillInfo(5);
            SetLevelIcons(gameObject.GetComponent<SkillLevelManager>().beamLvl);
            this.focusSkillLvl = gameObject.GetComponent<SkillLevelManager>().beamLvl;
            this.focusBtnNym = 4;
        }
        if (btnNum == 5) {
            skillInfo = gameObject.GetComponent<SkillLevelManager>().GetSkillInfo(6);
            SetLevelIcons(gameObject.GetComponent<SkillLevelManager>().cooldownLvl);
            this.focusSkillLvl = gameObject.GetComponent<SkillLevelManager>().cooldownLvl;
            this.focusBtnNym = 5;
        }
        if (btnNum == 6) {
            skillInfo = gameObject.GetComponent<SkillLevelManager>().GetSkillInfo(7);
            SetLevelIcons(gameObject.GetComponent<SkillLevelManager>().voidLvl);
            this.focusSkillLvl = gameObject.GetComponent<SkillLevelManager>().voidLvl;
            this.focusBtnNym = 6;
        }
        if (btnNum == 7) {
            skillInfo = gameObject.GetComponent<SkillLevelManager>().GetSkillInfo(8);
            SetLevelIcons(gameObject.GetComponent<SkillLevelManager>().explosionLvl);
            this.focusSkillLvl = gameObject.GetComponent<SkillLevelManager>().explosionLvl;
            this.focusBtnNym = 7;
        }
        // Row layout as used here: [0] name, [1] description, [2] level text, [3] price, [4]
        // current power, [5] next power. Entries that are not strings are coerced through the Boo
        // runtime before the cast.
        System.Object nameObj = skillInfo[0];
        if (!(nameObj is string)) nameObj = Boo.Lang.Runtime.RuntimeServices.Coerce(nameObj, typeof(string));
        skillName.GetComponent<TextMesh>().text = (string) nameObj;
        System.Object levelObj = skillInfo[2];
        if (!(levelObj is string)) levelObj = Boo.Lang.Runtime.RuntimeServices.Coerce(levelObj, typeof(string));
        string skillNum = (string) levelObj;
        // An owned level gets a cap suffix, so "4" is shown as "4/10"; the text "NOT OWNED" is
        // shown unchanged.
        if ((skillNum != "NOT OWNED")) skillNum = Boo.Lang.Runtime.RuntimeServices.op_Addition(skillNum, "/10");
        skillLevel.GetComponent<TextMesh>().text = skillNum;
        string skillPow1 = null;
        string skillPow2 = null;
        // For button 5 (the cooldownLvl row) the power entries are compared against string values
        // from "17" down to "7", and each step down adds 10 percent: "17" gives 100%, "12" gives
        // 150% and "7" gives 200%. Any other value leaves the label text null. The current value
        // is also printed to the console.
        if (btnNum == 5) {
            MonoBehaviour.print(skillInfo[4]);
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "17")) skillPow1 = "100%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "16")) skillPow1 = "110%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "15")) skillPow1 = "120%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "14")) skillPow1 = "130%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "13")) skillPow1 = "140%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "12")) skillPow1 = "150%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "11")) skillPow1 = "160%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "10")) skillPow1 = "170%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "9")) skillPow1 = "180%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "8")) skillPow1 = "190%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[4], "7")) skillPow1 = "200%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "17")) skillPow2 = "100%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "16")) skillPow2 = "110%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "15")) skillPow2 = "120%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "14")) skillPow2 = "130%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "13")) skillPow2 = "140%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "12")) skillPow2 = "150%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "11")) skillPow2 = "160%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "10")) skillPow2 = "170%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "9")) skillPow2 = "180%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "8")) skillPow2 = "190%";
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(skillInfo[5], "7")) skillPow2 = "200%";
        }
        else {
            // All other skills show entries [4] and [5] as they are.
            System.Object pow1Obj = skillInfo[4];
            if (!(pow1Obj is string)) pow1Obj = Boo.Lang.Runtime.RuntimeServices.Coerce(pow1Obj, typeof(string));
            skillPow1 = (string) pow1Obj;
            System.Object pow2Obj = skillInfo[5];
            if (!(pow2Obj is string)) pow2Obj = Boo.Lang.Runtime.RuntimeServices.Coerce(pow2Obj, typeof(string));
            skillPow2 = (string) pow2Obj;
        }
        System.Object descObj = skillInfo[1];
        if (!(descObj is string)) descObj = Boo.Lang.Runtime.RuntimeServices.Coerce(descObj, typeof(string));
        skillDesc.GetComponent<TextMesh>().text = (string) descObj;
        skillCurrPower.GetComponent<TextMesh>().text = skillPow1;
        skillNextPower.GetComponent<TextMesh>().text = skillPow2;
        System.Object priceObj = skillInfo[3];
        if (!(priceObj is string)) priceObj = Boo.Lang.Runtime.RuntimeServices.Coerce(priceObj, typeof(string));
        skillPrice.GetComponent<TextMesh>().text = (string) priceObj;
        // At level 10 or higher the price label is hidden and the max-level info object is shown
        // in its place.
        if (focusSkillLvl >= 10) {
            maxlvlBtnInfo_go.SetActive(true);
            skillPrice.SetActive(false);
        }
        else {
            maxlvlBtnInfo_go.SetActive(false);
            skillPrice.SetActive(true);
        }
        // This runs last, once the focus fields hold the newly selected skill.
        BuyBtnUpdateFishInfo();
    }
    /// <summary>
    /// The coin total is taken from the on-screen counter text rather than from a stored value.
    /// </summary>
    public virtual void SaveFromCounter() {
        string money = Convert.ToString(moneyCounterTxt.GetComponent<TextMesh>().text);
        // When StartAgainGame is 1 and StartAnginCoins is positive, that amount is subtracted from
        // the counter. For example, a counter of "500" with 120 pending gives "380". The key is
        // then zeroed and saved, so the amount is taken off only once.
        if (PlayerPrefs.GetInt("StartAgainGame") == 1 && PlayerPrefs.GetInt("StartAnginCoins") > 0) {
            money = Convert.ToString(UnityScript.Lang.UnityBuiltins.parseInt(money) - Convert.ToDouble(PlayerPrefs.GetInt("StartAnginCoins")));
            PlayerPrefs.SetInt("StartAnginCoins", 0);
            PlayerPrefs.Save();
        }
        // SendMessage calls the named method by string on the target's scripts at runtime. By
        // default it logs an error when no receiver has that name, so renaming the receiver breaks
        // this call without any compile error.
        saveManager_go.SendMessage("SaveCoinsFromCounter", money);
    }
    public virtual void SaveMoneyFixAmount(int amount) {
        saveManager_go.SendMessage("SaveCoinsPlus", amount);
    }
    public virtual void SaveMoneyCurrent() {
    }
    /// <summary>
    /// Walks indices 0 to 9, so levelBars needs at least 9 entries and levelIcons needs at least
    /// 10.
    /// </summary>
    public virtual void SetLevelIcons(int lvl) {
        for (int lvlNum = 0; lvlNum < 10; lvlNum++) {
            // The else belongs to the inner if. Bars 1 to 8 fade in over hideTime when their index
            // is below lvl. Bar 0, and any bar from lvl up to 8, has its alpha set to 0 at once.
            // Bar 9 is never touched.
            if ((lvlNum < 9)) if (((lvlNum > 0) && lvlNum < lvl)) levelBars[lvlNum].GetComponent<TransitionManager>().Opacity1Transition(hideTime, levelBars[lvlNum], 1); else {
                {
                    Color barColor = levelBars[lvlNum].GetComponent<SpriteRenderer>().color;
                    barColor.a = 0;
                    levelBars[lvlNum].GetComponent<SpriteRenderer>().color = barColor;
                }
            }
            // The first test is always true for lvlNum >= 0, so icon n is shown full exactly when
            // n < lvl. For example, lvl 4 fills icons 0 to 3 and clears icons 4 to 9.
            if (((lvlNum + 1) > 0 && lvlNum < lvl)) {
                levelIcons[lvlNum].GetComponent<Animator>().SetBool("appear", true);
                levelIcons[lvlNum].GetComponent<Animator>().SetBool("full", true);
            }
            else {
                levelIcons[lvlNum].GetComponent<Animator>().SetBool("appear", false);
                levelIcons[lvlNum].GetComponent<Animator>().SetBool("full", false);
            }
        }
    }
    /// <summary>
    /// After a 0.44 s delay, spawns the panel 2 units below the prefab's position. It marks the
    /// timer text "READY!" and turns on its color swapper, then slides the panel up to the prefab's
    /// height over 0.44 s. It holds for 2 s, slides back down and is destroyed 1 s later.
    /// </summary>
    public virtual IEnumerator HideChestInfo() {
        yield return new WaitForSeconds(0.44f);
        chestInfo_go = Instantiate(chestInfo_prefab, new Vector3(chestInfo_prefab.transform.position.x, chestInfo_prefab.transform.position.y - 2, chestInfo_prefab.transform.position.z), new Quaternion(0, 0, 0, 0));
        // GameObject.Find only returns active objects. If none is named "chestTimerCD", the next
        // line throws and the coroutine stops with the panel still spawned.
        var chestTimerCD_go = UnityEngine.GameObject.Find("chestTimerCD");
        chestTimerCD_go.GetComponent<TextMesh>().text = "READY!";
        chestTimerCD_go.GetComponent<ColorSwapperTxtmesh>().enabled = true;
        chestInfo_go.GetComponent<TransitionManager>().Move1Transition(0.44f, chestInfo_go, new Vector3(chestInfo_go.transform.position.x, chestInfo_prefab.transform.position.y, chestInfo_prefab.transform.position.z));
        yield return new WaitForSeconds(2);
        chestInfo_go.GetComponent<TransitionManager>().Move1Transition(0.44f, chestInfo_go, new Vector3(chestInfo_go.transform.position.x, chestInfo_prefab.transform.position.y - 2, chestInfo_prefab.transform.position.z));
        yield return new WaitForSeconds(1);
        UnityEngine.Object.Destroy(chestInfo_go);
    }
    /// <summary>
    /// Same sequence as HideChestInfo, but it shows the caller's timerTime text, holds for 2.35 s
    /// and leaves the color swapper alone.
    /// </summary>
    public virtual IEnumerator HideChestWithTimer(string timerTime) {
        yield return new WaitForSeconds(0.44f);
        chestInfo_go = Instantiate(chestInfo_prefab, new Vector3(chestInfo_prefab.transform.position.x, chestInfo_prefab.transform.position.y - 2, chestInfo_prefab.transform.position.z), new Quaternion(0, 0, 0, 0));
        var chestTimerCD_go = UnityEngine.GameObject.Find("chestTimerCD");
        chestTimerCD_go.GetComponent<TextMesh>().text = timerTime;
        // Unity's == null is also true for destroyed objects, so each step is skipped if the panel
        // has been destroyed during a wait.
        if ((chestInfo_go != null) && chestInfo_go != null) chestInfo_go.GetComponent<TransitionManager>().Move1Transition(0.44f, chestInfo_go, new Vector3(chestInfo_go.transform.position.x, chestInfo_prefab.transform.position.y, chestInfo_prefab.transform.position.z));
        yield return new WaitForSeconds(2.35f);
        if ((chestInfo_go != null) && chestInfo_go != null) chestInfo_go.GetComponent<TransitionManager>().Move1Transition(0.44f, chestInfo_go, new Vector3(chestInfo_go.transform.position.x, chestInfo_prefab.transform.position.y - 2, chestInfo_prefab.transform.position.z));
        yield return new WaitForSeconds(1);
        if ((chestInfo_go != null) && chestInfo_go != null) {
            UnityEngine.Object.Destroy(chestInfo_go);
        }
    }
    /// <summary>
    /// Sets the challenge labels for stage challNum, which is zero-based in the call and shown
    /// one-based, so 0 is shown as "1".
    /// </summary>
    public virtual void SetChallengeInfo(int challNum) {
        if (challengeInfoTxt_go && challengeInfoTxt_go != null) {
            challengeInfoTxt_go.GetComponent<TextMesh>().text = "COLLECT";
            string challCrystalNum = null;
            // The crystal count is the stage value times 6. For challNum past the end of
            // challengesStagesArr the count is a fixed "36".
            if (challNum < gameObject.GetComponent<ChallengeSystemManager>().challengesStagesArr.Length) challCrystalNum = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, gameObject.GetComponent<ChallengeSystemManager>().challengesStagesArr[challNum] * 6);
            else challCrystalNum = "36";
            // One-digit counts are zero-padded, so a stage value of 1 gives "6" and then "06".
            if ((challCrystalNum.Length == 1)) challCrystalNum = Boo.Lang.Runtime.RuntimeServices.op_Addition("0", challCrystalNum);
            challengeCrystalNum_go.GetComponent<TextMesh>().text = challCrystalNum;
            // The medal is always the first sprite in the array, whichever stage is shown.
            challengeMedal_go.GetComponent<SpriteRenderer>().sprite = gameObject.GetComponent<ChallengeSystemManager>().challengeMedalsIcons_SpriteArr[0];
            challengeInfoDesc_go.GetComponent<TextMesh>().text = "STAGE:";
            challengeInfoDesc2_go.GetComponent<TextMesh>().text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, challNum + 1);
        }
    }
    /// <summary>
    /// Activation and the collider both follow the flag. The opacity fade to 1 is started in either
    /// case.
    /// </summary>
    public virtual void ShowPlusBtn(bool IsOpenMoneyPlusBtn) {
        moneyPlusBtn.SetActive(IsOpenMoneyPlusBtn);
        moneyPlusBtn.GetComponent<TransitionManager>().Opacity1Transition(0.44f, moneyPlusBtn, 1);
        moneyPlusBtn.GetComponent<BoxCollider2D>().enabled = IsOpenMoneyPlusBtn;
    }
    public virtual void Main() {
    }
}
