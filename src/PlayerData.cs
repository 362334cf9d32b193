/*
 * Wraps PlayerPrefs string reads and writes; a missing key returns the given default, and each
 * write is flushed to disk at once.
 */
using UnityEngine;

/// <summary>
/// 玩家的本地存档，写入后立即保存
/// </summary>
public static class PlayerData
{
    public static string GetString(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(key, defaultValue);
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }
}
