/*
 * Reads the app's package version and stores or reads a resource major/minor version pair in
 * PlayerPrefs, returning 0 for any part that was never saved.
 */
using UnityEngine;

public class VersionUtil
{
    public static string GetPackageVersion()
    {
        var v = Application.version;
        return v;
    }

    /// <summary>
    /// Writes both parts to PlayerPrefs without calling PlayerPrefs.Save, so they persist whenever
    /// Unity next saves its preferences.
    /// </summary>
    public static void SaveResVersion(int majorVersion, int minorVersion)
    {
        PlayerPrefs.SetInt("majorVersion", majorVersion);
        PlayerPrefs.SetInt("minorVersion", minorVersion);
    }

    /// <summary>
    /// Returns 0 until SaveResVersion has stored a value.
    /// </summary>
    public static int GetResMajorVersion()
    {
        if (PlayerPrefs.HasKey("majorVersion"))
        {
            return PlayerPrefs.GetInt("majorVersion");
        }
        return 0;
    }

    public static int GetResMinorVersion()
    {
        if (PlayerPrefs.HasKey("minorVersion"))
        {
            return PlayerPrefs.GetInt("minorVersion");
        }
        return 0;
    }
}
