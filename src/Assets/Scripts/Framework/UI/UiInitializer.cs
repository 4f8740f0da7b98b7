using UnityEngine;

// On the UiRoot object: the window depth order, bottom first; "*" stands for every window not named.
public class UiInitializer : MonoBehaviour
{
    public string[] windows;
}
