// The start: it does the engine's part. It loads the Drum scene as its file would, then runs a
// frame for each line of standard input (see README.md).
using System;
using UnityEngine;

public static class Drum
{
    public static GameObject scene;

    public static void Main(string[] args)
    {
        if (args.Length == 2)
        {
            Screen.width = int.Parse(args[0]);
            Screen.height = int.Parse(args[1]);
        }
        Load();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
            Frame(line);
    }

    /// <summary>One GameObject holding both scripts, their fields filled as the scene file fills them, then Start.</summary>
    public static void Load()
    {
        Application.levelToLoad = null;
        UnityEngine.Object.copies.Clear();
        scene = new GameObject("Drum");
        var play = scene.AddComponent<Play>();
        foreach (var script in new MonoBehaviour[] { play, scene.AddComponent<ElaveIslemler>() })
            foreach (var field in script.GetType().GetFields())
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(script, new GameObject(field.Name));
                else if (field.FieldType == typeof(Texture))
                    field.SetValue(script, new Texture { name = field.Name });
        play.title = "Drum";
        play.content = "Ten drum pads to play with your fingers.";
        scene.SendMessage("Start");
    }

    public static void Frame(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float seconds = 0;
        switch (words.Length > 0 ? words[0] : "")
        {
            case "esc": Input.keyDown = KeyCode.Escape; break;
            case "click": Input.tap = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0); break;
            case "wait": seconds = float.Parse(words[1]); break;
            // the scene's buttons, each calling the method of Play that bears its word
            case var button when button == "Settings" || button.StartsWith("PlaySound"): scene.SendMessage(button); break;
        }
        scene.SendMessage("Update");
        scene.SendMessage("OnGUI");
        Time.Pass(seconds);
        Console.WriteLine($"timeScale {Time.timeScale}, volume {AudioListener.volume}");
        Input.keyDown = null;
        Input.tap = null;
        if (Application.levelToLoad != null)
            Load();
    }
}
