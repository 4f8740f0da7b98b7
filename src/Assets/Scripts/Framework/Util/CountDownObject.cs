/*
 * Drives named countdowns from FairyGUI's Timers. The constructor cancels the countdown already
 * running under that name, records itself in the shared table and schedules Tick every interval
 * seconds with no repeat limit. Each tick subtracts interval, floored at 0, and at 0 unregisters
 * before the last onTick. Example: waitingTime 5 and interval 2 call onTick(false, 3),
 * onTick(false, 1), then onTick(true, 0).
 */
using System;
using System.Collections.Generic;
using FairyGUI;

// A named countdown: every interval seconds onTick(isEnd, secondsLeft) until it runs out. A new one replaces the running one of its name.
public class CountDownObject
{
    static readonly Dictionary<string, CountDownObject> running = new Dictionary<string, CountDownObject>();

    readonly string name;
    readonly int interval;
    readonly Action<bool, double> onTick;
    double waitingTime;

    public CountDownObject(string name, double waitingTime, int interval, Action<bool, double> onTick)
    {
        this.name = name;
        this.waitingTime = waitingTime;
        this.interval = interval;
        this.onTick = onTick;
        Stop(name);
        running[name] = this;
        Timers.inst.Add(interval, 0, Tick);
    }

    public static void Stop(string name)
    {
        CountDownObject old;
        if (running.TryGetValue(name, out old))
        {
            Timers.inst.Remove(old.Tick);
            running.Remove(name);
        }
    }

    void Tick(object param)
    {
        waitingTime = Math.Max(0, waitingTime - interval);
        bool isEnd = waitingTime <= 0;
        if (isEnd)
        {
            Stop(name);
        }
        onTick(isEnd, waitingTime);
    }
}
