// The start: `dotnet run --project host`. Commands come one a line on standard input (see README.md);
// the saved prefs live in the file that GAME_PREFS names (prefs.txt by default).
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "prefs.txt";
        Host host = new Host(Console.Out);
        host.Start();
        string line;
        while (!host.Quit && (line = Console.ReadLine()) != null)
        {
            host.Do(line);
            PlayerPrefs.Save();
        }
        PlayerPrefs.Save();
    }
}
