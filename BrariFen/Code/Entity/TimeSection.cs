/*
 * Data model for a machine's time section: a name, a start and an end each given as hour and
 * minute with separate next-day flags, and a fixed charge amount. StartTime and EndTime render the
 * stored hour and minute as HH:mm text.
 */
using System;

namespace BrariFen.Code.Entity
{
    public class TimeSection
    {
        // ID
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        // 机器ID
        private int machine_id;

        public int MachineId
        {
            get { return machine_id; }
            set { machine_id = value; }
        }

        // 时段名
        private string time_name = "";

        public string TimeName
        {
            get { return time_name; }
            set { time_name = value; }
        }

        // 开始时间（时）
        private int start_hour;

        public int StartHour
        {
            get { return start_hour; }
            set { start_hour = value; }
        }

        // 开始时间（分）
        private int start_minute;

        public int StartMinute
        {
            get { return start_minute; }
            set { start_minute = value; }
        }

        public string StartTime
        {
            // The date part only serves to build a DateTime and is dropped by the format. Example:
            // hour 7 and minute 5 give "07:05". An hour outside 0–23 or a minute outside 0–59
            // makes the DateTime constructor throw ArgumentOutOfRangeException.
            get { return new DateTime(2000, 1, 1, StartHour, StartMinute, 0).ToString("HH:mm"); }
        }

        // 开始时间（隔天）
        private int start_next_day;

        /// <summary>
        /// The next-day flag is not part of StartTime's text, so 23:00 on the same day and 23:00 on
        /// the next day display alike.
        /// </summary>
        public int StartNextDay
        {
            get { return start_next_day; }
            set { start_next_day = value; }
        }

        // 结束时间（时）
        private int end_hour;

        public int EndHour
        {
            get { return end_hour; }
            set { end_hour = value; }
        }

        // 结束时间（分）
        private int end_minute;

        public int EndMinute
        {
            get { return end_minute; }
            set { end_minute = value; }
        }

        public string EndTime
        {
            // Same formatting and range rule as StartTime; EndNextDay is likewise not shown in the
            // text.
            get { return new DateTime(2000, 1, 1, EndHour, EndMinute, 0).ToString("HH:mm"); }
        }

        // 结束时间（隔天）
        private int end_next_day;

        public int EndNextDay
        {
            get { return end_next_day; }
            set { end_next_day = value; }
        }

        // 按时扣费金额
        private decimal fixed_amount;

        public decimal FixedAmount
        {
            get { return fixed_amount; }
            set { fixed_amount = value; }
        }
    }
}
