using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the program as a player would: a saved game, then typed commands.</summary>
static class Game
{
    public static StringWriter output;

    /// <summary>Starts the program on a saved game given as "key=value" pairs.</summary>
    public static void Start(params string[] saved)
    {
        PlayerPrefs.DeleteAll();
        foreach (var pair in saved.Select(p => p.Split('=')))
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        choosecontrol.tilt = choosecontrol.touch = false;
        dailychallangecomplete.daily = 0;
        Console.SetOut(output = new StringWriter());
        Program.Start();
    }

    public static void Run(params string[] commands) => Array.ForEach(commands, Program.Run);

    /// <summary>Starts a saved game and plays into the given level from the main menu.</summary>
    public static void StartLevel(int level, params string[] saved)
    {
        Start(saved);
        Run("click MainMenuManager SelectLevel " + level, "wait 0.02");
    }

    public static bool Shown(string name) => Engine.Find(name).activeInHierarchy;
    public static Vector3 Position(string name) => Engine.Find(name).transform.position;
    public static int Pref(string key) => PlayerPrefs.GetInt(key);
    public static bool Said(string line) => output.ToString().Contains(line);
}
