/*
 * Closes the skin and skill shop and moves the scene toward play. EndSkillShop charges stamina and
 * destroys the shop UI. It resolves the chosen or random skin and applies that skin's rarity
 * colour and bonus pair through GameManager, then starts HideMenu and waits four seconds before
 * setting the pause flags from the "TutorialPause" preference. HideMenu fades what is left of the
 * menu, then shows either a tutorial or the start UI depending on the player's level, and destroys
 * the menu holders once the fade time has passed. EndSkillShop resets the layer of those holders
 * and HideMenu destroys them, so HideMenu must run while they still exist.
 */
using UnityEngine;
using System.Collections;

public partial class ShopMenuControll : MonoBehaviour
{
    public virtual IEnumerator EndSkillShop()
    {
        // The stamina coroutine is started on its own, so this method does not wait for it to
        // finish.
        StartCoroutine(gameObject.GetComponent<StaminaManager>().StaminaMinus());
        startMenuBtnsOn_bol = false;
        menuHidden_bol = true;
        ShowPlusBtn(false);
        Destroy(popupCatTempObj as Object);
        Destroy(bottomMenuHolder_holder as Object);
        Destroy(skinPopExc_go as Object);
        if (lockSkinsShop != null) Destroy(lockSkinsShop as Object);
        if (lockSkillUpgrade != null) Destroy(lockSkillUpgrade as Object);
        if (skinsInfoFish_go != null) Destroy(skinsInfoFish_go as Object);
        if (staminaInfo_go != null) Destroy(staminaInfo_go as Object);
        if (shinePedestal_go != null) Destroy(shinePedestal_go as Object);
        if (shopBtn_go != null) Destroy(shopBtn_go as Object);
        if (skillBtn_go != null) Destroy(skillBtn_go as Object);
        if (vendorInfoFish_go != null) Destroy(vendorInfoFish_go as Object);
        if (chestInfo_go != null) Destroy(chestInfo_go as Object);
        if (skillInfoFish_go != null) Destroy(skillInfoFish_go as Object);
        Destroy(UpgradesTop_obj as Object);
        Destroy(UpgradesBottom_obj as Object);
        Destroy(Background as Object);
        audioSourceObj.GetComponent<AudioSourceController>().PlaySwordKling();
        gameObject.GetComponent<SkillLevelManager>().CastSkillRules();
        // Saving before the first yield keeps the preference changes made so far even if the
        // coroutine is stopped at a later wait.
        PlayerPrefs.Save();
        // The short wait moves the rest to a later frame, by which time Unity has carried out the
        // Destroy calls above.
        yield return new WaitForSeconds(0.01f);
        var selectedSkinId = new int();
        // A fixed selection uses the stored id directly. Random mode picks a prefab and finds its
        // index with IndexOf, so that the descriptions array can be read at the same position.
        // IndexOf returns -1 if the prefab is not in catPrefabs.
        if (!skinBuyBigObj.GetComponent<SkinMenuPopupController>().randomSkinSelectionOn_bol)
        {
            selectedSkinId = skinBuyBigObj.GetComponent<SkinMenuPopupController>().selectedSkinId;
            selectedSkinGObj_go = skinBuyBigObj.GetComponent<SkinMenuPopupController>().catPrefabs[selectedSkinId];
        }
        else
        {
            selectedSkinGObj_go = skinBuyBigObj.GetComponent<SkinMenuPopupController>().GetRandomAvailableSkin();
            selectedSkinId = System.Array.IndexOf(skinBuyBigObj.GetComponent<SkinMenuPopupController>().catPrefabs, selectedSkinGObj_go);
        }
        // rarityString is compared below against the five rarity fields to choose a colour index
        // and bonus slot.
        rarityString = skinBuyBigObj.GetComponent<SkinMenuPopupController>().skinDescriptions_sta[selectedSkinId];
        rarityBonusArrays = skinBuyBigObj.GetComponent<SkinMenuPopupController>().GetSkinBonus();

        // Elements 0 and 1 of the bonus result are coerced to UnityScript arrays, and each is then
        // indexed 0 to 4 by rarity.
        UnityScript.Lang.Array rariryArrExp = (UnityScript.Lang.Array)Boo.Lang.Runtime.RuntimeServices.Coerce(rarityBonusArrays[0], typeof(UnityScript.Lang.Array));
        UnityScript.Lang.Array rariryArrCoins = (UnityScript.Lang.Array)Boo.Lang.Runtime.RuntimeServices.Coerce(rarityBonusArrays[1], typeof(UnityScript.Lang.Array));
        // The popup is destroyed only after every value needed from it has been read into locals
        // and fields.
        Destroy(skinBuyBigObj as Object);
        gameObject.GetComponent<GameManager>().GetCatHeadSpecificBeforeStart(selectedSkinGObj_go);

        // As a root object, the counter is not destroyed together with its former parent.
        CoinsCounter_obj.transform.parent = null;
        // Both holders and the objects their loops reach go to layer 0, Unity's Default layer.
        // GetComponentsInChildren returns the holder itself and only its active descendants.
        MenuHolderMoving.layer = 0;
        MenuHolderStatic.layer = 0;
        foreach (Transform t in MenuHolderStatic.GetComponentsInChildren(typeof(Transform)))
        {
            var go = t.gameObject;
            go.layer = 0;
        }
        foreach (Transform t in MenuHolderMoving.GetComponentsInChildren(typeof(Transform)))
        {
            var go = t.gameObject;
            go.layer = 0;
        }
        // Unity's overloaded bool test already rejects destroyed objects. SendMessage calls
        // HidePopupEndShopCallback on every script attached to lspopup.
        if (lspopup && lspopup != null) lspopup.SendMessage("HidePopupEndShopCallback");
        // The background fades over 0.3 s, and the 0.2 s wait starts the burst effects before that
        // fade ends.
        BigBackgroundTop_go.GetComponent<TransitionManager>().Opacity1Transition(0.3f, BigBackgroundTop_go, 0);
        yield return new WaitForSeconds(0.2f);
        // GameObject.Find returns null if no active object named "catBody" exists.
        var catBody = GameObject.Find("catBody");
        gameObject.GetComponent<GameManager>().FxYellowBurst(50, catBody, 250, 50, false);
        audioSourceObj.GetComponent<AudioSourceController>().PlaySendGuiExplo1();
        Camera.main.GetComponent<TransitionManager>().ShakeCamera(Camera.main, 0.2f, 0.008f);
        // The rarities map in order basic 0, common 1, rare 2, epic 3, legendary 4, and one index
        // picks both the colour and the exp/coin pair. For example, epic gives
        // SkinSkillSetColor(3) and { rariryArrExp[3], rariryArrCoins[3] }. If rarityString matches
        // none of them, no colour or bonus is set.
        if (rarityString == basicRarity_str)
        {
            gameObject.GetComponent<GameManager>().SkinSkillSetColor(0);
            gameObject.GetComponent<GameManager>().SetSkinBonus((UnityScript.Lang.Array)new object[] { rariryArrExp[0], rariryArrCoins[0] });
        }
        if (rarityString == commonRarity_str)
        {
            gameObject.GetComponent<GameManager>().SkinSkillSetColor(1);
            gameObject.GetComponent<GameManager>().SetSkinBonus((UnityScript.Lang.Array)new object[] { rariryArrExp[1], rariryArrCoins[1] });
        }
        if (rarityString == rareRarity_str)
        {
            gameObject.GetComponent<GameManager>().SkinSkillSetColor(2);
            gameObject.GetComponent<GameManager>().SetSkinBonus((UnityScript.Lang.Array)new object[] { rariryArrExp[2], rariryArrCoins[2] });
        }
        if (rarityString == epicRarity_str)
        {
            gameObject.GetComponent<GameManager>().SkinSkillSetColor(3);
            gameObject.GetComponent<GameManager>().SetSkinBonus((UnityScript.Lang.Array)new object[] { rariryArrExp[3], rariryArrCoins[3] });
        }
        if (rarityString == legendaryRarity_str)
        {
            gameObject.GetComponent<GameManager>().SkinSkillSetColor(4);
            gameObject.GetComponent<GameManager>().SetSkinBonus((UnityScript.Lang.Array)new object[] { rariryArrExp[4], rariryArrCoins[4] });
        }
        StopStartMusic();

        // HideMenu runs alongside this method, and its 0.44 s fade-and-destroy ends well inside
        // the four-second wait below.
        StartCoroutine(HideMenu());
        yield return new WaitForSeconds(4);

        // GetInt returns 0 when the key is missing, so only a stored 1 turns both flags off. Any
        // other value turns them on.
        if (PlayerPrefs.GetInt("TutorialPause") == 1)
        {
            gameObject.GetComponent<GameManager>().GetIsOpenOptionsBox2D(false);
            gameObject.GetComponent<GameManager>().GetIsOpenHomePause(false);
        }
        else
        {
            print("开启暂停设置了");
            gameObject.GetComponent<GameManager>().GetIsOpenOptionsBox2D(true);
            gameObject.GetComponent<GameManager>().GetIsOpenHomePause(true);
        }
    }

    public virtual IEnumerator HideMenu()
    {
        // FindObjectsOfType returns only active objects. Of those, only root objects whose name
        // contains "focusBlock" are destroyed.
        var gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go in gos) if (go && go.transform.parent == null)
                if (go.name.Contains("focusBlock"))
                    Destroy(go);
        // The same duration drives every fade and the final wait, so the destroy calls come after
        // the fades finish.
        float animTime = 0.44f;
        // Every object with a SpriteRenderer fades to opacity 0 and every object with a TextMesh
        // fades its text to 0, using the TransitionManager on that same object.
        foreach (Transform t in MenuHolderStatic.GetComponentsInChildren(typeof(Transform)))
        {
            var go = t.gameObject;
            if (go.GetComponent(typeof(SpriteRenderer))) go.GetComponent<TransitionManager>().Opacity1Transition(animTime, go, 0);
            if (go.GetComponent(typeof(TextMesh))) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(animTime, go, 0.0f);
        }
        foreach (Transform t in toAnimateHolder_holder.GetComponentsInChildren(typeof(Transform)))
        {
            var go = t.gameObject;
            if (go.GetComponent(typeof(SpriteRenderer))) go.GetComponent<TransitionManager>().Opacity1Transition(animTime, go, 0);
            if (go.GetComponent(typeof(TextMesh))) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(animTime, go, 0.0f);
        }
        foreach (Transform t in masterCat_go.GetComponentsInChildren(typeof(Transform)))
        {
            var go = t.gameObject;
            if (go.GetComponent(typeof(SpriteRenderer))) go.GetComponent<TransitionManager>().Opacity1Transition(animTime, go, 0);
            if (go.GetComponent(typeof(TextMesh))) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(animTime, go, 0.0f);
        }
        foreach (Transform t in CoinsCounter_obj.GetComponentsInChildren(typeof(Transform)))
        {
            var go = t.gameObject;
            if (go.GetComponent(typeof(SpriteRenderer))) go.GetComponent<TransitionManager>().Opacity1Transition(animTime, go, 0);
            if (go.GetComponent(typeof(TextMesh))) go.GetComponent<TransitionManager>().TextMesh1TransitionOpacity(animTime, go, 0.0f);
        }
        moneyPlusBtn.SetActive(false);

        CoinsCounter_obj.transform.position = new Vector3(CoinsCounter_obj.transform.position.x, CoinsCounter_obj.transform.position.y, 3.92f);
        // Each else binds to the inner if. At level 0 the start UI shows only when beforeFirstInfo
        // is false. Levels 1 and 2 play tutorial 2 or 3 if their flag is set, and otherwise show
        // the start UI. From level 3 up, tutorial 4 plays only when the level equals
        // skinSkillLevel and beforeSkill3Tutorial is set. For example, level 5 with skinSkillLevel
        // 4 shows the start UI.
        if (playerCurrLevel == 0 && !gameObject.GetComponent<LevelProgressManager>().beforeFirstInfo) gameObject.GetComponent<GameManager>().ShowStartUI2();
        if (playerCurrLevel == 1) if (gameObject.GetComponent<LevelProgressManager>().beforeSkill1Tutorial) tutorialAnimation(2);
            else gameObject.GetComponent<GameManager>().ShowStartUI2();
        if (playerCurrLevel == 2) if (gameObject.GetComponent<LevelProgressManager>().beforeSkill2Tutorial) tutorialAnimation(3);
            else gameObject.GetComponent<GameManager>().ShowStartUI2();
        if (playerCurrLevel >= 3) if (playerCurrLevel == gameObject.GetComponent<GameManager>().skinSkillLevel && gameObject.GetComponent<LevelProgressManager>().beforeSkill3Tutorial) tutorialAnimation(4);
            else gameObject.GetComponent<GameManager>().ShowStartUI2();

        yield return new WaitForSeconds(animTime);
        Destroy(BigBackgroundTop_go as Object);

        Destroy(MenuHolderStatic as Object);
        Destroy(MenuHolderMoving as Object);
    }

    /// <summary>
    /// PrepareTutorial is started on this component, so the coroutine belongs to this MonoBehaviour
    /// rather than to GameManager.
    /// </summary>
    public virtual void tutorialAnimation(int id)
    {
        StartCoroutine(gameObject.GetComponent<GameManager>().PrepareTutorial(id));
    }
}
