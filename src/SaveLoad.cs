using UnityEngine;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Saves the game's progress to one file and loads it back. Each SaveData field keeps the static of
/// the same name, letter case aside, in PlayerManager or LevelManager.
/// </summary>
public static class SaveLoad
{
    public static bool FinishedSaving;

    static string SavePath
    {
        get { return Path.Combine(Application.persistentDataPath, "savedGame.gd"); }
    }

    static FieldInfo StaticField(string name)
    {
        BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase;
        return typeof(PlayerManager).GetField(name, flags) ?? typeof(LevelManager).GetField(name, flags);
    }

    public static void Save()
    {
        SaveData data = new SaveData();
        foreach (FieldInfo field in typeof(SaveData).GetFields())
        {
            field.SetValue(data, StaticField(field.Name).GetValue(null));
        }

        BinaryFormatter formatter = new BinaryFormatter();
        using (FileStream file = File.Create(SavePath))
        {
            formatter.Serialize(file, data);
        }
        FinishedSaving = true;
    }

    /// <summary>
    /// Without a save file the game starts fresh.
    /// </summary>
    public static void Load()
    {
        if (!File.Exists(SavePath))
        {
            return;
        }

        BinaryFormatter formatter = new BinaryFormatter();
        SaveData data;
        using (FileStream file = File.Open(SavePath, FileMode.Open))
        {
            data = (SaveData)formatter.Deserialize(file);
        }
        foreach (FieldInfo field in typeof(SaveData).GetFields())
        {
            StaticField(field.Name).SetValue(null, field.GetValue(data));
        }
    }
}
