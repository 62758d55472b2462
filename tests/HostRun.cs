using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the host on a fresh prefs file and keeps the game's log.
public class HostRun
{
    public readonly List<string> Log = new List<string>();
    public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N") + ".prefs");

    public HostRun(string scene, Action<string> setPrefs = null)
    {
        Engine.Reset();
        Engine.Log = Log.Add;
        Engine.PrefsFile = PrefsFile;
        if (setPrefs != null) setPrefs(PrefsFile);
        Program.Start(PrefsFile, scene);
    }

    public HostRun Steps(params string[] steps)
    {
        for (int i = 0; i + 1 < steps.Length; i += 2)
            Xunit.Assert.True(Program.Step(steps[i], steps[i + 1]), steps[i] + " " + steps[i + 1]);
        return this;
    }

    public IEnumerable<string> Errors()
    {
        return Log.FindAll(l => l.Contains("Exception"));
    }
}

public static class Fields
{
    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(o);
    }

    public static void Set(object o, string name, object value)
    {
        o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).SetValue(o, value);
    }
}
