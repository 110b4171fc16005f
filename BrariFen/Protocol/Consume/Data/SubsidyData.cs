/*
 * Flattens subsidies into consecutive records of card number, date, type byte and amount, with no
 * count prefix. A null or empty list gives an empty array.
 */
using System;
using System.Collections.Generic;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Protocol.Consume.Data
{
    internal class SubsidyData
    {
        public static byte[] EntityToBytes(List<Subsidy> subsidies)
        {
            List<Byte> list = new List<Byte>();
            if (BlankUtils.ListNotBlank(subsidies))
            {
                foreach (Subsidy subsidy in subsidies)
                {
                    // The width of this field follows the type of CardNum, and BitConverter writes
                    // it in the platform's byte order.
                    list.AddRange(BitConverter.GetBytes(subsidy.CardNum));
                    list.AddRange(DateUtils.GetDate(subsidy.SubsidyDate));
                    list.Add((Byte) (subsidy.SubsidyType));
                    list.AddRange(BytesUtils.DecimalToBytes(subsidy.SubsidyAmt, 2));
                }
            }
            return list.ToArray();
        }
    }
}
