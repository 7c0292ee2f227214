using System;
using System.IO;
using System.Linq;
using Services;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from fresh prefs, an empty store and game services, and drives the example as a
/// player would: typed commands through the host.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt"));
        PlayerPrefs.DeleteAll();
        AppStore.Clear();
        GameServices.Clear();
        UnityEngine.Random.InitState(7);
    }

    /// <summary>Runs typed commands, one a line, and returns what they printed.</summary>
    protected static string Play(params string[] commands) => string.Concat(commands.Select(Host.Execute));

    /// <summary>Starts the program at its first scene and waits until the game scene's title is up.</summary>
    protected static void Boot()
    {
        Host.Start(null);
        Play("wait 2.8");
        Assert.Equal("Gonaldo_GameScene", Engine.ActiveScene);
    }

    protected static void Open(string scene) => Host.Start(scene);

    /// <summary>A scene object by name, active or not.</summary>
    protected static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);

    protected static T Get<T>(string name) where T : class => Obj(name).GetComponent<T>();

    protected static int Pref(string key) => CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(key, 0);

    protected static void SetPref(string key, int value) => CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(key, value);
}
