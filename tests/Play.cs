/*
 * Drives the game in-process for tests. Each Play points PERSISTENT_DATA_PATH at its own new
 * temporary folder and clears the static progress held by LevelManager, PlayerManager and
 * EndLevelScreen. It then builds a Host that runs text commands such as "wait", "tap" and "click",
 * and tests read the live scene through GameObject.Find. Because all of this is process-wide
 * state, the assembly turns off xunit's parallel test runs.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example host on an empty save folder with no progress, runs its commands and reads
/// what is on screen.
/// </summary>
public class Play
{
    public readonly Host Host;
    /// <summary>
    /// A new Guid per instance, so no two Play objects share a save folder or its savedGame.gd.
    /// </summary>
    public readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "platformer-tests", Guid.NewGuid().ToString("N"));

    public Play(int lives = 5)
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", SaveFolder);
        // Every public static bool of LevelManager becomes false. Every field whose name ends in
        // Time becomes 0, except those ending in GoldTime, SilverTime or BronzeTime, which keep
        // their values.
        foreach (FieldInfo field in typeof(LevelManager).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (field.FieldType == typeof(bool)) field.SetValue(null, false);
            if (field.Name.EndsWith("Time") && !field.Name.EndsWith("GoldTime") && !field.Name.EndsWith("SilverTime") && !field.Name.EndsWith("BronzeTime")) field.SetValue(null, 0f);
        }
        PlayerManager.LIFECOUNT = lives;
        PlayerManager.DEATHCOUNT = 0;
        PlayerManager.SuperPackPurchased = false;
        EndLevelScreen.SecretFinish = false;
        Host = new Host();
    }

    public void Run(params string[] commands)
    {
        foreach (string command in commands) Host.Run(command);
    }

    /// <summary>What the game printed while the commands ran.</summary>
    public string Output(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Run(commands);
        }
        finally
        {
            // Restored in finally so that a throwing command does not leave Console.Out pointing
            // at the capture buffer.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>From the title to the start screen of a level.</summary>
    public void ToLevel(string world, string level)
    {
        Run("wait 3", "tap", "click Start", "click " + world, "click " + level, "wait 2");
    }

    public void Begin(string world, string level)
    {
        ToLevel(world, level);
        Run("click TapToPlay", "wait 0.1");
    }

    public GameObject Find(string name) { return GameObject.Find(name); }
    public bool Shows(string name) { return Find(name) != null; }
    /// <summary>
    /// GameObject.Find returns null for a missing or inactive object, so these helpers throw unless
    /// Shows(name) is true.
    /// </summary>
    public string Text(string name) { return Find(name).GetComponent<Text>().text; }
    public bool CanPress(string name) { return Find(name).GetComponent<Button>().interactable; }
    public string Sprite(string name) { return Find(name).GetComponent<Image>().sprite.name; }
    public Player Player { get { return PlayerManager.PLAYER.GetComponent<Player>(); } }
    public string SaveFile { get { return Path.Combine(SaveFolder, "savedGame.gd"); } }
}
