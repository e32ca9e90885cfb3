using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as a user plays it: the player's scenes, driven by the player's commands, with a progress file of the tests' own.
public abstract class PlayerTest
{
    protected PlayerTest()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "alphabet-tests-PlayerPrefs.txt");
        File.Delete(PlayerPrefs.path);
        MainUIController.backToCatgury = false;
        alphabetManager.panelIsShow = false;
        alphabetWritingManager.wrongAnswer = false;
        CharacterSlot.threeFailed = 0;
        characterPointer.Instance = null;
        characterPointer.myCaracterList.Clear();
    }

    // Starts the player, then types the commands; returns what it printed.
    protected static string Start(params string[] commands)
    {
        return Capture(() => Player.Start()) + Play(commands);
    }

    protected static string Play(params string[] commands)
    {
        return Capture(() => Array.ForEach(commands, Player.Run));
    }

    static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static string Scene => Engine.Roots.First(o => o.name != "AudioManager").name;

    protected static GameObject Find(string name) { return Player.Find(name, go => true); }

    protected static string SpriteOf(string name) { return Find(name).GetComponent<Image>().sprite?.name; }

    // The name of the last sound played.
    protected static string LastSound(string output)
    {
        return output.Split('\n').Last(l => l.StartsWith("♪ ")).Substring(2).Trim();
    }

    // From the main menu: a category of a genre, opened first.
    protected static string OpenCategory(string genre, string category)
    {
        PlayerPrefs.SetInt(category + genre[0], 1);
        return Start("wait 2", "click " + genre, "click " + category);
    }

    // Taps the picture of each training word in turn, until every word is found.
    protected static string SolveReading()
    {
        string output = "";
        for (string word; Find(word = SpriteOf("TrainingWord").TrimEnd('1')).GetComponent<Button>().interactable; )
        {
            output += Play("click " + word);
        }
        return output;
    }
}
