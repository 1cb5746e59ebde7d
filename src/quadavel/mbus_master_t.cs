/*
 * Drives an M-Bus master over a RemoteSerialPort and converts between meter byte fields and text.
 * Request methods build short frames (0x10 … 0x16) or long frames (0x68 L L 0x68 … checksum 0x16).
 * SendFrameAndWaitAck or SendFrameAndWaitUD2 then primes the shared receive state, writes the
 * frame and blocks on serialReceived. DataReceived takes incoming bytes, drops the echo of the
 * frame just written, runs the rest through the rx_state machine into rx_frame, and sets
 * serialReceived once an 0xE5 or a checksum-valid long frame is complete. The rsp properties,
 * frame, GetManData and FindFirstDibVib/FindNextDibVib read that last reply; the record finders
 * fill __dibvib and __data for vif, CurrentHeaderMatch and CheckDibVib.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RemotePortServers;
using System.Runtime;

namespace quadavel
{
    /// <summary>
    /// Every request uses the same rx_frame, rx_length, rx_state and loopback fields, so requests
    /// are meant to run one after another, and the reply properties describe the most recently
    /// received frame.
    /// </summary>
    public class mbus_master_t : IDisposable
    {
        /// <summary>
        /// Created and opened by the constructor and closed by Dispose. Its BaudRate also sets the
        /// pause before each write and the reply timeout in the send helpers, so changing it
        /// changes both.
        /// </summary>
        public RemoteSerialPort serialPort;

        /// <summary>
        /// Returns the A field (index 5) of the last reply as a one-byte array, or an empty array
        /// when the reply is 21 bytes or shorter, such as a bare 0xE5.
        /// </summary>
        public byte[] rspBusAddress
        {
            get
            {
                byte[] rsp;

                // More than 21 bytes means the 19 header bytes of a long frame (four start bytes,
                // C, A, CI and the 12 bytes from index 7 to 18), the checksum and the stop byte,
                // plus at least one more byte. The other rsp properties and FindFirstDibVib use
                // the same test.
                if (rx_length > 21)
                {
                    rsp = new byte[1];
                    rsp[0] = rx_frame[5];

                }
                else
                {
                    rsp = new byte[0];
                }

                return rsp;
            }
        }

        /// <summary>
        /// Bytes 7 to 10 of the last reply, copied in received order; empty when the reply is 21
        /// bytes or shorter.
        /// </summary>
        public byte[] rspDeviceID
        {
            get
            {
                int i;
                byte[] rsp = null;

                if (rx_length > 21)
                {
                    rsp = new byte[4];

                    for (i = 0; i < 4; i++)
                    {
                        rsp[i] = rx_frame[i + 7];
                    }
                }
                else
                {
                    rsp = new byte[0];
                }
                return rsp;
            }
        }

        /// <summary>
        /// Bytes 11 and 12 of the last reply in received order; empty on a short reply.
        /// </summary>
        public byte[] rspDeviceManuf
        {
            get
            {
                int i;
                byte[] rsp = null;

                if (rx_length > 21)
                {
                    rsp = new byte[2];

                    for (i = 0; i < rsp.Length; i++)
                    {
                        rsp[i] = rx_frame[i + 11];
                    }
                }
                else
                {
                    rsp = new byte[0];
                }
                return rsp;
            }
        }

        /// <summary>
        /// Byte 13 of the last reply as a one-byte array; empty on a short reply.
        /// </summary>
        public byte[] rspDeviceVer
        {
            get
            {
                int i;
                byte[] rsp = null;

                if (rx_length > 21)
                {
                    rsp = new byte[1];

                    for (i = 0; i < rsp.Length; i++)
                    {
                        rsp[i] = rx_frame[i + 13];
                    }
                }
                else
                {
                    rsp = new byte[0];
                }
                return rsp;
            }
        }

        /// <summary>
        /// Byte 14 of the last reply as a one-byte array; empty on a short reply.
        /// </summary>
        public byte[] rspDeviceMedium
        {
            get
            {
                int i;
                byte[] rsp = null;

                if (rx_length > 21)
                {
                    rsp = new byte[1];

                    for (i = 0; i < rsp.Length; i++)
                    {
                        rsp[i] = rx_frame[i + 14];
                    }
                }
                else
                {
                    rsp = new byte[0];
                }
                return rsp;
            }
        }

        /// <summary>
        /// Copies the first rx_length bytes of rx_frame. After a successful request this is the
        /// whole reply from start byte to 0x16. After a timeout it may hold a partial frame,
        /// because nothing clears rx_length when a wait fails.
        /// </summary>
        public byte[] frame
        {
            get
            {
                int i;
                byte[] ret = null;
                ret = new byte[rx_length];
                for (i = 0; i < rx_length; i++)
                {
                    ret[i] = rx_frame[i];
                }
                return ret;
            }
        }

        /// <summary>
        /// Receive buffer of 512 bytes. DataReceived stores a byte only while rx_length is at most
        /// 261, so no more than 262 bytes are kept, which covers the largest long frame (L of 255
        /// plus 6).
        /// </summary>
        private byte[] rx_frame;
        /// <summary>
        /// Number of bytes assembled so far. DataReceived resets it to 0 on the first chunk of a
        /// new reply and leaves it one past the last byte of a completed reply.
        /// </summary>
        private int rx_length;
        /// <summary>
        /// Parser state, set by the send helpers before each write and advanced byte by byte in
        /// DataReceived.
        /// </summary>
        private rx_state_t rx_state;


        private byte[] tx_frame;
        private int tx_length;

        /// <summary>
        /// The frame just written. DataReceived compares incoming bytes against it to remove the
        /// line echo.
        /// </summary>
        private byte[] tx_frame_loopback;
        /// <summary>
        /// How many echo bytes have been matched so far. A value past the array length turns echo
        /// stripping off until the next send resets it.
        /// </summary>
        private int tx_loopback_index;

        /// <summary>
        /// DONE ignores further bytes. SINGLE_CHAR waits for a lone 0xE5. LONG_FRAME accepts either
        /// 0xE5 or a 0x68 start. L1 and L2 take the two length bytes. DATA collects the rest until
        /// the checksum and stop byte are checked.
        /// </summary>
        public enum rx_state_t
        {
            RX_STATE_DONE,
            RX_STATE_SINGLE_CHAR,
            RX_STATE_LONG_FRAME,
            RX_STATE_LONG_FRAME_L1,
            RX_STATE_LONG_FRAME_L2,
            RX_STATE_LONG_FRAME_DATA
        }

        private System.Threading.ManualResetEvent serialTrasmitted;
        /// <summary>
        /// Set by DataReceived when a complete reply is parsed; reset and awaited by the send
        /// helpers.
        /// </summary>
        private System.Threading.ManualResetEvent serialReceived;
        /// <summary>
        /// Binary semaphore that starts free. DataReceived holds it while handling one chunk, so
        /// chunks are parsed one at a time.
        /// </summary>
        private System.Threading.Semaphore serialDataReady;



        string remoteAddress;

        /// <summary>
        /// Reply wait in milliseconds, used only when the port reports IsRemote. It is 500 by
        /// default, and the constructor raises it to 5000 or 20000 for the two non-M-Bus media it
        /// matches.
        /// </summary>
        int interface_timeout;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Sets only the echo fields and the timeout. The port, receive buffer, events and
        /// semaphore are created only by the other constructor, so an instance made here has no
        /// port to send on.
        /// </summary>
        public mbus_master_t(System.ComponentModel.IContainer container)
        {
            tx_frame_loopback = new byte[0];
            tx_loopback_index = 0;

            interface_timeout = 500;
        }

        /// <summary>
        /// Picks the kind of RemoteSerialPort from medium and port, applies the line settings,
        /// hooks DataReceived and opens the port. medium is matched only in the listed spellings;
        /// any other value falls through to the rules on the port string.
        /// </summary>
        public mbus_master_t(string port, string medium, string remote_address)
        {
            interface_timeout = 500;
            remoteAddress = remote_address;

            serialTrasmitted = new System.Threading.ManualResetEvent(false);
            serialReceived = new System.Threading.ManualResetEvent(false);
            serialDataReady = new System.Threading.Semaphore(1, 1);

            rx_frame = new byte[512];
            rx_length = 0;
            rx_state = rx_state_t.RX_STATE_DONE;


            // The M-Bus spellings and the final else both build a default RemoteSerialPort on the
            // named port.
            if (medium == "M-Bus" ||
                medium == "m-bus" ||
                medium == "MBus" ||
                medium == "mbus")
            {
                serialPort = new RemoteSerialPort();
                serialPort.PortName = port;
            }
            else if (medium == "Remote" ||
                medium == "remote")
            {
                // The Remote medium builds its port from a fixed endpoint string instead of a
                // local port, and uses a 5000 ms reply wait.
                interface_timeout = 5000;
                serialPort = new RemoteSerialPort("tcp://localhost:9090/RemoteObject.rem");
                serialPort.PortName = port;

            }

            else if (medium == "Coronis" ||
                    medium == "coronis")
            {
                // This medium uses a 20000 ms wait. Its address string is passed as bytes only
                // when it is non-empty hex with a length that is a multiple of 12, so 12
                // characters give 6 bytes and 24 give 12. Hex2BinInverted keeps even-length input
                // in string order. Otherwise an empty array is passed.
                interface_timeout = 20000;
                if (IsHex(remote_address) &&
                    remote_address.Length % 12 == 0 &&
                    remote_address.Length > 0)
                {
                    serialPort = new RemoteSerialPort(medium, port, Hex2BinInverted(remote_address));
                }
                else
                {
                    serialPort = new RemoteSerialPort(medium, port, new byte[0]);
                }

                serialPort.PortName = port;

            }




            else if (port.Contains(" "))
            {
                // A port string that contains a space is split at the first space. The part before
                // the space becomes the first constructor argument and the part after it the port
                // name, so "x COM3" gives "x" and "COM3". Here the address must be exactly 12 hex
                // characters (6 bytes).
                if (IsHex(remote_address) &&
                    remote_address.Length == 12)
                {
                    serialPort = new RemoteSerialPort(port.Substring(0, port.IndexOf(" ")), port.Substring(port.IndexOf(" ") + 1, port.Length - port.IndexOf(" ") - 1), Hex2BinInverted(remote_address));
                }
                else
                {
                    serialPort = new RemoteSerialPort(port.Substring(0, port.IndexOf(" ")), port.Substring(port.IndexOf(" ") + 1, port.Length - port.IndexOf(" ") - 1), new byte[0]);
                }
                // PortName gets only the part after the space, not the whole string.
                serialPort.PortName = port.Substring(port.IndexOf(" ") + 1, port.Length - port.IndexOf(" ") - 1);
            }

            else
            {
                serialPort = new RemoteSerialPort();
                serialPort.PortName = port;
            }

            // The same line settings apply to every kind of port: 2400 baud, 8 data bits, even
            // parity, one stop bit, no handshake, and one-second read and write timeouts.
            serialPort.BaudRate = 2400;
            serialPort.ReadTimeout = 1000;
            serialPort.WriteTimeout = 1000;
            serialPort.DataBits = 8;
            serialPort.Parity = System.IO.Ports.Parity.Even;
            serialPort.Handshake = System.IO.Ports.Handshake.None;
            serialPort.StopBits = System.IO.Ports.StopBits.One;

            // The handler is attached before the port is opened, so bytes that arrive as soon as
            // it opens reach DataReceived.
            serialPort.RemoteDataReceived += new RemoteDataReceivedHandler(this.DataReceived);
            serialPort.RemoteOpen();


            // No frame has been sent yet, so the echo buffer starts empty and stripping does
            // nothing until the first send.
            tx_frame_loopback = new byte[0];
            tx_loopback_index = 0;
        }

        /// <summary>
        /// Closes and then disposes the port; called only from Dispose(true).
        /// </summary>
        void ClosePort()
        {
            serialPort.RemoteClose();
            serialPort.Dispose();
        }

        #region private function


        /// <summary>
        /// Adds count bytes starting at index, with byte wrap-around, giving the sum modulo 256
        /// that frames carry as their checksum. Example: C=0x40 and A=0x05 give 0x45, and 0xFF plus
        /// 0x02 gives 0x01.
        /// </summary>
        private byte GetCS(byte[] buff, int index, int count)
        {
            int i;
            byte cs = 0;
            for (i = 0; i < count; i++)
            {
                cs += buff[index + i];
            }
            return cs;
        }


        /// <summary>
        /// Handles one chunk of incoming bytes. It reads all waiting bytes, removes the echo of the
        /// last written frame, then runs each remaining byte through rx_state and stores it in
        /// rx_frame. It sets serialReceived and returns as soon as a frame completes, so bytes
        /// after the end of a reply in the same chunk are dropped.
        /// </summary>
        private void DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int i, len;

            byte[] b = null;
            byte[] echo = null;

            byte[] tmp;

            // Every exit path below releases this semaphore. Any new return must do the same, or
            // the next chunk blocks forever.
            serialDataReady.WaitOne();

            len = serialPort.RemoteBytesToRead;
            b = new byte[len];

            serialPort.RemoteRead(b, 0, len);

            i = 0;
            //striping echo from the received data
            while (tx_loopback_index < tx_frame_loopback.Length &&
                    i < len)
            {
                // Example: after writing 10 40 05 45 16, a chunk of 10 40 05 45 16 E5 matches five
                // bytes and leaves i at 5, so only E5 goes on to the parser. A chunk that ends
                // midway keeps tx_loopback_index, and the next chunk continues the match.
                if (tx_frame_loopback[tx_loopback_index] == b[i])
                {
                    tx_loopback_index++;
                    i++;
                }
                else
                {
                    // On a mismatch, the bytes matched so far are treated as reply data rather
                    // than echo. They are put back in front of the rest of the chunk, and the
                    // whole buffer is parsed from its start.
                    echo = new byte[tx_loopback_index + len - i];
                    if (tx_loopback_index > 0)
                    {
                        Array.Copy(tx_frame_loopback, 0, echo, 0, tx_loopback_index);
                    }
                    if (len - i > 0)
                    {
                        Array.Copy(b, i, echo, tx_loopback_index, len - i);
                    }
                    b = echo;

                    // Pushing the index past the end ends the loop and turns off stripping for
                    // later chunks until the next send resets it.
                    tx_loopback_index = tx_frame_loopback.Length + 1;

                    len = echo.Length;
                    i = 0;
                }
            }

            if (len - i > 0)
            {

                tmp = new byte[len - i];
                Array.Copy(b, i, tmp, 0, len - i);



                // Only a freshly armed state restarts the buffer. Once a 0x68 has moved the state
                // to L1 or beyond, later chunks append to the frame being built.
                if (rx_state == rx_state_t.RX_STATE_SINGLE_CHAR ||
                    rx_state == rx_state_t.RX_STATE_LONG_FRAME)
                {
                    rx_length = 0;
                }

                for (i = 0; i < tmp.Length; i++)
                {
                    // Bytes beyond index 261 are discarded, which keeps writes inside rx_frame.
                    if (rx_length <= 261)
                    {
                        rx_frame[rx_length] = tmp[i];
                        switch (rx_state)
                        {
                            case rx_state_t.RX_STATE_DONE:
                                // Cancels the increment at the end of the loop. In DONE each byte
                                // overwrites the same slot, and rx_length stops growing.
                                rx_length--;
                                break;
                            case rx_state_t.RX_STATE_SINGLE_CHAR:
                                // The only accepted single-character reply is 0xE5. Any other
                                // first byte ends the exchange without a signal, so the sender's
                                // wait times out.
                                rx_state = rx_state_t.RX_STATE_DONE;
                                if (rx_frame[rx_length] == 0xe5)
                                {
                                    // rx_length becomes 1, so frame and rx_frame[0] show the 0xE5.
                                    rx_length++;
                                    serialReceived.Set();
                                    serialDataReady.Release();
                                    return;
                                }
                                break;
                            case rx_state_t.RX_STATE_LONG_FRAME:
                                // A 0x68 starts a long frame. An 0xE5 here is also accepted and
                                // completes the exchange, so callers tell the two apart by
                                // rx_frame[0].
                                if (rx_frame[rx_length] == 0x68)
                                {
                                    rx_state = rx_state_t.RX_STATE_LONG_FRAME_L1;
                                }
                                else
                                {
                                    rx_state = rx_state_t.RX_STATE_DONE;
                                    if (rx_frame[rx_length] == 0xe5)
                                    {
                                        rx_length++;
                                        serialReceived.Set();
                                        serialDataReady.Release();
                                        return;
                                    }
                                }
                                break;
                            case rx_state_t.RX_STATE_LONG_FRAME_L1:
                                // The first length byte is not checked on its own; it is compared
                                // once the second one arrives.
                                rx_state = rx_state_t.RX_STATE_LONG_FRAME_L2;
                                break;
                            case rx_state_t.RX_STATE_LONG_FRAME_L2:
                                // The two length bytes at indices 1 and 2 must agree; otherwise
                                // the frame is abandoned and later bytes are ignored.
                                if (rx_frame[1] == rx_frame[2])
                                {
                                    rx_state = rx_state_t.RX_STATE_LONG_FRAME_DATA;
                                }
                                else
                                {
                                    rx_state = rx_state_t.RX_STATE_DONE;
                                }
                                break;
                            case rx_state_t.RX_STATE_LONG_FRAME_DATA:
                                // The byte just stored is at index rx_length. With L =
                                // rx_frame[1], it is the stop byte when rx_length equals L+5:
                                // indices 0 to 3 are the start bytes, 4 to L+3 are the L bytes of
                                // C, A, CI and data, and L+4 is the checksum. Example: L=3 puts
                                // the checksum at 7 and the stop byte at 8, giving a 9-byte frame.
                                if ((rx_frame[1] + 5) == rx_length)
                                {
                                    rx_state = rx_state_t.RX_STATE_DONE;
                                    // A wrong checksum or stop byte leaves the state DONE without
                                    // a signal, so the sender times out and retries if attempts
                                    // remain.
                                    if ((GetCS(rx_frame, 4, rx_frame[1]) == rx_frame[rx_length - 1]) &&
                                        (rx_frame[rx_length] == 0x16))
                                    {
                                        rx_length++;
                                        serialReceived.Set();
                                        rx_state = rx_state_t.RX_STATE_DONE;
                                        serialDataReady.Release();
                                        return;
                                    }
                                }
                                break;
                        }
                        rx_length++;
                    }
                }

            }

            serialDataReady.Release();


        }







        /// <summary>
        /// Writes the bytes last to first, as two uppercase hex digits each, so a little-endian
        /// field reads as a number: {0x34, 0x12} gives "1234". An empty array gives an empty
        /// string. Hex2Bin is the inverse.
        /// </summary>
        public string Bin2Hex(byte[] data)
        {
            int i;
            string str;
            str = "";
            for (i = data.Length - 1; i >= 0; i--)
            {
                // High nibble first, then the low nibble in the second switch.
                switch (data[i] / 16)
                {
                    case 0: str = str + "0"; break;
                    case 1: str = str + "1"; break;
                    case 2: str = str + "2"; break;
                    case 3: str = str + "3"; break;
                    case 4: str = str + "4"; break;
                    case 5: str = str + "5"; break;
                    case 6: str = str + "6"; break;
                    case 7: str = str + "7"; break;
                    case 8: str = str + "8"; break;
                    case 9: str = str + "9"; break;
                    case 10: str = str + "A"; break;
                    case 11: str = str + "B"; break;
                    case 12: str = str + "C"; break;
                    case 13: str = str + "D"; break;
                    case 14: str = str + "E"; break;
                    case 15: str = str + "F"; break;
                }
                switch (data[i] % 16)
                {
                    case 0: str = str + "0"; break;
                    case 1: str = str + "1"; break;
                    case 2: str = str + "2"; break;
                    case 3: str = str + "3"; break;
                    case 4: str = str + "4"; break;
                    case 5: str = str + "5"; break;
                    case 6: str = str + "6"; break;
                    case 7: str = str + "7"; break;
                    case 8: str = str + "8"; break;
                    case 9: str = str + "9"; break;
                    case 10: str = str + "A"; break;
                    case 11: str = str + "B"; break;
                    case 12: str = str + "C"; break;
                    case 13: str = str + "D"; break;
                    case 14: str = str + "E"; break;
                    case 15: str = str + "F"; break;
                }

            }
            return str;

        }

        /// <summary>
        /// Same digits as Bin2Hex but in array order: {0x34, 0x12} gives "3412".
        /// </summary>
        public string Bin2Hex_KitaPuse(byte[] data)
        {
            int i;
            string str;
            str = "";
            for (i = 0; i < data.Length; i++)
            {
                switch (data[i] / 16)
                {
                    case 0: str = str + "0"; break;
                    case 1: str = str + "1"; break;
                    case 2: str = str + "2"; break;
                    case 3: str = str + "3"; break;
                    case 4: str = str + "4"; break;
                    case 5: str = str + "5"; break;
                    case 6: str = str + "6"; break;
                    case 7: str = str + "7"; break;
                    case 8: str = str + "8"; break;
                    case 9: str = str + "9"; break;
                    case 10: str = str + "A"; break;
                    case 11: str = str + "B"; break;
                    case 12: str = str + "C"; break;
                    case 13: str = str + "D"; break;
                    case 14: str = str + "E"; break;
                    case 15: str = str + "F"; break;
                }
                switch (data[i] % 16)
                {
                    case 0: str = str + "0"; break;
                    case 1: str = str + "1"; break;
                    case 2: str = str + "2"; break;
                    case 3: str = str + "3"; break;
                    case 4: str = str + "4"; break;
                    case 5: str = str + "5"; break;
                    case 6: str = str + "6"; break;
                    case 7: str = str + "7"; break;
                    case 8: str = str + "8"; break;
                    case 9: str = str + "9"; break;
                    case 10: str = str + "A"; break;
                    case 11: str = str + "B"; break;
                    case 12: str = str + "C"; break;
                    case 13: str = str + "D"; break;
                    case 14: str = str + "E"; break;
                    case 15: str = str + "F"; break;
                }

            }
            return str;

        }

        /// <summary>
        /// Packs hex characters in string order, with the first character in the high nibble:
        /// "3412" gives {0x34, 0x12}. An odd length leaves the last character in the high nibble of
        /// a final byte, so "ABC" gives {0xAB, 0xC0}. Non-hex characters add nothing but still use
        /// up a nibble position.
        /// </summary>
        public byte[] Hex2Bin_KitaPuse(string str)
        {
            int i;
            byte[] ret = null;
            string sstr;

            // One byte per two characters, rounded up for an odd length.
            ret = new byte[(str.Length / 2) + str.Length % 2];

            byte mask = 0x00;

            mask = 0x10;

            for (i = 0; i < str.Length; i++)
            {
                sstr = str.Substring(i, 1);
                if (sstr == "0")
                {
                    ret[i / 2] += (byte)(0x00 * mask);
                }
                else if (sstr == "1")
                {
                    ret[i / 2] += (byte)(0x01 * mask);
                }
                else if (sstr == "2")
                {
                    ret[i / 2] += (byte)(0x02 * mask);
                }
                else if (sstr == "3")
                {
                    ret[i / 2] += (byte)(0x03 * mask);
                }
                else if (sstr == "4")
                {
                    ret[i / 2] += (byte)(0x04 * mask);
                }
                else if (sstr == "5")
                {
                    ret[i / 2] += (byte)(0x05 * mask);
                }
                else if (sstr == "6")
                {
                    ret[i / 2] += (byte)(0x06 * mask);
                }
                else if (sstr == "7")
                {
                    ret[i / 2] += (byte)(0x07 * mask);
                }
                else if (sstr == "8")
                {
                    ret[i / 2] += (byte)(0x08 * mask);
                }
                else if (sstr == "9")
                {
                    ret[i / 2] += (byte)(0x09 * mask);
                }
                else if (sstr == "a" || sstr == "A")
                {
                    ret[i / 2] += (byte)(0x0a * mask);
                }
                else if (sstr == "b" || sstr == "B")
                {
                    ret[i / 2] += (byte)(0x0B * mask);
                }
                else if (sstr == "c" || sstr == "C")
                {
                    ret[i / 2] += (byte)(0x0c * mask);
                }
                else if (sstr == "d" || sstr == "D")
                {
                    ret[i / 2] += (byte)(0x0d * mask);
                }
                else if (sstr == "e" || sstr == "E")
                {
                    ret[i / 2] += (byte)(0x0E * mask);
                }
                else if (sstr == "f" || sstr == "F")
                {
                    ret[i / 2] += (byte)(0x0F * mask);
                }

                // The multiplier alternates 0x10 and 0x01 with each character, which selects the
                // high nibble and then the low one.
                if (mask == 0x01)
                {
                    mask = 0x10;
                }
                else
                {
                    mask = 0x01;
                }
            }


            return ret;
        }

        /// <summary>
        /// Reads the bytes little-endian, with the last byte most significant. For 1 to 3 bytes,
        /// the top bit of the last byte is taken as a sign and 256 to the power of the length is
        /// subtracted: {0xFF, 0xFF} gives 65535 - 65536 = -1, and {0x34, 0x12} gives 0x1234. Four
        /// bytes wrap to a negative int on their own in the default unchecked context. With more
        /// than four bytes, only the first four array bytes remain. An empty array gives 0.
        /// </summary>
        public int Bin2Int(byte[] data)
        {
            int ret = 0;
            int i;

            int mask = 1;

            if (data.Length > 0)
            {
                for (i = data.Length - 1; i >= 0; i--)
                {
                    mask *= 0x100;
                    ret *= 0x100;
                    ret += data[i];
                }
                if (((data[data.Length - 1] & 0x80) != 0) &&
                    data.Length < 4)
                {
                    ret -= mask;
                }
            }

            return ret;
        }

        /// <summary>
        /// Same little-endian read without the sign step. In an unchecked context, a four-byte
        /// value with its top bit set still comes back as a negative int; Bin2Float uses only its
        /// bit pattern.
        /// </summary>
        public int Bin2uInt(byte[] data)
        {
            int ret = 0;
            int i;
            int mask = 1;

            if (data.Length > 0)
            {
                for (i = data.Length - 1; i >= 0; i--)
                {
                    mask *= 0x100;
                    ret *= 0x100;
                    ret += data[i];
                }
            }
            return ret;
        }

        /// <summary>
        /// Splits the value into four bytes, least significant first: 0x12345678 gives {0x78, 0x56,
        /// 0x34, 0x12}.
        /// </summary>
        public byte[] Int32_Bin(uint data)
        {
            int i;
            byte[] ret = null;
            ret  = new byte[4];
            ret[0] = 0x00;
            ret[1] = 0x00;
            ret[2] = 0x00;
            ret[3] = 0x00;
            for (i = 0; i < 4; i++)
            {
                ret[i] = (byte)(data % 256);
                data /= 256;
            }
            return ret;
        }

        /// <summary>
        /// IEEE single, little-endian like Bin2Int. Example: {0x00, 0x00, 0x80, 0x3F} gives 1.0.
        /// </summary>
        public float Bin2Float(byte[] data)
        {
            // The int's bits are turned into bytes and back into a float on the same machine, so
            // the platform byte order of BitConverter cancels out.
            return BitConverter.ToSingle(BitConverter.GetBytes(Bin2uInt(data)), 0);
        }

        /// <summary>
        /// IEEE single, little-endian like Int32_Bin. Example: 1.0 gives {0x00, 0x00, 0x80, 0x3F}.
        /// </summary>
        public byte[] Float32_Bin(float data)
        {
            // Takes the float's bit pattern as a uint and splits it with Int32_Bin.
            return Int32_Bin(BitConverter.ToUInt32(BitConverter.GetBytes(data), 0));
        }

        /// <summary>
        /// Three bytes, least significant first. Bits above 24 are dropped, so 0x01123456 gives
        /// {0x56, 0x34, 0x12}.
        /// </summary>
        public byte[] Int24_Bin(uint data)
        {
            int i;
            byte[] ret = null;
            ret  = new byte[3];
            ret[0] = 0x00;
            ret[1] = 0x00;
            ret[2] = 0x00;
            for (i = 0; i < 3; i++)
            {
                ret[i] = (byte)(data % 256);
                data /= 256;
            }
            return ret;
        }

        /// <summary>
        /// Two bytes, least significant first: 70000 (0x11170) gives {0x70, 0x11}, since the top
        /// bits are dropped.
        /// </summary>
        public byte[] Int16_Bin(uint data)
        {
            int i;
            byte[] ret = null;
            ret  = new byte[2];
            ret[0] = 0x00;
            ret[1] = 0x00;
            for (i = 0; i < 2; i++)
            {
                ret[i] = (byte)(data % 256);
                data /= 256;
            }
            return ret;
        }

        /// <summary>
        /// Lowest byte only: 300 gives {0x2C}.
        /// </summary>
        public byte[] Int8_Bin(uint data)
        {
            byte[] ret;
            ret = null;
            ret = new byte[1];
            ret[0] = 0x00;
            ret[0] = (byte)(data % 256);
            return ret;
        }

        /// <summary>
        /// Reads two little-endian minute-of-day counts and formats them as "hh:mm - hh:mm".
        /// Example: {0x1E, 0x00, 0x3C, 0x05} holds 30 and 1340 minutes and gives "00:30 - 22:20".
        /// Any length other than 4, or a count of 1440 or more, gives the placeholder text.
        /// </summary>
        public string Bin2TariffTime(byte[] data)
        {
            string ret = null;
            int hour;
            int min;

            int hour2, min2;

            if (data.Length != 4)
            {
                return "hh:mm - hh:mm";
            }

            ret = "";

            // Integer division splits the count: 1340 / 60 = 22 hours, and 1340 - 22*60 = 20
            // minutes.
            hour = (data[0] + data[1] * 256) / 60;
            min = data[0] + data[1] * 256 - hour * 60;
            hour2 = (data[2] + data[3] * 256) / 60;
            min2 = data[2] + data[3] * 256 - hour2 * 60;

            if (hour >= 0 && hour < 24 &&
                hour2 >= 0 && hour2 < 24 &&
                min >= 0 && min < 60 &&
                min2 >= 0 && min2 < 60)
            {


                // Single-digit fields get a leading zero, so every field is two digits wide.
                if (hour < 10)
                {
                    ret = ret + "0" + (string.Format("{0}", hour));
                }
                else
                {
                    ret = ret + (string.Format("{0}", hour));
                }
                ret = ret + ":";
                if (min < 10)
                {
                    ret = ret + "0" + (string.Format("{0}", min));
                }
                else
                {
                    ret = ret + (string.Format("{0}", min));
                }

                ret = ret + " - ";
                if (hour2 < 10)
                {
                    ret = ret + "0" + (string.Format("{0}", hour2));
                }
                else
                {
                    ret = ret + (string.Format("{0}", hour2));
                }
                ret = ret + ":";
                if (min2 < 10)
                {
                    ret = ret + "0" + (string.Format("{0}", min2));
                }
                else
                {
                    ret = ret + (string.Format("{0}", min2));
                }
            }

            else
            {
                return "hh:mm - hh:mm";
            }

            return ret;

        }

        /// <summary>
        /// Inverse of Bin2TariffTime. It finds two times written as h:mm or hh:mm in the text and
        /// stores each as minutes since midnight, low byte first. Example: "08:30 - 17:45" gives
        /// 510 and 1065, that is {0xFE, 0x01, 0x29, 0x04}. A time that is not found leaves its two
        /// bytes at 0.
        /// </summary>
        public byte[] TariffTime2Bin(string date)
        {
            int i;
            int mins;

            byte[] ret = null;
            ret = new byte[4];

            i = 0;
            mins = 0;

            // Skips any leading characters that are not digits.
            while (i < date.Length &&
                "" + date[i] != "0" &&
                "" + date[i] != "1" &&
                "" + date[i] != "2" &&
                "" + date[i] != "3" &&
                "" + date[i] != "4" &&
                "" + date[i] != "5" &&
                "" + date[i] != "6" &&
                "" + date[i] != "7" &&
                "" + date[i] != "8" &&
                "" + date[i] != "9")
            {
                i++;
            }

            // The first time is read only when at least five characters remain from its first
            // digit.
            if (i + 4 < date.Length)
            {
                // A colon right after the first digit means a one-digit hour; otherwise two digits
                // are read as the hour.
                if ("" + date[i + 1] == ":")
                {
                    mins = int.Parse("" + date[i]) * 60;
                    i++;
                }
                else
                {
                    mins = int.Parse("" + date[i] + date[i + 1]) * 60;
                    i += 2;
                }

                if ("" + date[i] == ":")
                {
                    i++;
                    // The minutes are one digit when the character after the first minute digit is
                    // not a digit, and two digits otherwise.
                    if ("" + date[i + 1] != "0" &&
                        "" + date[i + 1] != "1" &&
                        "" + date[i + 1] != "2" &&
                        "" + date[i + 1] != "3" &&
                        "" + date[i + 1] != "4" &&
                        "" + date[i + 1] != "5" &&
                        "" + date[i + 1] != "6" &&
                        "" + date[i + 1] != "7" &&
                        "" + date[i + 1] != "8" &&
                        "" + date[i + 1] != "9")
                    {
                        mins += int.Parse("" + date[i]);
                        i++;
                    }
                    else
                    {
                        mins += int.Parse("" + date[i] + date[i + 1]);
                        i += 2;
                    }
                }

            }

            // Little-endian: 510 minutes gives 0xFE, then 0x01.
            ret[0] = (byte)(mins % 256);
            ret[1] = (byte)(mins / 256);


            mins = 0;

            // Moves past the separator to the second time.
            while (i < date.Length &&
                "" + date[i] != "0" &&
                "" + date[i] != "1" &&
                "" + date[i] != "2" &&
                "" + date[i] != "3" &&
                "" + date[i] != "4" &&
                "" + date[i] != "5" &&
                "" + date[i] != "6" &&
                "" + date[i] != "7" &&
                "" + date[i] != "8" &&
                "" + date[i] != "9")
            {
                i++;
            }

            // The second time needs only three characters from its first digit, because it may end
            // the string; each later step checks the length again before reading.
            if (i + 2 < date.Length)
            {

                if ("" + date[i + 1] == ":")
                {
                    mins = int.Parse("" + date[i]) * 60;
                    i++;
                }
                else
                {
                    mins = int.Parse("" + date[i] + date[i + 1]) * 60;
                    i += 2;
                }


                if (i + 2 < date.Length &&
                    "" + date[i] == ":")
                {
                    i++;
                    if ("" + date[i + 1] != "0" &&
                        "" + date[i + 1] != "1" &&
                        "" + date[i + 1] != "2" &&
                        "" + date[i + 1] != "3" &&
                        "" + date[i + 1] != "4" &&
                        "" + date[i + 1] != "5" &&
                        "" + date[i + 1] != "6" &&
                        "" + date[i + 1] != "7" &&
                        "" + date[i + 1] != "8" &&
                        "" + date[i + 1] != "9")
                    {
                        mins += int.Parse("" + date[i]);
                        i++;
                    }
                    else if (i + 1 < date.Length)
                    {
                        mins += int.Parse("" + date[i] + date[i + 1]);
                    }
                }

            }

            ret[2] = (byte)(mins % 256);
            ret[3] = (byte)(mins / 256);


            return ret;
        }

        /// <summary>
        /// Decodes the four-byte packed date and time (minute, hour, day and month bytes) into
        /// "YY-MM-DD hh:mm". Example: {0x1E, 0x0C, 0xAF, 0x23} gives minute 30, hour 12, day 15,
        /// month 3 and year 5 | 16 = 21, so "21-03-15 12:30". Missing bytes count as 0.
        /// </summary>
        public string Bin2DateTime(byte[] data)
        {
            string PP, MM, HH, ODD, M, RR;

            PP = null;
            MM = null;
            HH = null;
            ODD = null;
            M = null;
            RR = null;

            int minute_byte, hour_byte, day_byte, month_byte;

            minute_byte = 0;
            hour_byte = 0;
            day_byte = 0;
            month_byte = 0;

            if (data.Length > 0)
            {
                minute_byte = data[0];
            }
            if (data.Length > 1)
            {
                hour_byte = data[1];
            }
            if (data.Length > 2)
            {
                day_byte = data[2];
            }
            if (data.Length > 3)
            {
                month_byte = data[3];
            }

            int year;
            int minute;
            int hour;
            int day;
            int month;

            // (day_byte >> 5) & 0x07 gives year bits 0-2, and (month_byte >> 1) & 0x78 moves
            // month-byte bits 4-7 to year bits 3-6, so the year runs from 0 to 127.
            year = ((day_byte >> 5) & 0x07) | ((month_byte >> 1) & 0x78);
            minute = (minute_byte & 0x3f);
            hour = (hour_byte & 0x1f);
            day = (day_byte & 0x1f);
            month = (month_byte & 0x0f);

            ODD = string.Format("{0:00}", year);
            // Out-of-range fields are shown as "__": a year above 99, a month or day of 0 or above
            // its maximum, an hour above 24, or a minute above 59.
            if (year > 99)
            {
                ODD = "__";
            }

            M = string.Format("{0:00}", month);
            if (month > 12 || month == 0)
            {
                M = "__";
            }

            MM = string.Format("{0:00}", day);
            if (day > 31 || day == 0)
            {
                MM = "__";
            }

            HH = string.Format("{0:00}", hour);
            if (hour > 24)
            {
                HH = "__";
            }

            PP = string.Format("{0:00}", minute);
            if (minute > 59)
            {
                PP = "__";
            }

            RR = ODD + "-" + M + "-" + MM + " " + HH + ":" + PP;
            return RR;
        }

        /// <summary>
        /// Two-byte form of the same packing, day byte then month byte, giving "YY-MM-DD": {0xAF,
        /// 0x23} gives "21-03-15". Missing bytes count as 0, so an empty array gives "00-__-__".
        /// </summary>
        public string Bin2Date(byte[] data)
        {
            int day_byte, month_byte;

            string ODD, M, MM;

            ODD = null;
            M = null;
            MM = null;

            day_byte = 0;
            month_byte = 0;

            if (data.Length > 0)
            {
                day_byte = data[0];
            }
            if (data.Length > 1)
            {
                month_byte = data[1];
            }

            int year;

            year = ((day_byte >> 5) & 0x07) | ((month_byte >> 1) & 0x78);
            int month;
            int day;

            day = (day_byte & 0x1f);
            month = (month_byte & 0x0f);

            ODD = string.Format("{0:00}", year);
            if (year > 99)
            {
                ODD = "__";
            }

            M = string.Format("{0:00}", month);
            if (month > 12 || month == 0)
            {
                M = "__";
            }

            MM = string.Format("{0:00}", day);
            if (day > 31 || day == 0)
            {
                MM = "__";
            }

            string RR = ODD + "-" + M + "-" + MM;
            return RR;
        }


        /// <summary>
        /// Inverse of Bin2DateTime for text shaped exactly "YY-MM-DD hh:mm": 14 characters with
        /// '-', '-', ' ' and ':' at indices 2, 5, 8 and 11. Example: "21-03-15 12:30" gives {0x1E,
        /// 0x0C, 0xAF, 0x23}. Text of any other shape gives four zero bytes.
        /// </summary>
        public byte[] DateTime2Bin(string DateTime)
        {
            byte[] ret = null;

            string local_blank;
            short year, month, day, hour, minute;
            byte[] outbuf;

            local_blank = "YY-MM-DD hh:mm";

            year = 0;
            month = 0;
            day = 0;
            hour = 0;
            minute = 0;

            if (DateTime.Length == local_blank.Length &&
                DateTime[2] == local_blank[2] &&
                DateTime[5] == local_blank[5] &&
                DateTime[8] == local_blank[8] &&
                DateTime[11] == local_blank[11])
            {
                // A pair that does not parse becomes -1, which the masks below turn into all ones
                // in its field, for example minute 63 or day 31.
                if (!Int16.TryParse("" + DateTime[0] + DateTime[1], System.Globalization.NumberStyles.Integer, null, out year))
                {
                    year = -1;
                }


                if (!Int16.TryParse("" + DateTime[3] + DateTime[4], System.Globalization.NumberStyles.Integer, null, out month))
                {
                    month = -1;
                }


                if (!Int16.TryParse("" + DateTime[6] + DateTime[7], System.Globalization.NumberStyles.Integer, null, out day))
                {
                    day = -1;
                }


                if (!Int16.TryParse("" + DateTime[9] + DateTime[10], System.Globalization.NumberStyles.Integer, null, out hour))
                {
                    hour = -1;
                }


                if (!Int16.TryParse("" + DateTime[12] + DateTime[13], System.Globalization.NumberStyles.Integer, null, out minute))
                {
                    minute = -1;
                }



            }

            outbuf = new byte[4];
            // Each field is cut to its bit width and no range is checked, so a month of 15 is
            // stored as is and 17 becomes 1.
            minute &= 0x3f;
            hour &= 0x1f;
            day &= 0x1f;
            month &= 0x0f;
            outbuf[0] = (byte)minute;
            outbuf[1] = (byte)hour;
            // Year bits 0-2 go to bits 5-7 of the day byte, and year bits 3-6 go to bits 4-7 of
            // the month byte. For year 21, byte 2 gets 5 << 5 and byte 3 gets 16 << 1.
            outbuf[2] = (byte)((day) | ((year & 0x07) << 5));
            outbuf[3] = (byte)((month) | ((year & 0x78) << 1));
            ret = outbuf;


            return ret;
        }

        /// <summary>
        /// Two-byte version for "YY-MM-DD". Only the length and the separators at indices 2 and 5
        /// are checked. "21-03-15" gives {0xAF, 0x23}, and text of any other shape gives {0x00,
        /// 0x00}.
        /// </summary>
        public byte[] Date2Bin(string Date)
        {
            byte[] ret;
            ret = null;
            string local_blank;
            short year, month, day;
            byte[] outbuf;

            local_blank = "YY-MM-DD";

            year = 0;
            month = 0;
            day = 0;

            if (Date.Length == local_blank.Length &&
                Date[2] == local_blank[2] &&
                Date[5] == local_blank[5])
            {
                if (!Int16.TryParse("" + Date[0] + Date[1], System.Globalization.NumberStyles.Integer, null, out year))
                {
                    year = -1;
                }

                if (!Int16.TryParse("" + Date[3] + Date[4], System.Globalization.NumberStyles.Integer, null, out month))
                {
                    month = -1;
                }

                if (!Int16.TryParse("" + Date[6] + Date[7], System.Globalization.NumberStyles.Integer, null, out day))
                {
                    day = -1;
                }
            }

            outbuf = new byte[2];
            day &= 0x1f;
            month &= 0x0f;
            outbuf[0] = (byte)((day) | ((year & 0x07) << 5));
            outbuf[1] = (byte)((month) | ((year & 0x78) << 1));
            ret = outbuf;

            return ret;
        }


        /// <summary>
        /// Checks the same shape as DateTime2Bin and that each two-character field parses as a
        /// short. The parsed values are discarded and no range is checked, so "99-99-99 99:99"
        /// returns true.
        /// </summary>
        public bool IsDateTime(string DateTime)
        {
            bool ret;

            string local_blank;
            short year, month, day, hour, minute;

            ret = false;

            local_blank = "YY-MM-DD hh:mm";

            year = 0;
            month = 0;
            day = 0;
            hour = 0;
            minute = 0;

            if (DateTime.Length == local_blank.Length &&
                DateTime[2] == local_blank[2] &&
                DateTime[5] == local_blank[5] &&
                DateTime[8] == local_blank[8] &&
                DateTime[11] == local_blank[11])
            {
                ret = true;

                // The characters of each pair are read in reverse; only whether the pair parses
                // affects the result.
                ret &= Int16.TryParse("" + DateTime[1] + DateTime[0], System.Globalization.NumberStyles.Integer, null, out year);

                ret &= Int16.TryParse("" + DateTime[4] + DateTime[3], System.Globalization.NumberStyles.Integer, null, out month);

                ret &= Int16.TryParse("" + DateTime[7] + DateTime[6], System.Globalization.NumberStyles.Integer, null, out day);

                ret &= Int16.TryParse("" + DateTime[10] + DateTime[9], System.Globalization.NumberStyles.Integer, null, out hour);

                ret &= Int16.TryParse("" + DateTime[13] + DateTime[12], System.Globalization.NumberStyles.Integer, null, out minute);
            }



            return ret;
        }



        /// <summary>
        /// Packs hex characters in string order for even lengths: "1234" gives {0x12, 0x34}, as
        /// Hex2Bin_KitaPuse does. For an odd length, the first character goes to the low nibble of
        /// byte 0: "ABC" gives {0xBA, 0x0C}. Non-hex characters add nothing but still use up a
        /// nibble position.
        /// </summary>
        public byte[] Hex2BinInverted(string str)
        {
            int i;
            byte[] ret = null;
            string sstr;

            ret = new byte[(str.Length / 2) + str.Length % 2];
            byte mask;

            mask = 0x00;

            mask = 0x10;

            // An odd length starts with the low-nibble multiplier.
            if (str.Length % 2 != 0)
            {
                mask = 0x01;
            }

            for (i = 0; i < str.Length; i++)
            {
                sstr = str.Substring(i, 1);
                if (sstr == "0")
                {
                    ret[i / 2] += (byte)(0x00 * mask);
                }
                else if (sstr == "1")
                {
                    ret[i / 2] += (byte)(0x01 * mask);
                }
                else if (sstr == "2")
                {
                    ret[i / 2] += (byte)(0x02 * mask);
                }
                else if (sstr == "3")
                {
                    ret[i / 2] += (byte)(0x03 * mask);
                }
                else if (sstr == "4")
                {
                    ret[i / 2] += (byte)(0x04 * mask);
                }
                else if (sstr == "5")
                {
                    ret[i / 2] += (byte)(0x05 * mask);
                }
                else if (sstr == "6")
                {
                    ret[i / 2] += (byte)(0x06 * mask);
                }
                else if (sstr == "7")
                {
                    ret[i / 2] += (byte)(0x07 * mask);
                }
                else if (sstr == "8")
                {
                    ret[i / 2] += (byte)(0x08 * mask);
                }
                else if (sstr == "9")
                {
                    ret[i / 2] += (byte)(0x09 * mask);
                }
                else if (sstr == "a" || sstr == "A")
                {
                    ret[i / 2] += (byte)(0x0a * mask);
                }
                else if (sstr == "b" || sstr == "B")
                {
                    ret[i / 2] += (byte)(0x0B * mask);
                }
                else if (sstr == "c" || sstr == "C")
                {
                    ret[i / 2] += (byte)(0x0c * mask);
                }
                else if (sstr == "d" || sstr == "D")
                {
                    ret[i / 2] += (byte)(0x0d * mask);
                }
                else if (sstr == "e" || sstr == "E")
                {
                    ret[i / 2] += (byte)(0x0E * mask);
                }
                else if (sstr == "f" || sstr == "F")
                {
                    ret[i / 2] += (byte)(0x0F * mask);
                }

                if (mask == 0x01)
                {
                    mask = 0x10;
                }
                else
                {
                    mask = 0x01;
                }
            }
            return ret;
        }


        /// <summary>
        /// Reads the string from its end, so the last two characters form byte 0: "1234" gives
        /// {0x34, 0x12}, the inverse of Bin2Hex. An odd length leaves the first character alone in
        /// the low nibble of the last byte, so "ABC" gives {0xBC, 0x0A}.
        /// </summary>
        public byte[] Hex2Bin(string str)
        {
            int i;
            byte[] ret = null;
            string sstr;

            ret = new byte[(str.Length / 2) + str.Length % 2];

            byte mask;

            mask = 0x00;

            mask = 0x01;

            for (i = 0; i < str.Length; i++)
            {
                // i counts from the end of the string, and the multiplier starts at 0x01, so each
                // byte takes its low nibble first.
                sstr = str.Substring(str.Length - i - 1, 1);
                if (sstr == "0")
                {
                    ret[i / 2] += (byte)(0x00 * mask);
                }
                else if (sstr == "1")
                {
                    ret[i / 2] += (byte)(0x01 * mask);
                }
                else if (sstr == "2")
                {
                    ret[i / 2] += (byte)(0x02 * mask);
                }
                else if (sstr == "3")
                {
                    ret[i / 2] += (byte)(0x03 * mask);
                }
                else if (sstr == "4")
                {
                    ret[i / 2] += (byte)(0x04 * mask);
                }
                else if (sstr == "5")
                {
                    ret[i / 2] += (byte)(0x05 * mask);
                }
                else if (sstr == "6")
                {
                    ret[i / 2] += (byte)(0x06 * mask);
                }
                else if (sstr == "7")
                {
                    ret[i / 2] += (byte)(0x07 * mask);
                }
                else if (sstr == "8")
                {
                    ret[i / 2] += (byte)(0x08 * mask);
                }
                else if (sstr == "9")
                {
                    ret[i / 2] += (byte)(0x09 * mask);
                }
                else if (sstr == "a" || sstr == "A")
                {
                    ret[i / 2] += (byte)(0x0a * mask);
                }
                else if (sstr == "b" || sstr == "B")
                {
                    ret[i / 2] += (byte)(0x0B * mask);
                }
                else if (sstr == "c" || sstr == "C")
                {
                    ret[i / 2] += (byte)(0x0c * mask);
                }
                else if (sstr == "d" || sstr == "D")
                {
                    ret[i / 2] += (byte)(0x0d * mask);
                }
                else if (sstr == "e" || sstr == "E")
                {
                    ret[i / 2] += (byte)(0x0E * mask);
                }
                else if (sstr == "f" || sstr == "F")
                {
                    ret[i / 2] += (byte)(0x0F * mask);
                }

                if (mask == 0x01)
                {
                    mask = 0x10;
                }
                else
                {
                    mask = 0x01;
                }
            }
            return ret;
        }

        /// <summary>
        /// True when every character is 0-9, a-f or A-F. An empty string also returns true, which
        /// is why the constructor checks the length separately. The loop stops at the first non-hex
        /// character.
        /// </summary>
        public bool IsHex(string str)
        {
            string sstr;
            bool ret;
            int i;

            ret = true;

            for (i = 0; ret && i < str.Length; i++)
            {
                sstr = str.Substring(i, 1);
                if (sstr == "0")
                {
                    ret = true;
                }
                else if (sstr == "1")
                {
                    ret = true;
                }
                else if (sstr == "2")
                {
                    ret = true;
                }
                else if (sstr == "3")
                {
                    ret = true;
                }
                else if (sstr == "4")
                {
                    ret = true;
                }
                else if (sstr == "5")
                {
                    ret = true;
                }
                else if (sstr == "6")
                {
                    ret = true;
                }
                else if (sstr == "7")
                {
                    ret = true;
                }
                else if (sstr == "8")
                {
                    ret = true;
                }
                else if (sstr == "9")
                {
                    ret = true;
                }
                else if (sstr == "a" || sstr == "A")
                {
                    ret = true;
                }
                else if (sstr == "b" || sstr == "B")
                {
                    ret = true;
                }
                else if (sstr == "c" || sstr == "C")
                {
                    ret = true;
                }
                else if (sstr == "d" || sstr == "D")
                {
                    ret = true;
                }
                else if (sstr == "e" || sstr == "E")
                {
                    ret = true;
                }
                else if (sstr == "f" || sstr == "F")
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// True when the string is not empty and every character is 0-9.
        /// </summary>
        public bool IsDec(string str)
        {
            string sstr;
            bool ret;
            int i;

            ret = str.Length > 0;

            for (i = 0; ret && i < str.Length; i++)
            {
                sstr = str.Substring(i, 1);
                if (sstr == "0")
                {
                    ret = true;
                }
                else if (sstr == "1")
                {
                    ret = true;
                }
                else if (sstr == "2")
                {
                    ret = true;
                }
                else if (sstr == "3")
                {
                    ret = true;
                }
                else if (sstr == "4")
                {
                    ret = true;
                }
                else if (sstr == "5")
                {
                    ret = true;
                }
                else if (sstr == "6")
                {
                    ret = true;
                }
                else if (sstr == "7")
                {
                    ret = true;
                }
                else if (sstr == "8")
                {
                    ret = true;
                }
                else if (sstr == "9")
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }
        #endregion




        /// <summary>
        /// Inserts the frame count bit 0x20 into control bytes that have bit 0x10 set and function
        /// code 0x03 or 0x0B, then flips the stored bit for that function. Sends and requests keep
        /// separate bits, so after SND_NKE successive REQ_UD2 frames carry 0x5B, 0x7B, 0x5B. The
        /// bit flips when the frame is built, so retries inside a send helper resend the same bit.
        /// The next call uses the other bit whether or not the earlier exchange succeeded.
        /// </summary>
        private byte C_field(byte data)
        {
            if ((data & 0x10) != 0)
            {
                if ((data & 0x0f) == 0x0b)
                {
                    data = (byte)(data & ~0x20);
                    data |= local_req_fcb;
                    // The stored value is cut to 0 or 0x20 before it is flipped.
                    local_req_fcb = (byte)(local_req_fcb & 0x20);
                    local_req_fcb ^= 0x20;
                }
                else if ((data & 0x0f) == 0x03)
                {
                    data = (byte)(data & ~0x20);
                    data |= local_snd_fcb;
                    local_snd_fcb = (byte)(local_snd_fcb & 0x20);
                    local_snd_fcb ^= 0x20;
                }
            }

            return data;
        }

        /// <summary>
        /// Next bit to insert into SND_UD frames, 0 or 0x20. SND_NKE resets both stored bits to 0.
        /// </summary>
        private byte local_snd_fcb;
        private byte local_req_fcb;

        /// <summary>
        /// Address written into every frame the request methods build. SelectByID instead writes
        /// 0xFD and also stores it here.
        /// </summary>
        public byte A_field;

        /// <summary>
        /// Index in rx_frame where FindNextDibVib reads the next record. FindFirstDibVib sets it to
        /// 19, and it becomes rx_length once the records end or one does not fit.
        /// </summary>
        private int find_index;

        /// <summary>
        /// DIF, DIFE, VIF and VIFE bytes of the record last found by FindNextDibVib; empty when
        /// none was found.
        /// </summary>
        public byte[] __dibvib;
        /// <summary>
        /// Data bytes of that record, or the payload copied by GetManData; whichever of the two ran
        /// last sets it.
        /// </summary>
        public byte[] __data;

        /// <summary>
        /// Returns the same array as __dibvib, not a copy.
        /// </summary>
        public byte[] dibvib
        {
            get
            {
                return __dibvib;
            }
        }

        /// <summary>
        /// Skips the DIF and its DIFEs (the bytes with bit 0x80 set, plus the first one without it)
        /// and returns the next byte in a one-byte array. Returns {0} when the record has no such
        /// byte. Example: {0x84, 0x10, 0x13} gives {0x13}. Only the first VIF byte is returned.
        /// </summary>
        public byte[] vif
        {
            get
            {
                int i;
                byte[] ret = null;

                ret = new byte[1];
                i = 0;
                ret[0] = 0;

                while (i < __dibvib.Length && (__dibvib[i] & 0x80) != 0)
                {
                    i++;
                }
                i++;

                if (i < __dibvib.Length)
                {
                    ret[0] = __dibvib[i];
                }
                return ret;
            }
        }

        public byte[] data
        {
            get
            {
                return __data;
            }
        }


        /// <summary>
        /// Writes frame and waits for a single 0xE5, making two attempts in all. For a remote port
        /// the wait is interface_timeout. Otherwise it is the time to send frame.Length + 330 bytes
        /// of 8 bits at the current rate, plus 50 ms: 1166 ms for a 5-byte frame at 2400 baud.
        /// Returns true if an 0xE5 arrived.
        /// </summary>
        private bool SendFrameAndWaitAck(byte[] frame)
        {
            bool ret;
            int retry;

            retry = 0;
            do
            {
                // A pause of 33 bit times plus 10 ms, 23 ms at 2400 baud, separates each write
                // from the traffic before it.
                System.Threading.Thread.Sleep(33000 / serialPort.BaudRate + 10);

                // Bytes left from an earlier exchange are dropped before the write, so the echo
                // and the reply to this frame are kept.
                serialPort.RemoteDiscardInBuffer();

                // The loopback buffer, the parser state and the reply event are set before
                // writing, so the echo of this frame and a fast reply are handled as they arrive.
                tx_frame_loopback = frame;
                tx_loopback_index = 0;

                rx_state = rx_state_t.RX_STATE_SINGLE_CHAR;

                serialReceived.Reset();

                serialPort.RemoteWrite(frame, 0, frame.Length);
                if (serialPort.IsRemote)
                {
                    ret = serialReceived.WaitOne(interface_timeout, true);
                }
                else
                {
                    ret = serialReceived.WaitOne((frame.Length + 330) * 8 * 1000 / serialPort.BaudRate + 50, true);
                }

                if (ret)
                {
                    break;
                }
                else
                {
                    retry++;
                }
            } while (retry < 2);

            // A remote port always gets a further wait of up to 2300 ms, whatever the outcome; it
            // ends early only if DataReceived signals again.
            if (serialPort.IsRemote)
            {
                serialReceived.Reset();
                serialReceived.WaitOne(2300, true);
            }
            return ret;
        }

        /// <summary>
        /// Same sequence as SendFrameAndWaitAck, but the parser is armed for a long frame and three
        /// attempts are made. An 0xE5 also ends the wait, so callers check rx_frame[0] to tell a
        /// plain acknowledgement from a data frame.
        /// </summary>
        private bool SendFrameAndWaitUD2(byte[] frame)
        {
            bool ret;
            int retry;

            retry = 0;
            do
            {
                System.Threading.Thread.Sleep(33000 / serialPort.BaudRate + 10);

                serialPort.RemoteDiscardInBuffer();

                tx_frame_loopback = frame;
                tx_loopback_index = 0;

                // LONG_FRAME lets DataReceived build a full 0x68 frame into rx_frame.
                rx_state = rx_state_t.RX_STATE_LONG_FRAME;

                serialReceived.Reset();

                serialPort.RemoteWrite(frame, 0, frame.Length);
                if (serialPort.IsRemote)
                {
                    ret = serialReceived.WaitOne(interface_timeout, true);
                }
                else
                {
                    ret = serialReceived.WaitOne((frame.Length + 330) * 8 * 1000 / serialPort.BaudRate + 50, true);
                }

                if (ret)
                {
                    break;
                }
                else
                {
                    retry++;
                }
            } while (retry < 3);

            if (serialPort.IsRemote)
            {
                serialReceived.Reset();
                serialReceived.WaitOne(2300, true);


            }

            return ret;
        }







        /// <summary>
        /// Sends the 5-byte short frame 10 40 A CS 16 and waits for 0xE5. It also clears both
        /// stored frame count bits, so the next SND_UD and REQ_UD2 go out with bit 0x20 clear.
        /// Example with A=0x05: 10 40 05 45 16.
        /// </summary>
        public bool SND_NKE()
        {
            byte[] frame = null;
            frame = new byte[5];

            local_snd_fcb = 0;
            local_req_fcb = 0;

            frame[0] = 0x10;
            frame[1] = 0x40;
            frame[2] = A_field;
            frame[3] = GetCS(frame, 1, 2);
            frame[4] = 0x16;

            return SendFrameAndWaitAck(frame);

        }

        /// <summary>
        /// Wraps data in a long frame and waits for 0xE5. L counts C, A and the data, so n data
        /// bytes give a frame of n+8 bytes. The first data byte sits in the CI position, where
        /// callers put their command. Example with data {0x51}: 68 03 03 68 C A 51 CS 16.
        /// </summary>
        public bool SND_UD(byte[] data)
        {
            int i;

            byte[] frame = null;

            frame = new byte[data.Length + 8];

            frame[0] = 0x68;
            frame[1] = (byte)(data.Length + 2);
            frame[2] = (byte)(data.Length + 2);
            frame[3] = 0x68;

            frame[4] = C_field(0x53);
            frame[5] = A_field;

            for (i = 0; i < data.Length; i++)
            {
                frame[i + 6] = data[i];
            }
            // The checksum covers C, A and the data, not the start or length bytes.
            frame[data.Length + 6] = GetCS(frame, 4, data.Length + 2);
            frame[data.Length + 7] = 0x16;

            return SendFrameAndWaitAck(frame);
        }

        /// <summary>
        /// Sends the same long frame as SND_UD but waits for a long data reply. Returns true only
        /// when a checksum-valid long frame came back, and false on a timeout or a bare 0xE5. The
        /// reply stays in rx_frame for GetManData.
        /// </summary>
        public bool SND_UD_MAN(byte[] data)
        {
            int i;
            bool ret;

            byte[] frame = null;

            frame = new byte[data.Length + 8];

            frame[0] = 0x68;
            frame[1] = (byte)(data.Length + 2);
            frame[2] = (byte)(data.Length + 2);
            frame[3] = 0x68;

            frame[4] = C_field(0x53);
            frame[5] = A_field;

            for (i = 0; i < data.Length; i++)
            {
                frame[i + 6] = data[i];
            }
            frame[data.Length + 6] = GetCS(frame, 4, data.Length + 2);
            frame[data.Length + 7] = 0x16;

             ret = SendFrameAndWaitUD2(frame);
            if (ret)
            {
                // rx_frame[0] is 0xE5 only when the exchange ended on the single-character
                // acknowledgement.
                if (rx_frame[0] == 0xE5)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Sends a selection frame to address 0xFD: CI 0x52, the four ID bytes in the given order,
        /// and four 0xFF bytes. It then waits for 0xE5. An ID of any other length returns false
        /// without sending. A_field is set to 0xFD before sending and stays so even when the
        /// selection fails, so later requests go to that address.
        /// </summary>
        public bool SelectByID(byte[] ID)
        {
            byte[] frame = null;
            if (ID.Length == 4)
            {

                frame = new byte[17];

                frame[0] = 0x68;
                frame[1] = 0x0b;
                frame[2] = 0x0b;
                frame[3] = 0x68;

                frame[4] = C_field(0x53);
                frame[5] = 0xFD;
                A_field = 0xFD;
                frame[6] = 0x52;
                frame[7] = ID[0];
                frame[8] = ID[1];
                frame[9] = ID[2];
                frame[10] = ID[3];
                frame[11] = 0xFF;
                frame[12] = 0xFF;
                frame[13] = 0xFF;
                frame[14] = 0xFF;

                // L is 0x0B: C, A, CI, four ID bytes and four 0xFF bytes.
                frame[15] = GetCS(frame, 4, 0x0b);
                frame[16] = 0x16;

                return SendFrameAndWaitAck(frame);
            }
            return false;
        }

        /// <summary>
        /// Sends the short request 10 C A CS 16, with C from C_field(0x5B), and waits for a long
        /// reply; a bare 0xE5 or a timeout gives false. On true, rx_frame holds the full response
        /// for the rsp properties and FindFirstDibVib.
        /// </summary>
        public bool REQ_UD2()
        {

            byte[] frame = null;

            frame = new byte[5];

            frame[0] = 0x10;
            frame[1] = C_field(0x5b);
            frame[2] = A_field;
            frame[3] = GetCS(frame, 1, 2);
            frame[4] = 0x16;

            bool ret = SendFrameAndWaitUD2(frame);
            if (ret)
            {
                if (rx_frame[0] == 0xE5)
                {
                    ret = false;
                }
            }

            return ret;
        }




        ///*------------------------------------------------------------------*/
        ///*                                                                  */
        ///*- Flash control ---------------------------------------------------*/
        ///*                                                                  */
        ///*------------------------------------------------------------------*/

        public bool FlashRead(byte[] addr, byte[] len)
        {
            int i;

            byte[] frame = null;
            // Builds user data a1 0f 02, then the length bytes, then the address bytes, and sends
            // it with SND_UD_MAN, so true means a long data reply arrived; read it with
            // GetManData. The length comes before the address here, the reverse of FlashWrite.
            frame = new byte[len.Length + 3 + addr.Length];

            frame[0] = 0xa1;
            frame[1] = 0x0f;
            frame[2] = 0x02;
            for (i = 0; i < len.Length; i++)
            {
                frame[i + 3] = len[i];
            }

            for (i = 0; i < addr.Length; i++)
            {
                frame[len.Length + 3 + i] = addr[i];
            }

            return SND_UD_MAN(frame);
        }



        /// <summary>
        /// Sends a2 0f 02, the address bytes, then the data through SND_UD, so it succeeds on an
        /// 0xE5 acknowledgement.
        /// </summary>
        public bool FlashWrite(byte[] data, byte[] addr)
        {
            int i;

            byte[] frame = null;

            frame = new byte[data.Length + 3 + addr.Length];

            frame[0] = 0xa2;
            frame[1] = 0x0f;
            frame[2] = 0x02;
            for (i = 0; i < addr.Length; i++)
            {
                frame[i + 3] = addr[i];
            }

            for (i = 0; i < data.Length; i++)
            {
                frame[addr.Length + 3 + i] = data[i];
            }

            return SND_UD(frame);
        }


        /// <summary>
        /// Like FlashRead, but the third byte is 0x00: a1 0f 00, length, address. DeviceWriteSafe
        /// calls it with a one-byte length of 0x80 and a four-byte little-endian address.
        /// </summary>
        public bool DeviceRead(byte[] addr, byte[] len)
        {
            int i;

            byte[] frame = null;

            frame = new byte[len.Length + 3 + addr.Length];

            frame[0] = 0xa1;
            frame[1] = 0x0f;
            frame[2] = 0x00;
            for (i = 0; i < len.Length; i++)
            {
                frame[i + 3] = len[i];
            }

            for (i = 0; i < addr.Length; i++)
            {
                frame[len.Length + 3 + i] = addr[i];
            }

            return SND_UD_MAN(frame);
        }

        /// <summary>
        /// Sends a fixed long frame with user data a2 0f 03 and waits for 0xE5. L is 5: C, A and
        /// those three bytes.
        /// </summary>
        public bool DeviceErase(byte[] buf, int address, int count)
        {
            byte[] frame = null;

            frame = new byte[11];

            frame[0] = 0x68;
            frame[1] = 0x05;
            frame[2] = 0x05;
            frame[3] = 0x68;
            frame[4] = C_field(0x53);
            frame[5] = A_field;
            frame[6] = 0xa2;
            frame[7] = 0x0f;
            frame[8] = 0x03;
            frame[9] = GetCS(frame, 4, 5);
            frame[10] = 0x16;

            return SendFrameAndWaitAck(frame);
        }


        /// <summary>Writes request on Device and expects ACK on the output.</summary>
        /// <param name="data">An array of bytes to write</param>
        /// <param name="addr">4 byte address</param>
        public bool DeviceWriteSafe(byte[] data, byte[] addr)
        {
            int remaininig_length;
            int current_address;
            int i, j;

            bool ret;


            byte[] frame = null;

            byte[] b0 = null;
            byte[] b1 = null;
            byte[] b2 = null;
            byte[] b3 = null;

            ret = true;

            // Works on the 0x200-byte block that holds the start address: address is the start
            // rounded down to a multiple of 0x200 within the low 16 bits. Example: 0x1234 gives
            // block 0x1200, so the four 0x80-byte pages at 0x1200, 0x1280, 0x1300 and 0x1380 are
            // read, patched and written back in full.
            int startAddr = Bin2Int(addr);
            int address = startAddr & 0xFE00;
            startAddr = startAddr & 0xFFFF;

            //Read page 0
            ret &= DeviceRead(Int32_Bin((uint)(address)), Int8_Bin(0x80));
            // Each page is read with DeviceRead and taken from the reply by GetManData. Any
            // failure returns false before anything is written.
            ret &= GetManData();
            if (ret == false)
            {
                return ret;
            }
            else
            {
                b0 = __data;
            }

            //Read page 1
            ret &= DeviceRead(Int32_Bin((uint)(address + 0x80)), Int8_Bin(0x80));
            ret &= GetManData();
            if (ret == false)
            {
                return ret;
            }
            else
            {
                b1 = __data;
            }


            //Read page 2
            ret &= DeviceRead(Int32_Bin((uint)(address + 0x100)), Int8_Bin(0x80));
            ret &= GetManData();
            if (ret == false)
            {
                return ret;
            }
            else
            {
                b2 = __data;
            }


            //Read page 3
            ret &= DeviceRead(Int32_Bin((uint)(address + 0x180)), Int8_Bin(0x80));
            ret &= GetManData();
            if (ret == false)
            {
                return ret;
            }
            else
            {
                b3 = __data;
            }


            // Only bytes that fall inside the block are copied; the last stage stops at address +
            // 0x200.
            remaininig_length = data.Length;

            j = 0;
            // i is the offset inside the current page, and current_address is the absolute address
            // being written. Each stage below takes over where the previous one stopped and
            // restarts i at 0 on crossing a page boundary.
            i = (startAddr % 0x80);
            current_address = startAddr;
            // Example: a start of 0x1234 with 4 bytes sets i to 0x34 and patches b0[0x34] to
            // b0[0x37]. A start of 0x127E with 4 bytes patches b0[0x7E] and b0[0x7F], then resets
            // i and patches b1[0] and b1[1].
            if (current_address >= address &&
                current_address < address + 0x80 &&
                remaininig_length > 0)
            {
                while (current_address - address < 0x80 && remaininig_length > 0)
                {
                    b0[i] = data[(j)];
                    remaininig_length--;
                    j++;
                    current_address++;
                    i++;
                }
                if (current_address >= address + 0x80 &&
                    current_address < address + 0x100 &&
                    remaininig_length > 0)
                {
                    i = 0;
                }
            }
            if (current_address >= address + 0x80 &&
                current_address < address + 0x100 &&
                remaininig_length > 0)
            {
                while (current_address - address < 0x100 && remaininig_length > 0)
                {
                    b1[i] = data[(j)];
                    remaininig_length--;
                    j++;
                    current_address++;
                    i++;
                }
                if (current_address >= address + 0x100 &&
                    current_address < address + 0x180 &&
                    remaininig_length > 0)
                {
                    i = 0;
                }
            }
            if (current_address >= address + 0x100 &&
                current_address < address + 0x180 &&
                remaininig_length > 0)
            {
                while (current_address - address < 0x180 && remaininig_length > 0)
                {
                    b2[i] = data[(j)];
                    remaininig_length--;
                    j++;
                    current_address++;
                    i++;
                }
                if (current_address >= address + 0x180 &&
                    current_address < address + 0x200 &&
                    remaininig_length > 0)
                {
                    i = 0;
                }
            }
            if (current_address >= address + 0x180 &&
                current_address < address + 0x200 &&
                remaininig_length > 0)
            {
                while (current_address - address < 0x200 && remaininig_length > 0)
                {
                    b3[i] = data[(j)];
                    remaininig_length--;
                    j++;
                    current_address++;
                    i++;
                }
            }


            // Each page goes back as a2 0f 00, its four-byte little-endian address and all its
            // bytes, sent through SND_UD. A failed write returns at once, and pages already
            // written stay written.
            addr = Int32_Bin((uint)(address));
            frame = new byte[b0.Length + 3 + addr.Length];
            frame[0] = 0xa2;
            frame[1] = 0x0f;
            frame[2] = 0x00;
            for (i = 0; i < addr.Length; i++)
            {
                frame[i + 3] = addr[i];
            }

            for (i = 0; i < b0.Length; i++)
            {
                frame[addr.Length + 3 + i] = b0[i];
            }

            ret &= SND_UD(frame);

            if (ret == false)
            {
                return ret;
            }



            //b1
            addr = Int32_Bin((uint)(address + 0x80));
            frame = new byte[b1.Length + 3 + addr.Length];
            frame[0] = 0xa2;
            frame[1] = 0x0f;
            frame[2] = 0x00;
            for (i = 0; i < addr.Length; i++)
            {
                frame[i + 3] = addr[i];
            }

            for (i = 0; i < b1.Length; i++)
            {
                frame[addr.Length + 3 + i] = b1[i];
            }

            ret &= SND_UD(frame);

            if (ret == false)
            {
                return ret;
            }

            //b2
            addr = Int32_Bin((uint)(address + 0x100));
            frame = new byte[b2.Length + 3 + addr.Length];
            frame[0] = 0xa2;
            frame[1] = 0x0f;
            frame[2] = 0x00;
            for (i = 0; i < addr.Length; i++)
            {
                frame[i + 3] = addr[i];
            }

            for (i = 0; i < b2.Length; i++)
            {
                frame[addr.Length + 3 + i] = b2[i];
            }
            ret &= SND_UD(frame);

            if (ret == false)
            {
                return ret;
            }



            //b3
            addr = Int32_Bin((uint)(address + 0x180));
            frame = new byte[b3.Length + 3 + addr.Length];
            frame[0] = 0xa2;
            frame[1] = 0x0f;
            frame[2] = 0x00;
            for (i = 0; i < addr.Length; i++)
            {
                frame[i + 3] = addr[i];
            }

            for (i = 0; i < b3.Length; i++)
            {
                frame[addr.Length + 3 + i] = b3[i];
            }

            ret &= SND_UD(frame);

            return ret;

        }


        /// <summary>Writes request on Device and expects ACK on the output.</summary>
        /// <param name="data">An array of bytes to write</param>
        /// <param name="addr">4 byte address</param>
        public bool DeviceWrite(byte[] data, byte[] addr)
        {
            int i;

            int address;
            int local_length;
            byte[] local_data = null;

            bool ret;
            ret = true;



            byte[] frame = null;

            // Addresses 0x1000 to 0x10FF are written in at most two parts split at 0x1080, so no
            // frame crosses that boundary or goes past 0x10FF. Any other address is written in one
            // frame. Example: 0x1070 with 32 bytes sends 16 bytes at 0x1070, then 16 at 0x1080.
            address = Bin2Int(addr);
            if (address >= 0x1000 && address <= 0x10ff)
            {
                if (address <= 0x107f)
                {
                    // 128-(a-4096)
                    if (address + data.Length - 1 > 0x107f)
                    {
                        // local_length is the room left below 0x1080: 0x1080 - 0x1070 = 16.
                        local_length = 0x1080 - address;
                        frame = new byte[addr.Length + 3 + local_length];
                    }
                    else
                    {
                        local_length = data.Length;
                        frame = new byte[addr.Length + 3 + data.Length];
                    }

                    frame[0] = 0xa2;
                    frame[1] = 0x0f;
                    frame[2] = 0x00;

                    for (i = 0; i < addr.Length; i++)
                    {
                        frame[i + 3] = addr[i];
                    }

                    for (i = 0; i < local_length; i++)
                    {
                        frame[addr.Length + 3 + i] = data[i];
                    }

                    // The caller's addr array is overwritten here and holds 0x1080 afterwards; it
                    // must have at least four bytes.
                    addr[0] = 0x80;
                    addr[1] = 0x10;
                    addr[2] = 0x00;
                    addr[3] = 0x00;
                    address = 0x1080;

                    // The second part is sent even if this one failed; ret carries both results.
                    ret &= SND_UD(frame);

                    local_data = new byte[data.Length - local_length];
                    for (i = 0; i < (local_data.Length); i++)
                    {
                        local_data[i] = data[local_length + i];
                    }

                    // Nothing left means the data fitted below 0x1080.
                    if (local_data.Length == 0)
                    {
                        return ret;
                    }

                    data = local_data;
                }

                // a-4096 <= 255                       
                if (address <= 0x10ff)
                {
                    // 256-(a-4096) < n
                    if (address + data.Length > 0x1100)
                    {
                        // The second part is cut at 0x1100; bytes beyond it are not sent.
                        local_length = 0x1100 - address;
                        frame = new byte[addr.Length + 3 + local_length];
                    }
                    else
                    {
                        local_length = data.Length;
                        frame = new byte[addr.Length + 3 + local_length];
                    }

                    frame[0] = 0xa2;
                    frame[1] = 0x0f;
                    frame[2] = 0x00;

                    for (i = 0; i < addr.Length; i++)
                    {
                        frame[i + 3] = addr[i];
                    }

                    for (i = 0; i < local_length; i++)
                    {
                        frame[addr.Length + 3 + i] = data[i];
                    }

                    ret &= SND_UD(frame);
                }
            }
            else
            {
                // Outside that range, all the data goes in one a2 0f 00 frame after the given
                // address bytes.
                frame = new byte[data.Length + 3 + addr.Length];

                frame[0] = 0xa2;
                frame[1] = 0x0f;
                frame[2] = 0x00;
                for (i = 0; i < addr.Length; i++)
                {
                    frame[i + 3] = addr[i];
                }

                for (i = 0; i < data.Length; i++)
                {
                    frame[addr.Length + 3 + i] = data[i];
                }

                ret &= SND_UD(frame);
            }
            return ret;

        }

        #region DIB/VIB




        /// <summary>
        /// Compares the current record's DIF and DIFE chain with the wanted storage number,
        /// tariff, subunit and function (rsp_udd), then the VIF bytes with vib
        /// under mask. A negative selector skips that part. Every wanted bit must be used up by the
        /// DIFEs present.
        /// </summary>
        public bool CurrentHeaderMatch(int storage_number, int tariff, int subunit, int rsp_udd, byte[] vib, byte[] mask)
        {
            bool ret;

            int pos = 0;

            ret = true;


            // Bit 0 of storage_number is compared with DIF bit 0x40, and the remaining bits go to
            // the DIFEs below. Example: storage 5 (binary 101) needs DIF bit 0x40 set and, after
            // the shift to 2, a first DIFE whose low nibble is 2. __dibvib must not be empty,
            // since index 0 is read directly.
            if (storage_number > -1)
            {
                if (ret)
                {
                    if ((__dibvib[pos] & 0x40) == ((storage_number & 0x01) << 6))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }



            // Shifting -1 keeps it at -1, so a skipped storage number stays skipped.
            storage_number >>= 1;


            if (ret)
            {
                // The DIF function bits 0x30 are compared with rsp_udd on every call; a negative
                // rsp_udd compares as 0x30.
                if ((__dibvib[pos] & 0x30) == ((rsp_udd & 0x30)))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }

            byte mask_dif;



            // Only the DIFE bit groups whose selector is non-negative take part: 0x0F for storage,
            // 0x30 for tariff, 0x40 for subunit.
            mask_dif = 0;
            if (storage_number > -1)
            {
                mask_dif |= (0x0F);
            }
            if (tariff > -1)
            {
                mask_dif |= (0x30);
            }
            if (subunit > -1)
            {
                mask_dif |= (0x40);
            }

            byte wanted_dife;

            // Each DIFE takes the next 4 storage bits, 2 tariff bits and 1 subunit bit of the
            // wanted values, which are shifted down as they are used. The first mismatch returns
            // false.
            while (pos + 1 < __dibvib.Length && (__dibvib[pos] & 0x80) != 0)
            {
                pos++;

                wanted_dife = (byte)(storage_number & 0x0f);
                storage_number >>= 4;

                wanted_dife |= (byte)((tariff & 0x03) << 4);
                tariff >>= 2;


                wanted_dife |= (byte)((subunit & 0x01) << 6);
                subunit >>= 1;

                if (ret)
                {
                    if ((__dibvib[pos] & mask_dif) == (wanted_dife & mask_dif))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                if (ret == false)
                {
                    return false;
                }
            }

            // Wanted bits not used up by the DIFEs present make the match fail: tariff 2 against a
            // record with no DIFE leaves tariff at 2 and returns false. Negative selectors stay
            // negative and pass.
            if ((ret) && storage_number <= 0 && tariff <= 0 && subunit <= 0)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            if (ret)
            {
                // pos moves from the last DIF or DIFE to the first VIF byte.
                pos++;

                // The VIF part is compared only when vib is non-empty and mask has the same
                // length; otherwise the header result stands.
                if (vib.Length > 0 && vib.Length == mask.Length)
                {
                    int mask_pos;
                    mask_pos = 0;

                    // The first byte that does not match ends the comparison.
                    while ((ret && pos < __dibvib.Length && mask_pos < vib.Length))
                    {
                        // A 0x7E in vib ends the comparison with success, whatever VIF bytes
                        // follow.
                        if (vib[mask_pos] == 0x7E)
                        {
                            // search any
                            return ret;
                        }
                        if ((__dibvib[pos] & mask[mask_pos]) == (vib[mask_pos] & mask[mask_pos]))
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                        pos++;
                        mask_pos++;
                    }


                    // Both the record's VIF bytes and vib must be used up exactly, so a record
                    // with an extra VIFE fails against a one-byte vib.
                    if (ret && pos == __dibvib.Length && mask_pos == vib.Length)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }

                }
            }
            return ret;
        }

        /// <summary>
        /// Compares a wanted DIF/DIFE/VIF/VIFE sequence in value, under mask, with __dibvib. DIF
        /// and DIFE bytes are matched in pairs, and extra DIFEs in __dibvib pass only when their
        /// bits outside ignore_mask are zero. When value or mask runs out, the result so far is
        /// returned; if __dibvib runs out first, the result is false. Example: value {0x04, 0x13},
        /// mask {0x7F, 0xFF} and ignore_mask 0x0F accept {0x84, 0x01, 0x13}.
        /// </summary>
        public bool CheckDibVib(byte[] value, byte[] mask, byte ignore_mask)
        {
            // Inverted, so that set bits mark the DIFE bits that must be zero.
            ignore_mask = (byte)~ignore_mask;

            int value_pos;
            int dibvib_pos;

            bool ret = true;



            value_pos = 0;
            dibvib_pos = 0;

            // An empty value, mask or __dibvib gives false.
            if (value.Length <= value_pos ||
                mask.Length <= value_pos ||
                __dibvib.Length <= dibvib_pos)
            {
                return false;
            }



            // Remembers whether the record's DIF has extensions at all; the DIFE-skipping steps
            // below run only then.
            bool ignore_first_extension = ((__dibvib[dibvib_pos] & 0x80) != 0);


            // Walks the DIF and DIFE bytes while both sides have the extension bit set.
            while (((__dibvib[dibvib_pos] & 0x80) != 0) &&
                    (value[value_pos] & 0x80) != 0)
            {
                if (ret)
                {
                    if ((__dibvib[dibvib_pos] & mask[value_pos]) == (value[value_pos] & mask[value_pos]))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }

                value_pos++;
                dibvib_pos++;

                if ((value_pos < value.Length) &&
                    (value_pos < mask.Length) &&
                    (dibvib_pos >= __dibvib.Length))
                {
                    return false;
                }

                if (value_pos >= value.Length ||
                    value_pos >= mask.Length ||
                    dibvib_pos >= __dibvib.Length)
                {
                    return ret;
                }
            }



            // value still expects a DIFE but the record has none, so they cannot match.
            if (((__dibvib[dibvib_pos] & 0x80) == 0) &&
                ((value[value_pos] & 0x80) != 0))
            {

                return false;
            }


            // Compares the last DIF or DIFE byte of value with the current byte of the record.
            if (ret)
            {
                if ((__dibvib[dibvib_pos] & mask[value_pos]) == (value[value_pos] & mask[value_pos]))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }

            value_pos++;
            dibvib_pos++;

            if ((value_pos < value.Length) &&
                (value_pos < mask.Length) &&
                (dibvib_pos >= __dibvib.Length))
            {
                return false;
            }

            if (value_pos >= value.Length ||
                value_pos >= mask.Length ||
                dibvib_pos >= __dibvib.Length)
            {
                return ret;
            }




            // DIFEs that the record has beyond those in value are passed over here, each checked
            // against the inverted ignore_mask.
            while ((__dibvib[dibvib_pos - 1] & 0x80) != 0 &&
                    (__dibvib[dibvib_pos] & 0x80) != 0 &&
                    ignore_first_extension)
            {
                if (ret)
                {
                    if ((__dibvib[dibvib_pos] & ignore_mask) == 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                dibvib_pos++;

                if (dibvib_pos >= __dibvib.Length)
                {
                    return false;
                }
            }

            if ((__dibvib[dibvib_pos - 1] & 0x80) != 0 &&
                    (__dibvib[dibvib_pos] & 0x80) == 0 &&
                    ignore_first_extension)
            {
                if (ret)
                {
                    if ((__dibvib[dibvib_pos] & ignore_mask) == 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                dibvib_pos++;

                if (dibvib_pos >= __dibvib.Length)
                {
                    return false;
                }
            }

            // VIF and VIFE bytes are then compared in pairs while both carry the extension bit,
            // and the last pair once more below.
            while (((__dibvib[dibvib_pos] & 0x80) != 0) &&
                    ((value[value_pos] & 0x80) != 0))
            {
                if (ret)
                {
                    if ((__dibvib[dibvib_pos] & mask[value_pos]) == (value[value_pos] & mask[value_pos]))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }

                value_pos++;
                dibvib_pos++;

                if ((value_pos < value.Length) &&
                    (value_pos < mask.Length) &&
                    (dibvib_pos >= __dibvib.Length))
                {
                    return false;
                }

                if (value_pos >= value.Length ||
                    value_pos >= mask.Length ||
                    dibvib_pos >= __dibvib.Length)
                {
                    return ret;
                }
            }

            if (ret)
            {
                if ((__dibvib[dibvib_pos] & mask[value_pos]) == (value[value_pos] & mask[value_pos]))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }



            return ret;

        }

        /// <summary>
        /// Starts record parsing at index 19, the first byte after the start bytes, C, A, CI and
        /// the 12-byte fixed header, and reads the first record. A reply of 21 bytes or fewer has
        /// no records, and __dibvib and __data are cleared.
        /// </summary>
        public bool FindFirstDibVib()
        {
            bool ret;


            if (rx_length > 21)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            if (ret)
            {
                find_index = 19;
                ret = FindNextDibVib();
            }
            else
            {
                __dibvib = new byte[0];
                __data = new byte[0];
            }


            return ret;
        }



        /// <summary>
        /// Copies rx_frame[8] through rx_frame[rx_length - 3] into __data. This drops the start
        /// bytes, C, A, CI and the byte at index 7 in front, and the checksum and stop byte at the
        /// end. A reply of 10 bytes or fewer leaves __data empty and returns false. Example: a
        /// 15-byte reply gives 5 bytes, indices 8 to 12.
        /// </summary>
        public bool GetManData()
        {
            int i;

            bool ret;


            if (rx_length > 10)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            __data = new byte[0];


            if (ret)
            {
                __data = new byte[rx_length - 10];
                for (i = 0; i < __data.Length; i++)
                {
                    __data[i] = rx_frame[i + 8];
                }
            }
            return ret;
        }


        /// <summary>
        /// Parses one data record at find_index: DIF and DIFEs, VIF and VIFEs, then the data whose
        /// length the DIF gives. It stores them in __dibvib and __data and leaves find_index on the
        /// next record. Example: bytes 04 13 10 27 00 00 at index 19 give __dibvib {0x04, 0x13},
        /// __data {0x10, 0x27, 0x00, 0x00} and find_index 25. Returns false when the records are
        /// used up or one does not fit before the checksum.
        /// </summary>
        public bool FindNextDibVib()
        {
            int dif_pos, difx_pos, next_pos;
            int length_code;
            bool ret;


            // rx_length - 2 is the checksum index, so a record must start before it.
            if (find_index < rx_length - 2)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            if (ret)
            {

                dif_pos = find_index;

                // A byte with bit 0x80 set is followed by another extension; the increment after
                // the loop steps over the last one.
                while (((rx_frame[find_index] & 0x80) != 0) &&
                    find_index < rx_length - 2)
                {
                    find_index++;
                }
                find_index++;
                difx_pos = find_index;

                // The same walk over the VIF and its VIFEs; next_pos then points at the first data
                // byte.
                while (((rx_frame[find_index] & 0x80) != 0) &&
                    find_index < rx_length - 2)
                {
                    find_index++;
                }
                find_index++;

                next_pos = find_index;



                // The data length comes from the low DIF nibble minus 1. Nibbles 1..4 give 1..4
                // bytes, 5 gives 4, 6 gives 6, 7 gives 8, 8 gives none, 9..C give 1..4, D gives a
                // length byte and that many bytes, and E gives 6. Nibbles 0 and F take no data.
                length_code = (rx_frame[dif_pos] & 0x0f);
                length_code--;


                switch (length_code)
                {
                    case 0x00:
                    case 0x08:
                        find_index++;
                        break;
                    case 0x01:
                    case 0x09:
                        find_index += 2;
                        break;
                    case 0x02:
                    case 0x0a:
                        find_index += 3;
                        break;
                    case 0x03:
                    case 0x0b:
                        find_index += 4;
                        break;
                    case 0x04:
                        find_index += 4;
                        break;
                    case 0x05:
                        find_index += 6;
                        break;
                    case 0x06:
                        find_index += 8;
                        break;
                    case 0x07:
                        break;
                    case 0x0c:
                        {
                            // For the variable-length case, the length byte at next_pos is taken
                            // as the data size and must be below 0xBF. Data is copied starting at
                            // that length byte, so it holds the length byte and the data after it.
                            if (rx_frame[next_pos] < 0xbf)
                            {
                                ret = true;
                            }
                            else
                            {
                                ret = false;
                            }

                            find_index += rx_frame[next_pos] + 1;
                            break;
                        }
                    case 0x0d:
                        find_index += 6;
                        break;
                }

                // A record whose data would run into the checksum fails; a record ending right
                // before the checksum is kept.
                if (find_index > rx_length - 2)
                {
                    ret = false;
                }

                if (ret == false)
                {
                    // find_index jumps to rx_length, so every later call returns false.
                    find_index = rx_length;
                    __dibvib = new byte[0];
                    __data = new byte[0];
                    return ret;
                }

                __dibvib = new byte[next_pos - dif_pos];
                Array.Copy(rx_frame, dif_pos, __dibvib, 0, next_pos - dif_pos);

                __data = new byte[find_index - next_pos];
                Array.Copy(rx_frame, next_pos, __data, 0, find_index - next_pos);
            }
            else
            {
                __dibvib = new byte[0];
                __data = new byte[0];
            }


            return ret;
        }



        #endregion

        #region New functions

        /// <summary>
        /// Sends a one-byte SND_UD whose CI selects the new rate: 0xB8 for 300 up to 0xBF for
        /// 38400, and 0xBB, the 2400 code, for unlisted rates. It tries first at the current rate,
        /// then at 38400, 19200, 9600, 4800, 2400, 1200, 600 and 300 until one is acknowledged.
        /// Finally it switches the port to new_baudrate, or to 2400 for an unlisted rate. Returns
        /// true when any attempt got an 0xE5.
        /// </summary>
        public bool ChangeBaudrate(int new_baudrate)
        {
            byte[] frame = null;

            bool ret;

            frame = null;
            frame = new byte[1];
            frame[0] = 0xbb;

            if (new_baudrate == 300)
            {
                frame[0] = 0xb8;
            }
            else if (new_baudrate == 600)
            {
                frame[0] = 0xb9;
            }
            else if (new_baudrate == 1200)
            {
                frame[0] = 0xba;
            }
            else if (new_baudrate == 2400)
            {
                frame[0] = 0xbb;
            }
            else if (new_baudrate == 4800)
            {
                frame[0] = 0xbc;
            }
            else if (new_baudrate == 9600)
            {
                frame[0] = 0xbd;
            }
            else if (new_baudrate == 19200)
            {
                frame[0] = 0xbe;
            }
            else if (new_baudrate == 38400)
            {
                frame[0] = 0xbf;
            }

            // While ret is true, no attempt has been acknowledged yet; the first acknowledged
            // SND_UD clears it and skips the remaining rates.
            ret = true;

            // Each attempt is a full SND_UD with its own retries, and each one flips the send
            // frame count bit.
            if (ret) if (SND_UD(frame)) ret = false;


            if (ret)
            {
                serialPort.BaudRate = 38400;

                if (SND_UD(frame)) ret = false;
            }

            if (ret)
            {
                serialPort.BaudRate = 19200;

                if (SND_UD(frame)) ret = false;
            }

            if (ret)
            {
                serialPort.BaudRate = 9600;

                if (SND_UD(frame)) ret = false;
            }

            if (ret)
            {
                serialPort.BaudRate = 4800;

                if (SND_UD(frame)) ret = false;
            }

            if (ret)
            {
                serialPort.BaudRate = 2400;

                if (SND_UD(frame)) ret = false;
            }

            if (ret)
            {
                serialPort.BaudRate = 1200;

                if (SND_UD(frame)) ret = false;
            }

            if (ret)
            {
                serialPort.BaudRate = 600;

                if (SND_UD(frame)) ret = false;
            }

            if (ret)
            {
                serialPort.BaudRate = 300;

                if (SND_UD(frame)) ret = false;
            }


            // The port is switched to the requested rate whether or not any attempt was
            // acknowledged.
            if (new_baudrate == 300)
            {
                serialPort.BaudRate = new_baudrate;
            }
            else if (new_baudrate == 600)
            {
                serialPort.BaudRate = new_baudrate;
            }
            else if (new_baudrate == 1200)
            {
                serialPort.BaudRate = new_baudrate;
            }
            else if (new_baudrate == 2400)
            {
                serialPort.BaudRate = new_baudrate;
            }
            else if (new_baudrate == 4800)
            {
                serialPort.BaudRate = new_baudrate;
            }
            else if (new_baudrate == 9600)
            {
                serialPort.BaudRate = new_baudrate;
            }
            else if (new_baudrate == 19200)
            {
                serialPort.BaudRate = new_baudrate;
            }
            else if (new_baudrate == 38400)
            {
                serialPort.BaudRate = new_baudrate;
            }
            else
            {
                serialPort.BaudRate = 2400;
            }



            // The search flag is inverted into the result: true once an attempt was acknowledged.
            if (ret)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Only the disposing path closes the port, and an instance from the designer constructor
        /// has none. There is no finalizer, so an instance that is never disposed keeps the port
        /// open.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

            if (disposing && serialPort != null)
            {
                ClosePort();
            }
        }


        /// <summary>
        /// Closes the port through Dispose(true) and tells the runtime not to finalize this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
