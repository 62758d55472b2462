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

        // The stage popup.
        var ls = Prefab("LevelSelectPopup_prefab", typeof(LevelSelectPopup));
        var lsp = ls.GetComponent<LevelSelectPopup>();
        Owned(ls, () =>
        {
            Sized(lsp, 7, "headIcons_spra", "headNightmareIcons_spra", "glowColors_cola", "bgColors_cola", "stageColors");
            Sized(lsp, 1, "i1_HeadIcons", "i1_HeadColors", "i2_HeadIcons", "i2_HeadColors", "i3_HeadIcons", "i3_HeadColors");
            Sized(lsp, 3, "i1_Stars", "i2_Stars", "i3_Stars");
        });
        foreach (var t in new[] { lsp.item1, lsp.item2, lsp.item3, lsp.arrowL, lsp.arrowR, lsp.goBtn, Child(ls, "closeBtnLevelSelect") })
            MakeTap(t);
        // The cat-unlock icon shows for the twelve campaign blocks (CampaingUnlocksManager): stages below 108.
        lsp.skinUnlockBiggestNum_int = 108;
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
        // The PERFECT text grows, rises and shrinks away in 1 s (0.2 + 0.3 + 0.5), then is gone.
        var perfect = cam.GetComponent<AwardManager>().perfectTxtInfo_pref.AddComponent<scorePointFlyingObject>();
        perfect.scaleTime1 = perfect.flyTime1 = 0.2f;
        perfect.flyTime2 = 0.3f;
        perfect.flyTime3 = 0.5f;
        perfect.moveYValue1 = perfect.moveYValue3 = -0.3f;
        perfect.moveYValue2 = -0.1f;
        perfect.charSizeMax = 1f;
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

        // The power buttons (ultra attack, slow sphere), found by name under the tap.
        game.buttonAttackObj.name = "btnAttack";
        game.buttonSlowObj.name = "btnSlow";
        MakeTap(game.buttonAttackObj).transform.position = new Vector3(-3f, -1.5f, 0f);
        MakeTap(game.buttonSlowObj).transform.position = new Vector3(3f, -1.5f, 0f);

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
        // The laser shot, a prefab: it flies with a push and hits the enemy GameManager gives it.
        foreach (var n in new[] { "laserBullet", "laserBulletGreen" })
        {
            var shot = (GameObject)Make(n, typeof(GameObject));
            Engine.MakeAsset(shot);
            shot.AddComponent<BulletManager>();
            shot.AddComponent<Rigidbody2D>().gravityScale = 0f;
        }
        // The enemies, a ninja, runner and samurai per look (DataManager), each a prefab.
        var data = cam.GetComponent<DataManager>();
        foreach (var f in typeof(DataManager).GetFields().Where(f => f.FieldType == typeof(GameObject)
            && (f.Name.Contains("Ninja") || f.Name.Contains("Runner") || f.Name.Contains("Samurai"))))
        {
            var enemy = (GameObject)f.GetValue(data);
            EnemyBody(enemy);
            var em = enemy.AddComponent<EnemyManager>();
            EnemyParts(em);
            Fill(em);
            em.type = f.Name.Contains("Ninja") ? "ninja" : f.Name.Contains("Runner") ? "runner" : "samurai";
            TuneEnemy(em);
        }
        TuneGame(game);
        // A ninja's shield is knocked off upwards and spins away.
        var shield = Carry<ShieldController>("shield_prefab");
        shield.AddComponent<Rigidbody2D>().gravityScale = 0f;
        var sc = shield.GetComponent<ShieldController>();
        sc.shieldForceUpMin = 150f;
        sc.shieldForceUpMax = 250f;
        sc.shieldForceSideMin = 50f;
        sc.shieldForceSideMax = 150f;
        sc.rotationDeathSpeed = 300f;
        Carry<ShieldiconController>("shieldicon_prefab");
        Carry<ShieldiconController>("swallicon_prefab");
        Carry<ShieldiconController>("assBlinking_pref");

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

    // The inspector numbers of the camera's GameManager, read from how the code uses them. Speeds
    // given as forces are for the stand-in body (mass 1: a force adds force*0.02 to the velocity).
    static void TuneGame(GameManager game)
    {
        // A 16:9 screen keeps these (SetObjectOnEdges sets them for 3:2 and 4:3 only): the game
        // view is a bit narrower than at 3:2. The mark camera's edges are where enemies spawn.
        game.cameraGameZoomInPos = game.cameraZoomInFocusPos = 1.6f;
        game.cameraZoomOutUltraPos = 2.2f;
        game.markCamera.GetComponent<Camera>().orthographicSize = game.cameraZoomInFocusPos;
        // The reflex zoom, as at 3:2 (whose view is about as wide): 1.27 * 1.5 / (16 / 9), then 0.15 closer.
        game.reflexminigameZoomInCam_fl = 1.07f;
        game.reflexminigameZoomInCam_fl2 = 0.92f;
        // The enemies' speeds were set for a spawn 2.5 from the heart.
        game.distanceToSpawnOrg = 2.5f;
        // Spawn delay starts at medium and falls 0.01 per difficulty step down to the hard 0.45.
        game.spawnDeleay = game.spawnDeleay_medium;
        game.enemiesSpeedLevelDecay = 0.1f;
        game.hyperESpwanCount = 10;
        game.hyperLevelAddCount = 2;
        game.superPowerLevelAdd = 1;
        // Crystals fly to the cat in 3.7 s at the first level (the clamp stops at 1.5).
        game.awardFlySpeed = 4f;
        // Laser: a 0.3 s burst of bullets at 30 units/s.
        game.laserShootTime = 0.3f;
        game.laserBulletsSpeed = 1500f;
        game.powSpawnDuration = 0.3f;
        game.powSpawnFrequency = 0.1f;
        // Cat knockback: about 2 units/s, damped quickly (both scaled by the spawn distance).
        game.catHeadKnockbackForceAmount = 100f;
        game.catHeadKnockbackVelocityMax = 2f;
        game.catHeadRigidBLinearDrag = 5f;
        game.knockBackLinesFadeOutDelay = 1f;
        game.scrollingBgSpeed = 0.0005f;
        game.crosshairMoveTime = 0.2f;
        game.crosshairRange = 9f;
        game.shieldExplosionRange = 2f;
        game.splashDmgRange = 1.5f;
        game.btnUltraAttackSpawnTime = 0.1f;
        game.btnUltraSlowSpawnTime = 0.1f;
        game.slowSphere_AnimDuration = 0.5f;
        game.slowSphere_Scale = 1f;
        // Bullet time: under 2 units from the cat time slows to distance/4, no slower than 0.3.
        game.bulletTimeTriggerDistance = 2f;
        game.buTiTimescaleDivider = 4f;
        game.buTiMinTimescale = 0.3f;
        game.bulletTimeOnCameraTime = 0.3f;
        game.bulletTimeOffCameraTime = 0.3f;
        game.startSpawnDelayFast = 0.5f;
        game.startSpawnDelaySlow = 1.5f;
        game.knockbackSpawnTime = 0.3f;
        game.knockbackSpawnDelay = 0.05f;
        game.ss_animTime = 0.3f;
        game.ss_Duration = 5f;
    }

    // An enemy prefab's numbers: it walks in at about 2 units/s (maxVelocity 1 times the spawn
    // distance factor), strikes at the heart or cat within half a unit, is pushed back by a hit
    // and falls off the screen when dead.
    static void TuneEnemy(EnemyManager em)
    {
        em.enemyId = em.type == "ninja" ? 0 : em.type == "runner" ? 1 : 2;
        // A samurai takes two hits.
        em.health = em.type == "samurai" ? 1 : 0;
        em.forceKnockBack = 150f;
        em.knockBackTime = 0.3f;
        em.destroyY = -6f;
        em.changingColorOverTime_duration = 0.3f;
        em.killRangeDistance = 0.5f;
        em.killRangeDistance2 = 0.6f;
        em.rotationDeathSpeed = 300f;
        em.smokeElements = 3;
        em.smokeMinScale = 0.5f;
        em.smokeMaxScale = 1f;
        em.smokePlaceDiff = new Vector3(0.2f, 0.2f, 0f);
        em.hitAnimOffset_v3 = new Vector3(0.1f, 0.1f, 0f);
        // A samurai's shield wall shows one colour for each hit it has left.
        em.swallColors = new[] { new Color(1f, 0.5f, 0.5f, 1f), new Color(1f, 1f, 1f, 1f) };
        foreach (var clip in new[] { em.moveAnimation, em.attackAnimation, em.blockAnimation, em.blockSwallAnimation,
            em.idleAnimation, em.idleAnimation2, em.dangerAnimation })
            clip.length = 0.5f;
    }

    // The ground the enemies walk on (a collider in the scene file; the stand-in body has none):
    // a body with its collider on stays at the height it came in at; a dead one falls through.
    public class Ground : MonoBehaviour
    {
        float y = float.NaN;

        public virtual void FixedUpdate()
        {
            var body = GetComponent<Rigidbody2D>();
            if (float.IsNaN(y)) y = transform.position.y;
            if (!GetComponent<BoxCollider2D>().enabled || transform.position.y > y || body.velocity.y > 0f) return;
            transform.position = new Vector3(transform.position.x, y, transform.position.z);
            body.velocity = new Vector2(body.velocity.x, 0f);
        }
    }

    // The scene object or prefab of that field name, carrying the script.
    static GameObject Carry<T>(string field) where T : Component
    {
        var go = (GameObject)Make(field, typeof(GameObject));
        if (!go.GetComponent<T>()) Fill(go.AddComponent<T>());
        return go;
    }

    // An enemy prefab's body: it walks on the ground, is hit and animated.
    static void EnemyBody(GameObject enemy)
    {
        Engine.MakeAsset(enemy);
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<BoxCollider2D>();
        enemy.AddComponent<Animation>();
        enemy.AddComponent<Ground>();
    }

    // An enemy's weapons leave a trail of sprites while it strikes; the shield takes the hand's arm.
    static void EnemyParts(EnemyManager em)
    {
        em.weaponObj1 = Part(em.gameObject, "weapon1");
        em.weaponObj2 = Part(em.gameObject, "weapon2");
        foreach (var w in new[] { em.weaponObj1, em.weaponObj2 })
            Fill(w.AddComponent<SpriteSpawner>()).enabled = false;
        Part(Part(em.gameObject, "arm"), "hand");
    }

    // A blank art part under the object.
    static GameObject Part(GameObject parent, string name)
    {
        var part = Art(name);
        part.transform.parent = parent.transform;
        return part;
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
