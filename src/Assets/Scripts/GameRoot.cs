using System;
using System.Linq;
using strange.extensions.context.impl;
using UnityEngine;

// What the boot scene holds: the context view, and under it the UiRoot with one object per window view.
public class GameRoot : ContextView
{
    // Window depth, bottom first; "*" = every other window, in show order.
    static readonly string[] windows = { "Zhucheng", "Home", "LevelFight", "PvpFight", "Cover", "*", "FightHud", "FightTransition", "Intro", "Waiting", "PopupMessage", "Fps" };

    void Awake()
    {
        // Survives scene loads, so the context and every window view persist.
        DontDestroyOnLoad(gameObject);
        GameObject uiRoot = new GameObject("UiRoot");
        uiRoot.tag = "UiRoot";
        uiRoot.transform.SetParent(transform);
        uiRoot.AddComponent<UiInitializer>().windows = windows;
        // One object per concrete BaseUiView. Sorting by name keeps the creation order the same on
        // every run.
        foreach (Type type in typeof(GameRoot).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseUiView)) && !t.IsAbstract).OrderBy(t => t.Name))
        {
            GameObject go = new GameObject(type.Name);
            go.transform.SetParent(uiRoot.transform);
            go.AddComponent(type);
        }
        context = new GameContext(this);
    }
}
