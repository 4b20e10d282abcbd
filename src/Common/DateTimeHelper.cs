/*
 * Extension methods giving the first and the last whole second of a date's day.
 */
using System;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 日期时间帮助类
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// 当天开始时间(00:00:00)
        /// </summary>
        public static DateTime GetStartTime(this DateTime dt)
        {
            return dt.Date;
        }

        /// <summary>
        /// 当天结束时间(23:59:59)
        /// </summary>
        public static DateTime GetEndDateTime(this DateTime dt)
        {
            // Adds a day to midnight and steps back one second, so any time on a day maps to
            // 23:59:59 of that day, and instants later within that final second fall after it.
            return dt.Date.AddDays(1).AddSeconds(-1);
        }
    }
}
