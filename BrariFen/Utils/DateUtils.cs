/*
 * Converts between date strings and the byte form used on devices and cards: one byte per field,
 * with the year stored as an offset from 2000. Strings that fail to parse become all-zero bytes,
 * and invalid bytes become an empty string, so a round trip works only for valid dates.
 */
using System;

namespace BrariFen.Utils
{
    /// <summary>
    /// 日期与设备字节的转换。设备与卡片上的日期为年(减2000)、月、日[、时、分、秒]各一字节，
    /// 全零表示没有日期。
    /// </summary>
    class DateUtils
    {
        /// <summary>
        /// 日期时间字符串(yyyy-MM-dd HH:mm:ss)转换为6字节
        /// </summary>
        public static byte[] GetDateTime(string dateTime)
        {
            DateTime dt;
            if (!DateTime.TryParse(dateTime, out dt))
            {
                return new byte[6];
            }
            // Example: the year 2024 becomes byte 24.
            return new byte[] { (byte)(dt.Year - 2000), (byte)dt.Month, (byte)dt.Day, (byte)dt.Hour, (byte)dt.Minute, (byte)dt.Second };
        }

        /// <summary>
        /// 6字节转换为日期时间字符串(yyyy-MM-dd HH:mm:ss)，无效时返回空串
        /// </summary>
        public static string GetDateTime(byte[] bytes)
        {
            try
            {
                // All-zero bytes give month 0, which the DateTime constructor rejects, so "no
                // date" comes back as "". An array shorter than six bytes also ends in the catch.
                return new DateTime(2000 + bytes[0], bytes[1], bytes[2], bytes[3], bytes[4], bytes[5]).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 日期字符串转换为3字节，空白或无效时为全零
        /// </summary>
        public static byte[] GetDate(string date)
        {
            DateTime dt;
            if (!DateTime.TryParse(date, out dt))
            {
                return new byte[3];
            }
            return new byte[] { (byte)(dt.Year - 2000), (byte)dt.Month, (byte)dt.Day };
        }

        /// <summary>
        /// 3字节转换为日期字符串(yyyy-MM-dd)，无效时返回空串
        /// </summary>
        public static string GetDate(byte[] bytes)
        {
            try
            {
                // The three-byte form follows the same rules: zeros or a short array give "".
                return new DateTime(2000 + bytes[0], bytes[1], bytes[2]).ToString("yyyy-MM-dd");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 月补贴是否仍然有效：补贴日期起一个月内有效(与数据库中DateAdd('m',1,subsidy_date)>=now()相同)
        /// </summary>
        public static bool IsValidSubsidyDate(string subsidyDate)
        {
            DateTime dt;
            if (!DateTime.TryParse(subsidyDate, out dt))
            {
                return false;
            }
            // A date-only value parses as midnight, so it stays valid until midnight on the same
            // day of the next month. AddMonths moves a 31st to the last day of a shorter next
            // month.
            return dt.AddMonths(1) >= DateTime.Now;
        }
    }
}
