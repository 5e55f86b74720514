using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state (Parameters, PlayerPrefs, Time.timeScale): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens a scene as the start program builds it, with the saved state each test relies on, and runs
/// its frames through the engine stand-in's loop.
/// </summary>
public class Scene {

    protected StringWriter Output = new StringWriter();

    protected void Open(string scene, int level = 1) {
        Console.SetOut(Output);
        Engine.Objects.Clear();
        Engine.SceneLoader = Program.Build;
        for (int i = 1; i < 22; i++)
            PlayerPrefs.SetInt("Level" + i, 0);
        foreach (var key in new[] { "Bazuuka", "coins", "sound" })
            PlayerPrefs.SetInt(key, 0);
        PlayerPrefs.SetInt("CurrentLevel", level);
        Parameters.Variables.coins = 0;
        Parameters.Variables.Sound = false;
        HZInterstitialAd.AdAvailable = false;
        ChartboostSDK.CBExternal.AdAvailable = false;
        Time.timeScale = 1;
        Application.LoadLevel(scene);
        Frames(1);
    }

    protected static void Frames(int count) {
        for (int i = 0; i < count; i++)
            Engine.Frame(1f / 30);
    }

    protected static void Run(params string[] lines) {
        foreach (var line in lines)
            Program.Run(line);
    }

    protected static GameObject Find(string name) {
        return GameObject.Find(name);
    }

    protected static bool Active(string name) {
        return Find(name).activeSelf;
    }

    protected static string Text(string name) {
        return Find(name).GetComponent<Text>().text;
    }

    protected static Vector3 At(string name) {
        return Find(name).transform.position;
    }

    protected int Count(string line) {
        return Output.ToString().Split(line).Length - 1;
    }
}
