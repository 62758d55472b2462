// The space scene: what its scene file would have held.
using UnityEngine;

public static partial class Scenes
{
    static void BuildSpace()
    {
        Persistent();
        var main = MakeCamera("Main Camera", "MainCamera");
        main.orthographicSize = 2.2f;
        GuiCamera();
        var space = Obj("SpaceManager", typeof(SpaceManager)).GetComponent<SpaceManager>();
        space.smallStar_minDelay = space.midStar_minDelay = space.bigStar_minDelay = space.ultraStar_minDelay = space.colorStar_minDelay = 1;
        space.smallStar_maxDelay = space.midStar_maxDelay = space.bigStar_maxDelay = space.ultraStar_maxDelay = space.colorStar_maxDelay = 3;
        space.smallStar_opacity = 0.3f;
        space.midStar_opacity = 0.5f;
        space.bigStar_opacity = 0.7f;
        space.ultraStar_opacity = space.colorStar_opacity = 1;
        space.spwnConstelShTime = 2;
        space.spwnWhiteMediumShTime = space.spwnWhiteBigShTime = space.spwnColorShTime = space.spwnUltraShTime = space.spwnSmallShTime = 0.5f;
        space.spwnBtnLvlShTime = 1;
        space.GlowBSOpacity = 0.5f;
        Named("backBtn_go", "back_btn").AddComponent<BoxCollider2D>();
        Fill(space);
        foreach (var p in new[] { space.starMid_prefab, space.starBiger_prefab, space.starUltra_prefab })
            p.AddComponent<StartSpaceController>();
        space.blueTarget.transform.position = new Vector3(1, 1, 0);

        // The markers PlaceStarts swaps for stars.
        foreach (var n in new[] { "star_mid", "star_medium", "star_small", "ultrastar_dum", "start_blue", "start_green", "start_violet", "start_yellow", "parlaxa1" })
            Art(n);
        var glow = Art("glowshape1").AddComponent<OpacitySwapper>();
        glow.minOpacity = 0.2f;
        glow.maxOpacity = 0.6f;
        glow.animTime = 2;
        glow.animDelay = 1;
        // A big shape pulses through its SpriteSpawner children on the beat.
        var shape = Art("BigShape1");
        for (int k = 1; k <= 2; k++)
        {
            var spawner = Obj("shapeSpawner" + k, typeof(SpriteSpawner)).GetComponent<SpriteSpawner>();
            spawner.transform.parent = shape.transform;
            spawner.spriteShape = new Sprite();
            spawner.spriteShapesColor = new Color(1, 1, 1, 0.4f * k);
            spawner.enabled = false;
        }
        for (int k = 1; k <= 3; k++)
        {
            Art("btnLvl0" + k).transform.position = new Vector3(-2 + k, -1.5f, 0);
            Art("btnDummy0" + k).transform.position = new Vector3(0.5f * k, 1.5f, 0);
        }

        // The blue zone lies where zooming on it takes the camera, off the screen's centre; it is hit
        // through the main camera, so it is big enough to hold a tap aimed at it through the GUI camera.
        var zone = Button("blueZone_btn");
        zone.transform.position = space.blueTarget.transform.position;
        zone.GetComponent<BoxCollider2D>().size = new Vector2(1.5f, 1.5f);
        Button("back_btn2").transform.position = new Vector3(6, 4, 0);
        Button("reload_btn").transform.position = new Vector3(6, -4, 0);
        ((GameObject)made["backBtn_go"]).transform.position = new Vector3(-6, 4, 0);
    }
}
