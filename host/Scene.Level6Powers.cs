// The level6 scene, the powers part: the skin skill, the crystals and coins AwardManager hands
// out, the fox that carries a crystal, and the hyper enemy that flies at the heart.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void Level6Powers()
    {
        var cam = Camera.main.gameObject;
        var game = cam.GetComponent<GameManager>();

        // The skin skill: a cool-down and a button colour per cat rarity (common .. legendary).
        game.ssCooldownTimes_arr = new[] { 3f, 2.75f, 2.5f, 2.25f, 2f };
        game.ss_btnColors = new[] { new Color(1f, 1f, 1f, 1f), new Color(0.3f, 0.9f, 0.3f, 1f), new Color(0.3f, 0.5f, 1f, 1f),
            new Color(0.7f, 0.3f, 1f, 1f), new Color(1f, 0.7f, 0.1f, 1f) };
        game.ss_visiblePosY_fl = -1f;
        game.ss_disabledPosY_fl = -2f;

        // Each crystal prefab is of its own kind; coins are empty crystals.
        var award = cam.GetComponent<AwardManager>();
        Kind(award.awardObjEmpty).crystalIsEmpty = true;
        Kind(award.specialAwardObj).crystalIsShield = true;
        Kind(award.awardObjAttack).crystalIsAttack = true;
        Kind(award.awardObjSlow).crystalIsSlow = true;
        Kind(award.awardObjVoid).crystalIsVoid = true;
        Kind(award.awardObjBeam).crystalIsBeam = true;
        Kind(award.awardObjLaser).crystalIsLaser = true;
        Kind(award.awardObjSlowLaser).crystalIsLaserSlow = true;
        Kind(award.awardObjSkinSkill).crystalIsSkinSkill = true;
        // The first crystal after a second, then one every 2 s and a coin row every 4 s.
        award.spawnCooldownInitial = 1f;
        award.spawnCooldown = 2f;
        award.spawnCoinCooldown = 4f;

        // The fox: it slides up out of the ground for a while with a crystal (red: attack, blue:
        // slow, violet: void) in its holder; a tap on it takes the crystal.
        var foxes = cam.GetComponent<FoxesManager>();
        var fox = Art("fox");
        Engine.MakeAsset(fox);
        MakeTap(Part(fox, "foxBtn")).transform.localPosition = Vector3.zero;
        Part(fox, "CrystalHolder").tag = "CrystalHolder";
        foxes.foxPrefab = fox;
        foxes.redCrystal_pref = FoxCrystal("redCrystal_pref");
        foxes.redCrystal_pref.GetComponent<AwardController>().crystalIsAttack = true;
        foxes.blueCrystal_pref = FoxCrystal("blueCrystal_pref");
        foxes.blueCrystal_pref.GetComponent<AwardController>().crystalIsSlow = true;
        foxes.violetCrystal_pref = FoxCrystal("violetCrystal_pref");
        foxes.violetCrystal_pref.GetComponent<AwardController>().crystalIsVoid = true;
        foxes.spawnChance = 30;
        foxes.foxLifespan = 5f;
        foxes.foxMove_Duration = 0.5f;

        // The hyper enemy: a ninja that rises, then flies at the heart in its circles, leaving a
        // trail; its own tap button.
        var hyper = Art("hyperEnemy");
        EnemyBody(hyper);
        var trail = Fill(hyper.AddComponent<SpriteSpawner>());
        trail.enabled = false;
        var em = hyper.AddComponent<EnemyManager>();
        EnemyParts(em);
        em.hyperBtn = Part(hyper, "hyperBtn");
        em.hyperBtn.AddComponent<BoxCollider2D>().enabled = false;
        em.hyperCyrcles = Part(hyper, "hyperCyrcles");
        em.hyperCyrcles.GetComponent<Animator>().enabled = false;
        Fill(em);
        em.type = "ninja";
        em.hyperEnemy_bol = true;
        TuneEnemy(em);
        game.hyperPrefab_pref = hyper;
    }

    static AwardController Kind(GameObject prefab)
    {
        return prefab.GetComponent<AwardController>();
    }

    // A fox's crystal: a crystal prefab like AwardManager's, held by the fox.
    static GameObject FoxCrystal(string name)
    {
        var crystal = Art(name);
        Crystal(crystal);
        return crystal;
    }
}
