using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the example does, from a fresh start of the main menu.
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected string player = "Player1";

    protected GameTest()
    {
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    // As Unity's play mode starts: no objects, the game's statics at their defaults, empty prefs
    // (in memory, or in prefsFile).
    protected void Open(string noFill = "", string prefsFile = null, int seed = 1)
    {
        Engine.Reset(prefsFile, seed);
        Engine.NoFill = noFill;
        foreach (FieldInfo field in typeof(GameController).Assembly.GetTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly))
        {
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        }
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Engine.Frame();
    }

    protected void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            int start = output.GetStringBuilder().Length;
            Commands.Run(line);
            Assert.DoesNotContain("cannot:", output.ToString().Substring(start));
        }
    }

    protected string Output
    {
        get { return output.ToString(); }
    }

    protected int Count(string text)
    {
        return Output.Split('\n').Count(l => l.Contains(text));
    }

    protected static GameObject Find(string path)
    {
        return Engine.Find(path);
    }

    protected static T Get<T>(string path)
    {
        return Find(path).GetComponent<T>();
    }

    protected static string Text(string path)
    {
        return Get<Text>(path).text;
    }

    protected static int Gold
    {
        get { return PlayerPrefs.GetInt("rewardedGold"); }
    }

    // The menu's Play with character n; GamePlay is open when it returns.
    protected void Play(int n = 1)
    {
        player = "Player" + n;
        Run("click MainMenu SetCurrentPlayer " + n, "click MainMenu OnClickPlayButton", "wait 1.1");
        Assert.Equal("GamePlay", Engine.ActiveScene);
    }

    protected void Goal(string cone = "cone_bottom1")
    {
        Run("enter " + player + " " + cone + "/gap/Goal", "exit " + player + " " + cone + "/gap/Goal");
    }

    // Into a closed band of the first bottom cone; GameOver is open when it returns.
    protected void Crash()
    {
        Run("enter " + player + " cone_bottom1/band0", "wait 1.1");
        Assert.Equal("GameOver", Engine.ActiveScene);
    }

    // The bands of each colour combination "spriteK", children 0 to 2: Blue, Red or Green.
    static readonly string[] Combinations = { "BRG", "BGR", "RBG", "RGB", "GRB", "GBR" };

    // The band of the cone's combination that has the character's colour: 1 red, 2 blue, 3 green.
    protected static int ColourBand(GameObject cone, int character)
    {
        return Combinations[int.Parse(cone.tag.Substring(6))].IndexOf("RBG"[character - 1]);
    }

    // The band whose collider is off, of the three.
    protected static int OpenBand(GameObject cone)
    {
        int[] open = Enumerable.Range(0, 3).Where(i => !cone.transform.GetChild(i).GetComponent<Collider>().enabled).ToArray();
        Assert.Single(open);
        return open[0];
    }

    protected static int TweensOn(string path)
    {
        return Find(path).GetComponents<iTween>().Count();
    }
}
