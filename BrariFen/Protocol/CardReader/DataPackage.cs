/*
 * Builds command frames for a card reader, sends them through an IDevice and parses the reply.
 * SendData frames the command with EncodeData and writes it. The overload with an output then
 * polls the device until the count of waiting bytes stops growing, reads them all and hands them
 * to DecodeData, which checks the header, the echoed command and the XOR checksum and extracts the
 * payload. The public methods report results as 0 or a RETCODE value cast to int, which
 * Error.GetErrorMsg turns into text.
 */
using System.Collections.Generic;
using System.Linq;
using BrariFen.Protocol.Device;
using BrariFen.Utils;

namespace BrariFen.Protocol.CardReader
{
    class DataPackage
    {
        /// <summary>
        /// Start bytes DecodeData expects at the head of a reply; any bytes before the first
        /// SOH_DAT are skipped.
        /// </summary>
        private static readonly byte SOH_DAT = 0xaa;
        private static readonly byte STX_DAT = 0x55;
        private IDevice device;

        public DataPackage(IDevice device)
        {
            this.device = device;
        }

        /// <summary>
        /// XOR of all bytes, used as the frame checksum; it returns 0 unless
        /// BlankUtils.BytesNotBlank accepts the array.
        /// </summary>
        private byte ToXOR(byte[] data)
        {
            byte res = 0;
            if (BlankUtils.BytesNotBlank(data))
            {
                foreach (var item in data)
                {
                    res = (byte)(res ^ item);
                }
            }
            return res;
        }

        private byte[] EncodeData(byte cmd, byte[] data)
        {
            return EncodeData(0, cmd, data);
        }

        /// <summary>
        /// Public access to the same framing SendData uses, with device id 0, without sending
        /// anything.
        /// </summary>
        public byte[] EncodeData1(byte cmd, byte[] data)
        {
            return EncodeData(0, cmd, data);
        }

        /// <summary>
        /// Frame layout is icDev, icDev, length, cmd, data, checksum, where length is 2 plus the
        /// data length and the checksum is the XOR of length, cmd and data. For example, cmd 0x20
        /// with data {0x01} gives {0x00,0x00,0x03,0x20,0x01,0x22}, since 0x03^0x20^0x01 is 0x22.
        /// </summary>
        private byte[] EncodeData(byte icDev,byte cmd, byte[] data)
        {
            var res = new List<byte>();
            int len = 2;
            if (BlankUtils.BytesNotBlank(data))
            {
                len += data.Length;
            }
            res.AddRange(new byte[] { icDev, icDev, (byte)len, cmd });
            if (data != null)
            {
                res.AddRange(data);
            }
            var xor = ToXOR(res.GetRange(2, res.Count - 2).ToArray());
            res.Add(xor);
            return res.ToArray();
        }

        /// <summary>
        /// Parses one reply byte by byte with step as the state: 0 waits for 0xaa, 1 needs 0x55
        /// right after it, 2 reads the length, 3 needs the echoed cmd, 4 copies the payload, 5
        /// checks the checksum, and 6 means done, after which extra bytes are ignored. Returns 0
        /// with the payload in listBytes, which stays null when there is none.
        /// </summary>
        private int DecodeData(byte cmd, byte[] vs,out byte[] listBytes)
        {
            listBytes = null;
            int step = 0;
            int len = 0;
            int dataLen = 0;
            var allData = new List<byte>();
            var dataBuff = new List<byte>();
            for (int i = 0; i < vs.Length; i++)
            {
                var c = vs[i];
                switch (step)
                {
                    case 0:
                        {
                            if (SOH_DAT == c)
                            {
                                step++;
                            }
                            break;
                        }
                    case 1:
                        {
                            if (STX_DAT == c)
                            {
                                step++;
                            }
                            else
                            {
                                return (int)RETCODE.PACKDATAERROR;
                            }
                            break;
                        }
                    case 2:
                        {
                            len = c;
                            // The length byte also counts cmd and the checksum, so a length of 3
                            // means one payload byte.
                            dataLen = len - 2;
                            allData.Add(c);
                            step++;
                            break;
                        }
                    case 3:
                        {
                            if (cmd == c)
                            {
                                allData.Add(c);
                                step++;
                            }
                            else
                            {
                                return (int)RETCODE.ACKERROR;
                            }
                            break;
                        }
                    case 4:
                        {
                            // Entered with i on the first payload byte. The index advances after
                            // each byte but the last, so the outer loop's own increment lands on
                            // the checksum.
                            for (int j = 0; j < dataLen; j++)
                            {
                                if (i >= vs.Length)
                                {
                                    return (int)RETCODE.PACKDATAERROR;
                                }
                                allData.Add(vs[i]);
                                dataBuff.Add(vs[i]);
                                // A payload 0xaa must be followed by 0x00. That 0x00 is skipped
                                // and left out of both the payload and the checksum; any other
                                // follower fails the frame.
                                if (vs[i] == 0xaa)
                                {
                                    if (i + 1 < vs.Length && vs[i + 1] == 0)
                                    {
                                        i++;
                                    }
                                    else
                                    {
                                        return (int)RETCODE.PACKDATAERROR;
                                    }
                                }
                                if (j < dataLen - 1)
                                {
                                    i++;
                                }
                            }
                            // With no payload, i already points at the checksum, so step back to
                            // keep the outer increment from skipping it.
                            if (dataLen == 0)
                            {
                                i--;
                            }
                            step++;
                            break;
                        }
                    case 5:
                        {
                            // Compared against the XOR of length, cmd and payload only; the 0xaa
                            // 0x55 header is not part of the sum.
                            var sysXOR = ToXOR(allData.ToArray());
                            if (sysXOR != c)
                            {
                                return (int)RETCODE.XORERROR;
                            }
                            step++;
                            break;
                        }
                    default:
                        break;
                }
            }
            // Running out of bytes before the checksum was checked means the frame was cut short.
            if (step != 6)
            {
                return (int)RETCODE.PACKDATAERROR;
            }
            if (dataBuff.Count > 0)
            {
                listBytes = dataBuff.ToArray();
            }
            return 0;
        }

        /// <summary>
        /// Send-only variant: returns SENDERROR if the device rejects the write, otherwise 0,
        /// without waiting for a reply.
        /// </summary>
        public int SendData(byte cmd, byte[] data)
        {
            int res = 0;

            var curData = EncodeData(cmd, data);

            if (!device.SendData(curData))
            {
                return (int)RETCODE.SENDERROR;
            }

            return res;
        }

        public int SendData(byte cmd, byte[] data, out byte[] outBytes)
        {
            int res = 0;

            outBytes = null;

            var curData = EncodeData(cmd, data);

            if (!device.SendData(curData))
            {
                return (int)RETCODE.SENDERROR;
            }

            int oldBytesCount = 0;
            int readbytecount = 0;
            int readTimes = 0;
            byte[] retByteArr;

            // Number of consecutive 20 ms polls without new data before giving up: 30 is about 0.6
            // s and 100 about 2 s; unlisted commands use 30.
            int breakTime = 0;
            switch (cmd)
            {
                case 0x13:
                case 0x20:
                case 0x65:
                    breakTime = 30; break;
                case 0x21:
                case 0x23:
                case 0x90:
                case 0x91:
                    breakTime = 100; break;
                case 0x22:
                case 0x2e:
                    breakTime = 100; break;
                default:
                    breakTime = 30; break;
            }

            // The reply is taken as complete when a poll sees the same nonzero count as the
            // previous one. Any growth resets readTimes, so a slowly arriving reply keeps being
            // waited for.
            while (readTimes < breakTime)
            {
                readbytecount = device.GetEnableReadBytesCount();

                if (readbytecount != 0)
                {
                    if (readbytecount == oldBytesCount)
                    {
                        break;
                    }
                    else
                    {
                        oldBytesCount = readbytecount;
                        readTimes = 0;
                    }
                }
                readTimes++;
                System.Threading.Thread.Sleep(20);
            }


            // The count is read again because the loop may have ended by timeout; zero here means
            // no reply arrived at all.
            readbytecount = device.GetEnableReadBytesCount();
            if (readbytecount == 0)
            {
                return (int)RETCODE.NORETURNERROR;
            }
            retByteArr = new byte[readbytecount];
            device.GetByteData(ref retByteArr, readbytecount);

            // The decode result becomes the return value, so outBytes is filled only when it is 0.
            res = DecodeData(cmd, retByteArr, out outBytes);

            return res;
        }

        /// <summary>
        /// Returns 0 when the device's OpenPort succeeds and OPENERROR otherwise. CloseDevice below
        /// only forwards to Close.
        /// </summary>
        public int OpenDevice()
        {
            int res = 0;
            bool bres = device.OpenPort();
            if (!bres)
            {
                return (int)RETCODE.OPENERROR;
            }
            return res;
        }

        public void CloseDevice()
        {
            device.Close();
        }
    }
}
