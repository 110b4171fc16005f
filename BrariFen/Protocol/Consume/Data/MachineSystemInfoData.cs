/*
 * Parses the device's system-information reply into a MachineSystemInfo, returning null for a null
 * or empty buffer.
 */
using BrariFen.Code.Entity;
using BrariFen.Utils;
using System;

namespace BrariFen.Protocol.Consume.Data
{
    internal class MachineSystemInfoData
    {
        public static MachineSystemInfo BytesToEntity(byte[] vs)
        {
            if (!BlankUtils.BytesNotBlank(vs))
            {
                return null;
            }

            MachineSystemInfo info = new MachineSystemInfo();
            // Fixed 14-byte layout: 6-byte time, two version bytes, language and volume bytes,
            // then two 16-bit counts.
            byte[] ds = BytesUtils.GetRange(vs, 0, 6);
            info.SystemTime = DateUtils.GetDateTime(ds);
            ds = BytesUtils.GetRange(vs, 6, 2);
            // Both bytes print as decimal numbers joined by a dot, so bytes 2 and 15 give "2.15".
            info.Version = string.Concat(ds[0], ".", ds[1]);
            info.Language = vs[8];
            info.Volume = vs[9];
            ds = BytesUtils.GetRange(vs, 10, 2);
            info.DataTotal = BitConverter.ToUInt16(ds, 0);
            ds = BytesUtils.GetRange(vs, 12, 2);
            info.DataNow = BitConverter.ToUInt16(ds, 0);
            // Derived rather than read: total minus current, so 5000 and 1200 give 3800.
            info.DataLess = info.DataTotal - info.DataNow;

            return info;
        }
    }
}
