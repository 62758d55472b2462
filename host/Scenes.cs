// What the scene files would have held: for each scene the game loads, the objects its scripts
// look up by name or tag, the scripts on them, and the objects, art and prefabs their fields
// point at. Art is a blank placeholder; a tap target gets a collider; no layout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class Scenes
{
    public const string Intro = "intro";

    // The scene's objects by field name, so that two scripts naming the same field share one object.
    static Dictionary<string, Object> made = new Dictionary<string, Object>();
    static GameObject gui;

    public static void Build(string name)
    {
        made.Clear();
        spot = 0;
        gui = null;
        switch (name)
        {
            case Intro: BuildIntro(); break;
            case "main-menu2": BuildMainMenu(); break;
            case "level6": BuildLevel6(); break;
            case "shop": BuildShop(); break;
            case "space": BuildSpace(); break;
            case "temple": BuildTemple(); break;
            default: Debug.Log("host: no scene " + name); break;
        }
    }

    public static Camera TapCamera()
    {
        if (gui && gui.activeInHierarchy) return gui.GetComponent<Camera>();
        return Camera.main;
    }

    // A plain scene object with the given components.
    public static GameObject Obj(string name, params Type[] components)
    {
        var go = new GameObject(name);
        foreach (var t in components) go.AddComponent(t);
        return go;
    }

    // Blank art object: an empty sprite and text, animated by the game's TransitionManager.
    public static GameObject Art(string name)
    {
        return Obj(name, typeof(SpriteRenderer), typeof(TextMesh), typeof(Animator), typeof(TransitionManager));
    }

    // A tap target: a blank art object with a collider.
    public static GameObject Button(string name)
    {
        var go = Art(name);
        go.AddComponent<BoxCollider2D>();
        return go;
    }

    public static Camera MakeCamera(string name, string tag)
    {
        var go = Obj(name, typeof(Camera), typeof(TransitionManager));
        go.tag = tag;
        var cam = go.GetComponent<Camera>();
        cam.orthographicSize = 5;
        go.transform.position = new Vector3(0, 0, -10);
        return cam;
    }

    // The camera that draws the game's buttons; the taps are aimed through it.
    public static Camera GuiCamera()
    {
        var cam = MakeCamera("GuiCamera", "Untagged");
        gui = cam.gameObject;
        made["guiCamera"] = cam;
        return cam;
    }

    // Objects every scene file carries; their own Awake keeps the first copy across scenes.
    public static void Persistent()
    {
        var audio = Obj("AudioSource", typeof(AudioSource), typeof(AudioSourceController));
        audio.tag = "AudioSource";
        Fill(audio.GetComponent<AudioSourceController>());
        made["audioController"] = made["audioSourceObj"] = made["musicSourceObj"] = audio;
        // The save object is in the first scene only; it is kept from there.
        if (GameObject.Find("SaveLoadHq") == null) Obj("SaveLoadHq", typeof(SaveManager));
    }

    // Points every unset public field of the script at the scene's object of that name, made on
    // first use: a blank art object, a camera, or blank art. Prefabs (names with "pref") are
    // blank objects kept out of the scene.
    public static T Fill<T>(T script) where T : Component
    {
        foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.IsInitOnly || f.GetValue(script) is object v && !(v is Object o && o == null)) continue;
            var made = Make(f.Name, f.FieldType);
            if (made != null) f.SetValue(script, made);
        }
        return script;
    }

    static object Make(string name, Type type)
    {
        if (type == typeof(Sprite) || type == typeof(Texture2D) || type == typeof(Texture) || type == typeof(Font)
            || type == typeof(Material) || type == typeof(AudioClip) || type == typeof(AnimationClip))
            return Activator.CreateInstance(type);
        if (type == typeof(GameObject))
        {
            if (made.TryGetValue(name, out var o) && o is GameObject g && g) return g;
            var go = Art(name);
            if (name.IndexOf("article", StringComparison.OrdinalIgnoreCase) >= 0) go.AddComponent<ParticleSystem>();
            if (name.IndexOf("pref", StringComparison.OrdinalIgnoreCase) >= 0) Engine.MakeAsset(go);
            made[name] = go;
            return go;
        }
        if (type == typeof(Camera))
        {
            if (made.TryGetValue(name, out var o) && o is Camera c && c) return c;
            var cam = MakeCamera(name, "Untagged");
            made[name] = cam;
            return cam;
        }
        if (typeof(Component).IsAssignableFrom(type) && !typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            var go = (GameObject)Make(name, typeof(GameObject));
            return go.GetComponent(type) ?? go.AddComponent(type);
        }
        return null;
    }

    public static GameObject Named(string field, string objectName)
    {
        var go = (GameObject)Make(field, typeof(GameObject));
        go.name = objectName;
        return go;
    }

    public static TextAsset DataFile(string file)
    {
        var asset = new TextAsset();
        asset.text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", file));
        return asset;
    }

    // The first scene: the intro timeline, then main-menu2.
    static void BuildIntro()
    {
        Persistent();
        var main = MakeCamera("Main Camera", "MainCamera");
        made["mainCamera"] = main;
        GuiCamera();
        var intro = Obj("IntroManager", typeof(IntroManager)).GetComponent<IntroManager>();
        intro.sceneStartZoom = 5;
        intro.sceneEndZoom = 4;
        foreach (var n in new[] { "nin", "samurai", "runner" })
            for (int k = 1; k <= 6; k++)
                Make(n + k, typeof(GameObject));
        foreach (var em in made.Values.OfType<GameObject>().Where(g => g.name.StartsWith("nin") || g.name.StartsWith("samurai") || g.name.StartsWith("runner")).ToList())
        {
            em.AddComponent<Rigidbody2D>();
            em.AddComponent<Animation>();
            Fill(em.AddComponent<EnemyManager>()).idleMode = true;
        }
        Fill(intro);
        foreach (var k in new[] { "ten1", "ten2", "ten3", "ten4" }) Fill(((GameObject)made[k]).AddComponent<TentacleManager>());
        intro.heartParent.AddComponent<V_Pos_Cycler>();
        intro.heart.tag = "heart";
        intro.fx_start_yellow.AddComponent<Rigidbody2D>();
        Button("skip");
    }
}
