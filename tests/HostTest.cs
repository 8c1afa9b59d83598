using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh, as the start command does, and plays it with the host's
/// commands.
/// </summary>
public abstract class HostTest
{
    protected HostTest()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Host.Start();
    }

    protected static void Play(string commands)
    {
        foreach (string line in commands.Split('\n'))
            Host.Command(line);
    }

    /// <summary>
    /// Presses the object and drags it to (x, y), then releases it there.
    /// </summary>
    protected static void Drag(string name, float x, float y)
    {
        Play($"down {name}\nmove {x} {y} 20\nup");
    }

    protected static void DragOnto(string name, string target)
    {
        Drag(name, At(target).position.x, At(target).position.y);
    }

    /// <summary>
    /// Holds the tool over each dust, first to last, long enough for a brush to clean it.
    /// </summary>
    protected static void Brush(string tool, string dust, int first, int last)
    {
        Play("down " + tool);
        for (int i = first; i <= last; i++)
            Play($"move {At(dust + i).position.x} {At(dust + i).position.y} 10\nwait 2.2");
        Play("up");
    }

    /// <summary>
    /// Presses NextBtn once it is in, then checks that level select opened with the box.
    /// </summary>
    protected static void NextOpens(string box)
    {
        Play("wait 3\ndown NextBtn\nup\nwait 0.1");
        Assert.Equal(1, Scene);
        Assert.True(GameObject.Find(box).GetComponent<tk2dButton>().enabled);
    }

    /// <summary>
    /// What the game prints while the commands run.
    /// </summary>
    protected static string Printed(string commands)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { Play(commands); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    protected static Transform At(string name) { return GameObject.Find(name).transform; }
    protected static tk2dSprite Sprite(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>(); }
    protected static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }
}
