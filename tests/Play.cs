using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh host on empty prefs, driven with the host's own commands; Out holds what it printed.</summary>
public class Play
{
    public readonly StringWriter Out = new StringWriter();
    public readonly Host Host;

    public Play(bool emptyPrefs = true)
    {
        if (emptyPrefs) PlayerPrefs.FilePath = null;
        Random.InitState(1);
        Host = new Host(Out);
    }

    public Play Do(params string[] lines)
    {
        foreach (string line in lines) Host.Do(line);
        return this;
    }

    public string Show(string path) { return Host.Show(path); }
}

public static class PlayExtensions
{
    /// <summary>The title scene with its first frame run.</summary>
    public static Play Title(this Play p) { return p.Do("load MainTitle", "wait 0.1"); }

    /// <summary>From the title through Loading to the first floor, as a player starts a new game.</summary>
    public static Play NewGame(this Play p, string mode = "GameModeNormal")
    {
        return p.Title().Do("call MainScene." + mode, "call SceneMove.NextScene", "wait 3.1");
    }
}
