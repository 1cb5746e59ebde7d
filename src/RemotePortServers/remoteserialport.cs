/*
 * Offers one set of Remote* calls over three kinds of link, chosen by the constructor used: this
 * port used directly, a port reached through a RemoteObject proxy over a TCP remoting channel, or
 * a Coronis radio link carried by an inner 9600-baud SerialPort. Each Remote* member branches on
 * the _IsTransparentMedium and _IsRemote flags, and incoming data is announced through
 * RemoteDataReceived, raised by DataReceived, a poll timer or the Coronis frame parser. For
 * Coronis, RemoteWrite wraps the payload with coronisFrame and sends it through
 * mediumInterface_CoronisSendFrame, which waits for the acknowledgement that
 * mediumInterface_coronis_wait_ack signals. That handler queues payloads into
 * coronis_received_data for RemoteRead, and the coronisDataReady semaphore guards the receive
 * buffer and ack counter the two share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Timers;
using System.IO.Ports;
using System.Threading;


namespace RemotePortServers
{
    /// <summary>
    /// Same signature as SerialDataReceivedEventHandler, but every raiser in this class except the
    /// local DataReceived path passes null for e, so subscribers must not rely on the event args.
    /// </summary>
    public delegate void RemoteDataReceivedHandler(object sender, System.IO.Ports.SerialDataReceivedEventArgs e);
    /// <summary>
    /// Carries an outgoing write in transparent mode; raise_mediumInterface_Write calls whichever
    /// handler the constructor attached.
    /// </summary>
    internal delegate void mediumInterfaceWriteHandler(object sender, byte[] buffer, int offset, int count);

    public class RemoteSerialPort : SerialPort
    {
        //utilizados em todas as opções
        private Semaphore coronisDataReady = new Semaphore(1, 1);
        /// <summary>
        /// Set only by the transparent constructor; when true, the Remote* members work on
        /// mediumInterface and the Coronis queues instead of this port.
        /// </summary>
        private Boolean _IsTransparentMedium = false;
        /// <summary>
        /// Holds the value returned by the remote RemoteOpen call and is cleared by RemoteClose;
        /// read by IsRemoteOpen only in remote mode.
        /// </summary>
        private Boolean _IsRemoteOpen;
        /// <summary>
        /// Set by the remote constructor or the IsRemote setter; most Remote* members test the
        /// transparent flag first, but RemoteDiscardInBuffer and RemoteDiscardOutBuffer test this
        /// one first.
        /// </summary>
        private Boolean _IsRemote = false;
        
        //utilizados somente em remoto
        private System.Timers.Timer aTimer;
        /// <summary>
        /// Points at this instance; set by the remote and transparent constructors and used by the
        /// timer handler and the Coronis receive handler to raise RemoteDataReceived.
        /// </summary>
        private RemoteSerialPort self;
        /// <summary>
        /// Sent together with PortName on every remote call.
        /// </summary>
        private String SelfURL;
        /// <summary>
        /// Raw address bytes; its length picks the frame type in coronisInterface_Write: exactly 6,
        /// a larger multiple of 6, or anything else.
        /// </summary>
        private Byte[] remoteAddress;
        

        public Boolean IsRemote
        {
            // True for both remote and transparent instances, while the setter changes only
            // _IsRemote.
            get { return _IsRemote || _IsTransparentMedium; }
            set { _IsRemote = value; }
        }
        

        public event RemoteDataReceivedHandler RemoteDataReceived;

        #region Remote Constructor

        /// <summary>
        /// Runs every 100 ms on a timer thread and asks the server whether data waits for this port
        /// and URL; a true answer raises RemoteDataReceived with null args.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {            
            if (self.pRemoteObject.GetEvRead(self.PortName, self.SelfURL))
                self.raise_RemoteDataReceived(source, null);
        }


        /// <summary>
        /// Remote mode: builds a TCP client channel and a RemoteObject proxy, then starts polling
        /// the server for data.
        /// </summary>
        public RemoteSerialPort(String objectUrl)
        {
            _IsRemote = true;
            WellKnownClientTypeEntry remoteTypeEntry;
            self = this;
            SelfURL = objectUrl;
            // An empty channel name lets each port register a channel of its own; the client type
            // is registered once for the process.
            clientChannel = new TcpChannel(new Hashtable { { "name", "" } }, null, null);
            // The second argument turns off channel security for this registration.
            ChannelServices.RegisterChannel(clientChannel, false);
            remoteTypeEntry = new WellKnownClientTypeEntry(typeof(RemoteObject), objectUrl);
            // Because the type is registered only for the first URL seen, later instances made
            // with another URL still get a proxy to that first URL.
            if (RemotingConfiguration.IsWellKnownClientType(typeof(RemoteObject)) == null)
                RemotingConfiguration.RegisterWellKnownClientType(remoteTypeEntry);
            String myString;
            System.Runtime.Remoting.Messaging.IMessageSink messageSink = clientChannel.CreateMessageSink(objectUrl, null, out myString);
            // RemoteObject is registered as a well-known client type, so this new returns a proxy
            // that forwards calls to the registered URL.
            this.pRemoteObject = new RemoteObject();
            // Enabled right away, so polling begins at construction, before RemoteOpen is called.
            aTimer = new System.Timers.Timer(100);
            // Hook up the Elapsed event for the timer. 
            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);

            aTimer.AutoReset = true;
            aTimer.Enabled = true;
            
        }

        #endregion


        #region Transparent Constructor
        RemoteObject pRemoteObject;
        TcpChannel clientChannel;        

        /// <summary>
        /// Transparent mode: the inner port named by port carries framed traffic to the device at
        /// remote_address.
        /// </summary>
        public RemoteSerialPort(String medium, String port,Byte[] remote_address)
        {
            _IsTransparentMedium = true;
            coronisDataReady = new Semaphore(1, 1);
            remoteAddress = remote_address;
            self = this;
            // Only the medium names "Coronis" and "coronis" configure this port and attach the
            // read and write handlers; any other name leaves no write handler, so RemoteWrite then
            // sends nothing.
            mediumInterface = new SerialPort();
            mediumInterface.PortName = port;
            if (medium == "Coronis" || medium == "coronis")
            {
                coronis_wait_ack = new ManualResetEvent(false);
                coronis_wait = new ManualResetEvent(false);
                coronis_pending_responses_timeout = new ManualResetEvent(false);
                coronis_pending_responses = new Queue<byte>();
                coronis_pending_ack = 0;
                coronis_received_data = new Queue<byte>();
                // Empty arrays, not null, so the length checks in the frame parser and
                // CoronisClearFrame work before any byte has arrived.
                coronis_remote_address = new Byte[0];
                coronis_received = new Byte[0];

                mediumInterface.BaudRate = 9600;
                mediumInterface.ReadTimeout = 1000;
                mediumInterface.WriteTimeout = 1000;
                mediumInterface.DataBits = 8;
                mediumInterface.Parity = Parity.None;
                mediumInterface.Handshake = Handshake.None;
                mediumInterface.StopBits = StopBits.One;
                // Incoming bytes on the inner port go straight to the Coronis frame parser.
                mediumInterface.DataReceived += new SerialDataReceivedEventHandler(mediumInterface_coronis_wait_ack);
                this.mediumInterface_Write += new mediumInterfaceWriteHandler(coronisInterface_Write);
            }
        }

        private SerialPort mediumInterface;
        

        private event mediumInterfaceWriteHandler mediumInterface_Write;

        /// <summary>
        /// Copies the event to a local before testing it, so a handler removed between the test and
        /// the call cannot leave a null to invoke.
        /// </summary>
        protected void raise_mediumInterface_Write(System.Object sender, byte[] buffer, Int32 offset, Int32 count)
        {
            mediumInterfaceWriteHandler handler;
            handler = mediumInterface_Write;
            if (handler != null)
                handler(sender, buffer, offset, count);
        }

        #endregion

        #region Local Constructor
        /// <summary>
        /// Local mode: this instance is the physical port, and its own DataReceived is forwarded as
        /// RemoteDataReceived.
        /// </summary>
        public RemoteSerialPort()
        {
            coronisDataReady = new Semaphore(1, 1);
            _IsRemoteOpen = false;
            DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            // Mono never raises DataReceived, so waiting bytes are also handed on by polling. The
            // timer rearms itself only after a tick is done, so ticks never overlap, and stops
            // once the port is closed.
            pollTimer = new System.Timers.Timer(10);
            pollTimer.AutoReset = false;
            pollTimer.Elapsed += new ElapsedEventHandler(OnPollEvent);
        }

        private System.Timers.Timer pollTimer;

        /// <summary>
        /// Raises RemoteDataReceived with null args while bytes wait, so the same bytes can be
        /// announced again on later ticks until they are read.
        /// </summary>
        private void OnPollEvent(Object source, ElapsedEventArgs e)
        {
            if (IsOpen && BytesToRead > 0)
                raise_RemoteDataReceived(this, null);
            if (IsOpen)
                pollTimer.Start();
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            raise_RemoteDataReceived(sender, e);
        }
        #endregion

        #region Destroyer

        /// <summary>
        /// Base disposal sits in finally so the inner port and base resources are still released if
        /// stopping the timer or unregistering the channel throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && _IsRemote)
                {
                    aTimer.Enabled = false;
                    ChannelServices.UnregisterChannel(clientChannel);
                }
                if (disposing && _IsTransparentMedium)
                    mediumInterface.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion



        #region Operation

        #region Open


        /// <summary>
        /// In local mode the poll timer starts only here, so a port opened with plain Open() is
        /// never polled.
        /// </summary>
        public void RemoteOpen()
        {
            if (_IsTransparentMedium)
                mediumInterface.Open();
            else
            if (_IsRemote)
                _IsRemoteOpen=pRemoteObject.RemoteOpen(PortName, SelfURL);
            else
            {
                Open();
                // Local opens always leave RTS low and DTR high.
                RtsEnable = false;
                DtrEnable = true;
                pollTimer.Start();
            }
        }
        #endregion
        #region Close

        public void RemoteClose()
        {
            if (_IsTransparentMedium)
                mediumInterface.Close();
            else
            if (_IsRemote)
            {
                pRemoteObject.RemoteClose(PortName, SelfURL);
                _IsRemoteOpen = false;
            }
            else
                Close();
        }
        #endregion
        #region Discards

        /// <summary>
        /// Transparent mode empties only the decoded payload queue; bytes still in the inner port's
        /// buffer are left untouched.
        /// </summary>
        public void RemoteDiscardInBuffer()
        {
            if (_IsRemote)
            {
                pRemoteObject.RemoteDiscardInBuffer(PortName, SelfURL);
                // Nothing sets this new event, so the wait is a 125 ms pause after the remote
                // discard.
                ManualResetEvent wait = new ManualResetEvent(false);
                wait.WaitOne(125, true);
            }
            else
            if (this._IsTransparentMedium)
                coronis_received_data.Clear();
            else
                DiscardInBuffer();
        }
        public void RemoteDiscardOutBuffer()
        {
            if (_IsRemote) { }
            else
            if (this._IsTransparentMedium)
                mediumInterface.DiscardOutBuffer();
            else
                DiscardOutBuffer();
        }
        #endregion
        #region Transmissions

        /// <summary>
        /// Copies at most count bytes into buffer from offset and returns how many were copied.
        /// </summary>
        public int RemoteRead(byte[] buffer, Int32 offset, Int32 count)
        {
            if (_IsTransparentMedium)
            {
                // Clips count to the room left in buffer: with length 10, offset 4 and count 8,
                // count becomes 6.
                if ((offset + count) >= buffer.Length)
                    count = buffer.Length - offset;
                // Never waits for data: with an empty queue the result is 0.
                if (count > coronis_received_data.Count)
                    count = coronis_received_data.Count;
                for (int i = 0; i < count; i++)
                    buffer[offset + i] = coronis_received_data.Dequeue();                                
                return count;
            }
            else
            {
                if (_IsRemote)
                {
                    Byte[] result;
                    // Asks the server for at most the room left in buffer; the reply's actual
                    // length, which may be shorter, decides the return value.
                    if ((offset + count) < buffer.Length)
                    {
                        result = pRemoteObject.RemoteRead(PortName, SelfURL, count);
                    }
                    else
                    {
                        result = pRemoteObject.RemoteRead(PortName, SelfURL, buffer.Length - offset);
                    }
                    Array.Copy(result, 0, buffer, offset, result.Length);
                    return result.Length;
                }
                else
                    return Read(buffer, offset, count);
            }
        }

        public void RemoteWrite(byte[] buffer, Int32 offset, Int32 count)
        {
            if (_IsTransparentMedium)
            {
                raise_mediumInterface_Write(this, buffer, offset, count);
            }
            else
                if (_IsRemote)
                {
                    byte[] auxBuffer;
                    // The same clipping as in RemoteRead: only the bytes from offset to the end of
                    // buffer, at most count of them, are copied and sent.
                    if ((count + offset) < buffer.Length)
                        auxBuffer = new byte[count];
                    else
                        auxBuffer = new byte[buffer.Length - offset];
                    Array.Copy(buffer, offset, auxBuffer, 0, auxBuffer.Length);
                    pRemoteObject.RemoteWrite(PortName, SelfURL, auxBuffer);
                }
                else
                    Write(buffer, offset, count);
        }

        public Int32 RemoteBytesToRead
        {
            get
            {
                // Transparent mode counts only decoded payload bytes, not raw bytes waiting on the
                // inner port.
                if (_IsTransparentMedium)
                    return coronis_received_data.Count;
                else
                    if (_IsRemote)
                        return (pRemoteObject.RemoteBytesToRead(PortName, SelfURL));
                    else
                        return BytesToRead;
            }

        }
        #endregion
        #region MiscData

        public Boolean IsRemoteOpen
        {
            get 
            {

                // Remote mode reports the flag saved at RemoteOpen, not a fresh query to the
                // server.
                if (_IsTransparentMedium)
                    return mediumInterface.IsOpen;
                else
                    if (_IsRemote)
                        return (_IsRemoteOpen);
                    else
                        return (IsOpen);
            }
        }




        #endregion

        #endregion


        #region Data Received Handler
        /// <summary>
        /// Called from the DataReceived forwarder, the poll timer, the remote poll and the Coronis
        /// parser, so handlers may run on several threads.
        /// </summary>
        protected void raise_RemoteDataReceived(System.Object sender, SerialDataReceivedEventArgs e)
        {
            RemoteDataReceivedHandler handler;
            handler = RemoteDataReceived;
            if (handler != null)
                handler(sender, e);
        }

        #endregion

        #region Coronis Specific
        
        #region Coronis Operation

        #region CRC Calculation
        /// <summary>
        /// Bit-wise reflected CRC-16 with polynomial 0x8408 and initial value 0, run over
        /// last_index bytes starting at Frame[2], the length byte.
        /// </summary>
        public UInt32 __coronisFrameCRC(byte[] Frame, Int32 last_index)
        {
            UInt32 crc = 0; // Initial value
            for (int i = 0; i < last_index; ++i)
            {
                crc ^= Frame[i + 2];
                for (int j = 0; j < 8; ++j)
                    if ((crc & 1) != 0)
                    {
                        crc >>= 1;
                        crc ^= 0x8408;
                    }
                    else
                        crc >>= 1;
            }
            return crc;
        }
        public UInt32 coronisFrameCRC(byte[] Frame)
        {
            // Frame.Length - 5 leaves out the two leading bytes and the three trailing bytes (CRC
            // low, CRC high, terminator), so the CRC covers the length byte through the last data
            // byte.
            UInt32 crc = __coronisFrameCRC(Frame, Frame.Length - 5);
            return crc;
        }
        #endregion
        #region Create Frame

        /// <summary>
        /// Builds 0xFF, 0x02, length, cmd, data, variable, CRC low, CRC high, 0x03.
        /// </summary>
        public byte[] coronisFrame(byte cmd, byte[] data, byte[] variable)
        {
            byte[] frame = null;
            // Seven fixed bytes: two header bytes, length, command, two CRC bytes and the
            // terminator.
            frame = new byte[data.Length + variable.Length + 7];
            frame[0] = 0xFF;
            frame[1] = 2;
            // The length byte counts every byte after itself: an ack built with cmd 0x06 and two
            // empty arrays is 7 bytes long with frame[2] = 4, and its CRC covers bytes 2 and 3.
            frame[2] = (byte)(frame.Length - 3);
            frame[3] = cmd;
            for (int i = 0; i < data.Length; ++i)
                frame[i + 4] = data[i];
            for (int i = 0; i < variable.Length; ++i)
                frame[data.Length + 4 + i] = variable[i];
            UInt32 crc = coronisFrameCRC(frame);
            frame[frame.Length - 3] = (byte)(crc & 0xFF);
            frame[frame.Length - 2] = (byte)((crc >> 8) & 0xFF);
            frame[frame.Length - 1] = 3;
            return frame;
        }
        #endregion
        

        #region Send Frame
        public void coronisFrame_Footer(byte[] buffer)
        {

        }

        /// <summary>
        /// Sends one payload with up to three tries, each resent when the expected 0x21 reply does
        /// not arrive within 500 ms.
        /// </summary>
        public void coronisInterface_Write(object sender, byte[] buffer, Int32 offset, Int32 count)
        {
            byte[] pBuffer = null;
            // Takes at most count bytes from offset, clipped to the end of buffer.
            if ((count + offset) < buffer.Length)
                pBuffer = new byte[count];
            else
                pBuffer = new byte[buffer.Length - offset];
            Array.Copy(buffer, offset, pBuffer, 0, pBuffer.Length);
            byte[] _frame;
            byte[] aux; ;
            byte[] pData;
            byte[] auxData;
            ManualResetEvent Selfwait;
            byte[] auxVar=null;
            pData = null;
            Selfwait = null;
            auxData = null;
            aux = null;
            _frame = null;
            // A payload of 100 bytes or more is not sent at all.
            if (pBuffer.Length < 100)
            {               
                // Drops stale inbound bytes on the inner port before the exchange starts.
                mediumInterface.DiscardInBuffer();
                int trys = 0;

                do
                {
                    trys++;
                    // An address longer than 6 bytes and a multiple of 6 is split: the first six
                    // go in the data frame, and the rest are sent first in a 0x40 frame.
                    if (remoteAddress.Length > 6 && (remoteAddress.Length % 6) == 0)
                    {
                        auxVar = new byte[remoteAddress.Length - 6];
                        Array.Copy(remoteAddress, 6, auxVar, 0, remoteAddress.Length - 6);
                        pData = new byte[2];
                        pData[0] = (byte)0x07;
                        // Counts the extra addresses in sixes: an 18-byte address gives 12 extra
                        // bytes and a count of 2.
                        pData[1] = (byte)((remoteAddress.Length - 6) / 6);
                        _frame = coronisFrame(0x40, pData, auxVar);
                        coronis_pending_responses.Clear();
                        // The parser sets coronis_pending_responses_timeout once this 0x41 reply
                        // is matched and dequeued.
                        coronis_pending_responses.Enqueue((byte)0x41);
                        int trys2 = 0;
                        Boolean _error;
                        // Up to three sends, each followed by a 500 ms wait for the 0x41 reply;
                        // each send also retries internally until it is acknowledged.
                        do
                        {
                            trys2++;
                            coronis_pending_responses_timeout.Reset();
                            this.mediumInterface_CoronisSendFrame(3, _frame);
                            _error = coronis_pending_responses_timeout.WaitOne(500, true);
                        }
                        while (!_error && trys2 < 3);
                        // Nothing sets this event, so the wait is a fixed 1500 ms pause before the
                        // data frame is sent.
                        Selfwait = new ManualResetEvent(false);
                        Selfwait.Reset();
                        Selfwait.WaitOne(1500, true);
                        aux = new byte[6]; 
                        Array.Copy(remoteAddress, 0, aux, 0, 6);
                        _frame = this.coronisFrame(0x20, aux, pBuffer);
                    }
                    else
                        if (remoteAddress.Length == 6)
                        _frame = this.coronisFrame(0x20, remoteAddress, pBuffer);
                    else
                    {
                        // Without a usable address, command 0x28 is sent with six 0xFF bytes in
                        // the address slot.
                        auxData = new byte[6];
                        auxData[0] = 0xFF;
                        auxData[1] = 0xFF;
                        auxData[2] = 0xFF;
                        auxData[3] = 0xFF;
                        auxData[4] = 0xFF;
                        auxData[5] = 0xFF;
                        _frame = this.coronisFrame(0x28, auxData, pBuffer);
                    }
                    // Arms the parser for the 0x21 reply; the loop below ends when the reply
                    // arrives within 500 ms or after three tries.
                    coronis_pending_responses.Clear();
                    coronis_pending_responses.Enqueue(0x21);
                    coronis_pending_responses_timeout.Reset();
                    this.mediumInterface_CoronisSendFrame(3, _frame);                                        
                }
                while (!(coronis_pending_responses_timeout.WaitOne(500, true)) && trys < 3);
            }
        }
        
        /// <summary>
        /// Removes the first complete frame from coronis_received and keeps any bytes after it; if
        /// the head fails the same checks as mediumInterface_CoronisFrameCompleted, the whole
        /// buffer is dropped.
        /// </summary>
        public void CoronisClearFrame()
        {
            Int32 Index = 0;
            Boolean valid = false;
            if (Index < coronis_received.Length)
            {
                Boolean check = ((coronis_received[Index]) == 0xFF);
                Index++;
                if (Index < coronis_received.Length)
                {
                    check &= ((coronis_received[Index]) == 2);
                    Index++;
                    if (Index < coronis_received.Length)
                    {
                        check &= ((coronis_received[Index]) >= 4);
                        // A length byte L means a frame of L + 3 bytes, so L may be at most the
                        // buffer length minus 3.
                        check &= ((coronis_received[Index]) <= (coronis_received.Length - 3));
                        if (check)
                        {
                            UInt32 crc = __coronisFrameCRC(coronis_received, coronis_received[Index] - 2);
                            check &= ((crc & 0xFF) == coronis_received[Index + coronis_received[Index] - 2]);
                            check &= (((crc >> 8) & 0xFF) == coronis_received[Index + coronis_received[Index] - 1]);
                            Index += coronis_received[Index];
                            check &= ((coronis_received[Index]) ==3);
                            valid = check;
                        }
                    }
                }
            }
            if (valid)
            {
                // Index points at the 0x03 terminator, so one more step gives the first byte of
                // the next frame.
                Index++;
                byte[] aux = new byte[coronis_received.Length - Index];
                Array.Copy(coronis_received, Index, aux, 0, aux.Length);
                coronis_received = aux;
            }
            else
                coronis_received = new byte[0];
        }

        /// <summary>
        /// True only when the buffer starts with a whole frame whose header, length, CRC and
        /// terminator all check out; trailing bytes are allowed.
        /// </summary>
        public Boolean mediumInterface_CoronisFrameCompleted()
        {
            Int32 Index = 0;
            Boolean check;
            if (Index >= coronis_received.Length)
                return false;
            check = ((coronis_received[Index]) == 0xFF);
            Index++;
            if (Index >= coronis_received.Length)
                return false;
            check &= ((coronis_received[Index]) == 2);
            Index++;
            if (Index >= coronis_received.Length)
                return false;
            check &= ((coronis_received[Index]) >= 4);
            check &= ((coronis_received[Index]) <= (coronis_received.Length - 3));
            if (!check)
                return false;
            // With length byte L, the CRC covers L - 2 bytes from index 2, and its low and high
            // bytes sit at indexes L and L + 1; the terminator sits at L + 2.
            UInt32 crc = __coronisFrameCRC(coronis_received, coronis_received[Index] - 2);
            check &= ((crc & 0xFF) == coronis_received[Index + coronis_received[Index] - 2]);
            check &= (((crc >> 8) & 0xFF) == coronis_received[Index + coronis_received[Index] - 1]);
            Index += coronis_received[Index];
            check &= ((coronis_received[Index])==3);
            return check;
        }


        /// <summary>
        /// DataReceived handler of the inner port: appends the new bytes to coronis_received, then
        /// handles each complete frame at the head of the buffer until none is left.
        /// </summary>
        public void mediumInterface_coronis_wait_ack(object sender, SerialDataReceivedEventArgs e)
        {
            // Held for the whole pass so mediumInterface_CoronisSendFrame cannot clear the buffer
            // or the ack counter while frames are parsed.
            coronisDataReady.WaitOne();
            try
            {
                Int32 count = mediumInterface.BytesToRead;
                byte[] aux = new byte[count];
                mediumInterface.Read(aux, 0, count);
                Array.Resize(ref coronis_received, coronis_received.Length + count);
                Array.Copy(aux, 0, coronis_received, coronis_received.Length - count,count);            
                // Every branch removes the head frame, so the loop moves on to the next buffered
                // frame and stops at a partial or invalid one.
                while (mediumInterface_CoronisFrameCompleted())
                {
                    // An 0x06 frame while an ack is pending completes the send in
                    // mediumInterface_CoronisSendFrame by setting coronis_wait_ack.
                    if (coronis_pending_ack > 0 && coronis_received[3] == 0x6)
                    {
                        CoronisClearFrame();
                        coronis_wait.Reset();
                        // Nothing in this class sets coronis_wait, so each Reset and WaitOne(5)
                        // pair is a 5 ms pause.
                        coronis_wait.WaitOne(5, true);
                        coronis_pending_ack--;
                        coronis_wait_ack.Set();
                    }
                    else
                    {
                        // With no reply expected, frames are treated as unsolicited: data frames
                        // are queued, and any other frame that is not 0x06, 0x15 or 0x00 is
                        // acknowledged and dropped.
                        if (coronis_pending_responses.Count == 0)
                        {
                            if (coronis_received.Length > 13)
                            {
                                if (coronis_received[3] == 0x30 || coronis_received[3] == 0x34)
                                {
                                    // The six bytes after the command are the sender's address;
                                    // with length byte L, the payload is the L - 10 bytes starting
                                    // at index 10.
                                    coronis_remote_address = new byte[6];
                                    Array.Copy(coronis_received, 4, coronis_remote_address, 0, coronis_remote_address.Length);
                                    for (int i = 0; i < (coronis_received[2] - (coronis_remote_address.Length + 4)); i++)
                                        coronis_received_data.Enqueue(coronis_received[coronis_remote_address.Length + 4 + i]);
                                    CoronisClearFrame();
                                    coronis_wait.Reset();
                                    coronis_wait.WaitOne(5, true);
                                    byte[] _frame = coronisFrame(0x06, new byte[0], new byte[0]);
                                    mediumInterface.Write(_frame, 0, _frame.Length);
                                    coronis_wait.Reset();
                                    coronis_wait.WaitOne(5, true);
                                    self.raise_RemoteDataReceived(self, null);
                                    // Needed because the frame is already removed: the checks
                                    // below would otherwise read the next frame's bytes or an
                                    // empty buffer.
                                    continue;
                                }
                            }
                            // Byte 10 counts extra six-byte addresses, at most 3, and the frame
                            // must be long enough to hold them.
                            if (coronis_received[3] == 0x35 && coronis_received[2] > 10 && coronis_received[10] <= 3
                                && (coronis_received[10] * 6 + 11) <= coronis_received[2])
                            {
                                // Address block of n * 6 + 7 bytes from index 4: with n = 1 it
                                // spans indexes 4 to 16, and the payload is L - 17 bytes starting
                                // at index 17.
                                coronis_remote_address = new byte[coronis_received[10] * 6 + 7];
                                Array.Copy(coronis_received, 4, coronis_remote_address, 0, coronis_remote_address.Length);
                                for (int i = 0; i < (coronis_received[2] - (coronis_remote_address.Length + 4)); i++)
                                    coronis_received_data.Enqueue(coronis_received[coronis_remote_address.Length + 4 + i]);
                                CoronisClearFrame();
                                coronis_wait.Reset();
                                coronis_wait.WaitOne(5, true);
                                byte[] _frame = coronisFrame(0x06, new byte[0], new byte[0]);
                                mediumInterface.Write(_frame, 0, _frame.Length);
                                coronis_wait.Reset();
                                coronis_wait.WaitOne(5, true);
                                self.raise_RemoteDataReceived(self, null);
                            }
                            else
                            {
                                // Replies 0x06, 0x15 and 0x00 are not acknowledged back.
                                if (coronis_received[3] != 0x06 && coronis_received[3] != 0x15 && coronis_received[3] != 0x00)
                                {
                                    coronis_wait.Reset();
                                    coronis_wait.WaitOne(5, true);
                                    byte[] _frame = coronisFrame(0x06, new byte[0], new byte[0]);
                                    mediumInterface.Write(_frame, 0, _frame.Length);
                                    coronis_wait.Reset();
                                    coronis_wait.WaitOne(5, true);
                                }
                                CoronisClearFrame();
                            }
                        }
                        else
                            if (coronis_received[3] == coronis_pending_responses.Peek())
                            {
                                // Only the reply at the head of the queue counts, so expected
                                // replies must arrive in the order they were queued.
                                coronis_pending_responses.Dequeue();
                                CoronisClearFrame();
                                coronis_wait.Reset();
                                coronis_wait.WaitOne(5, true);
                                byte[] _frame = coronisFrame(0x06, new byte[0], new byte[0]);                            
                                mediumInterface.Write(_frame, 0, _frame.Length);
                                coronis_wait.Reset();
                                coronis_wait.WaitOne(5, true);
                                // Signals the waiting writer in coronisInterface_Write only after
                                // the last expected reply has arrived.
                                if (coronis_pending_responses.Count == 0)
                                    coronis_pending_responses_timeout.Set();
                            }
                            else
                            {
                                // A frame that does not match the expected reply is acknowledged,
                                // unless it is 0x06, 0x15 or 0x00, and then dropped without ending
                                // the wait.
                                if (coronis_received[3] != 0x06 && coronis_received[3] != 0x15 && coronis_received[3] != 0x00)
                                {
                                    coronis_wait.Reset();
                                    coronis_wait.WaitOne(5, true);
                                    byte[] _frame = coronisFrame(0x06, new byte[0], new byte[0]);
                                    mediumInterface.Write(_frame, 0, _frame.Length);
                                    coronis_wait.Reset();
                                    coronis_wait.WaitOne(5, true);
                                }
                                CoronisClearFrame();
                            }
                    }
                }
            }
            finally
            {
                coronisDataReady.Release();
            }
        }

        /// <summary>
        /// Sends frame up to retries times and returns true as soon as an 0x06 ack arrives within
        /// 1600 ms of a send, false after the last try fails.
        /// </summary>
        public Boolean mediumInterface_CoronisSendFrame(Int32 retries, byte[] frame)
        {
            Boolean wait = false;
            do
            {
                // Resets the receive buffer, ack event and counter under the semaphore, then
                // releases it before writing, so the receive handler can run and see an ack that
                // arrives during the wait.
                coronisDataReady.WaitOne();
                mediumInterface.DiscardInBuffer();
                coronis_received = new Byte[0];
                coronis_wait_ack.Reset();
                coronis_pending_ack = 1;
                coronisDataReady.Release();
                mediumInterface.Write(frame, 0, frame.Length);
                Int32 bytes_to_read=mediumInterface.BytesToRead;
                // coronis_wait_ack is set only by the receive handler's 0x06 branch.
                wait = coronis_wait_ack.WaitOne(1600, true);
                if (wait)
                    break;
                // With retries = 3, the frame is written at most three times, up to about 4.8 s in
                // all.
                retries--;
            }
            while (retries > 0);
            return wait;
        }
        #endregion
        #region Coronis Auxiliar Variables
        /// <summary>
        /// Command bytes of the replies the writer still expects, in order; coronisInterface_Write
        /// clears and fills it before each send.
        /// </summary>
        private Queue<byte> coronis_pending_responses;
        /// <summary>
        /// Set by the parser when the last expected reply is matched, not on a timeout.
        /// </summary>
        private ManualResetEvent coronis_pending_responses_timeout;
        /// <summary>
        /// Set to 1 by each send and decremented when its 0x06 arrives; while it is 0, an 0x06
        /// frame takes the other parser branches.
        /// </summary>
        private int coronis_pending_ack;
        /// <summary>
        /// Raw inbound bytes not yet parsed; always starts at a frame boundary or holds nothing.
        /// </summary>
        private byte[] coronis_received;
        private ManualResetEvent coronis_wait_ack;
        private ManualResetEvent coronis_wait;
        /// <summary>
        /// Decoded payload bytes waiting for RemoteRead.
        /// </summary>
        private Queue<byte> coronis_received_data;
        /// <summary>
        /// Address block of the last received data frame: 6 bytes for 0x30 and 0x34, n * 6 + 7
        /// bytes for 0x35.
        /// </summary>
        private byte[] coronis_remote_address;
        #endregion
        #endregion
        #endregion
    }

    
}
