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
        if (emptyPrefs) PlayerPrefs.DeleteAll();
        PlayerPrefs.FilePath = null;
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
