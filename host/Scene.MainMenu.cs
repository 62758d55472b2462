// The main-menu2 scene: what its scene file would have held.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void BuildMainMenu()
    {
        // Persistent registers the audio object under its field names in made, so the Fill calls
        // below point at it.
        Persistent();
        made["mainCamera"] = MakeCamera("Main Camera", "MainCamera");
        GuiCamera();
        var select = Obj("LevelSelect", typeof(LevelSelect)).GetComponent<LevelSelect>();
        select.worldAnimationTime = 1f;

        // Tap targets, each at its own place.
        string[,] buttons =
        {
            { "btnRight", "shop-btn-right" }, { "btnLeft", "shop-btn-left" }, { "btnPlay", "menu-play" },
            { "lvlexitBtn", "btn-lvl-exit" }, { "CatHeadAC", "CatHeadAC" }, { "back_btn2", "back_btn2" },
            { "btnLvl", "btnLvl" }, { "closeSelect", "closeSelect" }, { "popupbtn", "popupbtn" },
            { "tutorialYes", "yesbtn" }, { "tutorialNo", "nobtn" }, { "tutorialClose", "closeTutorial" },
            { "tutorialBg", "tutorialBg" },
        };
        // Thirteen targets sit one unit apart along y -3: btnPlay, at k 2, lands at x -4.
        for (int k = 0; k < buttons.GetLength(0); k++)
        {
            // Kept in made under the field name but renamed, so Fill finds yesbtn as tutorialYes.
            var b = Named(buttons[k, 0], buttons[k, 1]);
            b.AddComponent<BoxCollider2D>();
            b.transform.position = new Vector3(-6f + k, -3f, 0f);
        }
        // The tutorial question starts hidden, its colliders off.
        foreach (var t in new[] { "tutorialYes", "tutorialNo", "tutorialClose", "tutorialBg" })
            ((GameObject)made[t]).GetComponent<BoxCollider2D>().enabled = false;
        Art("laserMask");
        // At y 6.85 the popup starts above the view of an orthographic size-5 camera at y 0, which
        // shows y -5 to 5.
        Named("popupObj", "popup").transform.position = new Vector3(0f, 6.85f, 0f);

        // Objects LevelSelect fades or tints by name.
        foreach (var n in new[] { "obe-1", "obeliskshine", "star_empty", "shine_edge", "start_space", "spacemarker", "enemyicon",
            "bigInfoTxt", "star_side_lvl", "shine_2", "star_lvl", "popupbg", "popuplvlicon", "specstar", "popuptxt",
            "whitecircle", "fadeit", "loading-img", "start_bg" })
            made[n] = Art(n);
        ((GameObject)made["obe-1"]).AddComponent<SpriteSpawner>();

        // The 18 idle enemies, nin1 to runner6, go into made through Make, so a field of the same
        // name reuses them.
        foreach (var n in new[] { "nin", "samurai", "runner" })
            for (int k = 1; k <= 6; k++)
            {
                var em = (GameObject)Make(n + k, typeof(GameObject));
                em.AddComponent<Rigidbody2D>();
                em.AddComponent<Animation>();
                Fill(em.AddComponent<EnemyManager>()).idleMode = true;
            }

        var white = new Color(1f, 1f, 1f, 1f);
        // Chained, every colour field holds the same six-entry array, so a change to one entry
        // shows in all.
        select.colBackground = select.colShines = select.colStarsBig = select.colMarkers = select.colMarkers2
            = select.colPopupBg = select.colFadeinBg = select.colSymbol = Enumerable.Repeat(white, 6).ToArray();
        select.spritesSymbol = Enumerable.Range(0, 6).Select(i => new Sprite()).ToArray();
        // Make gives nothing for array fields, so they are set by hand first; Fill skips fields
        // already set, which keeps them.
        Fill(select);
        // The info plane's button, which takes the plane away.
        var space = Button("spaceBtn");
        space.transform.parent = select.infoPlane.transform;
        // Set after parenting, the position is still in world space: (-6, -4), wherever the info
        // plane is.
        space.transform.position = new Vector3(-6f, -4f, 0f);
    }
}
