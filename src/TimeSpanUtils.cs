using System;

public class TimeSpanUtils
{
	public static DateTime StartTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970,1,1));

	public static uint ConvertDateTimeToUInt(DateTime time)
	{
		// Fractions are dropped, so a time 90.7 seconds after the epoch gives 90.
		return (uint)(time.ToUniversalTime() - new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc)).TotalSeconds;
	}
}
