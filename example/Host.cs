/*
 * Drives the engine from typed text commands, standing in for Unity's player loop. Start destroys
 * every existing object, installs Scenes.Build as the scene builder and loads scene 0. Run then
 * passes each input line to Command until the reader returns null. The pointer commands press,
 * move or release the mouse and then step Engine.Frame, so the scene's scripts see each change in
 * turn. show prints one object's state.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the scenes from the table in Scenes and turns typed commands into
/// frames and mouse input.
/// </summary>
public static class Host
{
    /// <summary>
    /// Clears the world, the kept objects too, and builds scene 0 as Unity does at start.
    /// </summary>
    public static void Start()
    {
        // Loops over a ToArray copy, so the live collection is not enumerated while its objects
        // are destroyed.
        foreach (GameObject o in Engine.objects.ToArray())
            UnityEngine.Object.Destroy(o);
        Engine.sceneBuilder = Scenes.Build;
        Engine.Load(0);
    }

    public static void Run(TextReader input)
    {
        string line;
        while ((line = input.ReadLine()) != null)
            Command(line);
    }

    public static void Command(string line)
    {
        string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word starts with # are skipped.
        if (w.Length == 0 || w[0].StartsWith("#"))
            return;
        switch (w[0])
        {
            case "scene":
                Engine.Load(int.Parse(w[1]));
                break;
            case "down":
                // With one argument, the press lands on the named object's position; with two, on
                // the point x y.
                GameObject target = w.Length == 2 ? GameObject.Find(w[1]) : null;
                // An unknown object name prints a message and runs no frame.
                if (w.Length == 2 && target == null) { Console.WriteLine("no object " + w[1]); break; }
                Engine.Press(target != null ? target.transform.position : Point(w[1], w[2]));
                Engine.Frame();
                break;
            case "move":
                Vector3 from = Input.mousePosition, to = Point(w[1], w[2]);
                // The frame count is optional and defaults to 1.
                int frames = w.Length > 3 ? int.Parse(w[3]) : 1;
                for (int i = 1; i <= frames; i++)
                {
                    // Steps in equal parts from the current mouse position, ending exactly on the
                    // target: from (0,0) to (3,0) over 3 frames passes 1, 2 and 3.
                    Engine.Point(from + (to - from) * ((float)i / frames));
                    Engine.Frame();
                }
                break;
            case "up":
                Engine.Release();
                Engine.Frame();
                break;
            case "wait":
                // Converts seconds to frames at 60 per second, rounded: wait 0.5 runs 30 frames,
                // and zero or less runs none.
                for (int i = (int)Math.Round(Number(w[1]) * 60); i > 0; i--)
                    Engine.Frame();
                break;
            case "show":
                Console.WriteLine(Show(w[1]));
                break;
            default:
                Console.WriteLine("unknown command: " + line.Trim());
                break;
        }
    }

    /// <summary>
    /// Uses the invariant culture, so 0.5 parses the same under any locale.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
    static Vector3 Point(string x, string y) { return new Vector3(Number(x), Number(y), 0); }

    /// <summary>
    /// The object's position, scale, z angle, parent and child count, then what its sprite,
    /// button, audio and particles show.
    /// </summary>
    static string Show(string name)
    {
        GameObject o = GameObject.Find(name);
        if (o == null)
            return "no object " + name;
        Transform t = o.transform;
        string s = string.Format(CultureInfo.InvariantCulture, "{0}: position {1} scale {2} z {3:F2} parent {4} children {5}",
            name, t.position, t.localScale, t.eulerAngles.z, t.parent == null ? "none" : t.parent.name, t.childCount);
        tk2dSprite sprite = o.GetComponent<tk2dSprite>();
        if (sprite != null)
            s += string.Format(CultureInfo.InvariantCulture, " alpha {0:F2} sprite {1} order {2}", sprite.color.a, sprite.spriteName, sprite.SortingOrder);
        if (o.GetComponent<tk2dButton>() != null)
            s += " enabled " + o.GetComponent<tk2dButton>().enabled;
        if (o.GetComponent<AudioSource>() != null)
            s += " audio " + (o.GetComponent<AudioSource>().isPlaying ? "playing" : "stopped");
        if (o.GetComponent<ParticleSystem>() != null)
            s += " particles " + (o.GetComponent<ParticleSystem>().isPlaying ? "playing" : "stopped");
        return s;
    }
}
