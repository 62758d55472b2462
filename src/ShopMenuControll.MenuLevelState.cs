/*
 * Brings the shop menu in line with saved progress and plays two short spawn sequences.
 * SetMenuLevelState reads the current level from the LevelProgressManager on the same object. It
 * removes the locks of every skill whose level threshold is reached and whose before...Focus flag
 * is cleared, then fills the experience bar and level icon, and finally refreshes the info fishes.
 * ShowRateUsPopup either spawns the rating popup or falls through to CheckMenuAfterLoad.
 * ShowAchivmentPatch spawns one info fish per skin index, staggered in time. All three are
 * coroutines, so they only run when started with StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public partial class ShopMenuControll : MonoBehaviour
{
    /// <summary>
    /// All unlock and bar work happens in the first frame of the coroutine; only SetShopInfoFishes
    /// waits for the short pause at the end.
    /// </summary>
    public virtual IEnumerator SetMenuLevelState()
    {
        int currentLevel = ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel;
        // The exclamation marker over the skins button needs both the saved SkinMenuExcShow value
        // equal to 1 and level 3, the same level that opens the skins shop further down; any other
        // combination hides it.
        if (PlayerPrefs.GetInt("SkinMenuExcShow") == 1 && currentLevel >= 3)
        {
            skinPopExc_go.SetActive(true);
        }
        else
        {
            skinPopExc_go.SetActive(false);
        }
        // Each following block unlocks one slot, and only when its before...Focus flag is false
        // and the level threshold is met: slot 0 at level 2, the shop at 3, then slots 1 to 7 at
        // levels 4, 6, 8, 10, 12, 14 and 16. Slot index n (n of 1 or more) is paired with flag
        // beforeSkill(n+2)Focus, e.g. slot 2 with beforeSkill4Focus.
        if (currentLevel >= 0)
        {
            ((TextMesh)skinsInfoFish_txt.GetComponent(typeof(TextMesh))).text = ((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).GetOwnedNumberString();
            // The first skill also opens the shared upgrade controls. Besides its own lock and
            // mask, it removes lockSkillUpgrade and skillsMask and shows the level icon with its
            // animator in the full state. It also makes the skill button and its two labels opaque
            // and clickable.
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill1Focus && currentLevel >= 2)
            {
                Destroy((Object)locks_goa[0]);
                Destroy((Object)lockSkillUpgrade);
                Color maskColor = ((SpriteRenderer)skillMasks_goa[0].GetComponent(typeof(SpriteRenderer))).color;
                // The mask is hidden by zeroing its alpha rather than deactivating it, so the
                // object stays in the scene with its collider and transform untouched.
                maskColor.a = 0;
                ((SpriteRenderer)skillMasks_goa[0].GetComponent(typeof(SpriteRenderer))).color = maskColor;
                Destroy((Object)skillsMask);
                // The label becomes opaque and shows the saved level out of ten; e.g. a
                // redLaserLvl of 3 reads 3/10.
                Color infoColor = ((TextMesh)skillInfo_goa[0].GetComponent(typeof(TextMesh))).color;
                infoColor.a = 1;
                ((TextMesh)skillInfo_goa[0].GetComponent(typeof(TextMesh))).color = infoColor;
                ((TextMesh)skillInfo_goa[0].GetComponent(typeof(TextMesh))).text = UnityScript.Lang.UnityBuiltins.parseInt(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).redLaserLvl) + "/10";
                Color iconColor = ((SpriteRenderer)levelIcons[0].GetComponent(typeof(SpriteRenderer))).color;
                iconColor.a = 1;
                ((SpriteRenderer)levelIcons[0].GetComponent(typeof(SpriteRenderer))).color = iconColor;
                ((Animator)levelIcons[0].GetComponent(typeof(Animator))).SetBool("full", true);
                ((BoxCollider2D)skillBtns_goa[0].GetComponent(typeof(BoxCollider2D))).enabled = true;
                // UpdateSkillInfo(0, false) runs as its own coroutine, so it proceeds alongside
                // the remaining steps instead of finishing before them.
                StartCoroutine(UpdateSkillInfo(0, false));
                Color skillBtnColor = ((SpriteRenderer)skillBtn_go.GetComponent(typeof(SpriteRenderer))).color;
                skillBtnColor.a = 1;
                ((SpriteRenderer)skillBtn_go.GetComponent(typeof(SpriteRenderer))).color = skillBtnColor;
                ((BoxCollider2D)skillBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = true;
                Color skillBtnTxt1Color = ((TextMesh)skillBtnTxt1_go.GetComponent(typeof(TextMesh))).color;
                skillBtnTxt1Color.a = 1;
                ((TextMesh)skillBtnTxt1_go.GetComponent(typeof(TextMesh))).color = skillBtnTxt1Color;
                Color skillBtnTxt2Color = ((TextMesh)skillBtnTxt2_go.GetComponent(typeof(TextMesh))).color;
                skillBtnTxt2Color.a = 1;
                ((TextMesh)skillBtnTxt2_go.GetComponent(typeof(TextMesh))).color = skillBtnTxt2Color;
            }
            // Opening the shop removes its mask and lock, enables the vendor button and makes the
            // shop button and both its labels opaque and clickable.
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill2Focus && currentLevel >= 3)
            {
                Destroy((Object)skinsMask);
                Destroy((Object)lockSkinsShop);
                skpopVendorBtn_go.SetActive(true);
                // The info fish and the exclamation marker never show together: the fish appears
                // only if the marker stayed hidden, which relies on the marker being decided at
                // the top of the method.
                if (!skinPopExc_go.activeSelf)
                {
                    skinsInfoFish_go.SetActive(true);
                }
                Color shopBtnColor = ((SpriteRenderer)shopBtn_go.GetComponent(typeof(SpriteRenderer))).color;
                shopBtnColor.a = 1;
                ((SpriteRenderer)shopBtn_go.GetComponent(typeof(SpriteRenderer))).color = shopBtnColor;
                ((BoxCollider2D)shopBtn_go.GetComponent(typeof(BoxCollider2D))).enabled = true;
                Color shopBtnTxt1Color = ((TextMesh)shopBtnTxt1_go.GetComponent(typeof(TextMesh))).color;
                shopBtnTxt1Color.a = 1;
                ((TextMesh)shopBtnTxt1_go.GetComponent(typeof(TextMesh))).color = shopBtnTxt1Color;
                Color shopBtnTxt2Color = ((TextMesh)shopBtnTxt2_go.GetComponent(typeof(TextMesh))).color;
                shopBtnTxt2Color.a = 1;
                ((TextMesh)shopBtnTxt2_go.GetComponent(typeof(TextMesh))).color = shopBtnTxt2Color;
            }
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill3Focus && currentLevel >= 4)
            {
                // Every later skill block destroys skinsMask and lockSkinsShop again. The shop
                // lock is therefore gone whenever any higher skill is unlocked, even if the
                // level-3 block was skipped because beforeSkill2Focus was still set.
                Destroy((Object)skinsMask);
                Destroy((Object)lockSkinsShop);
                Destroy((Object)locks_goa[1]);
                Color maskColor = ((SpriteRenderer)skillMasks_goa[1].GetComponent(typeof(SpriteRenderer))).color;
                maskColor.a = 0;
                ((SpriteRenderer)skillMasks_goa[1].GetComponent(typeof(SpriteRenderer))).color = maskColor;
                // For this and later slots only the lock, mask, label and collider change; the
                // level icon and the shared buttons are handled by the first slot alone.
                Color infoColor = ((TextMesh)skillInfo_goa[1].GetComponent(typeof(TextMesh))).color;
                infoColor.a = 1;
                ((TextMesh)skillInfo_goa[1].GetComponent(typeof(TextMesh))).color = infoColor;
                ((TextMesh)skillInfo_goa[1].GetComponent(typeof(TextMesh))).text = UnityScript.Lang.UnityBuiltins.parseInt(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).blueSphereLvl) + "/10";
                ((BoxCollider2D)skillBtns_goa[1].GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill4Focus && currentLevel >= 6)
            {
                Destroy((Object)skinsMask);
                Destroy((Object)lockSkinsShop);
                Destroy((Object)locks_goa[2]);
                Color maskColor = ((SpriteRenderer)skillMasks_goa[2].GetComponent(typeof(SpriteRenderer))).color;
                maskColor.a = 0;
                ((SpriteRenderer)skillMasks_goa[2].GetComponent(typeof(SpriteRenderer))).color = maskColor;
                Color infoColor = ((TextMesh)skillInfo_goa[2].GetComponent(typeof(TextMesh))).color;
                infoColor.a = 1;
                ((TextMesh)skillInfo_goa[2].GetComponent(typeof(TextMesh))).color = infoColor;
                ((TextMesh)skillInfo_goa[2].GetComponent(typeof(TextMesh))).text = UnityScript.Lang.UnityBuiltins.parseInt(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).splashLvl) + "/10";
                ((BoxCollider2D)skillBtns_goa[2].GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill5Focus && currentLevel >= 8)
            {
                Destroy((Object)skinsMask);
                Destroy((Object)lockSkinsShop);
                Destroy((Object)locks_goa[3]);
                Color maskColor = ((SpriteRenderer)skillMasks_goa[3].GetComponent(typeof(SpriteRenderer))).color;
                maskColor.a = 0;
                ((SpriteRenderer)skillMasks_goa[3].GetComponent(typeof(SpriteRenderer))).color = maskColor;
                Color infoColor = ((TextMesh)skillInfo_goa[3].GetComponent(typeof(TextMesh))).color;
                infoColor.a = 1;
                ((TextMesh)skillInfo_goa[3].GetComponent(typeof(TextMesh))).color = infoColor;
                ((TextMesh)skillInfo_goa[3].GetComponent(typeof(TextMesh))).text = UnityScript.Lang.UnityBuiltins.parseInt(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).shieldLvl) + "/10";
                ((BoxCollider2D)skillBtns_goa[3].GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill6Focus && currentLevel >= 10)
            {
                Destroy((Object)skinsMask);
                Destroy((Object)lockSkinsShop);
                Destroy((Object)locks_goa[4]);
                Color maskColor = ((SpriteRenderer)skillMasks_goa[4].GetComponent(typeof(SpriteRenderer))).color;
                maskColor.a = 0;
                ((SpriteRenderer)skillMasks_goa[4].GetComponent(typeof(SpriteRenderer))).color = maskColor;
                Color infoColor = ((TextMesh)skillInfo_goa[4].GetComponent(typeof(TextMesh))).color;
                infoColor.a = 1;
                ((TextMesh)skillInfo_goa[4].GetComponent(typeof(TextMesh))).color = infoColor;
                ((TextMesh)skillInfo_goa[4].GetComponent(typeof(TextMesh))).text = UnityScript.Lang.UnityBuiltins.parseInt(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).beamLvl) + "/10";
                ((BoxCollider2D)skillBtns_goa[4].GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill7Focus && currentLevel >= 12)
            {
                Destroy((Object)skinsMask);
                Destroy((Object)lockSkinsShop);
                Destroy((Object)locks_goa[5]);
                Color maskColor = ((SpriteRenderer)skillMasks_goa[5].GetComponent(typeof(SpriteRenderer))).color;
                maskColor.a = 0;
                ((SpriteRenderer)skillMasks_goa[5].GetComponent(typeof(SpriteRenderer))).color = maskColor;
                Color infoColor = ((TextMesh)skillInfo_goa[5].GetComponent(typeof(TextMesh))).color;
                infoColor.a = 1;
                ((TextMesh)skillInfo_goa[5].GetComponent(typeof(TextMesh))).color = infoColor;
                ((TextMesh)skillInfo_goa[5].GetComponent(typeof(TextMesh))).text = UnityScript.Lang.UnityBuiltins.parseInt(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).cooldownLvl) + "/10";
                ((BoxCollider2D)skillBtns_goa[5].GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill8Focus && currentLevel >= 14)
            {
                Destroy((Object)skinsMask);
                Destroy((Object)lockSkinsShop);
                Destroy((Object)locks_goa[6]);
                Color maskColor = ((SpriteRenderer)skillMasks_goa[6].GetComponent(typeof(SpriteRenderer))).color;
                maskColor.a = 0;
                ((SpriteRenderer)skillMasks_goa[6].GetComponent(typeof(SpriteRenderer))).color = maskColor;
                Color infoColor = ((TextMesh)skillInfo_goa[6].GetComponent(typeof(TextMesh))).color;
                infoColor.a = 1;
                ((TextMesh)skillInfo_goa[6].GetComponent(typeof(TextMesh))).color = infoColor;
                ((TextMesh)skillInfo_goa[6].GetComponent(typeof(TextMesh))).text = UnityScript.Lang.UnityBuiltins.parseInt(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).voidLvl) + "/10";
                ((BoxCollider2D)skillBtns_goa[6].GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
            if (!((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).beforeSkill9Focus && currentLevel >= 16)
            {
                Destroy((Object)skinsMask);
                Destroy((Object)lockSkinsShop);
                Destroy((Object)locks_goa[7]);
                Color maskColor = ((SpriteRenderer)skillMasks_goa[7].GetComponent(typeof(SpriteRenderer))).color;
                maskColor.a = 0;
                ((SpriteRenderer)skillMasks_goa[7].GetComponent(typeof(SpriteRenderer))).color = maskColor;
                Color infoColor = ((TextMesh)skillInfo_goa[7].GetComponent(typeof(TextMesh))).color;
                infoColor.a = 1;
                ((TextMesh)skillInfo_goa[7].GetComponent(typeof(TextMesh))).color = infoColor;
                ((TextMesh)skillInfo_goa[7].GetComponent(typeof(TextMesh))).text = UnityScript.Lang.UnityBuiltins.parseInt(((SkillLevelManager)gameObject.GetComponent(typeof(SkillLevelManager))).explosionLvl) + "/10";
                ((BoxCollider2D)skillBtns_goa[7].GetComponent(typeof(BoxCollider2D))).enabled = true;
            }
        }
        currPlayerLevel = ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).currentLevel;
        expRequiredArr = ((LevelProgressManager)gameObject.GetComponent(typeof(LevelProgressManager))).expRequiredArray;
        ((TextMesh)levlFish_txt.GetComponent(typeof(TextMesh))).text = string.Empty + currPlayerLevel;
        // Experience comes straight from the ExpCurrent PlayerPrefs key, and the target is the
        // array entry at the current level, so expRequiredArray needs an entry at every reachable
        // level index.
        float currExp = (float)PlayerPrefs.GetInt("ExpCurrent");
        float reqToNextLevel = expRequiredArr[currPlayerLevel];
        float expRatio = default(float);
        float barFill = default(float);
        // With no experience the bar is set to zero directly and the division below is never done.
        if (currExp != 0)
        {
            // The two steps reduce to currExp / reqToNextLevel. Example: 150 of 600 experience
            // gives expRatio 4 and barFill 0.25; 900 of 600 gives 1.5, which the clamp cuts to 1.
            expRatio = reqToNextLevel / currExp;
            barFill = 1 / expRatio;
            if (!(barFill <= 1))
            {
                barFill = 1;
            }
            // Only the x scale changes, so the bar stretches along its width around its transform
            // origin while height and depth keep their scale.
            Vector3 barScale = lvlBarFill_go.transform.localScale;
            barScale.x = barFill;
            lvlBarFill_go.transform.localScale = barScale;
        }
        else
        {
            Vector3 barScale = lvlBarFill_go.transform.localScale;
            barScale.x = 0;
            lvlBarFill_go.transform.localScale = barScale;
        }
        // Levels 20 and above all share icon index 20, so skillsIcons needs at least 21 entries;
        // e.g. level 25 shows skillsIcons[20].
        if (currPlayerLevel < 20)
        {
            ((SpriteRenderer)lvlIcoHolder_go.GetComponent(typeof(SpriteRenderer))).sprite = ((EndGUIControll)gameObject.GetComponent(typeof(EndGUIControll))).skillsIcons[currPlayerLevel];
        }
        else
        {
            ((SpriteRenderer)lvlIcoHolder_go.GetComponent(typeof(SpriteRenderer))).sprite = ((EndGUIControll)gameObject.GetComponent(typeof(EndGUIControll))).skillsIcons[20];
        }
        // Object.Destroy takes effect at the end of the frame, so SetShopInfoFishes runs after
        // this pause and finds the destroyed locks and masks already gone.
        yield return new WaitForSeconds(0.01f);
        SetShopInfoFishes();
    }

    /// <summary>
    /// GameObject.Find looks up the object named rateusmanager on every run; if none exists it
    /// returns null and the GetComponent call below throws.
    /// </summary>
    public virtual IEnumerator ShowRateUsPopup()
    {
        rateusManagerObj = GameObject.Find("rateusmanager");
        bool shouldShow = false;
        // The assignment inside the condition stores CheckForShow's answer in shouldShow and
        // branches on it in one step.
        if (shouldShow = ((RateUsManager)rateusManagerObj.GetComponent(typeof(RateUsManager))).CheckForShow())
        {
            rateUsPopup_go = (GameObject)Instantiate(rateUsPopup, rateUsPopup.transform.position, new Quaternion((float)0, (float)0, (float)0, (float)0));
            // Mode 1 is sent when waitingToShow is not true and mode 2 when it is; both messages
            // go to the new instance by SendMessage, and ShowPopup follows after a short pause.
            if (((RateUsManager)rateusManagerObj.GetComponent(typeof(RateUsManager))).waitingToShow != true)
            {
                rateUsPopup_go.SendMessage("SetPopup", 1);
            }
            else
            {
                rateUsPopup_go.SendMessage("SetPopup", 2);
            }
            yield return new WaitForSeconds(0.01f);
            rateUsPopup_go.SendMessage("ShowPopup");
        }
        else
        {
            // When no popup is due, the menu's after-load check runs at once instead.
            CheckMenuAfterLoad();
        }
    }

    /// <summary>
    /// dataArray holds skin indices, each converted with Convert.ToInt32 to pick an icon and a
    /// color from the skin popup controller. One fish is spawned every 0.2 s, two units above the
    /// prefab's own position.
    /// </summary>
    public virtual IEnumerator ShowAchivmentPatch(UnityScript.Lang.Array dataArray)
    {
        int rnd = 0;
        int i = 0;
        while (i < dataArray.length)
        {
            // These prints only write the slot, icon and color to the log.
            print("0 " + rnd);
            print("0 " + ((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).skinIcons_spa[System.Convert.ToInt32(((object)dataArray[i]))]);
            print("0 " + ((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).skinColors_cla[System.Convert.ToInt32(((object)dataArray[i]))]);
            staminaFish_go = (GameObject)Instantiate(staminaFishPrefab_go, new Vector3(staminaFishPrefab_go.transform.position.x, staminaFishPrefab_go.transform.position.y + 2, staminaFishPrefab_go.transform.position.z), new Quaternion((float)0, (float)0, (float)0, (float)0));
            StartCoroutine(((fullInfoFishController)staminaFish_go.GetComponent(typeof(fullInfoFishController))).Show(rnd, ((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).skinIcons_spa[System.Convert.ToInt32(((object)dataArray[i]))], ((SkinMenuPopupController)skinBuyBigObj.GetComponent(typeof(SkinMenuPopupController))).skinColors_cla[System.Convert.ToInt32(((object)dataArray[i]))]));
            // rnd cycles through slots 0 to 4 and wraps, so the sequence runs 0, 1, 2, 3, 4 and
            // then 0 again for the sixth fish.
            rnd++;
            if (rnd > 4) rnd = 0;
            yield return new WaitForSeconds(0.2f);
            i++;
        }
    }
}
