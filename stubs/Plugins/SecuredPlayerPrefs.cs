// Stand-in for the secured player-prefs plug-in, which no registry serves: the values are kept in PlayerPrefs.
using UnityEngine;

public static class SecuredPlayerPrefs
{
    public static void SetSecretKey(string key)
    {
    }

    public static bool HasKey(string key) { return PlayerPrefs.HasKey(key); }

    public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }

    public static int GetInt(string key, int defaultValue) { return PlayerPrefs.GetInt(key, defaultValue); }

    public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }

    public static void Save() { PlayerPrefs.Save(); }
}
