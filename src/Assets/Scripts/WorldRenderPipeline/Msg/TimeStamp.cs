/*
 * Returns whole seconds since the Unix epoch in UTC; the int cast drops the fraction.
 */
using System;

public class TimeStamp
{
    //当前时间的秒数(1970年起)
    public static int GetTimeStamp()
    {
        TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        return (int)ts.TotalSeconds;
    }
}
