/*
 * Places a HUD component at the UI point of a world target and moves it straight up on the shared
 * coroutine runner, then calls onEnd. The timing of each entry type is kept in items on a lazily
 * made Instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

// Fight HUD numbers and texts: shown over a world object, rising for a while, then handed back
public class FGUIHUD
{
    public class Item
    {
        public float duration;
        public float rise;

        public Item(float duration, float rise)
        {
            this.duration = duration;
            this.rise = rise;
        }
    }

    static FGUIHUD instance;

    public static FGUIHUD Instance
    {
        get { return instance ?? (instance = new FGUIHUD()); }
    }

    // By EnumHudNumberType
    public List<Item> items = new List<Item> { new Item(1f, 60), new Item(0.8f, 80), new Item(0.8f, 80) };

    public void Emit(Transform target, GComponent gc, Item item, Action onEnd)
    {
        // The target's position is read only once, so the entry keeps rising from that point even
        // if the target moves.
        Vector2 pos = UiUtil.WorldToUiPoint(target.position);
        gc.SetXY(pos.x, pos.y);
        CoroutineManager.StartCoroutine(Rise(gc, pos, item, onEnd));
    }

    IEnumerator Rise(GComponent gc, Vector2 pos, Item item, Action onEnd)
    {
        // With duration 0.8 and rise 80, y is pos.y - 40 at t = 0.4. The loop stops at the first t
        // >= duration, so the last y set is slightly short of pos.y - rise. A duration of 0 skips
        // the loop and calls onEnd at once.
        for (float t = 0; t < item.duration; t += Time.deltaTime)
        {
            gc.SetXY(pos.x, pos.y - item.rise * t / item.duration);
            yield return null;
        }
        // onEnd is invoked directly, so callers must pass a non-null action.
        onEnd();
    }
}
