/*
 * Gathers time utilities around two clocks: local wall time from Now, used for expiry checks and
 * cooldowns, and UTC seconds since the Unix epoch from TotalSecondsSince1970. It turns
 * remaining-seconds and epoch-seconds values into DateTimes, subtracts times into float seconds,
 * and formats durations as hh:mm:ss through MathHelper. RecordNetworkDelay stores the
 * client-minus-server clock offset and logs it.
 */
using System;
using System.Text;
using UnityEngine;

//DateTime工具类
public static class DateTimeHelper
{
    /// <summary>
    /// Unix epoch in UTC.
    /// </summary>
    private static DateTime mDateTime1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    static object mLock = new object();
    static TimeSpan mNetworkDelay = new TimeSpan(0);

    public static DateTime DateTime1970
    {
        get { return mDateTime1970; }
    }

    public static DateTime Now
    {
        get
        {
            return DateTime.Now;
        }
    }

    public static double TotalSecondsSince1970
    {
        get
        {
            // Uses UtcNow against a UTC epoch so the local time zone does not shift the result.
            return (DateTime.UtcNow - DateTime1970).TotalSeconds;
        }
    }

    public static double time()
    {
        return TotalSecondsSince1970;
    }

    public static void RecordNetworkDelay(DateTime serverLocalTime)
    {
        DateTime clientDateTime = DateTime.Now;
        // Positive when the client clock is ahead of the given server time, e.g. client 12:00:05
        // against server 12:00:00 gives 5 seconds.
        mNetworkDelay = clientDateTime.Subtract(serverLocalTime);

        StringBuilder log = new StringBuilder();
        log.AppendLine("================= RecordNetworkDelay =======================");
        log.AppendLine("\tServer time:" + serverLocalTime.ToString());
        log.AppendLine("\tClient time:" + clientDateTime.ToString());
        log.AppendLine(string.Format("\tDelay {0} seconds:", mNetworkDelay.TotalSeconds));

        Debug.LogWarning(log.ToString());   
    }

    public static void Update()
    {
        lock (mLock)
        {
        }
    }

    //由服务器端的更新时间生成剩余时间
    public static DateTime MakeDateTimeWithRemainTime(double seconds)
    {
        DateTime dateTime = Now;
        dateTime = dateTime.AddSeconds(seconds);
        return dateTime;
    }

    //判断时间是否已经过期
    public static bool IsExpired(DateTime time2Check)
    {
        // Uses <=, so a time equal to Now already counts as expired.
        return time2Check <= Now;
    }

    public static DateTime MakeDateTimeWithSecondsSince1970(double seconds)
    {
        // The epoch is UTC, so the result is a UTC DateTime; 60 gives one minute past the epoch.
        return DateTime1970.AddSeconds(seconds);
    }

    //两个时间相减
    public static float SubtractDateTime(DateTime firstDateTime, DateTime secondDateTime)
    {
        // Returns second minus first, so argument order decides the sign: (now, later) is
        // positive.
        return (float)secondDateTime.Subtract(firstDateTime).TotalSeconds;
    }

    public static string FormatSecond_cn(float seconds)
    {
        return string.Empty;
    }

    //格式化成 “00：00：00”
    public static string FormatSecond(float seconds)
    {
        string result = string.Empty;

        // Zero and negative durations return all zeros at once.
        if (seconds <= 0.0f)
        {
            return "00:00:00";
        }

        // PadLeft adds a leading zero only to single digits, so 7 becomes 07, while longer values
        // are left as they are.
        string hour = MathHelper.GetHour(seconds).ToString().PadLeft(2, '0');
        string minute = MathHelper.GetMinute(seconds).ToString().PadLeft(2, '0');
        string second = MathHelper.GetSecond(seconds).ToString().PadLeft(2, '0');

        result = string.Format("{0}:{1}:{2}", hour, minute, second);
        return result;
    }

    //格式化日期
    public static string FormatDate(DateTime time)
    {
        // Drops the time of day, but ToString still prints a midnight time in the current
        // culture's format.
        return time.Date.ToString();
    }
}
