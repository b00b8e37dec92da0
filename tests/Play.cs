using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does and plays it by typed commands, keeping what it printed.
/// Shots go to a folder of the test's own.
/// </summary>
public abstract class Play : IDisposable
{
    readonly StringWriter printed = new StringWriter();
    readonly TextWriter console = Console.Out;
    protected readonly string shots = Directory.CreateTempSubdirectory().FullName;

    protected Play()
    {
        Console.SetOut(printed);
        Application.persistentDataPath = shots;
        Game.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(shots, true);
    }

    // Runs the commands and gives what they printed.
    protected string Do(params string[] commands)
    {
        var start = printed.GetStringBuilder().Length;
        foreach (var command in commands) Game.Do(command);
        return printed.ToString().Substring(start);
    }

    protected string Show(string name) => Do("show " + name);

    protected void ToRooms() => Do("tap palybtn", "wait 1.5");

    protected void Enter(string room) => Do("tap butn_" + room, "wait 4");

    // Makeup with lipstick 2, blush 3 and eyeshade 1 on, up to the next button.
    protected void PaintFace()
    {
        ToRooms();
        Enter("makeup");
        Do("call MakeUp lip_function 2", "rub lipstick2 lip", "call MakeUp blush_function 3", "rub brush_blush3 cheek",
           "call MakeUp eyeshade_function 1", "rub brush_eyeshade1 lid");
    }

    protected void ToDressUp()
    {
        PaintFace();
        Do("wait 12", "tap next", "wait 1.5");
    }
}
