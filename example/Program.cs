/*
 * Drives the game from text: Main boots the scenes and passes each input line to Commands.Run
 * until input ends or quit sets Engine.Quitting. Run maps the first word to engine calls and
 * prints the outcome. Scene changes load at once through Engine.Flush, and each touch command
 * advances exactly one frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: loads the title scene, then reads commands from standard input, one a line.
/// </summary>
public static class Program
{
    static void Main()
    {
        Scenes.Boot();
        string line;
        // A null from ReadLine, meaning the end of input, stops the loop, as does a quit command,
        // which is checked before the next line is read.
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
            Commands.Run(line);
    }
}

public static class Commands
{
    public static void Run(string line)
    {
        // Everything from the first '#' is a comment, so "wait 2 # let it scroll" runs as "wait
        // 2", and a line that is only a comment is skipped without an echo.
        int hash = line.IndexOf('#');
        line = (hash >= 0 ? line.Substring(0, hash) : line).Trim();
        if (line.Length == 0)
            return;
        Console.WriteLine("> " + line);
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The argument is the rest of the line with its inner spaces kept, so "scene main sence"
        // asks for the scene named "main sence".
        string arg = line.Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "scene":
                SceneManager.LoadScene(arg);
                // LoadScene only records the request, and Flush loads it now without running a
                // frame.
                Engine.Flush();
                break;
            case "click":
                Click(arg);
                break;
            case "touch":
                Input.Press(Point(words));
                Engine.Frame();
                break;
            case "move":
                Input.Move(Point(words));
                Engine.Frame();
                break;
            case "release":
                Input.Release();
                Engine.Frame();
                break;
            case "wait":
                // The seconds become whole frames at 60 a second, rounded: "wait 0.5" runs 30
                // frames and "wait 0.001" runs none.
                Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
                break;
            case "pause":
                Engine.ApplicationPause(true);
                break;
            case "resume":
                Engine.ApplicationPause(false);
                break;
            case "quit":
                Application.Quit();
                break;
            case "show":
                Show(arg);
                break;
            case "pref":
                Console.WriteLine(arg + "=" + PlayerPrefs.GetInt(arg));
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    /// <summary>
    /// Needs two numbers after the command word, parsed with the invariant culture, as in "touch
    /// 360 640".
    /// </summary>
    static Vector2 Point(string[] words)
    {
        return new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
    }

    // Clicks the button, or flips the toggle, on the active object of that name.
    static void Click(string name)
    {
        GameObject g = GameObject.Find(name);
        Button button = g ? g.GetComponent<Button>() : null;
        Toggle toggle = g ? g.GetComponent<Toggle>() : null;
        // A button wins over a toggle on the same object. A button that is not interactable falls
        // through to the toggle, or else to the message.
        if (button != null && button.interactable)
            button.onClick.Invoke();
        else if (toggle != null)
            toggle.isOn = !toggle.isOn;
        else
            Console.WriteLine("nothing to click: " + name);
        // Flushing lets a click that asked for a scene change load that scene straight away.
        Engine.Flush();
    }

    static void Show(string name)
    {
        // Unlike the click command, this also finds inactive objects, so hidden panels can be
        // inspected.
        GameObject g = Engine.Find(name);
        if (!g)
        {
            Console.WriteLine("no object " + name);
            return;
        }
        var parts = new List<string> { name + ":", g.activeSelf ? "active" : "inactive", "position " + g.transform.position, "scale " + g.transform.localScale };
        if (g.transform.eulerAngles.z != 0)
            parts.Add("rotation " + g.transform.eulerAngles.z.ToString("0.0", CultureInfo.InvariantCulture));
        if (g.GetComponent<Text>() != null)
            parts.Add("text \"" + g.GetComponent<Text>().text + "\"");
        if (g.GetComponent<Image>() != null)
            parts.Add("colour " + g.GetComponent<Image>().color);
        if (g.GetComponent<SpriteRenderer>() != null)
            parts.Add("colour " + g.GetComponent<SpriteRenderer>().color);
        if (g.GetComponent<Button>() != null)
            parts.Add("interactable " + g.GetComponent<Button>().interactable);
        if (g.GetComponent<Toggle>() != null)
            parts.Add("on " + g.GetComponent<Toggle>().isOn);
        Console.WriteLine(string.Join(" ", parts));
    }
}
