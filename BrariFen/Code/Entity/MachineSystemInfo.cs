/*
 * Plain holder for a machine's system status values: the time and firmware version as text, and
 * language, voice and record counters as integers.
 */
using System;

namespace BrariFen.Code.Entity
{
    /// <summary>
    /// The setters store values as given with no range checks, and the class has no behaviour
    /// beyond its properties.
    /// </summary>
    class MachineSystemInfo
    {

        // 系统时间
        string systemTime;

        public string SystemTime
        {
            get { return systemTime; }
            set { systemTime = value; }
        }

        // 固件版本号
        string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        // 语言
        int language;

        public int Language
        {
            get { return language; }
            set { language = value; }
        }

        // 语音播报
        int volume;

        public int Volume
        {
            get { return volume; }
            set { volume = value; }
        }

        // 已存记录
        int dataTotal;

        public int DataTotal
        {
            get { return dataTotal; }
            set { dataTotal = value; }
        }

        // 当前流水
        int dataNow;

        public int DataNow
        {
            get { return dataNow; }
            set { dataNow = value; }
        }

        // 待传次数
        int dataLess;

        public int DataLess
        {
            get { return dataLess; }
            set { dataLess = value; }
        }

    }
}
