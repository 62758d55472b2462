// The level6 scene, the winning part: the level caps, the challenge popup, the coin reward, the
// area and skin popups, the boss knight and its banner.
using UnityEngine;

public static partial class Scenes
{
    static void Level6Win()
    {
        var cam = Camera.main.gameObject;
        var data = cam.GetComponent<DataManager>();
        var game = cam.GetComponent<GameManager>();
        // Six crystals a level (the stage goal is six a sub-stage).
        foreach (var f in typeof(DataManager).GetFields())
            if (f.FieldType == typeof(int) && f.Name.StartsWith("level") && f.Name.EndsWith("Cap") && (int)f.GetValue(data) == 0)
                f.SetValue(data, 6);
        // The challenge popup: its OK button, shown at the end of the reveal, sits in the bottom part.
        var chall = Prefab("challengePopup_prefab", typeof(ChallengePopupController));
        var cp = chall.GetComponent<ChallengePopupController>();
        foreach (var part in new[] { cp.okBtn, cp.okTxt, cp.okTxt2 }) part.transform.parent = cp.BottomHolder.transform;
        cp.okBtn.name = "challpop_okBtn";
        MakeTap(cp.okBtn).GetComponent<BoxCollider2D>().enabled = false;
        cp.medalObject_go.AddComponent<SpriteSpawner>().enabled = false;
        Sized(cp, 1, "medalIcons");
        // One enemy icon per step of the largest count shown (18).
        Sized(cp, 18, "EnemiesIconsArray");
        foreach (var icon in cp.EnemiesIconsArray) icon.transform.parent = cp.BottomHolder.transform;
        cp.animTime = 0.5f;
        cp.animTimeCrash = 0.3f;
        cp.enemiesAnimDelay = 0.05f;
        cp.medalAnimDelay = 0.1f;
        cp.starTransition3SpawnTime = 0.2f;
        var star = Art("starTransition3_prefab");
        Engine.MakeAsset(star);
        star.AddComponent<DestroyAfterTime>().enabled = false;
        cp.starTransition3_prefab = star;

        // The coin reward: the pile is tapped once the popup has faded in.
        var money = Prefab("moneyaddPopup_prefab", typeof(MoneyRewardPopController));
        var mp = money.GetComponent<MoneyRewardPopController>();
        MakeTap(mp.moneyPile_go).GetComponent<BoxCollider2D>().enabled = false;
        mp.animTime = 0.5f;
        cp.moneyaddPopup_prefab = money;

        // The area-unlocked popup (areas 2..6): an icon set per area.
        var area = Prefab("areaunlockedPopupPrefab", typeof(AreaUnlockedPopup));
        var au = area.GetComponent<AreaUnlockedPopup>();
        au.okBtn.name = "areapop_okBtn";
        MakeTap(au.okBtn).GetComponent<BoxCollider2D>().enabled = false;
        Sized(au, 5, "bgIcons1_sa", "bgIcons2_sa", "bgIcons3_sa", "ninjaIcons_ga", "runnerIcons_ga", "samuraiIcons_ga");
        foreach (var a in new[] { au.ninjaIcons_ga, au.runnerIcons_ga, au.samuraiIcons_ga })
            foreach (var icon in a) icon.transform.parent = area.transform;
        au.animTime = 0.5f;
        cp.areaunlockedPopupPrefab = area;
        cam.GetComponent<ChallengeSystemManager>().challengePopup_prefab = chall;

        // The campaign skin popup: its OK is on once it has faded in.
        var skin = Prefab("skinUnlockedPopup_pref", typeof(SkinUnlockedPopup));
        var su = skin.GetComponent<SkinUnlockedPopup>();
        su.okBtn.name = "skinpop_okBtn";
        MakeTap(su.okBtn).GetComponent<BoxCollider2D>().enabled = false;
        su.animTime = 0.5f;
        game.skinUnlockedPopup_pref = skin;

        // The boss: a black knight walking in like the enemies, that takes more hits.
        var bossEnemy = game.bossPrefab_pref;
        bossEnemy.layer = 8;
        EnemyBody(bossEnemy);
        var bm = bossEnemy.AddComponent<EnemyManager>();
        EnemyParts(bm);
        Fill(bm);
        bm.type = "samurai";
        TuneEnemy(bm);
        bm.bossEnemy_bol = true;
        bm.health = 3;

        // The boss and miniboss banner shown before a boss stage's last level.
        var boss = Prefab("bossAnimPopup_pref", typeof(BossAnimPopup));
        boss.GetComponent<BossAnimPopup>().showTime = 4.5f;
        game.bossAnimPopup_pref = boss;
    }
}
