/*
 * Converts between a DateTime and seconds since the Unix epoch, shifting the epoch into local time
 * in both directions.
 */
using System;

internal class TimeUtil
{
    public static double ConvertDateTimeToDouble(DateTime time)
    {
        // The epoch has Unspecified kind, which ToLocalTime treats as UTC. Subtracting its local
        // form from a local time therefore yields seconds since the epoch; the Kind of the input
        // is not checked.
        TimeSpan fromNow = new TimeSpan(time.Ticks - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime().Ticks);
        return fromNow.TotalSeconds;
    }

    public static DateTime ConvertDoubleToDateTime(double d)
    {
        // The result of AddSeconds is treated as UTC by ToLocalTime, so 0 returns the epoch
        // expressed in local time.
        DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(d);
        dateTime = dateTime.ToLocalTime();
        return dateTime;
    }
}
