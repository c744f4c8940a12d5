using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in engine is static, as Unity's is: tests run one at a time, each on its own folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected readonly string folder = Directory.CreateTempSubdirectory().FullName;
    protected readonly StringWriter log = new StringWriter();
    private readonly TextWriter console = Console.Out;

    protected GameTest() { Console.SetOut(log); }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(folder, true);
    }

    protected static SaveData Data { get { return SaveManager.Instance.saveData; } }

    protected static SaveData Stored() { return FileController.Load<SaveData>("AppSave"); }

    protected static T Scene<T>() { return (T)(object)Host.Scene; }

    protected static void Do(params string[] lines) { Array.ForEach(lines, Host.Do); }

    protected static string Serialize(params int[] numbers) { return ListSerialize.Serialize(new List<int>(numbers)); }

    protected static List<int> Numbers(string text)
    {
        return text.Length > 0 ? ListSerialize.Deserialize<List<int>>(text) : new List<int>();
    }

    /// <summary>Starts a game past its first tutorial with the save set up as given, then starts it again.</summary>
    protected MainSceneScript Restart(Action<SaveData> setUp)
    {
        Host.Boot(folder);
        Data.playerStatus = string.Empty;
        setUp(Data);
        FileController.Save("AppSave", Data);
        Application.Quit();
        Host.Boot(folder);
        return Scene<MainSceneScript>();
    }
}
