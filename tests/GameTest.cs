using System;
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

    protected GameTest()
    {
        foreach (var type in typeof(FPSWalker).Assembly.GetTypes())
        {
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            type.TypeInitializer?.Invoke(null, null);
        }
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

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines) Assert.True(Play.Run(line), line);
    }

    protected static bool Shows(string text) => Host.Screen().Any(line => line.Contains(text));
    protected static GameObject Find(string name) => GameObject.Find(name);
}
