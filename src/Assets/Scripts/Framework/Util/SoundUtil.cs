/*
 * Stores music and sound on/off flags in PlayerPrefs as 1 or 0; a flag that was never saved reads
 * as on.
 */
using UnityEngine;

internal class SoundUtil
{
    public static bool ReadMusic()
    {
        return !PlayerPrefs.HasKey("music") || PlayerPrefs.GetInt("music") == 1;
    }

    public static void SaveMusic(bool music)
    {
        PlayerPrefs.SetInt("music", music ? 1 : 0);
    }

    public static bool ReadSound()
    {
        return !PlayerPrefs.HasKey("sound") || PlayerPrefs.GetInt("sound") == 1;
    }

    public static void SaveSound(bool sound)
    {
        PlayerPrefs.SetInt("sound", sound ? 1 : 0);
    }
}
