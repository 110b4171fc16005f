/*
 * Wraps a System.IO.Ports.SerialPort as an IDevice with 8 data bits, one stop bit and two-second
 * read and write timeouts. Each operation catches exceptions, prints the message to debug output
 * and reports failure as false or 0. Callers must therefore check return values rather than catch
 * exceptions. OpenPort must succeed before SendData or the reads return data.
 */
using System;
using System.IO.Ports;

namespace BrariFen.Protocol.Device
{
    /// <summary>
    /// 串口设备(读卡器、串口连接的机器)
    /// </summary>
    class SerialPortDevice : IDevice
    {
        private SerialPort serialPort;

        public SerialPortDevice(string portName, int baudRate)
            : this(portName, baudRate, Parity.None)
        {
        }

        /// <summary>
        /// The two-argument constructor delegates here with Parity.None.
        /// </summary>
        public SerialPortDevice(string portName, int baudRate, Parity parity)
        {
            serialPort = new SerialPort(portName, baudRate, parity, 8, StopBits.One);
            serialPort.ReadTimeout = 2000;
            serialPort.WriteTimeout = 2000;
        }

        public bool OpenPort()
        {
            try
            {
                if (!serialPort.IsOpen)
                {
                    serialPort.Open();
                }
                // The input buffer is discarded on every call, even when the port was already
                // open. This drops stale bytes, so the next read starts with a fresh reply.
                serialPort.DiscardInBuffer();
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
                return false;
            }
        }

        public void Close()
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
            }
        }

        public bool SendData(byte[] data)
        {
            try
            {
                if (!serialPort.IsOpen)
                {
                    return false;
                }
                // data must not be null. A write blocked past WriteTimeout throws, and the method
                // returns false.
                serialPort.Write(data, 0, data.Length);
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
                int read = 0;
                // Read can return fewer bytes than requested, so the loop keeps reading into the
                // next free position until buf holds bytesCount bytes. A 2000 ms read timeout or a
                // closed port throws and ends the loop with false, leaving buf partly filled.
                while (read < bytesCount)
                {
                    read += serialPort.Read(buf, read, bytesCount - read);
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
            try
            {
                // A closed port reports 0 instead of throwing.
                return serialPort.IsOpen ? serialPort.BytesToRead : 0;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
                return 0;
            }
        }
    }
}
