// The temple scene: what its scene file would have held.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void BuildTemple()
    {
        // Persistent adds a fresh AudioSource object each time; the lookup below takes the first
        // one instead.
        Persistent();
        // Only one AudioSourceController lives (its Awake drops a later copy), so every sound field is
        // the first one, kept from an earlier scene when there was one.
        var sound = Engine.Objects.First(o => o.name == "AudioSource");
        made["audioSourceObj"] = made["musicSourceObj"] = made["audioSourceObj2"] = made["musicSourceObj2"] = sound;
        var main = MakeCamera("Main Camera", "MainCamera");
        // Stored as cameraGui so a Camera field of that name reuses the GUI camera rather than
        // getting a second one.
        made["cameraGui"] = GuiCamera();
        // The main camera's object carries the game manager, award, fade and temple scripts
        // together.
        var cam = main.gameObject;
        // AwardManager reads the GameManager on its own object; here it only holds the settings (off).
        cam.AddComponent<GameManager>().enabled = false;
        var award = cam.AddComponent<AwardManager>();
        var fade = cam.AddComponent<FadeInSolidColor>();
        var temple = cam.AddComponent<TempleManager>();

        var cycle = new[] { Art("opacityCycle1"), Art("opacityCycle2") };
        temple.opacityCycleObj_arr = cycle;
        temple.spritesArray = new[] { new Sprite(), new Sprite() };
        temple.spritesColorsArray = new[] { new Color(1, 1, 1, 1), new Color(1, 0.8f, 0.4f, 1) };
        temple.spriteChangeTimer = temple.colorChangeTimer = 0.2f;
        temple.opacityCycleDuration = temple.opacityStep2Duration = temple.bgColor_duration = 1;
        temple.objFlyDuration = 2;
        temple.shake_intensity = 0.05f;
        temple.shake_decay = 0.002f;
        temple.shake_intensity_stable = 0.02f;
        temple.shake_decay_stable = 0.001f;
        temple.powSpawnDuration = 1;
        temple.powSpawnFrequency = 0.25f;
        // Made ahead of time so that Fill reuses this renderer and its material instead of making
        // blank art for cloudsObj.
        var clouds = Obj("cloudsObj", typeof(MeshRenderer));
        clouds.GetComponent<MeshRenderer>().material = new Material();
        made["cloudsObj"] = clouds;
        Fill(temple);
        // powObj has no "pref" in its name, so Fill left it in the scene; this turns it into a
        // prefab.
        Engine.MakeAsset(temple.powObj);
        // These names hold "pref", so Make already kept them out of the scene; each one gains a
        // body.
        foreach (var fx in new[] { temple.fxShieldStar_prefab, temple.fxRedStar_prefab, temple.fxBlueStar_prefab, temple.fxYellowStar_prefab })
            fx.AddComponent<Rigidbody2D>();
        temple.CatHeadRendererObj.tag = "catHead";
        // Made here only for its tag; it is not stored in made.
        Obj("catHeadPowSpawn").tag = "catHeadPowSpawn";
        for (int k = 1; k <= 2; k++)
        {
            var butterfly = Obj("butterfly" + k, typeof(SpriteRenderer), typeof(ButterflyController));
            butterfly.tag = "Butterfly";
            // With x = 2k - 3, the two butterflies sit at x -1 and 1, both at y -1.
            butterfly.transform.position = new Vector3(2 * k - 3, -1, 0);
        }

        // The super crystal prefab: found by its clone name, told to go by its Award tag.
        var crystal = Art("superCrystalAward");
        crystal.tag = "Award";
        // A gravity scale of zero keeps the crystal from falling under gravity.
        crystal.AddComponent<Rigidbody2D>().gravityScale = 0;
        crystal.AddComponent<V_Pos_Cycler>();
        var pickup = crystal.AddComponent<AwardController>();
        pickup.crystalLifespan = 10;
        pickup.destroyYeld = 1;
        pickup.forceUp = 200;
        var laser = Obj("laser", typeof(LineRenderer));
        // Parented before the crystal becomes an asset, so each copy of the crystal carries its
        // own laser.
        laser.transform.parent = crystal.transform;
        pickup.h_laserRendererObj = laser;
        var number = Obj("superAwardNumber", typeof(TextMesh), typeof(awardSuperNumberController));
        var numbers = number.GetComponent<awardSuperNumberController>();
        // This is the temple's own colour array, not a copy, so both cycle through one list.
        numbers.spritesColorsArray = temple.spritesColorsArray;
        numbers.colorChangeTimer = 0.1f;
        numbers.moveVectorY = 0.5f;
        numbers.moveDuration = 2;
        Engine.MakeAsset(number);
        pickup.superAwardNumber = number;
        Engine.MakeAsset(crystal);
        award.superTempleCrystalObj = crystal;

        Fill(fade).blackoutScreen_Duration = 1;

        // Three tap targets: btnTemple at the bottom centre, btnExit at the top left and btnReplay
        // at the top right of the 5-unit view.
        Button("btnTemple").transform.position = new Vector3(0, -3, 0);
        Button("btnExit").transform.position = new Vector3(-6, 4, 0);
        Button("btnReplay").transform.position = new Vector3(6, 4, 0);
    }
}
