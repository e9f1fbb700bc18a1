using System;
/// <summary>
/// 时间操作工具
/// </summary>
public class DateTimeUtil
{

    /// <summary>
    /// 1970年开始的基本时间点
    /// </summary>
    protected static DateTime _time1970 = new DateTime(1970, 1, 1, 0, 0, 0);

    /// <summary>
    /// 从1970年以来到现在的毫秒数
    /// </summary>
    /// <returns> number </returns>
    public static double now_millisecond()
    {
        // Keeps fractional milliseconds; subtract two calls to time an interval.
        return (DateTime.Now - DateTimeUtil._time1970).TotalMilliseconds;
    }
}
