/*
 * A singleton wrapper around Object.DontDestroyOnLoad; it keeps no list of the objects passed to
 * it.
 */
using UnityEngine;

// Keeps objects across scene loads.
public class DontDestroyOnLoadManager
{
    public static readonly DontDestroyOnLoadManager Instance = new DontDestroyOnLoadManager();

    public void AddDontDestroyGameObject(GameObject obj)
    {
        Object.DontDestroyOnLoad(obj);
    }
}
