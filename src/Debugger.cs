/*
 * Sends error messages to Unity's error log.
 */
using UnityEngine;

public static class Debugger
{
    public static void LogError(string message)
    {
        Debug.LogError(message);
    }
}
