// The level6 scene, the losing part: the reflex minigame's button and meter, the continue popup,
// the end screen and its level reward popup, and the end-game video offer.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    static void Level6Lose()
    {
        var cam = Camera.main.gameObject;
        var game = cam.GetComponent<GameManager>();

        // The reflex minigame: a button by the enemy (hit through the main camera, or key space) and a meter.
        if (!game.reflexBtn_pref.GetComponent<BoxCollider2D>()) game.reflexBtn_pref.AddComponent<BoxCollider2D>();
        Engine.MakeAsset(game.reflexMeter_go);
        game.reflexTapsRequired = 5f;
        game.reflexDecay = 0.1f;

        // The enemies are on layer 8, where the death sequence and the shield burst reach them.
        var data = cam.GetComponent<DataManager>();
        foreach (var f in typeof(DataManager).GetFields())
            if (f.FieldType == typeof(GameObject) && (f.Name.Contains("Ninja") || f.Name.Contains("Runner") || f.Name.Contains("Samurai")))
            {
                var enemy = (GameObject)f.GetValue(data);
                enemy.layer = 8;
                // The hand the ninja's shield follows.
                if (!Array.Exists(enemy.GetComponentsInChildren<Transform>(), t => t.name == "hand")) Art("hand").transform.parent = enemy.transform;
            }

        // The crystals are named as the death sequence's clean-up (ClearTrash) looks for them.
        var award = cam.GetComponent<AwardManager>();
        foreach (var f in typeof(AwardManager).GetFields())
            if (f.FieldType == typeof(GameObject) && (f.Name.StartsWith("awardObj") || f.Name == "specialAwardObj"))
                ((GameObject)f.GetValue(award)).name = "award crystal " + f.Name;

        // The global coin counter the popups and the end screen move about.
        foreach (var n in new[] { "s-ui-coincounter", "s-ui-coincounterbg", "coin_ico_dummy" })
            if (!GameObject.Find(n)) Art(n);

        // The continue popup: pay 400 coins or watch a video before the countdown ends.
        var cont = Prefab("continuePopup_prefab", typeof(continuePopupController));
        var cc = cont.GetComponent<continuePopupController>();
        Place(cc.payBtn, 2.6f, -0.68f);
        Place(cc.addBtn, -2.6f, -0.68f);
        game.continuePopup_prefab = cont;

        // The end screen: the parts EndGUIControll finds by name once it is shown.
        var end = cam.GetComponent<EndGUIControll>();
        foreach (var n in new[] { "starTransition_prefab", "starTransition2_prefab", "starTransition3_prefab" }) Carry<DestroyAfterTime>(n);
        end.quickAnimTime = 0.4f;
        end.delaySection = 0.2f;
        end.ScoreAnimTime = 1f;
        end.coinSpawnTime = 1f;
        end.coinSpawnDelay = 0.1f;
        end.coinFlyingTime = 0.5f;
        end.expBarFillTime = 1f;
        end.starTransitionSpawnTime = end.starTransition2SpawnTime = end.starTransition3SpawnTime = 0.2f;
        var endGui = Prefab("endGuiPrefab");
        foreach (var n in new[] { "BEST_COUNT", "BEST_DESC", "CHALLENGE DESC", "CHALLENGE TXT", "COINS COUNT", "COINS_DESC",
            "CURREXP", "EXPGOAL", "HIGHSCORE", "HIGHSCORE2", "InfoIcoEndguiDouble", "LVL1", "LVL2", "LVLdesc1", "LVLdesc2",
            "NEXT", "QUESTION MARK", "SCORE COUNT 2", "SCORE COUNT", "SCORE_COUNT_FYING", "SCORE_DESC", "SHARE", "SHARE2",
            "SKILL NAME", "STAGE", "STAGE_DESC", "ShareBtn", "TIME", "TIME_DESC", "additionalinfo_bg", "arrow_right",
            "awardchallIco", "backgroundDark", "bottomBar", "bottomBg", "btnBlock", "catlvlinfofish", "catlvlinfofish_txt",
            "coinsDummy", "coinspinGui", "exp_bar_bg", "expbar_bg", "expbar_endpoint", "expbar_fill", "expbar_outline",
            "expbarcathead_ico", "getNumber", "getTxt", "main bg", "main_bg_outline", "medal_ico", "question_bg",
            "share_android_icon", "skillIcoHolder", "skillh-glow1", "skillh-glow2", "skillh-glow3", "skillicoBack", "watchTxt" })
            Child(endGui, n);
        Child(Child(endGui, "engameSuperDiamond"), "diamondShine");
        foreach (var n in new[] { "skinBonusIcoCoins", "skinBonusIcoExp" }) Parts(Child(endGui, n), typeof(skinBonusInfoFish));
        Place(Child(endGui, "next-btn"), -1.5f, -1.6f);
        Place(Child(endGui, "ShareFacebbook"), -0.5f, -1.6f);
        Place(Child(endGui, "double_money"), 0.5f, -1.6f);
        Place(Child(endGui, "Highscorebtn"), 1.5f, -1.6f);
        end.endGuiPrefab = endGui;
        var best = Prefab("bestScoreCatInfo_prefab");
        Child(best, "bestscoreNumTxt");
        end.bestScoreCatInfo_prefab = best;

        // The level reward popup shown when the experience bar fills.
        var reward = Prefab("levelRewardPrefab");
        foreach (var n in new[] { "CTcattxt", "catmasterlevelreward", "lewelRewardSkillIcoBgWhite2", "rewardh-glow1", "rewardh-glow2",
            "rewardh-glow3", "srp_BiggerIn", "srp_BiggerOut", "srp_BottomHolder", "srp_GoldenWingLeft", "srp_GoldenWingRight",
            "srp_LEVEL REWARD", "srp_NEXT REWARD DESC", "srp_NEXT REWARD NAME", "srp_NextSkillIcon", "srp_OK_txt1", "srp_OK_txt2",
            "srp_SKILL DESC", "srp_SKILL NAME", "srp_SmallIn", "srp_SmallOuter", "srp_TopHolder", "srp_bg", "srp_f1", "srp_f2",
            "srp_f3", "srp_f4", "srp_popup_okbg", "srp_popup_skilldescbg", "srp_skillHolder", "upgradefish2_skillname",
            "upgradefish2_txtbg", "upgradefish2_upgradetxt", "upgradesuperglow" })
            Child(reward, n);
        Place(Child(reward, "srp_okBtn"), 0f, -2.2f);
        end.levelRewardPrefab = reward;

        // The end-game video offer (every third end screen).
        var ad = Prefab("playADGuiPrefab", typeof(PlayADPopupGUI));
        var ap = ad.GetComponent<PlayADPopupGUI>();
        Place(ap.playADBtn, -1f, -2.8f);
        ap.playADCloseBtn.name = "PlayADClose";
        Place(ap.playADCloseBtn, 1f, -2.8f);
        end.playADGuiPrefab = ad;
    }

    // A tap target at its own place.
    static GameObject Place(GameObject go, float x, float y)
    {
        if (!go.GetComponent<BoxCollider2D>()) go.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
        go.transform.position = new Vector3(x, y, go.transform.position.z);
        return go;
    }

    // The script on the object, its unset GameObject fields pointing at children of the object.
    static void Parts(GameObject go, Type script)
    {
        var s = go.AddComponent(script);
        foreach (var f in script.GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.FieldType == typeof(GameObject) && !(f.GetValue(s) is GameObject g && g)) f.SetValue(s, Child(go, f.Name));
        Fill(s);
    }
}
