/*
 * Sits under the DataPackage classes in place of a port. Each SendData records the bytes and makes
 * the next queued reply pending, and GetByteData hands that reply over once.
 */
using System.Collections.Generic;
using BrariFen.Protocol.Device;

namespace BrariFen.Tests
{
    /// <summary>
    /// Test-only IDevice: records what is sent and answers each send with the next queued reply.
    /// </summary>
    class FakeDevice : IDevice
    {
        public readonly List<byte[]> Sent = new List<byte[]>();
        public readonly Queue<byte[]> Replies = new Queue<byte[]>();
        private byte[] pending = new byte[0];

        public bool OpenPort() { return true; }
        public void Close() { }

        public bool SendData(byte[] data)
        {
            Sent.Add(data);
            // Once the queue is empty the pending reply is zero bytes, which looks like a device
            // that never answers.
            pending = Replies.Count > 0 ? Replies.Dequeue() : new byte[0];
            return true;
        }

        public bool GetByteData(ref byte[] buf, int bytesCount)
        {
            System.Array.Copy(pending, buf, bytesCount);
            pending = new byte[0];
            return true;
        }

        public int GetEnableReadBytesCount() { return pending.Length; }
    }
}
