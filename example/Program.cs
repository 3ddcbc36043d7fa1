// The example host: it loads MainMenu on the stand-in engine and plays the game from commands
// read on standard input, one a line, until the input ends.
using System;
using System.Globalization;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Engine.Frame performs a queued scene load first, so this frame builds MainMenu and runs its
    /// scripts' Awake, Start and Update before the first command is read.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Engine.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Commands.Run(line);
        }
        // Unity writes PlayerPrefs when the game quits.
        PlayerPrefs.Save();
    }
}

public static class Commands
{
    public static void Run(string line)
    {
        // Text after the first '#' is dropped and the rest is split on spaces and tabs, so "click
        // Button Press  # note" gives three words; a blank or comment-only line prints nothing.
        string[] words = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        Console.WriteLine("> " + string.Join(" ", words));
        // Exceptions, such as a FormatException from a bad number, are reported like a refusal, so
        // a failing command does not end the session.
        try
        {
            string why = Carry(words);
            if (why != null)
            {
                Console.WriteLine("cannot: " + why);
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("cannot: " + e.GetType().Name + ": " + e.Message);
        }
    }

    // Carries out one command; returns why not when it can't.
    static string Carry(string[] words)
    {
        // Each case is guarded by its word count, so a known command with the wrong count falls
        // out of the switch to the usage message.
        switch (words[0])
        {
            case "click" when words.Length == 3 || words.Length == 4:
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    return "no active object " + words[1];
                }
                // A fourth word is parsed as an int and passed as the single argument, so "click
                // Shop Buy 2" calls Buy(2).
                if (words.Length == 4)
                {
                    target.SendMessage(words[2], int.Parse(words[3]));
                }
                else
                {
                    target.SendMessage(words[2]);
                }
                return null;
            case "tap" when words.Length == 1:
                // One frame with the press held; Engine.Frame clears it again at the end of that
                // frame.
                Engine.Frame(true);
                return null;
            // enter and exit share one body. Engine.Find also matches inactive objects, which
            // leaves Contact to report an inactive, collider-less or disabled side instead of a
            // missing one.
            case "enter" when words.Length == 3:
            case "exit" when words.Length == 3:
                GameObject a = Engine.Find(words[1]);
                GameObject b = Engine.Find(words[2]);
                if (a == null || b == null)
                {
                    return "no object " + (a == null ? words[1] : words[2]);
                }
                return Engine.Contact(a, b, words[0] == "enter");
            case "wait" when words.Length == 2:
                // Wait runs seconds / Step frames, rounded: 0.5 at a Step of 0.02 is 25 frames,
                // while 0.01 rounds half to even to 0 and runs none.
                Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                return null;
            case "show" when words.Length == 1:
                ShowScene();
                return null;
            case "show" when words.Length == 2:
                GameObject shown = Engine.Find(words[1]);
                if (shown == null)
                {
                    return "no object " + words[1];
                }
                Show(shown.transform, "");
                return null;
        }
        return "unknown command; use click OBJECT METHOD [N], tap, enter A B, exit A B, wait SECONDS, show [OBJECT]";
    }

    /// <summary>
    /// Prints the texts of active objects by path, then the clips playing on active objects, "none"
    /// when nothing plays, and "(muted)" when the listener volume is 0.
    /// </summary>
    static void ShowScene()
    {
        Console.WriteLine("scene " + Engine.ActiveScene);
        foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Text>() != null))
        {
            Console.WriteLine("  text " + Path(go.transform) + ": " + go.GetComponent<Text>().text);
        }
        string playing = string.Join(", ", Engine.Objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.GetComponents<AudioSource>()).Where(s => s.isPlaying).Select(s => s.clip.name));
        Console.WriteLine("  sound " + (playing == "" ? "none" : playing) + (AudioListener.volume == 0f ? " (muted)" : ""));
    }

    static void Show(Transform transform, string indent)
    {
        GameObject go = transform.gameObject;
        string line = indent + go.name + (go.activeSelf ? " active" : " inactive") + " tag=" + go.tag + " pos=" + transform.position;
        // For a rotation about z alone the quaternion is (0, 0, sin(θ/2), cos(θ/2)), so 2·atan2(z,
        // w) is θ: at 90 degrees z = w ≈ 0.707, atan2 gives 45, and doubled that is 90.
        float angle = (float)(2 * Math.Atan2(transform.localRotation.z, transform.localRotation.w) * 180 / Math.PI);
        if (Math.Abs(angle) > 0.01f)
        {
            line += " rot=" + angle.ToString("F1", CultureInfo.InvariantCulture);
        }
        Sprite sprite = go.GetComponent<SpriteRenderer>()?.sprite ?? go.GetComponent<Image>()?.sprite;
        if (sprite != null)
        {
            line += " sprite=" + sprite.name;
        }
        if (go.GetComponent<tk2dSpriteAnimator>()?.CurrentClip != null)
        {
            line += " clip=" + go.GetComponent<tk2dSpriteAnimator>().CurrentClip;
        }
        if (go.GetComponent<AudioSource>() != null)
        {
            line += " sound=" + go.GetComponent<AudioSource>().clip.name + (go.GetComponent<AudioSource>().isPlaying ? " playing" : "");
        }
        if (go.GetComponent<Text>() != null)
        {
            line += " text=" + go.GetComponent<Text>().text;
        }
        if (go.GetComponent<tk2dTextMesh>() != null)
        {
            line += " color=" + go.GetComponent<tk2dTextMesh>().color;
        }
        if (go.GetComponent<Collider>() != null)
        {
            line += " collider=" + (go.GetComponent<Collider>().enabled ? "on" : "off");
        }
        Console.WriteLine(line);
        for (int i = 0; i < transform.childCount; i++)
        {
            Show(transform.GetChild(i), indent + "  ");
        }
    }

    /// <summary>
    /// Builds a root-first path such as Canvas/PausePanel/PauseScore, the form that Engine.Find
    /// accepts.
    /// </summary>
    static string Path(Transform transform)
    {
        return transform.parent == null ? transform.name : Path(transform.parent) + "/" + transform.name;
    }
}
