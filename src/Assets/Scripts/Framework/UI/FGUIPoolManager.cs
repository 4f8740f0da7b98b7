/*
 * Recycles FairyGUI objects through one stack per resource URL. RemoveComponentToPool detaches an
 * object and pushes it unless it is already pooled; CreateComponentFromPool pops from the stack
 * for the requested item's URL and creates a new object when none waits. An object is only reused
 * when its resourceURL equals UIPackage.GetItemURL for the requested item. UnityHost.onReset
 * replaces the instance, starting again with empty pools.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

// Reuses created components, one pool per component URL.
public class FGUIPoolManager
{
    public static FGUIPoolManager Instance { get; private set; } = new FGUIPoolManager();

    static FGUIPoolManager()
    {
        UnityHost.onReset += () => Instance = new FGUIPoolManager();
    }

    readonly Dictionary<string, Stack<GObject>> pools = new Dictionary<string, Stack<GObject>>();

    public T CreateComponentFromPool<T>(string pkg, string comp, bool addToRoot = false) where T : GObject
    {
        Stack<GObject> pool;
        GObject obj = pools.TryGetValue(UIPackage.GetItemURL(pkg, comp), out pool) && pool.Count > 0 ? pool.Pop() : UIPackage.CreateObject(pkg, comp);
        if (addToRoot)
        {
            GRoot.inst.AddChild(obj);
        }
        return (T)obj;
    }

    public void RemoveComponentToPool(GObject obj)
    {
        if (obj == null)
        {
            return;
        }
        obj.RemoveFromParent();
        Stack<GObject> pool;
        if (!pools.TryGetValue(obj.resourceURL, out pool))
        {
            pools[obj.resourceURL] = pool = new Stack<GObject>();
        }
        if (!pool.Contains(obj))
        {
            pool.Push(obj);
        }
    }
}
