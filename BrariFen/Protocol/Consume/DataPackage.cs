/*
 * Frames commands for a consume device and parses its replies. EncodeData wraps a command and
 * payload in a marked frame carrying the machine serial, the communication password and a CRC.
 * DecodeData walks a reply through a byte-by-byte state machine that checks the same fields and
 * extracts the payload. One SendData overload only sends; the other sends, polls until the
 * device's input stops growing, decodes, and resends after a failed decode. serialNo is shared
 * state: a package created with serial 0 adopts the serial from the first reply it parses.
 */
using System;
using System.Collections.Generic;
using BrariFen.Protocol.Device;
using BrariFen.Utils;

namespace BrariFen.Protocol.Consume
{
    internal class DataPackage
    {
        /// <summary>
        /// SOH and STX open a frame, and ETX and EOT close it.
        /// </summary>
        private static readonly byte SOH_DAT = 0x01;
        private static readonly byte STX_DAT = 0x02;
        private static readonly byte ETX_DAT = 0x03;
        private static readonly byte EOT_DAT = 0x04;

        /**
         * 数据体最大长度
         */
        public static readonly Int32 PACK_DSIZE = 1000;

        /**
         * 校验失败重试次数
         */
        private static readonly Int32 faultRetryCount = 3;

        /// <summary>
        /// Public aliases of Cmd values, used as the cmd argument to SendData.
        /// </summary>
        public const byte CMD_TEST_CONNECT = (byte)Cmd.SYS_INFO;
        public const byte CMD_SYNC_TIME = (byte)Cmd.SYS_TIME;
        public const byte CMD_SET_PROFILE = (byte)Cmd.CONFIG_IN;
        public const byte CMD_GET_OPERATE_MACHINE = (byte)Cmd.SELL_OUT;
        public const byte CMD_SET_BACK_LIST = (byte)Cmd.BACK_ONE_IN;
        public const byte CMD_BATCH_SET_BACK_LIST = (byte)Cmd.BACK_LIST_IN;
        public const byte CMD_RELIEVE_BACK_LIST = (byte)Cmd.RELIEVE_BACK;
        public const byte CMD_SEHCHING = (byte)Cmd.SEARCH;
        public const byte CMD_CLEAR = (byte)Cmd.MACHINE_CLEAR;
        public const byte CMD_SEND_SUBSIDY_INFO = (byte)Cmd.SUBSIDY_IN;
        public const byte CMD_CLEAR_SUBSIDY = (byte)Cmd.SUBSIDY_CLEAR;
        public const byte CMD_CLEAR_RECORD = (byte)Cmd.RECORD_CLEAR;
        public const byte CMD_SEND_UPGRADE_PATCH = (byte)Cmd.UPGRADE;

        /// <summary>
        /// Sent in every frame and compared with the 4-byte password in each reply.
        /// </summary>
        private Int32 pwd;
        /// <summary>
        /// 0 means not yet known. DecodeData then takes the serial from the reply and keeps it.
        /// </summary>
        private UInt16 serialNo = 0;
        public UInt16 SerialNo
        {
            get { return serialNo; }
        }

        private IDevice device;

        /// <summary>
        /// Leaves serialNo at 0, so the first reply that gets past the serial check sets it.
        /// </summary>
        public DataPackage(IDevice device, Int32 pwd)
        {
            this.device = device;
            this.pwd = pwd;
        }

        /// <summary>
        /// Fixes the expected serial, so replies carrying another serial are rejected with
        /// SERIALNOERROR.
        /// </summary>
        public DataPackage(IDevice device, UInt16 serialNo, Int32 pwd)
        {
            this.device = device;
            this.serialNo = serialNo;
            this.pwd = pwd;
        }

        /// <summary>
        /// Frame: SOH STX, 2-byte serial, 4-byte password, cmd, para0, para1, 2-byte payload
        /// length, payload, 2-byte CRC, ETX EOT. That is 17 bytes plus the payload, e.g. 27 bytes
        /// for a 10-byte payload. A null or empty payload sends length 0 and no data bytes.
        /// </summary>
        private byte[] EncodeData(byte cmd, byte[] data, byte para0, byte para1)
        {
            List<Byte> list = new List<Byte>();
            Int32 dataLen = 0;
            if (BlankUtils.BytesNotBlank(data))
            {
                dataLen = data.Length;
            }
            Byte low;
            Byte high;
            // Length and CRC are written high byte first, while serial and password go through
            // BitConverter.
            BytesUtils.U162Bytes((UInt16)dataLen, out high, out low);
            //包头
            list.AddRange(new Byte[] { SOH_DAT, STX_DAT });
            //机器码
            list.AddRange(BitConverter.GetBytes(serialNo));
            //通讯密码
            list.AddRange(BitConverter.GetBytes(pwd));
            //请求码,机器指令
            list.AddRange(new Byte[] { cmd, para0, para1, high, low });
            //数据体
            if (dataLen != 0)
            {
                list.AddRange(data);
            }
            //CRC校验码
            UInt16 crc = (UInt16)CRC16.CRCCheck(list.GetRange(2, list.Count - 2).ToArray());
            BytesUtils.U162Bytes(crc, out high, out low);
            list.AddRange(new Byte[] { high, low });
            //包尾
            list.AddRange(new Byte[] { ETX_DAT, EOT_DAT });

            return list.ToArray();
        }

        /// <summary>
        /// Returns a RETCODE value and sets the payload only on success; the payload may be empty.
        /// index is the parser state: each case consumes one field and advances it, and a complete
        /// frame ends with index at 15.
        /// </summary>
        private Int32 DecodeData(byte[] vs, out byte[] listBytes)
        {
            listBytes = null;
            Int32 index = 0;
            Int32 dataCount = 0;
            Byte highReq = 0;
            Byte lowReq = 0;
            Byte lowDC = 0;
            Byte highDC = 0;
            Byte highCRC = 0;
            Byte lowCRC = 0;
            byte[] sn = new byte[4];

            // list1 gathers the bytes covered by the CRC, and list2 gathers only the payload.
            List<byte> list1 = new List<byte>();
            List<byte> list2 = new List<byte>();
            //结果解包
            for (int i = 0; i < vs.Length; i++)
            {
                byte v = vs[i];
                switch (index)
                {
                    // Bytes before the first SOH are skipped, so leading noise is tolerated. Once
                    // SOH is seen, the next byte must be STX.
                    case 0:
                        if (v == SOH_DAT)
                        {
                            index++;
                        }
                        break;
                    case 1:
                        if (v == STX_DAT)
                        {
                            index++;
                        }
                        else
                        {
                            return (Int32)RETCODE.PACKDATAERROR;
                        }
                        break;
                    case 2:
                        highReq = v;
                        list1.Add(v);
                        index++;
                        break;
                    case 3:
                        lowReq = v;
                        list1.Add(v);
                        UInt16 vx = BytesUtils.Bytes2U16(highReq, lowReq);
                        // The first reply parsed by a package with serial 0 fixes the serial for
                        // all later calls.
                        if (serialNo == 0)
                        {
                            serialNo = vx;
                        }
                        else if (serialNo != vx)
                        {
                            return (Int32)RETCODE.SERIALNOERROR;
                        }
                        index++;
                        break;
                    // The four password bytes are read in one step by advancing i inside the case.
                    // The loop's own increment then moves past the last of them.
                    case 4:
                        for (int j = 0; j < 4; j++)
                        {
                            sn[j] = vs[i];
                            list1.Add(vs[i]);
                            if (j < 3)
                            {
                                i++;
                            }
                        }
                        if (pwd != BitConverter.ToInt32(sn, 0))
                        {
                            return (Int32)RETCODE.PWDERROR;
                        }
                        index++;
                        break;
                    case 5:
                        // 0xF0 yields INVALIDDATA and 0xFF or 0x01 yield ACKERROR. Any other byte
                        // in the command position must match a Cmd enum value.
                        if ((Byte)0xF0 == v)
                        {
                            return (Int32)RETCODE.INVALIDDATA;
                        }
                        else if ((Byte)0xFF == v || (Byte)0x01 == v)
                        {
                            return (Int32)RETCODE.ACKERROR;
                        }
                        Boolean flag = false;
                        foreach (int code in Enum.GetValues(typeof(Cmd)))
                        {
                            if (code == v)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            return (Int32)RETCODE.ACKERROR;
                        }
                        list1.Add(v);
                        index++;
                        break;
                    case 6:
                        list1.Add(v);
                        index++;
                        break;
                    case 7:
                        list1.Add(v);
                        index++;
                        break;
                    case 8:
                        highDC = v;
                        list1.Add(v);
                        index++;
                        break;
                    case 9:
                        lowDC = v;
                        list1.Add(v);
                        // The length is read high byte first and capped at PACK_DSIZE (1000), so a
                        // declared length of 1200 fails here before any payload is read.
                        dataCount = BytesUtils.Bytes2U16(highDC, lowDC);
                        if (dataCount > DataPackage.PACK_DSIZE)
                        {
                            return (Int32)RETCODE.PACKDATAERROR;
                        }
                        index++;
                        break;
                    case 10:
                        // With no payload, i steps back so the current byte is handled again as
                        // the CRC high byte. Otherwise exactly dataCount bytes are copied, leaving
                        // i on the last one.
                        if (dataCount == 0)
                        {
                            i--;
                        }
                        else
                        {
                            for (int j = 0; j < dataCount; j++)
                            {
                                list1.Add(vs[i]);
                                list2.Add(vs[i]);
                                if (j < dataCount - 1)
                                {
                                    i++;
                                }
                            }
                        }
                        index++;
                        break;
                    case 11:
                        highCRC = v;
                        index++;
                        break;
                    case 12:
                        lowCRC = v;
                        // The received CRC is compared with one recomputed over serial, password,
                        // command, parameters, length and payload.
                        UInt16 crc = (UInt16)CRC16.CRCCheck(list1.ToArray());
                        UInt16 tcrc = BytesUtils.Bytes2U16(highCRC, lowCRC);
                        if (crc != tcrc)
                        {
                            return (Int32)RETCODE.CRCERROR;
                        }
                        index++;
                        break;
                    case 13:
                        if (v == ETX_DAT)
                        {
                            index++;
                        }
                        else
                        {
                            return (Int32)RETCODE.PACKDATAERROR;
                        }
                        break;
                    case 14:
                        if (v == EOT_DAT)
                        {
                            index++;
                        }
                        else
                        {
                            return (Int32)RETCODE.PACKDATAERROR;
                        }
                        break;
                }
            }

            // A reply cut short leaves index below 15 and is rejected. Bytes after EOT are ignored
            // because no case handles index 15.
            if (index != 15 || list2.Count > DataPackage.PACK_DSIZE)
            {
                return (Int32)RETCODE.PACKDATAERROR;
            }
            listBytes = list2.ToArray();
            return (Int32)RETCODE.SUCCESS;
        }

        /// <summary>
        /// 设备发送数据
        /// 
        /// @encodeData 要发送的数据内容
        /// @device 目标设备
        /// @return
        /// </summary>
        public Int32 SendData(byte cmd, byte[] data, byte para0, byte para1)
        {
            // Send-only variant. It encodes and sends, returns SENDERROR only if the device
            // reports the send failed, and reads no reply.
            byte[] bs = EncodeData(cmd, data, para0, para1);
            bool ret = device.SendData(bs);
            if (!ret)
            {
                return (Int32)RETCODE.SENDERROR;
            }
            return (Int32)RETCODE.SUCCESS;
        }

        /// <summary>
        /// Sends and waits for a reply. The switch sets times, the number of 20 ms polls allowed,
        /// so 25 polls wait about 500 ms for data. The exchange repeats while the decode result is
        /// nonzero, up to faultRetryCount + 1 = 4 attempts, and the last decode result is returned.
        /// </summary>
        public Int32 SendData(byte cmd, byte[] data, byte para0, byte para1, out byte[] outBytes)
        {
            outBytes = null;
            Int32 ret;
            Int32 retryCount = 0;
            Int32 times;
            switch (cmd)
            {
                case 0x00://读数据代码版本号
                case 0x01://读用户机编号
                case 0x11://销售数据清除
                case 0xf0://错误应答
                case 0xf1://正确应答
                case 0xff://点名
                    times = 10;//*20=200
                    break;
                case 0x02://写用户机编号
                case 0x03://设置时间
                case 0x06://初始化数据
                case 0x08://中止
                case 0x10://写系统参数数据开始
                case 0x12://初始化结束
                    times = 25;//*20=500
                    break;
                case 0x05://写管理员代码及密码
                case 0x09://开始采集数据
                case 0x13://销售系统参数设置
                case 0x14://加时计量（次数）器
                case 0x15://充值
                    times = 35;//*20=700
                    break;
                case 0x30://清除销售数据
                    times = 500;//*20=10000
                    break;
                default:
                    times = 5;
                    break;
            }
            do
            {
                byte[] bs = EncodeData(cmd, data, para0, para1);
                if (!device.SendData(bs))
                {
                    return (Int32)RETCODE.SENDERROR;
                }

                List<byte> list1 = new List<Byte>();
                Int32 count1 = 0;
                Int32 count2 = 0;
                int count = 0;
                // Polling stops when the available byte count is nonzero and unchanged since the
                // previous poll, which is taken as the end of the reply. Each time the count grows
                // the poll counter resets, so a reply that keeps arriving extends the wait.
                while (count < times)
                {
                    count1 = device.GetEnableReadBytesCount();
                    if (count1 != 0)
                    {
                        if (count1 == count2)
                        {
                            break;
                        }
                        else
                        {
                            count2 = count1;
                            count = 0;
                        }
                    }
                    count++;
                    System.Threading.Thread.Sleep(20);
                }
                // Send failures and silence return at once without a retry. Only decode failures
                // are retried, each by resending the whole frame.
                count1 = device.GetEnableReadBytesCount();
                if (count1 == 0)
                {
                    return (Int32)RETCODE.NORETURNERROR;
                }

                // All bytes the device reports as available are read and parsed as one reply.
                Byte[] bs1 = new Byte[count1];
                device.GetByteData(ref bs1, count1);

                ret = DecodeData(bs1, out outBytes);
                retryCount++;
            } while (ret != 0 && retryCount <= faultRetryCount);
            return ret;
        }

        /// <summary>
        /// Returns 0 when the port opens, otherwise OPENERROR.
        /// </summary>
        public Int32 OpenDevice()
        {
            if (!device.OpenPort())
            {
                return (Int32)RETCODE.OPENERROR;
            }
            return 0;
        }

        public void CloseDevice()
        {
            device.Close();
        }
    }
}
