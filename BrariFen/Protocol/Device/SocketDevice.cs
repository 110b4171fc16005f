/*
 * TCP implementation of IDevice. The constructor only stores the host and port. OpenPort creates
 * the socket and tries to connect, and SendData, GetByteData and GetEnableReadBytesCount all use
 * that socket, so OpenPort must succeed before any of them is called. Failures are written to
 * debug output and reported as false rather than thrown.
 */
using System;
using System.Net.Sockets;

namespace BrariFen.Protocol.Device
{
    class SocketDevice : IDevice
    {
        private Socket socket;
        private string host;
        private int port;

        public SocketDevice(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        public bool OpenPort()
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.ReceiveTimeout = 3000;

                // The connect runs asynchronously. The code waits at most 100 ms for it, then
                // sleeps another 100 ms, and reports whatever Connected says at that moment. A
                // connection that completes after this window is reported as false.
                IAsyncResult result = socket.BeginConnect(host, port, null, null);
                result.AsyncWaitHandle.WaitOne(100, true);
                System.Threading.Thread.Sleep(100);
                return socket.Connected;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
                return false;
            }
        }

        public void Close()
        {
            // Shutdown and Close run only for a connected socket. A socket whose connect never
            // completed is left as it is.
            if (socket != null && socket.Connected)
            {
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            }
        }

        public bool SendData(byte[] data)
        {
            try
            {
                socket.Send(data, data.Length, SocketFlags.None);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
                return false;
            }
            return true;
        }

        public bool GetByteData(ref byte[] buf, int bytesCount)
        {
            try
            {
                // Receive may return fewer than bytesCount bytes, so it repeats until the count is
                // reached. A closed connection or a receive timeout after 3000 ms returns false.
                int received = 0;
                while (received < bytesCount)
                {
                    int n = socket.Receive(buf, received, bytesCount - received, SocketFlags.None);
                    if (n == 0)
                        return false;
                    received += n;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
                return false;
            }
            return true;
        }

        public int GetEnableReadBytesCount()
        {
            // Available is the number of bytes already received and waiting. Reading it does not
            // block.
            return socket.Available;
        }
    }
}
