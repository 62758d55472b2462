// The level6 scene, the evil eye: what the apocalypse (GameManager.StartApocalipse) and the eye
// fight (Stage2Manager, TentacleManager) take from the scene file.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void Level6Eye()
    {
        var cam = Camera.main.gameObject;
        var game = cam.GetComponent<GameManager>();
        var s2 = cam.GetComponent<Stage2Manager>();
        var data = cam.GetComponent<DataManager>();
        game.stage2Manager = s2;
        s2.gameManager = game;

        // Three eyes (Normal, Spider, Robot): the eye and its four tentacles LT, RT, LB, RB, each with
        // six stage colours, two particle colours and a tap colour.
        var white = new Color(1, 1, 1, 1);
        foreach (var kind in new[] { "Normal", "Robot", "Spider" })
        {
            var eye = Art("evilEye" + kind);
            Engine.MakeAsset(eye);
            eye.AddComponent<V_Pos_Cycler>();
            var set = new[] { eye }.Concat(new[] { "TL", "TR", "BL", "BR" }.Select(id => Tentacle(kind, id))).ToArray();
            typeof(DataManager).GetField("EvilEye" + kind).SetValue(data, set);
            typeof(DataManager).GetField("EvilEye" + kind + "Colors").SetValue(data, Enumerable.Repeat(white, 6).ToArray());
            typeof(DataManager).GetField("EvilEye" + kind + "ParticlesColors").SetValue(data, Enumerable.Repeat(white, 2).ToArray());
            typeof(DataManager).GetField("EvilEye" + kind + "TapColors").SetValue(data, new[] { white });
        }
        foreach (var p in new[] { game.eyeParticleRenderer_prefab, game.eyeParticleBigRenderer_prefab })
            if (!p.GetComponent<ParticleSystem>()) p.AddComponent<ParticleSystem>();

        // The tap markers over the four tentacles.
        foreach (var f in new[] { "eyeTapTL_obj", "eyeTapTR_obj", "eyeTapBL_obj", "eyeTapBR_obj" })
        {
            var tap = (GameObject)typeof(Stage2Manager).GetField(f).GetValue(s2);
            Fill(tap.AddComponent<eyeTapController>()).hideDuration = 0.3f;
            typeof(GameManager).GetField(f).SetValue(game, tap);
        }

        // The upper tap targets of the eye fight, above the side buttons (SetGameBtns2 halves those),
        // clear of the side buttons' centres in their tall layout.
        foreach (var n in new[] { "btnTL", "btnTR" })
        {
            var b = Art(n);
            b.AddComponent<BoxCollider2D>().size = new Vector2(1, 1.8f);
            b.transform.position = new Vector3(n == "btnTL" ? -3f : 3f, 3f, 0);
        }

        // The stars a hit tentacle bursts into: three kinds, pushed out by a force.
        s2.fxTentacleStars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            var star = Art("fxTentacleStar" + i);
            Engine.MakeAsset(star);
            star.AddComponent<Rigidbody2D>();
            s2.fxTentacleStars[i] = star;
        }

        // Where the tentacles come from, around the heart.
        s2.ltHolder.transform.position = new Vector3(-2.5f, 2.5f, 0);
        s2.rtHolder.transform.position = new Vector3(2.5f, 2.5f, 0);
        s2.lbHolder.transform.position = new Vector3(-2.5f, -1.5f, 0);
        s2.rbHolder.transform.position = new Vector3(2.5f, -1.5f, 0);
        s2.minAttackDelay = 2f;
        s2.maxAttackDelay = 3f;
        s2.buttonsBlockTime = 0.5f;
    }

    // A tentacle prefab: it slides in, drifts, lunges at the heart and is knocked back.
    static GameObject Tentacle(string kind, string id)
    {
        var t = Art("tentacle" + kind + id);
        Engine.MakeAsset(t);
        var tm = Fill(t.AddComponent<TentacleManager>());
        tm.tentacleID = id;
        float sx = id[1] == 'L' ? 1 : -1, sy = id[0] == 'T' ? -1 : 1;
        tm.startMoveXVector = 0.5f * sx;
        tm.startMoveYVector = 0.5f * sy;
        tm.startMoveDuration = 0.5f;
        tm.durationMinNum = 0.5f;
        tm.durationMaxNum = 1f;
        tm.moveMinRange = -0.1f;
        tm.moveMaxRange = 0.1f;
        tm.moveMaxDistanceFromBase = 0.2f;
        tm.cooldownTime = 0.1f;
        tm.attackOffsetX = -0.3f * sx;
        tm.attackOffsetY = -0.3f * sy;
        tm.knockbackOffsetX = -0.5f * sx;
        tm.knockbackOffsetY = -0.5f * sy;
        tm.col1 = tm.col2 = tm.col3 = tm.col4 = tm.attackColor = new Color(1, 1, 1, 1);
        return t;
    }
}
