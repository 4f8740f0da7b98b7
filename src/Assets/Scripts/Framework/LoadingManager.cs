using System;
using System.Collections;
using System.Collections.Generic;

// Runs a batch of loading tasks (coroutines) at once; Update reports the end once all are done.
public class LoadingManager
{
    static readonly List<IEnumerator> tasks = new List<IEnumerator>();
    static Action onEnd;
    static int done;
    static bool started;

    public static float Process
    {
        get { return tasks.Count == 0 ? (started ? 1f : 0f) : (float)done / tasks.Count; }
    }

    public static void Create(Action onLoadingEnd)
    {
        tasks.Clear();
        onEnd = onLoadingEnd;
        done = 0;
        started = false;
    }

    public static void AddTask(IEnumerator task)
    {
        tasks.Add(task);
    }

    public static void Start()
    {
        started = true;
        CoroutineManager.StartCoroutine(Run(onEnd));
    }

    // Called every frame by the loading screens: fires the end callback once all tasks are done.
    public static void Update()
    {
        if (started && onEnd != null && done == tasks.Count)
        {
            Action end = onEnd;
            onEnd = null;
            end();
        }
    }

    static IEnumerator Run(Action end)
    {
        foreach (IEnumerator task in tasks.ToArray())
        {
            CoroutineManager.StartCoroutine(Task(task));
        }
        // stays pending until Update has reported this batch's end
        while (onEnd == end && end != null)
        {
            yield return null;
        }
    }

    static IEnumerator Task(IEnumerator task)
    {
        yield return task;
        done++;
    }
}
