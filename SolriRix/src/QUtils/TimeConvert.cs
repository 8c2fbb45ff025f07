using System;

namespace QUtils
{
    /// <summary>
    /// 时间转换。时间戳为毫秒（13位）。
    /// Timestamps are turned into the server's wall-clock time: UTC plus TimeZoneOffset, which the
    /// server sends in milliseconds with its time (SCServerTime.offset). Until then the offset is the
    /// device's own, so converted times compare with DateTime.Now.
    /// </summary>
    public static class TimeConvert
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 服务器时区相对UTC的偏移（毫秒）
        /// </summary>
        public static int TimeZoneOffset = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMilliseconds;

        /// <summary>
        /// 本机当前的13位时间戳（毫秒）
        /// </summary>
        public static long GetLoaclTimestamp13Bit()
        {
            return (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
        }

        /// <summary>
        /// 13位时间戳转为服务器时区的时间
        /// </summary>
        public static DateTime ConvertTimestamp(double timestamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified).AddMilliseconds(timestamp + TimeZoneOffset);
        }

        /// <summary>
        /// now 是否已在 last 之后的某一天（跨过了零点），用于每日重置。
        /// 23:59 and 00:01 the next day give true; 00:01 and 23:59 the same day give false.
        /// </summary>
        public static bool MoreThanOneDay(DateTime last, DateTime now)
        {
            return now.Date > last.Date;
        }

        public static bool MoreThanOneDay(double lastTimestamp, double nowTimestamp)
        {
            return MoreThanOneDay(ConvertTimestamp(lastTimestamp), ConvertTimestamp(nowTimestamp));
        }

        /// <summary>
        /// 两个时间戳相差的天数，按日期算：注册当天为0，次日为1。
        /// </summary>
        public static int DayOfDiff(double nowTimestamp, double startTimestamp)
        {
            return (ConvertTimestamp(nowTimestamp).Date - ConvertTimestamp(startTimestamp).Date).Days;
        }

        /// <summary>
        /// 秒数显示为 时:分:秒，showHour 为 false 时为 分:秒（分钟不按小时折算）。
        /// 3725 gives "01:02:05", or "62:05" without the hour.
        /// </summary>
        public static string FormatLongToTimeString(long seconds, bool showHour = true)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            if (showHour)
            {
                return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
            }
            return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
        }
    }
}
