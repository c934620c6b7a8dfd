/*
 * Converts between DateTime values and second counts measured from the Unix epoch.
 */
using System;

public class UnixTime
{
    public static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    public static long ToUnixTime(DateTime dateTime)
    {
        if (dateTime.Kind != DateTimeKind.Utc)
        {
            dateTime = dateTime.ToUniversalTime();
        }
        // The cast truncates toward zero, so 1.9 s gives 1 and -1.9 s gives -1.
        return (long)dateTime.Subtract(UnixEpoch).TotalSeconds;
    }
    public static DateTime FromUnixTime(long unixTime)
    {
        return UnixEpoch.AddSeconds(unixTime);
    }
}
