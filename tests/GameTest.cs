using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean engine, clean static fields and its own PlayerPrefs file,
/// on the example's build list, and plays with the console's commands.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string prefsFile = Path.GetTempFileName();

    /// <summary>The game's static fields as their initializers left them, read before any test runs.</summary>
    static readonly List<(FieldInfo, object)> statics = typeof(FPSWalker).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

    protected GameTest()
    {
        foreach (var (field, value) in statics) field.SetValue(null, value);
        File.Delete(prefsFile);
        Play.Start(1680, 1050, prefsFile);
    }

    public void Dispose() => File.Delete(prefsFile);

    /// <summary>Loads a scene by name and runs the frame that builds it.</summary>
    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Play.Frame();
    }

    /// <summary>Loads a chapter and waits until the ball, put on its spawn point one second in, rests on the floor.</summary>
    protected static void Enter(string chapter)
    {
        Load(chapter);
        Run("wait 1.6");
        Assert.True(FPSWalker.grounded);
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines) Assert.True(Play.Run(line), line);
    }

    /// <summary>Runs the commands, then the frame in which a scene they ask for loads.</summary>
    protected static void RunThenIn(string scene, params string[] lines)
    {
        Run(lines);
        Run("wait 0.05");
        Assert.Equal(scene, Application.loadedLevelName);
    }

    protected static bool Shows(string text) => Host.Screen().Any(line => line.Contains(text));
    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static bool Logged(List<string> log, string line) => log.Contains(line);
}
