using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on the example's menu, with cleared PlayerPrefs (kept in a folder of the
/// tests' own), Global.STAGE 1 and the console read for sounds.
/// </summary>
public abstract class Play
{
    protected readonly StringWriter printed = new StringWriter();

    protected Play()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "game-tests"));
        PlayerPrefs.DeleteAll();
        Global.STAGE = 1;
        Console.SetOut(printed);
        Example.Begin();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Assert.True(Example.Command(command), command);
    }

    protected static void Load(string level)
    {
        Application.LoadLevel(level);
        Run("wait 1");
    }

    protected static float X(string name)
    {
        return GameObject.Find(name).transform.position.x;
    }

    protected static string Text(string name)
    {
        return Example.Show().Split(" | " + name + ": ")[1].Split(" | ")[0];
    }
}
