// The level6 scene, continued: what the tutorial, the stage end, the bosses, the pause popup and
// the space portal take from the scene file.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void Level6Stage()
    {
        var cam = Camera.main.gameObject;
        var game = cam.GetComponent<GameManager>();
        var skins = GameObject.Find("SKIN_MENU").GetComponent<SkinMenuPopupController>();
        foreach (var cat in skins.catPrefabs) CatParts(cat);
        game.baseCatHead = skins.catPrefabs[0];
        // The spawn distance the enemies' speeds were tuned for (GameManager.SetObjectOnEdges).
        if (game.distanceToSpawnOrg == 0f) game.distanceToSpawnOrg = 5f;

        // The last level, whose end plays the outro: the last one DataManager has rules for. Stages end
        // at level 6 or their challenge stage first; a restart's level 0 is not it (InitializeStage1).
        var data = cam.GetComponent<DataManager>();
        if (game.endLevel == 0) game.endLevel = data.endlessRulesArrays.length;
        // Levels that end in the evil eye (GUIManager.UpdateGUIAwardIcons reads six; levels count from 1, so 0 is
        // none). Level 5: after the eye the run goes on at 6, where every stage ends (StartPrepocalipse), so the
        // stage that ended at 5 ends at 6 like the later ones; the demo (level 1) and shorter stages keep theirs.
        if (data.bossLevels == null) data.bossLevels = new[] { 5, 0, 0, 0, 0, 0 };

        // The crystals AwardManager hands out fly to the cat and are collected near it.
        var award = cam.GetComponent<AwardManager>();
        foreach (var f in typeof(AwardManager).GetFields())
            if (f.FieldType == typeof(GameObject) && (f.Name.StartsWith("awardObj") || f.Name == "specialAwardObj"))
                Crystal((GameObject)f.GetValue(award));

        // Burst particles are pushed out by a force.
        foreach (var f in typeof(GameManager).GetFields())
            if (f.FieldType == typeof(GameObject) && f.Name.StartsWith("fx") && f.GetValue(game) is GameObject fx && !fx.GetComponent<Rigidbody2D>())
                fx.AddComponent<Rigidbody2D>();

        foreach (var bar in new[] { game.cinemaBlockTop, game.cinemaBlockBot, game.levelDescObj2, game.levelDescObj4, game.levelInfoObj2 })
            if (!bar.GetComponent<MoveManager>()) bar.AddComponent<MoveManager>();

        // The birds and the like that cross the sky now and then.
        if (game.flyingObjects == null || game.flyingObjects.Length == 0)
        {
            var bird = Art("flyingObject");
            Engine.MakeAsset(bird);
            bird.AddComponent<Rigidbody2D>().gravityScale = 0f;
            Fill(bird.AddComponent<FlyingObjController>());
            game.flyingObjects = new[] { bird };
        }

        if (!game.heartPlatform.GetComponent<V_Pos_Cycler>()) game.heartPlatform.AddComponent<V_Pos_Cycler>();

        // Lanterns and bushes of each area, swapped in with the background.
        foreach (var n in new[] { "laternsPrefabsArray", "bushesPrefabsArray" })
            if (typeof(DataManager).GetField(n).GetValue(data) == null) Sized(data, 9, n);

        // The first run's demo fight: its "auto" caption fades in and is hidden at the stage end.
        game.autoWaitTxt_prefab = Prefab("autoWaitTxt_prefab", typeof(autoWaitTxtControll));

        // Tutorial: the controls icon starts the scenario; its collider is on once it has faded in.
        game.tutorialControllsIcon.name = "tutorialBigIco1";
        Tap(game.tutorialControllsIcon, 0f, 0f).GetComponent<BoxCollider2D>().enabled = false;
        Carry(game.starTransition_prefab, typeof(DestroyAfterTime));
        Carry(game.ultraCatShapeSpawn_prefab, typeof(UltraShapeController));
        foreach (var script in cam.GetComponentsInChildren<MonoBehaviour>()) Colors(script);
        // The side buttons; the tutorial lets one of them through at a time.
        if (game.btnR_GObj.name != "btnR") { game.btnR_GObj.name = "btnR"; Tap(game.btnR_GObj, 3f, -2f); }
        if (game.btnL_GObj.name != "btnL") { game.btnL_GObj.name = "btnL"; Tap(game.btnL_GObj, -3f, -2f); }

        // The pause popup's restart and home buttons (GUIManager / GameManager.checkTouch find them by name).
        var pause = cam.GetComponent<GUIManager>().guiPopup.GetComponent<PausePopup>();
        pause.startAgainObj.name = "StartAgain";
        pause.HomeObj.name = "Home";
        MakeTap(pause.startAgainObj);
        MakeTap(pause.HomeObj);
        // Home asks the camera's own skin popup controller (the skin tables as on SKIN_MENU) to drop the random-cat video offer.
        var camSkins = cam.AddComponent<SkinMenuPopupController>();
        foreach (var f in typeof(SkinMenuPopupController).GetFields())
            if (f.FieldType.IsArray) f.SetValue(camSkins, f.GetValue(skins));
        Fill(camSkins);
    }

    // Colour tables the code cycles through: a few plain colours where the scene gave none.
    static void Colors(Component script)
    {
        foreach (var f in script.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            if (f.FieldType == typeof(Color[]) && (f.GetValue(script) == null || ((Color[])f.GetValue(script)).Length == 0))
                f.SetValue(script, Enumerable.Repeat(new Color(1, 1, 1, 1), 7).ToArray());
    }

    static void Crystal(GameObject prefab)
    {
        if (prefab.GetComponent<AwardController>()) return;
        Engine.MakeAsset(prefab);
        prefab.AddComponent<V_Pos_Cycler>();
        prefab.AddComponent<Rigidbody2D>().gravityScale = 0f;
        var swapper = prefab.AddComponent<ColorSwapper>();
        swapper.swapperColors = Enumerable.Repeat(new Color(1, 1, 1, 1), 3).ToArray();
        swapper.enabled = false;
        var crystal = Fill(prefab.AddComponent<AwardController>());
        if (!crystal.h_laserRendererObj.GetComponent<LineRenderer>()) crystal.h_laserRendererObj.AddComponent<LineRenderer>();
        crystal.moveToHeart_bol = true;
        crystal.rangeDistance = 1f;
        crystal.crystalLifespan = 10f;
    }

    // A tap target at its own place.
    static GameObject Tap(GameObject go, float x, float y)
    {
        if (!go.GetComponent<BoxCollider2D>()) go.AddComponent<BoxCollider2D>();
        go.transform.position = new Vector3(x, y, go.transform.position.z);
        return go;
    }

    // The scripts the game takes from a prefab's copies.
    static void Carry(GameObject prefab, params System.Type[] scripts)
    {
        foreach (var t in scripts)
            if (!prefab.GetComponent(t)) Fill((Component)prefab.AddComponent(t) as Component);
    }

    // A cat prefab: the head the game takes its parts from by tag and name.
    // The head floats: gravity is off until the death sequence turns it on (GameManager.4/.17).
    static void CatParts(GameObject cat)
    {
        (cat.GetComponent<Rigidbody2D>() ?? cat.AddComponent<Rigidbody2D>()).gravityScale = 0f;
        if (cat.GetComponentsInChildren<Transform>().Any(t => t.gameObject.tag == "catHeadAnimator")) return;
        cat.tag = "catHead";
        foreach (var tag in new[] { "catHeadShield", "catHeadPowSpawn", "catHeadAnimator", "eyeL", "eyeR" })
        {
            var part = Art(tag);
            part.tag = tag;
            part.transform.parent = cat.transform;
        }
        foreach (var tag in new[] { "knockbackLRenderer", "knockbackLRendererL" })
        {
            var part = Obj(tag, typeof(LineRenderer));
            part.tag = tag;
            part.transform.parent = cat.transform;
        }
        foreach (var name in new[] { "cloudMain", "catBody", "laserMask" })
            Art(name).transform.parent = cat.transform;
    }
}
