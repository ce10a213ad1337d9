// Stand-in for the PlayerPrefsElite asset (encrypted prefs): straight through to PlayerPrefs under the same key.
using UnityEngine;

public static class PlayerPrefsElite
{
    public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }
    public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
    public static void DeleteKey(string key) { PlayerPrefs.DeleteKey(key); }
}
