// The level6 scene, the play part: the stage popup, the level's enemies, bullets, powers,
// the reflex minigame, the continue popup and the end screen.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void Level6Play()
    {
        var cam = Camera.main.gameObject;
        var menu = cam.GetComponent<ShopMenuControll>();

        // The stage popup (J7).
        var ls = Prefab("LevelSelectPopup_prefab", typeof(LevelSelectPopup));
        var lsp = ls.GetComponent<LevelSelectPopup>();
        Owned(ls, () =>
        {
            Sized(lsp, 6, "headIcons_spra", "headNightmareIcons_spra", "glowColors_cola", "bgColors_cola", "stageColors");
            Sized(lsp, 1, "i1_HeadIcons", "i1_HeadColors", "i2_HeadIcons", "i2_HeadColors", "i3_HeadIcons", "i3_HeadColors");
            Sized(lsp, 3, "i1_Stars", "i2_Stars", "i3_Stars");
        });
        foreach (var t in new[] { lsp.item1, lsp.item2, lsp.item3, lsp.arrowL, lsp.arrowR, lsp.goBtn, Child(ls, "closeBtnLevelSelect") })
            MakeTap(t);
        menu.LevelSelectPopup_prefab = ls;
        Sized(cam.GetComponent<ChallengeSystemManager>(), 1, "challengeMedalsIcons_SpriteArr");

        // The level's stage: objects the game finds by name.
        foreach (var n in new[] { "cloudMain", "catBody", "laserMask" })
            if (!GameObject.Find(n)) Art(n);

        // The sparks the game throws about with a push.
        foreach (var n in new[] { "fxBeamParticle_prefab", "fxBlueStar_prefab", "fxCoin_prefab", "fxRedStar_prefab", "fxShieldStar_prefab",
            "fxSplashParticle_prefab", "fxYellowStar_prefab", "fx_start_yellow" })
        {
            var fx = (GameObject)Make(n, typeof(GameObject));
            if (!fx.GetComponent<Rigidbody2D>()) fx.AddComponent<Rigidbody2D>();
        }
        // A lantern and a bush look per area colour.
        Sized(cam.GetComponent<DataManager>(), 6, "laternsPrefabsArray", "bushesPrefabsArray");

        // The skin skill's two side buttons; a cool-down per rarity.
        var game = cam.GetComponent<GameManager>();
        foreach (var b in new[] { game.ss_BtnR_go, game.ss_BtnL_go }) Fill(b.AddComponent<SkillBtnControll>());
        Sized(game, 5, "ssCooldownTimes_arr");

        // The side buttons that shoot (GameManager.checkTouch), left and right of the hub's buttons.
        game.btnL_GObj.name = "btnL";
        game.btnR_GObj.name = "btnR";
        MakeTap(game.btnL_GObj).transform.position = new Vector3(-3f, 0f, 0f);
        MakeTap(game.btnR_GObj).transform.position = new Vector3(3f, 0f, 0f);

        // Scripts the level takes from its scene objects and prefabs.
        foreach (var n in new[] { "cinemaBlockTop", "cinemaBlockBot", "levelDescObj2", "levelDescObj4", "levelInfoObj2" }) Carry<MoveManager>(n);
        foreach (var n in new[] { "crosshair_obj", "crosshair_obj_r" }) Carry<crosshairControll>(n);
        foreach (var n in new[] { "gameTapBL_obj", "gameTapBR_obj" }) Carry<eyeTapController>(n);
        Carry<ultraEyesController>("eyesUltra_prefab");
        Carry<UltraShapeController>("ultraCatShapeSpawn_prefab");
        Carry<DestroyAfterTime>("starTransition_prefab");
        Carry<V_Pos_Cycler>("heartPlatform");
        var heart = GameObject.FindGameObjectsWithTag("heart")[0].AddComponent<HeartControll>();
        Sized(heart, 3, "rainbowObjects");
        Fill(heart);
        // The laser shot: it flies with a push and hits what it carries.
        var bullet = Carry<BulletManager>("laserBullet");
        bullet.AddComponent<Rigidbody2D>();
        Carry<BulletManager>("laserBulletGreen").AddComponent<Rigidbody2D>();
        // The enemies, a ninja, runner and samurai per look (DataManager), each a prefab.
        var data = cam.GetComponent<DataManager>();
        foreach (var f in typeof(DataManager).GetFields().Where(f => f.FieldType == typeof(GameObject)
            && (f.Name.Contains("Ninja") || f.Name.Contains("Runner") || f.Name.Contains("Samurai"))))
        {
            var enemy = (GameObject)f.GetValue(data);
            Engine.MakeAsset(enemy);
            enemy.AddComponent<Rigidbody2D>();
            enemy.AddComponent<Animation>();
            Fill(enemy.AddComponent<EnemyManager>());
        }

        // Colour sets the level picks from; the flying objects crossing the sky.
        Sized(game, 3, "starTransitionColor", "deathBgColors", "ultraCatShapesColor_arr", "apocalipseCatShapesColor_arr1");
        Sized(game, 3, "flyingObjects");
        foreach (var f in game.flyingObjects)
        {
            Engine.MakeAsset(f);
            Fill(f.AddComponent<FlyingObjController>());
        }

        // The cats' parts the level finds by tag (each cat prefab carries them).
        foreach (var cat in cam.GetComponent<ShopMenuControll>().skinBuyBigObj.GetComponent<SkinMenuPopupController>().catPrefabs)
        {
            if (!cat.GetComponent<Rigidbody2D>()) cat.AddComponent<Rigidbody2D>();
            cat.tag = "catHead";
            foreach (var t in new[] { "catHeadShield", "catHeadPowSpawn", "catHeadAnimator", "knockbackLRenderer", "knockbackLRendererL", "eyeL", "eyeR" })
            {
                var part = Art(t);
                part.tag = t;
                if (t.StartsWith("knockback")) part.AddComponent<LineRenderer>();
                part.transform.parent = cat.transform;
            }
        }
    }

    // The scene object or prefab of that field name, carrying the script.
    static GameObject Carry<T>(string field) where T : Component
    {
        var go = (GameObject)Make(field, typeof(GameObject));
        if (!go.GetComponent<T>()) Fill(go.AddComponent<T>());
        return go;
    }

    // Objects made by `build` at the root are parts of the prefab.
    static void Owned(GameObject prefab, Action build)
    {
        var before = Engine.Objects.ToList();
        build();
        foreach (var o in Engine.Objects.Except(before).Where(o => o.transform.parent == null).ToList())
            o.transform.parent = prefab.transform;
    }
}
