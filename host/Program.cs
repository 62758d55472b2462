// The start: does the engine's part. Builds the scene the game asks for, runs frames on the
// simulated clock and plays the taps, drags and keys given on the command line.
// dotnet run --project host -- [--prefs FILE] [SCENE] [STEP ...]
//   STEP: wait SECONDS | tap NAME | key KEY | drag DX,DY
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int i = 0;
        string prefs = "game.prefs";
        if (args.Length > 1 && args[0] == "--prefs") { prefs = args[1]; i = 2; }
        string scene = Scenes.Intro;
        if (i < args.Length && args[i] != "wait" && args[i] != "tap" && args[i] != "key" && args[i] != "drag") scene = args[i++];
        Start(prefs, scene);
        bool ok = true;
        int first = i;
        for (; i + 1 < args.Length && !Engine.QuitRequested; i += 2)
            ok &= Step(args[i], args[i + 1]);
        if (first == args.Length) Engine.Run(90f);
        Engine.SavePrefs();
        Console.WriteLine("prefs:");
        foreach (var p in Engine.Prefs.OrderBy(p => p.Key, StringComparer.Ordinal))
            Console.WriteLine("  " + p.Key + " = " + p.Value);
        return ok ? 0 : 1;
    }

    public static void Start(string prefsFile, string scene)
    {
        Engine.Reset();
        Engine.PrefsFile = prefsFile;
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    public static bool Step(string verb, string arg)
    {
        switch (verb)
        {
            case "wait":
                Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
                return true;
            case "key":
                Engine.Key(arg);
                Engine.Frame();
                Engine.Frame();
                return true;
            case "tap":
                return Tap(arg);
            case "drag":
                var d = arg.Split(',');
                var centre = new Vector3(Screen.width / 2, Screen.height / 2, 0);
                Stroke(centre, centre + new Vector3(float.Parse(d[0], CultureInfo.InvariantCulture), float.Parse(d[1], CultureInfo.InvariantCulture), 0));
                return true;
        }
        Console.WriteLine("unknown step: " + verb);
        return false;
    }

    // A press and release where the active object NAME is seen by the GUI camera.
    public static bool Tap(string name)
    {
        var target = Engine.Objects.LastOrDefault(o => o.name == name && o.activeInHierarchy);
        if (target == null)
        {
            Console.WriteLine("tap: no active object " + name);
            return false;
        }
        Camera cam = Scenes.TapCamera();
        Vector3 screen = cam.WorldToScreenPoint(target.transform.position);
        Stroke(screen, screen);
        return true;
    }

    // A press at `from`, then a release at `to` (screen pixels).
    public static void Stroke(Vector3 from, Vector3 to)
    {
        Engine.Press(from);
        Engine.Frame();
        Engine.Release(to);
        Engine.Frame();
    }
}
