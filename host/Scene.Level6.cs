// The level6 scene: what its scene file would have held. The camera object carries the game
// (GameManager), the in-scene menu (ShopMenuControll) and the managers they reach through it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    // Skin ids run 0..35 (the campaign cats end at 35, the auto-mode cat is catPrefabs[35]).
    public const int SkinCount = 36;

    static void BuildLevel6()
    {
        Persistent();
        Obj("UnityHelper", typeof(JsCallUnityHelperCs));
        Obj("rateusmanager", typeof(RateUsManager));
        var cam = MakeCamera("Main Camera", "MainCamera");
        var go = cam.gameObject;
        made["mainCamera"] = made["cameraMainObj"] = cam;
        var guiCam = GuiCamera();
        made["cameraGUIObj"] = made["cameraGui"] = guiCam;
        var types = new[] { typeof(GameManager), typeof(GUIManager), typeof(ComboManager), typeof(AwardManager),
            typeof(ShopMenuControll), typeof(DataManager), typeof(Stage2Manager), typeof(TutorialManager), typeof(FoxesManager),
            typeof(EndGUIControll), typeof(StaminaManager), typeof(AchievmentsManager), typeof(SkillLevelManager),
            typeof(MoneyBoostPopup), typeof(VirtualGodsManager), typeof(CampaingUnlocksManager), typeof(ElementFocusController),
            typeof(TranslationManager), typeof(CSVReader), typeof(LevelProgressManager), typeof(ChallengeSystemManager),
            typeof(SpacePortalLevelController), typeof(StringBreak),
            typeof(AnalyticsStandIn), typeof(NetworkCheckStandIn), typeof(SocialStandIn) };
        foreach (var t in types) go.AddComponent(t);
        go.GetComponent<TranslationManager>().csv = DataFile("translations.csv");
        Obj("heart").tag = "heart";
        // Menu labels that TranslationManager fills from the language table.
        foreach (var n in new[] { "playTxt_1", "playTxt_2", "skinmenutxt1", "skinmenutxt2", "Skillstxt1", "Skillstxt2", "Vendorbtn1", "Vendorbtn2" })
            Art(n);
        // The coin counter's label; its scene text is "0" until the save answers.
        var score = Art("SCORE");
        score.GetComponent<TextMesh>().text = "0";
        made["globalMoneyCount_txt"] = made["globalCoinsCounterTxt"] = made["globalCoinsCountObj"] = score;
        // Burst particles are pushed by physics.
        foreach (var n in new[] { "coinPrefab", "starPrefab", "fxBeamParticle_prefab", "fxBlueStar_prefab", "fxCoin_prefab",
            "fxRedStar_prefab", "fxShieldStar_prefab", "fxSplashParticle_prefab", "fxYellowStar_prefab" })
            ((GameObject)Make(n, typeof(GameObject))).AddComponent<Rigidbody2D>();
        made["optionsBtn"] = Button("btnOptions");
        foreach (var n in new[] { "laserHolderTL", "laserHolderTR", "laserHolderBL", "laserHolderBR" })
            ((GameObject)Make(n, typeof(GameObject))).AddComponent<LineRenderer>();
        made["FreeMoney_obj"] = Button("s-ui-freemoney");
        made["DebugPlayAD"] = Button("DebugPlayAD");
        // The hub's backdrop blocks taps until the menu is revealed.
        made["BigBackgroundTop_go"] = Button("BigBackgroundTop");
        ((GameObject)Make("scrollingBgObj", typeof(GameObject))).AddComponent<MeshRenderer>().material = new Material();

        // The cat collection popup, found by TranslationManager as "SKIN_MENU".
        var skins = SkinTable(Named("skinBuyBigObj", "SKIN_MENU"));
        Sized(skins, 9, "skinBtns_goa");
        Fill(skins);
        foreach (var cat in skins.catPrefabs) Art("cathead").transform.parent = cat.transform;
        // A stamina pool per skin.
        go.GetComponent<StaminaManager>().skinAmount = SkinCount;
        go.GetComponent<CampaingUnlocksManager>().skinMenu = skins.gameObject;

        var menu = go.GetComponent<ShopMenuControll>();
        // The menu's buttons take taps from the start (startMenuBtnsOn_bol still gates them).
        menu.buttonsActive_bol = true;
        Sized(menu, 8, "fancyButtonsIcons_arr", "fancyButtonsOrgPos_arr", "fancyButtonsOrgScale_arr", "infoFishes_goa",
            "skillMasks_goa", "skillInfo_goa", "selectIcons_arr", "selectBgs_arr", "fancyAnimations_arr", "skillIcons_goa");
        Sized(menu, 8, "skillBtns_goa");
        foreach (var b in menu.skillBtns_goa) b.AddComponent<BoxCollider2D>();
        // The locks open by a tap; each id names its LockFunc (1..8 the skills' masks, 100 the skill button, 200 the shop button).
        made["gameManager"] = go;
        Sized(menu, 8, "locks_goa");
        for (int i = 0; i < 8; i++) Fill(MakeTap(menu.locks_goa[i]).AddComponent<LockController>()).lockId = i + 1;
        foreach (var (f, id) in new[] { ("lockSkillUpgrade", 100), ("lockSkinsShop", 200) })
            Fill(MakeTap((GameObject)Make(f, typeof(GameObject))).AddComponent<LockController>()).lockId = id;
        Sized(menu, 10, "levelIcons");
        Sized(menu, 9, "levelBars");
        // One entry per hub colour motive (SetHubColorMotive 0..6).
        Sized(menu, 7, "hcolBg1_cola", "hcolBg2_cola", "hcolHousePiramid_cola", "hcolCourain_cola", "hcolLaterns_cola",
            "hcolBushes_cola", "hcolCatSpot_cola", "hcolStaticBg_cola", "hcolParticles_cola", "hsprStaticBg_spra", "hsprBg1_spra",
            "hsprBg2_spra", "hcol_ObeSprites");
        Sized(menu, 3, "hubLaterns_goa", "hubBushes_goa");
        var end = go.GetComponent<EndGUIControll>();
        Sized(end, 21, "skillsIcons", "skillsNames", "skillsDesc");
        // Skill levels 0..10 (11 "MAX"): a price per level, a value per level and the next one.
        var skill = go.GetComponent<SkillLevelManager>();
        foreach (var n in new[] { "pricesStrings", "pricesStrings2", "pricesStrings3", "pricesStrings4", "pricesStrings5",
            "pricesStrings6", "pricesStrings7", "pricesStrings8" })
            typeof(SkillLevelManager).GetField(n).SetValue(skill, Numbers(12, 150, 150));
        foreach (var n in new[] { "catReflexValues", "redLaserValues", "blueSphereValues", "beamValues",
            "voidValues", "foxValues", "splashValues", "cooldownValues" })
            typeof(SkillLevelManager).GetField(n).SetValue(skill, Numbers(13, 100, 10));
        // The shield and explosion values are chances in percent.
        foreach (var n in new[] { "shieldValues", "explosionValues" })
            typeof(SkillLevelManager).GetField(n).SetValue(skill, Numbers(13, 10, 10));
        var game = go.GetComponent<GameManager>();
        Sized(game, 5, "ss_btnColors");
        Sized(game, 9, "particlesGameplayColors_arr");
        Sized(go.GetComponent<DataManager>(), 7, "levelDescriptionColors");
        // Nine areas per background set, seven area names.
        var data = go.GetComponent<DataManager>();
        Sized(data, 9, "BackgroundsNormal1", "BackgroundsNormal2", "BackgroundsNormal3", "CloudsNormal1", "CloudsNormal2", "CloudsNormal3");
        Sized(data, 9, "groundSpritesLeft", "groundSpritesRight", "groundSpritesLeft2", "groundSpritesRight2", "groundSpritesLeft3", "groundSpritesRight3");
        Sized(data, 7, "LevelDescriptions1", "LevelDescriptions2", "LevelDescriptions3");
        Sized(go.GetComponent<Stage2Manager>(), 7, "blackBgColorArr");
        Sized(go.GetComponent<GUIManager>(), 1, "guiTextObjArray");
        // 13 counters, 3 tiers each.
        var ach = go.GetComponent<AchievmentsManager>();
        ach.goalsArray_inta = new int[39];
        for (int i = 0; i < 39; i++) ach.goalsArray_inta[i] = new[] { 10, 50, 200 }[i / 13];

        // The menu's tap targets (ShopMenuControll.checkTouch), each at its own spot.
        foreach (var n in new[] { "sic_optionsbtn", "sic_highscore", "ui-fight-btn", "sic_home-sm", "sic_skins-icon" })
            TapTarget(n);
        foreach (var f in new[] { "shopBtn_go", "skillBtn_go", "backToHomeBtn_go", "rewardChestObj_go", "LeaderboardsBtn_obj",
            "skinPopupCloseBtn", "skinPopupCloseBtn2", "moneyPlusBtn", "playBtn" })
            made[f] = TapTarget(f);

        // GUIManager's popups: options (PausePopup, named as TranslationManager finds its clone) with the flags popup, and the exit popup.
        var gui = go.GetComponent<GUIManager>();
        var pause = Prefab("popupGUI", typeof(PausePopup));
        var pp = pause.GetComponent<PausePopup>();
        foreach (var f in new[] { "soundTxt", "musicTxt", "faceBookObj", "flagIcon_go", "close_suare" }) MakeTap(Child(pause, f));
        Sized(pp, 12, "flags_spa");
        var flags = Prefab("flagsPopup", typeof(FlagsPopupController));
        var fc = flags.GetComponent<FlagsPopupController>();
        MakeTap(Child(flags, "okBtn"));
        var codes = new[] { "en", "ch1", "ch2", "fr", "gr", "ita", "jp", "sk", "pr", "ru", "sp", "pl" };
        fc.flags_goa = new GameObject[codes.Length];
        for (int i = 0; i < codes.Length; i++)
        {
            var flag = TapTarget("flagBtn_" + codes[i]);
            flag.transform.parent = flags.transform;
            flag.AddComponent<flagBtn>().languageString = codes[i];
            fc.flags_goa[i] = flag;
        }
        pp.flagsPopup = flags;
        gui.guiPopup = pause;
        var exit = Prefab("guiExitPopup", typeof(ExitPopup));
        MakeTap(Child(exit, "exitBtn"));
        MakeTap(Child(exit, "exitCloseBtn")).name = "ExitClose";
        gui.guiExitPopup = exit;

        // The crystal chest: the popup, and the cool-down notice with its "chestTimerCD" label.
        var chest = Prefab("chestrewardPopup_prefab", typeof(DailyChestPopupController));
        var pile = MakeTap(Child(chest, "moneyPile_go")).transform.position;
        // The closed chest's halves lie over the pile; their colliders go off once the chest opens.
        foreach (var (f, dy) in new[] { ("chestObj", 0.05f), ("chestObjBot", -0.05f) })
        {
            var half = Child(chest, f);
            half.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
            half.transform.position = pile + new Vector3(0, dy, 0);
        }
        // The chest's lock opens by OpenLock (its parts are children of it).
        var chestLock = chest.GetComponent<DailyChestPopupController>().lockObject.AddComponent<LockController>();
        chestLock.gameManager = go;
        chestLock.audioSourceObj = (GameObject)made["audioSourceObj"];
        Parts(chestLock);
        menu.chestrewardPopup_prefab = chest;
        var chestInfo = Prefab("chestInfo_prefab");
        var timer = Art("chestTimerCD");
        timer.transform.parent = chestInfo.transform;
        Sized(timer.AddComponent<ColorSwapperTxtmesh>(), 2, "swapperColors");
        menu.chestInfo_prefab = chestInfo;

        // Achievements: 13 achievements of 3 tiers, one item each.
        var achPop = Prefab("achPop_prefab", typeof(AchievmentsPopup));
        var ap = achPop.GetComponent<AchievmentsPopup>();
        MakeTap(Child(achPop, "closeBtnAchPop"));
        Sized(ap, 13, "icons_arr");
        Sized(ap, 3, "coinpilesIco_arr", "badgeBg_arr");
        ap.awardsAm_arr = new[] { 100, 250, 500 };
        var item = Prefab("ach_item", typeof(AchievItem));
        item.AddComponent<BoxCollider2D>();
        ap.itemPrefab = item;
        menu.achPop_prefab = achPop;

        var rate = Prefab("rateUsPopup", typeof(RateUsPopup));
        foreach (var f in new[] { "btnYes", "btnNo", "btnLater" }) MakeTap(Child(rate, f));
        menu.rateUsPopup = rate;

        foreach (var t in types) Fill(go.GetComponent(t));
        Level6Economy();
        Level6Play();
        Level6Stage();
        Level6Lose();
        Level6Powers();
        Level6Win();
        Level6Portal();
        Level6Eye();
    }

    static int spot;

    // A tap target at its own spot in the GUI camera's view, clear of the others.
    static GameObject TapTarget(string name)
    {
        return MakeTap(Art(name));
    }

    static GameObject MakeTap(GameObject go)
    {
        int k = spot++;
        (go.GetComponent<BoxCollider2D>() ?? go.AddComponent<BoxCollider2D>()).size = new Vector2(0.2f, 0.2f);
        go.transform.position = new Vector3(-2f + 0.25f * (k % 17), 1.25f - 0.25f * (k / 17 % 11), 0);
        return go;
    }

    // A prefab (kept out of the scene) carrying the scripts; every unset GameObject field of the
    // scripts is a child of it named after the field, and the other fields are filled as usual.
    static GameObject Prefab(string name, params Type[] scripts)
    {
        var root = Art(name);
        Engine.MakeAsset(root);
        made[name] = root;
        foreach (var t in scripts)
        {
            var script = root.AddComponent(t);
            Parts(script);
            Fill(script);
        }
        return root;
    }

    // Gives every unset GameObject field of the script a part of its own, a child named after the field.
    static void Parts(Component script)
    {
        foreach (var f in script.GetType().GetFields())
        {
            if (f.FieldType != typeof(GameObject) || f.GetValue(script) is GameObject g && g) continue;
            var child = Art(f.Name);
            child.transform.parent = script.transform;
            f.SetValue(script, child);
        }
    }

    // The prefab's part of that name (made if no field named it).
    static GameObject Child(GameObject root, string name)
    {
        var child = Engine.Objects.FirstOrDefault(o => o.name == name && o.transform.parent == root.transform);
        if (child == null)
        {
            child = Art(name);
            child.transform.parent = root.transform;
        }
        return child;
    }

    static string[] Numbers(int length, int first, int step)
    {
        var a = new string[length];
        for (int i = 0; i < length; i++) a[i] = (first + i * step).ToString();
        return a;
    }

    // Gives each named array field of the script `length` entries: blank objects (prefabs when the
    // field is an array of prefabs), blank art, "" or zero.
    static void Sized(Component script, int length, params string[] fields)
    {
        foreach (var name in fields)
        {
            var f = script.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
            var type = f.FieldType.GetElementType();
            if (type == typeof(Vector3)) { f.SetValue(script, new Vector3[length]); continue; }
            var arr = Array.CreateInstance(type, length);
            for (int i = 0; i < length; i++)
            {
                object v = null;
                if (type == typeof(string)) v = "";
                else if (type == typeof(GameObject))
                {
                    var e = Art(name + i);
                    if (name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0) Engine.MakeAsset(e);
                    v = e;
                }
                else if (type == typeof(Color)) v = new Color(1, 1, 1, 1);
                else if (typeof(UnityEngine.Object).IsAssignableFrom(type)) v = Activator.CreateInstance(type);
                if (v != null) arr.SetValue(v, i);
            }
            f.SetValue(script, arr);
        }
    }
}
