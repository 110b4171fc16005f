/*
 * Byte-level device link: open and close the port, send a buffer, and query and read incoming
 * bytes.
 */
using System.IO.Ports;

namespace BrariFen.Protocol.Device
{
    interface IDevice
    {
        bool OpenPort();
        void Close();
        bool SendData(byte[] data);
        bool GetByteData(ref byte[] buf, int bytesCount);
        int GetEnableReadBytesCount();
    }
}
