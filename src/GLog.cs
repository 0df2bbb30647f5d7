using UnityEngine;

/// <summary>
/// The game's log.
/// </summary>
public static class GLog
{
    public static void Log(string message)
    {
        Debug.Log(message);
    }
}
