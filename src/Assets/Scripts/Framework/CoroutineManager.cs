using System;
using System.Collections;
using UnityEngine;

// Runs coroutines for code that has no MonoBehaviour of its own, on a hidden object kept across scenes.
public class CoroutineManager
{
    static CoroutineManagerMono mono;

    static CoroutineManagerMono Mono
    {
        get
        {
            if (mono == null)
            {
                GameObject obj = new GameObject("CoroutineManager");
                DontDestroyOnLoadManager.Instance.AddDontDestroyGameObject(obj);
                mono = obj.AddComponent<CoroutineManagerMono>();
            }
            return mono;
        }
    }

    public static Coroutine StartCoroutine(IEnumerator routine)
    {
        return Mono.StartCoroutine(routine);
    }

    public static void StopAllCoroutines()
    {
        Mono.StopAllCoroutines();
    }

    // Calls action after seconds of game time.
    public static Coroutine Delay(float seconds, Action action)
    {
        return Mono.StartCoroutine(DelayRoutine(seconds, action));
    }

    static IEnumerator DelayRoutine(float seconds, Action action)
    {
        yield return new WaitForSeconds(seconds);
        action();
    }
}

public class CoroutineManagerMono : MonoBehaviour
{
}
