using UnityEngine;

/// <summary>
/// The player's saved numbers, kept through PlayerPrefs.
/// </summary>
public static class SavedData
{
    public static int GetInt(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }
}
