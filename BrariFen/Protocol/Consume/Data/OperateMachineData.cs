/*
 * Decodes one fixed-size operation record from a device into an OperateMachine. Every field sits
 * at a fixed offset from the start of the given slice, and UNIT_SIZE equals the span those offsets
 * cover.
 */
using System;
using BrariFen.Utils;
using BrariFen.Code.Entity;

namespace BrariFen.Protocol.Consume.Data
{
    internal class OperateMachineData
    {
        /// <summary>
        /// The last field spans offsets 73 to 75, so one record is 76 bytes.
        /// </summary>
        public static readonly Int32 UNIT_SIZE = 76;

        public static OperateMachine BytesToEntity(byte[] vs)
        {
            // A null or empty slice yields null rather than an empty entity.
            if (!BlankUtils.BytesNotBlank(vs))
            {
                return null;
            }
            OperateMachine opMachine = new OperateMachine();

            byte[] bs = BytesUtils.GetRange(vs, 0, 6);
            opMachine.OperateTime = DateUtils.GetDateTime(bs);
            bs = BytesUtils.GetRange(vs, 6, 8);
            // The 8-byte name is decoded with Encoding.Default, which varies by platform. NUL
            // padding characters are then removed.
            opMachine.PersonName = System.Text.Encoding.Default.GetString(bs).Replace("\0", "");
            bs = BytesUtils.GetRange(vs, 14, 4);
            opMachine.CardNum = BitConverter.ToUInt32(bs, 0);
            opMachine.CardLevel = vs[18];
            bs = BytesUtils.GetRange(vs, 19, 4);
            opMachine.UseCount = BitConverter.ToUInt32(bs, 0);
            opMachine.SellType = vs[23];

            // One flag byte is split into four bits. Bit 0 gives SellMode 1 and bit 1 gives
            // SellMode 2; bit 0 wins if both are set, and if neither is set SellMode keeps its
            // default. Bit 2 is the refund flag and bit 3 the error flag.
            int[] bits = BytesUtils.U32ToBits(vs[24], 4);
            if (bits[0] == 1)
            {
                opMachine.SellMode = 1;
            }
            else if (bits[1] == 1)
            {
                opMachine.SellMode = 2;
            }
            opMachine.IsRefund = bits[2];
            opMachine.IsError = bits[3];

            // Eleven 4-byte amounts follow back to back from offset 25 to 68, all read with
            // BytesToDecimal using the same argument 2. The operate amounts come first, then the
            // matching remaining amounts, then the discount giving amount.
            bs = BytesUtils.GetRange(vs, 25, 4);
            opMachine.OperateAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 29, 4);
            opMachine.PersonalOperateAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 33, 4);
            opMachine.MonthSubsidyOperateAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 37, 4);
            opMachine.AddSubsidyOperateAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 41, 4);
            opMachine.GivingOperateAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 45, 4);
            opMachine.LessAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 49, 4);
            opMachine.PersonalLessAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 53, 4);
            opMachine.MonthSubsidyLessAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 57, 4);
            opMachine.AddSubsidyLessAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 61, 4);
            opMachine.GivingLessAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 65, 4);
            opMachine.DiscountGivingAmt = BytesUtils.BytesToDecimal(bs, 2);
            bs = BytesUtils.GetRange(vs, 69, 2);
            opMachine.MachineNum = BitConverter.ToUInt16(bs, 0);
            bs = BytesUtils.GetRange(vs, 71, 2);
            opMachine.OperatorNum = BitConverter.ToUInt16(bs, 0);
            // The subsidy date is a 3-byte date, unlike the 6-byte operation time at the start of
            // the record.
            bs = BytesUtils.GetRange(vs, 73, 3);
            opMachine.SubsidyDate = DateUtils.GetDate(bs);

            return opMachine;
        }
    }
}
