/*
 * Turns machine configuration entities into the byte block sent to a device, in three variants:
 * consume, subsidy and recharge. Each public method writes the same common header, then one
 * section that opens with its own marker byte (1, 2 or 3), then the operator records. The operator
 * count is worked out first because the header carries it, while the operator records come last.
 * Null or short lists are padded with default entities, so the fixed-count loops emit the same
 * number of entries whatever the input holds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Protocol.Consume.Data
{
    /// <summary>
    /// Holds no state. Every method is static and builds a fresh list on each call.
    /// </summary>
    internal class MachineConfigData
    {
        /// <summary>
        /// Consume block: common header, consume section, operator records. The timeSections count
        /// decides how many limit entries each card level writes when time-based limits are on.
        /// machineLimitsDic is keyed by card level starting at 1, while discounts and
        /// machineBalanceLimits are read by list position.
        /// </summary>
        public static byte[] ConsumeEntityToBytes(InitData initData, MachineConfig machineConfig, List<Operator> operators,
            List<TimeSection> timeSections, Dictionary<int, List<MachineLimit>> machineLimitsDic, List<MachineBalanceLimit> machineBalanceLimits,
            List<DiscountInfo> discounts)
        {
            List<byte> list = new List<byte>();
            // Stays 0 for a null or empty list. The header then reports no operators and
            // getOperatorConfig adds nothing, so the count and the records always agree.
            UInt16 operatorCount = 0;
            if (BlankUtils.ListNotBlank(operators))
            {
                operatorCount = (ushort) operators.Count;
            }
            list.AddRange(getCommonConfig(initData, machineConfig, operatorCount));
            list.AddRange(getConsumeConfig(machineConfig, timeSections, machineLimitsDic, machineBalanceLimits, discounts));
            list.AddRange(getOperatorConfig(operators));

            return list.ToArray();
        }

        /// <summary>
        /// Same layout as the consume block, but the middle section is the short subsidy one, which
        /// reads only machineConfig.
        /// </summary>
        public static byte[] SubsidyEntityToBytes(InitData initData, MachineConfig machineConfig, List<Operator> operators)
        {
            List<byte> list = new List<byte>();
            UInt16 operatorCount = 0;
            if (BlankUtils.ListNotBlank(operators))
            {
                operatorCount = (ushort) operators.Count;
            }
            list.AddRange(getCommonConfig(initData, machineConfig, operatorCount));
            list.AddRange(getSubsidyConfig(machineConfig));
            list.AddRange(getOperatorConfig(operators));

            return list.ToArray();
        }

        /// <summary>
        /// Recharge variant. givingsDic is keyed by card level starting at 1 when giving levels are
        /// on, and by 0 otherwise.
        /// </summary>
        public static byte[] RechagEntityToBytes(InitData initData, CardSetting cardSetting, MachineConfig machineConfig, List<Operator> operators,
            Dictionary<int, List<GivingInfo>> givingsDic)
        {
            List<byte> list = new List<byte>();
            UInt16 operatorCount = 0;
            if (BlankUtils.ListNotBlank(operators))
            {
                operatorCount = (ushort) operators.Count;
            }
            list.AddRange(getCommonConfig(initData, machineConfig, operatorCount));
            list.AddRange(getRechageConfig(cardSetting, machineConfig, givingsDic));
            list.AddRange(getOperatorConfig(operators));

            return list.ToArray();
        }

        /// <summary>
        /// Fixed-size header: 2-byte client code, section index byte, global card level count,
        /// 2-byte configured card level, 20-byte title, 2-byte operator count and one flag byte, 29
        /// bytes in all. Multi-byte integers go through BitConverter, so they take the platform's
        /// byte order.
        /// </summary>
        private static List<Byte> getCommonConfig(InitData initData, MachineConfig machineConfig, UInt16 operatorCount)
        {
            List<Byte> list = new List<Byte>();
            list.AddRange(BitConverter.GetBytes((UInt16) (initData.ClientCode)));
            list.Add((Byte) (initData.SectionIndex));
            // The same global constant later sets how many per-level entries the discount,
            // balance, limit and giving loops write.
            list.Add((Byte) Global.CARD_LEVEL);
            list.AddRange(BitConverter.GetBytes((UInt16) (machineConfig.CardLevel)));
            // Title must not be null, since Encoding.GetBytes throws on a null string.
            Byte[] bs = Encoding.GetEncoding("GBK").GetBytes(machineConfig.Title);
            Byte[] bs2 = new Byte[20];
            // The GBK bytes are copied into a zero-filled 20-byte field. A longer title is cut at
            // 20 bytes, and a 6-byte title leaves 14 trailing zero bytes.
            Array.Copy(bs, 0, bs2, 0, Math.Min(bs.Length, bs2.Length));
            list.AddRange(bs2);
            list.AddRange(BitConverter.GetBytes(operatorCount));
            // The three switch values are merged by BitsToU32 and cast down to a single flag byte.
            list.Add((byte) (BytesUtils.BitsToU32(new Int32[] {machineConfig.IsLanguage, machineConfig.IsOpenLogin, machineConfig.IsUsePassword})));
            return list;
        }

        private static List<Byte> getConsumeConfig(MachineConfig machineConfig, List<TimeSection> timeSections, Dictionary<int, List<MachineLimit>> machineLimitsDic,
            List<MachineBalanceLimit> machineBalanceLimits, List<DiscountInfo> discounts)
        {
            List<Byte> list = new List<Byte>();
            // Section marker 1 identifies the consume section. The subsidy and recharge sections
            // use 2 and 3.
            list.Add(1);
            list.Add((Byte) (machineConfig.SellMode));
            list.Add((Byte) (machineConfig.SellType));
            list.Add((Byte) (machineConfig.WellerValid));
            int times = 0;
            if (BlankUtils.ListNotBlank(timeSections)) {
                times = timeSections.Count;
            }
            // The time-section count is written before the limits because, with time-based limits,
            // each card level writes one limit entry per section. The sections themselves come at
            // the very end of this block.
            list.Add((Byte) (times));
            list.Add((Byte) (BytesUtils.BitsToU32(new Int32[] {machineConfig.IsContinue, machineConfig.IsChangAmt})));
            list.AddRange(BytesUtils.DecimalToBytes(machineConfig.SellMaxAmount, 2));
            // The limit flag byte is always written. The mode byte and the per-level limit entries
            // follow only when it is 1.
            list.Add((Byte) (machineConfig.IsLimitAmtCount));
            if (machineConfig.IsLimitAmtCount == 1)
            {
                // Mode byte 1 means per-time-section limits and 2 means per-day. If neither flag
                // is 1, no mode byte is written, but the single-entry limits below are still
                // emitted for every level.
                if (machineConfig.IsLimitTime == 1)
                {
                    list.Add(1);
                }
                else if (machineConfig.IsLimitDay == 1)
                {
                    list.Add(2);
                }
                // Card levels run from 1 to CARD_LEVEL and are looked up by key, so
                // machineLimitsDic must not be null here. An absent or empty list becomes an empty
                // one, and every entry written for that level is then a default MachineLimit.
                for (int i = 1; i <= Global.CARD_LEVEL; i++)
                {
                    List<MachineLimit> machineLimits = machineLimitsDic.ContainsKey(i) ? machineLimitsDic[i] : null;
                    if (!BlankUtils.ListNotBlank(machineLimits))
                    {
                        machineLimits = new List<MachineLimit>();
                    }

                    if (machineConfig.IsLimitTime == 1)
                    {
                        // Entry j pairs with time section j, and absent entries are filled with
                        // defaults, so each level writes exactly times entries. For example, three
                        // time sections and a list holding one limit give one real entry followed
                        // by two defaults.
                        for (int j = 0; j < times; j++)
                        {
                            MachineLimit machineLimit = j < machineLimits.Count ? machineLimits[j] : null;
                            if (machineLimit == null)
                            {
                                machineLimit = new MachineLimit();
                                machineLimit.CardLevel = i;
                            }
                            list.AddRange(BytesUtils.DecimalToBytes(machineLimit.LimitAmt, 2));
                            list.Add((Byte) (machineLimit.LimitCount));
                        }
                    }
                    else
                    {
                        // Without time-based limits, only the first entry of each level is sent.
                        MachineLimit machineLimit = machineLimits.Count > 0 ? machineLimits[0] : null;
                        if (machineLimit == null)
                        {
                            machineLimit = new MachineLimit();
                            machineLimit.CardLevel = i;
                        }
                        list.AddRange(BytesUtils.DecimalToBytes(machineLimit.LimitAmt, 2));
                        list.Add((Byte) (machineLimit.LimitCount));
                    }
                }
            }
            list.Add((Byte) (machineConfig.IsDiscount));
            if (machineConfig.IsDiscount == 1)
            {
                list.Add((Byte) (machineConfig.Discount_type));
                // The discount type and date range are present only when IsDiscount is 1.
                // Otherwise the section continues straight from the flag byte.
                list.AddRange(DateUtils.GetDate(machineConfig.Discount_start_time));
                list.AddRange(DateUtils.GetDate(machineConfig.Discount_end_time));
                if (discounts == null)
                {
                    discounts = new List<DiscountInfo>();
                }
                // Discounts are taken by list position, not by card level key, so index 0 serves
                // the first level. Null or short lists are padded with default DiscountInfo, so
                // CARD_LEVEL bytes are always written.
                for (int i = 0; i < Global.CARD_LEVEL; i++)
                {
                    DiscountInfo discount = i < discounts.Count ? discounts[i] : new DiscountInfo();
                    list.Add((Byte) (discount.Discount));
                }
            }
            list.Add((Byte) (machineConfig.IsMinLimitAmt));
            if (machineConfig.IsMinLimitAmt == 1)
            {
                if (machineBalanceLimits == null)
                {
                    machineBalanceLimits = new List<MachineBalanceLimit>();
                }
                // Same positional padding as the discounts. Each minimum balance is cast to a
                // single byte.
                for (int i = 0; i < Global.CARD_LEVEL; i++)
                {
                    MachineBalanceLimit machineBalanceLimit = i < machineBalanceLimits.Count ? machineBalanceLimits[i] : new MachineBalanceLimit();
                    list.Add((Byte) (machineBalanceLimit.CardMinBalance));
                }
            }
            // Each time section writes six one-byte fields (start hour, minute, StartNextDay, end
            // hour, minute, EndNextDay) and then its fixed amount. Their number matches the count
            // byte written earlier.
            if (BlankUtils.ListNotBlank(timeSections))
            {
                foreach (TimeSection timeSection in timeSections)
                {
                    list.Add((Byte) (timeSection.StartHour));
                    list.Add((Byte) (timeSection.StartMinute));
                    list.Add((Byte) (timeSection.StartNextDay));
                    list.Add((Byte) (timeSection.EndHour));
                    list.Add((Byte) (timeSection.EndMinute));
                    list.Add((Byte) (timeSection.EndNextDay));
                    list.AddRange(BytesUtils.DecimalToBytes(timeSection.FixedAmount, 2));
                }
            }

            return list;
        }

        /// <summary>
        /// Subsidy section: marker 2 and the IsSubsidy byte, plus the start and end day bytes only
        /// when IsSubsidy is 1. The section is therefore two or four bytes long.
        /// </summary>
        private static List<Byte> getSubsidyConfig(MachineConfig machineConfig)
        {
            List<Byte> list = new List<Byte>();
            list.Add(2);
            list.Add((Byte) (machineConfig.IsSubsidy));
            if (machineConfig.IsSubsidy == 1)
            {
                list.Add((Byte) (machineConfig.SubsidyStartDay));
                list.Add((Byte) (machineConfig.SubsidyEndDay));
            }

            return list;
        }

        /// <summary>
        /// Recharge section: marker 3, a flag byte built from IsClearGiving and
        /// IsWithdrawalSubsidy, the withdrawal maximum amount, then the giving rule byte. Giving
        /// tiers follow only when IsGivingRule is 1, preceded by the level flag and the tier count.
        /// </summary>
        private static List<Byte> getRechageConfig(CardSetting cardSetting, MachineConfig machineConfig, Dictionary<int, List<GivingInfo>> givingsDic)
        {
            List<Byte> list = new List<Byte>();
            list.Add(3);
            list.Add((Byte) (BytesUtils.BitsToU32(new Int32[] {cardSetting.IsClearGiving, cardSetting.IsWithdrawalSubsidy})));
            list.AddRange(BytesUtils.DecimalToBytes(machineConfig.WithdrawalMaxAmt, 2));
            list.Add((Byte) (cardSetting.IsGivingRule));
            if (cardSetting.IsGivingRule == 1)
            {
                list.Add((Byte) (cardSetting.IsGivingLevel));
                // AmtSectionCount sets how many tiers each list writes, whatever the list's actual
                // length. It is cast to one byte.
                int times = cardSetting.AmtSectionCount;
                list.Add((Byte) (times));
                if (cardSetting.IsGivingLevel == 1)
                {
                    // Per-level tiers: levels 1 to CARD_LEVEL are looked up by key, so givingsDic
                    // must not be null here. Each level writes AmtSectionCount tiers, padded with
                    // defaults whose Type is 1.
                    for (int i = 1; i <= Global.CARD_LEVEL; i++)
                    {
                        List<GivingInfo> givingInfos = givingsDic.ContainsKey(i) ? givingsDic[i] : null;
                        if (!BlankUtils.ListNotBlank(givingInfos))
                        {
                            givingInfos = new List<GivingInfo>();
                        }

                        for (int j = 0; j < times; j++)
                        {
                            GivingInfo givingInfo = j < givingInfos.Count ? givingInfos[j] : null;
                            if (givingInfo == null)
                            {
                                givingInfo = new GivingInfo();
                                givingInfo.Type = 1;
                            }
                            list.AddRange(BytesUtils.DecimalToBytes(givingInfo.MinAmt, 2));
                            list.AddRange(BytesUtils.DecimalToBytes(givingInfo.MaxAmt, 2));
                            list.Add((Byte) (givingInfo.Type));
                            // Type 1 sends GivingAmt as a 4-byte Int32, and the explicit cast
                            // drops any fractional part (5.75 becomes 5). Other types encode it
                            // with DecimalToBytes like the min and max amounts.
                            if (givingInfo.Type == 1)
                            {
                                list.AddRange(BitConverter.GetBytes((Int32) (givingInfo.GivingAmt)));
                            }
                            else
                            {
                                list.AddRange(BytesUtils.DecimalToBytes(givingInfo.GivingAmt, 2));
                            }
                        }
                    }
                }
                else
                {
                    // Without per-level tiers, a single list stored under key 0 is used, with the
                    // same padding and encoding.
                    List<GivingInfo> givingInfos = givingsDic.ContainsKey(0) ? givingsDic[0] : null;
                    if (!BlankUtils.ListNotBlank(givingInfos))
                    {
                        givingInfos = new List<GivingInfo>();
                    }
                    for (int j = 0; j < times; j++)
                    {
                        GivingInfo givingInfo = j < givingInfos.Count ? givingInfos[j] : null;
                        if (givingInfo == null)
                        {
                            givingInfo = new GivingInfo();
                            givingInfo.Type = 1;
                        }
                        list.AddRange(BytesUtils.DecimalToBytes(givingInfo.MinAmt, 2));
                        list.AddRange(BytesUtils.DecimalToBytes(givingInfo.MaxAmt, 2));
                        list.Add((Byte) (givingInfo.Type));
                        if (givingInfo.Type == 1)
                        {
                            list.AddRange(BitConverter.GetBytes((Int32) (givingInfo.GivingAmt)));
                        }
                        else
                        {
                            list.AddRange(BytesUtils.DecimalToBytes(givingInfo.GivingAmt, 2));
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Each operator becomes seven bytes: 2-byte number, 4-byte password and 1-byte type.
        /// Convert.ToUInt32 throws when the password can't become an unsigned 32-bit value, which
        /// aborts the whole configuration build.
        /// </summary>
        private static List<Byte> getOperatorConfig(List<Operator> operators)
        {
            List<Byte> list = new List<Byte>();
            if (BlankUtils.ListNotBlank(operators))
            {
                foreach (Operator op in operators)
                {
                    list.AddRange(BitConverter.GetBytes((UInt16) (op.OperateNum)));
                    list.AddRange(BitConverter.GetBytes(Convert.ToUInt32(op.Password)));
                    list.Add((Byte) (op.OperateType));
                }
            }
            return list;
        }
    }
}
