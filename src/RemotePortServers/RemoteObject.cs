/*
 * Serves this machine's serial ports by name. Every method first fetches the one shared SerialPort
 * for that name, which is created closed at 2400 baud, even parity, 8 data bits and one stop bit.
 * The method then opens, closes, flushes, reads, writes or polls that port. RemoteOpen must open a
 * port before it is read or written.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace RemotePortServers
{
    // The object a port server publishes at tcp://<host>:9090/RemoteObject.rem: it serves the
    // named serial ports of its own machine to RemoteSerialPort clients, at 2400 baud, 8E1.
    public class RemoteObject : MarshalByRefObject
    {
        /// <summary>
        /// Static, so every instance shares one port object per name. Entries are never removed, so
        /// a closed port can be opened again.
        /// </summary>
        private static Dictionary<string, SerialPort> ports = new Dictionary<string, SerialPort>();

        private static SerialPort Port(string portName)
        {
            // The lock stops two concurrent callers from creating two port objects for the same
            // name.
            lock (ports)
            {
                if (!ports.ContainsKey(portName))
                {
                    SerialPort port = new SerialPort(portName, 2400, Parity.Even, 8, StopBits.One);
                    port.ReadTimeout = 1000;
                    port.WriteTimeout = 1000;
                    ports[portName] = port;
                }
                return ports[portName];
            }
        }

        public bool GetEvRead(string portName, string clientUrl)
        {
            SerialPort port = Port(portName);
            return port.IsOpen && port.BytesToRead > 0;
        }

        public bool RemoteOpen(string portName, string clientUrl)
        {
            SerialPort port = Port(portName);
            if (!port.IsOpen)
            {
                port.Open();
                // RTS and DTR are set only when this call is the one that opens the port.
                port.RtsEnable = false;
                port.DtrEnable = true;
            }
            return port.IsOpen;
        }

        public void RemoteClose(string portName, string clientUrl)
        {
            Port(portName).Close();
        }

        public void RemoteDiscardInBuffer(string portName, string clientUrl)
        {
            Port(portName).DiscardInBuffer();
        }

        public byte[] RemoteRead(string portName, string clientUrl, int count)
        {
            SerialPort port = Port(portName);
            // Asks only for bytes already buffered: count 10 with 4 waiting reads 4, so Read need
            // not wait for its timeout. The resize then trims the array to what Read returned.
            byte[] buffer = new byte[Math.Min(count, port.BytesToRead)];
            int read = port.Read(buffer, 0, buffer.Length);
            Array.Resize(ref buffer, read);
            return buffer;
        }

        public void RemoteWrite(string portName, string clientUrl, byte[] buffer)
        {
            Port(portName).Write(buffer, 0, buffer.Length);
        }

        public int RemoteBytesToRead(string portName, string clientUrl)
        {
            return Port(portName).BytesToRead;
        }
    }
}
