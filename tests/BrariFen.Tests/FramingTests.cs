/*
 * Checks the byte-level framing of both DataPackage classes by scripting a FakeDevice. Each test
 * queues reply frames, calls SendData, then compares the return code, the decoded data and the
 * exact bytes sent. MachineFrame serves both as the expected request and as the scripted reply.
 */
using System.Collections.Generic;
using System.Linq;
using BrariFen.Utils;
using Xunit;
using ConsumePackage = BrariFen.Protocol.Consume.DataPackage;
using ConsumeRet = BrariFen.Protocol.Consume.RETCODE;
using ReaderPackage = BrariFen.Protocol.CardReader.DataPackage;
using ReaderRet = BrariFen.Protocol.CardReader.RETCODE;

namespace BrariFen.Tests
{
    /// <summary>
    /// Framing rules of both protocols' DataPackage classes (DEVICES.md).
    /// </summary>
    public class FramingTests
    {
        /// <summary>
        /// Frame layout: 01 02, then the serial (2 bytes) and password (4 bytes) as BitConverter
        /// writes them. Next come cmd, p0, a zero byte and the data length low byte first, then the
        /// data. A CRC16 over that body only follows low byte first, then 03 04. badCrc flips the
        /// CRC's lowest bit and leaves the rest intact.
        /// </summary>
        private static byte[] MachineFrame(ushort serial, int pwd, byte cmd, byte[] data, bool badCrc = false, byte p0 = 0)
        {
            var body = new List<byte>();
            body.AddRange(System.BitConverter.GetBytes(serial));
            body.AddRange(System.BitConverter.GetBytes(pwd));
            body.AddRange(new byte[] { cmd, p0, 0, (byte)data.Length, (byte)(data.Length >> 8) });
            body.AddRange(data);
            ushort crc = CRC16.CRCCheck(body.ToArray());
            if (badCrc) crc ^= 1;
            var frame = new List<byte> { 0x01, 0x02 };
            frame.AddRange(body);
            frame.AddRange(new byte[] { (byte)crc, (byte)(crc >> 8), 0x03, 0x04 });
            return frame.ToArray();
        }

        [Fact]
        public void MachineFrameIsEncodedLittleEndianAndReplyDecoded()
        {
            // Pins CRC16.CRCCheck to a fixed check value on the ASCII input "123456789", so a
            // changed CRC routine fails here first.
            Assert.Equal(0x4B37, CRC16.CRCCheck(System.Text.Encoding.ASCII.GetBytes("123456789")));
            var device = new FakeDevice();
            device.Replies.Enqueue(MachineFrame(0x1234, 888, 0x03, new byte[] { 9, 8, 7 }));
            var package = new ConsumePackage(device, 0x1234, 888);

            byte[] data;
            // The argument 2 ends up in the frame's p0 byte, as the expected frame built with p0:
            // 2 shows.
            int ret = package.SendData(ConsumePackage.CMD_TEST_CONNECT, new byte[] { 0xAB }, 2, 0, out data);

            Assert.Equal((int)ConsumeRet.SUCCESS, ret);
            Assert.Equal(new byte[] { 9, 8, 7 }, data);
            Assert.Equal(MachineFrame(0x1234, 888, 0x03, new byte[] { 0xAB }, p0: 2), device.Sent[0]);
            // Traced: 01 02; serial 0x1234 as 34 12; password 888 = 0x0378 as 78 03 00 00; command
            // 03; p0 2; zero; data length 1 as 01 00.
            Assert.Equal(new byte[] { 0x01, 0x02, 0x34, 0x12, 0x78, 0x03, 0, 0, 0x03, 2, 0, 1, 0 }, device.Sent[0].Take(13).ToArray());
        }

        [Fact]
        public void MachineReplyWithBadCrcOrPasswordIsRefused()
        {
            var device = new FakeDevice();
            // Four bad-CRC replies feed one attempt and three retries, and after the fourth
            // SendData gives up with CRCERROR.
            for (int i = 0; i < 4; i++) device.Replies.Enqueue(MachineFrame(7, 1, 0x02, new byte[0], badCrc: true));
            byte[] data;
            Assert.Equal((int)ConsumeRet.CRCERROR, new ConsumePackage(device, 7, 1).SendData(0x02, null, 0, 0, out data));
            Assert.Equal(4, device.Sent.Count);   // first try and three retries

            device = new FakeDevice();
            for (int i = 0; i < 4; i++) device.Replies.Enqueue(MachineFrame(7, 2, 0x02, new byte[0]));
            // The reply is intact but carries password 2 while the package uses 1, so SendData
            // reports PWDERROR.
            Assert.Equal((int)ConsumeRet.PWDERROR, new ConsumePackage(device, 7, 1).SendData(0x02, null, 0, 0, out data));
            Assert.Equal("通讯密码错误", BrariFen.Protocol.Consume.Error.GetErrorMsg((int)ConsumeRet.PWDERROR));
        }

        /// <summary>
        /// Built without a serial, the package sends 00 00 in the serial field and takes the serial
        /// from the reply, here 0x0456.
        /// </summary>
        [Fact]
        public void SearchAdoptsTheSerialNumberOfTheReply()
        {
            var device = new FakeDevice();
            device.Replies.Enqueue(MachineFrame(0x0456, 5, 0x11, new byte[0]));
            var package = new ConsumePackage(device, 5);
            byte[] data;
            Assert.Equal(0, package.SendData(ConsumePackage.CMD_SEHCHING, null, 0, 0, out data));
            Assert.Equal(0x0456, package.SerialNo);
            Assert.Equal(new byte[] { 0, 0 }, device.Sent[0].Skip(2).Take(2).ToArray());
        }

        /// <summary>
        /// Replies start with AA 55, then LEN, the command, the data with a 00 stuffed after each
        /// AA, and an XOR over LEN, the command and the unstuffed data. The leading 11 before AA 55
        /// is skipped. Requests go out as 00 00, LEN, command, data, XOR, with LEN 04 counting the
        /// command, two data bytes and the XOR.
        /// </summary>
        [Fact]
        public void ReaderFrameEncodesXorAndDecodesStuffedAA()
        {
            var device = new FakeDevice();
            // data AA 01 is sent stuffed as AA 00 01; LEN counts the unstuffed data
            byte xor = (byte)(0x04 ^ 0x21 ^ 0xAA ^ 0x01);
            device.Replies.Enqueue(new byte[] { 0x11, 0xAA, 0x55, 0x04, 0x21, 0xAA, 0x00, 0x01, xor });
            var package = new ReaderPackage(device);

            byte[] data;
            int ret = package.SendData(0x21, new byte[] { 0x01, 0x04 }, out data);

            Assert.Equal(0, ret);
            Assert.Equal(new byte[] { 0xAA, 0x01 }, data);
            Assert.Equal(new byte[] { 0x00, 0x00, 0x04, 0x21, 0x01, 0x04, (byte)(0x04 ^ 0x21 ^ 0x01 ^ 0x04) }, device.Sent[0]);
        }

        [Fact]
        public void ReaderReplyWithBareAAOrBadXorOrOtherCmdIsRefused()
        {
            byte[] data;
            var device = new FakeDevice();
            // Inside the data an AA is followed by 01 instead of 00, so the packet is refused as
            // PACKDATAERROR.
            device.Replies.Enqueue(new byte[] { 0xAA, 0x55, 0x04, 0x21, 0xAA, 0x01, 0x00 });
            Assert.Equal((int)ReaderRet.PACKDATAERROR, new ReaderPackage(device).SendData(0x21, null, out data));

            // 03 ^ 20 ^ 05 is 26, not the 00 received, so the result is XORERROR.
            device.Replies.Enqueue(new byte[] { 0xAA, 0x55, 0x03, 0x20, 0x05, 0x00 });
            Assert.Equal((int)ReaderRet.XORERROR, new ReaderPackage(device).SendData(0x20, null, out data));

            // Here the XOR is right (02 ^ 13 = 11) and only the command 13 differs from the 20
            // sent, which isolates ACKERROR.
            device.Replies.Enqueue(new byte[] { 0xAA, 0x55, 0x02, 0x13, 0x11 });
            Assert.Equal((int)ReaderRet.ACKERROR, new ReaderPackage(device).SendData(0x20, null, out data));

            // The queue is empty, so no bytes arrive and the result is NORETURNERROR.
            Assert.Equal((int)ReaderRet.NORETURNERROR, new ReaderPackage(device).SendData(0x20, null, out data));
        }
    }
}
