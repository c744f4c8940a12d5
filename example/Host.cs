// The host's part, which Unity plays for the game: boots the first scene's kept object, loads the
// scenes, runs the frames and presses the buttons typed on standard input, printing the screen after
// each line. The save lives in $SAVE_DIR, else in the working folder.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
    public static void Boot(string dataPath)
    {
        Engine.Reset(dataPath);
        Engine.Scenes["MainScene"] = typeof(MainSceneScript);
        Engine.Scenes["BuildScene"] = typeof(BuildSceneScript);
        Engine.Scenes["StatusScene"] = typeof(StausSceneScript);
        Engine.Scenes["EventLogScene"] = typeof(EventLogSceneScript);

        GameObject managers = new GameObject("Managers");
        Object.DontDestroyOnLoad(managers);
        managers.AddComponent<SaveManager>();
        managers.AddComponent<FileController>();
        managers.AddComponent<AudioManager>();
        managers.AddComponent<FadeManager>();
        Application.LoadLevel("MainScene");
    }

    /// <summary>The current scene's script.</summary>
    public static MonoBehaviour Scene
    {
        get { return (MonoBehaviour)Object.FindObjectOfType(Engine.Scenes[Application.loadedLevelName]); }
    }

    /// <summary>`wait SECONDS` runs the frames; `METHOD [ARG]` presses a button of the scene's script.</summary>
    public static void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) {
            return;
        }
        if (words[0] == "wait") {
            Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        }
        object[] args = words.Skip(1).Select(w => int.TryParse(w, out int n) ? (object)n : bool.Parse(w)).ToArray();
        if (!Engine.Send(Scene, words[0], args)) {
            Console.WriteLine("no such button: " + words[0]);
        }
    }

    /// <summary>The scene's name, its active objects, the texts that are set and the sprites shown.</summary>
    public static string Show()
    {
        MonoBehaviour scene = Scene;
        StringBuilder screen = new StringBuilder("== " + Application.loadedLevelName + "\n");
        foreach (FieldInfo field in scene.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
            object value = field.GetValue(scene);
            Image image = value as Image;
            if (value is GameObject gameObject) {
                if (!gameObject.activeSelf) {
                    continue;
                }
                gameObject.TryGetComponent(out image);
                screen.Append("[" + field.Name + "]" + (image != null && image.sprite != null ? " " + image.sprite.name : "") + "\n");
            } else if (value is Text text && !string.IsNullOrEmpty(text.text)) {
                screen.Append(field.Name + ": " + text.text.Replace("\n", " ") + "\n");
            } else if (image != null && image.sprite != null) {
                screen.Append(field.Name + ": " + image.sprite.name + "\n");
            }
        }
        return screen.ToString();
    }

    public static void Main()
    {
        Boot(Environment.GetEnvironmentVariable("SAVE_DIR") ?? Directory.GetCurrentDirectory());
        Console.Write(Show());
        string line;
        while ((line = Console.ReadLine()) != null) {
            Do(line);
            Console.Write(Show());
        }
        Application.Quit();
    }
}
