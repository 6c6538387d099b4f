using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    // A PlayerPrefs file of its own, holding these "key=value" lines.
    public static string Prefs(params string[] lines)
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        File.WriteAllLines(path, lines);
        return path;
    }

    // A saved game past the tutorial, on level 0, with the given entries as well.
    public static string Board(params string[] lines) =>
        Prefs(new[] { "firstgame=0", "newbie=1", "currentMoves=20", "currentRandomNumber=1", "currentRandomNumberNext=2" }.Concat(lines).ToArray());

    // Starts the game over that file as the start does, in that locale, and runs the typed lines.
    public static Scene StartIn(string locale, string prefs, params string[] lines)
    {
        Environment.SetEnvironmentVariable("LC_ALL", null);
        Environment.SetEnvironmentVariable("LANG", locale);
        Scene scene = new Scene(prefs);
        string begin = scene.Begin();
        Output = begin + Run(scene, lines);
        return scene;
    }

    public static Scene Start(string prefs, params string[] lines) => StartIn("C", prefs, lines);

    // A first run, past the tutorial and the intro.
    public static Scene Playing() => Start(Prefs(), "click ToggleTutorial", "wait 5");

    public static string Output;

    public static string Run(Scene scene, params string[] lines)
    {
        Output = string.Concat(lines.Select(scene.Run));
        return Output;
    }

    public static void Quit() => PlayerPrefs.Save();
}
