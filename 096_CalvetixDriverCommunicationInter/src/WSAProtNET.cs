/*
 * Implements IDeviceNET as an IPv4 TCP client. Open reads IEthernetDeviceSettings, sizes the
 * buffers, starts a non-blocking connect, waits for the socket to become writable and then
 * switches it to blocking mode. Write and Read work only after a successful Open, because both
 * check for a connected socket with _linked set, and both poll in short slices until the socket is
 * ready or _T2 milliseconds pass. Read copies everything the socket currently has into the
 * caller's array through a reusable staging buffer. Failures are logged and rethrown as
 * IDeviceExceptionEx, and socket error codes are kept for ErrorCode.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;


namespace Calvetix.Driver.CommunicationInterfaces
{
    /// <summary>
    /// [DLL]
    /// </summary>
    [ComVisible(true)]
    public class WSAProtNET
        : IDeviceNET
    {
        /// <summary>
        /// Default buffer size.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 32776;

        /// <summary>
        /// mimimum buffer size.
        /// </summary>
        private const int MIN_BUFFER_SIZE = 72;

        /// <summary>
        /// Default socket buffer size.
        /// </summary>
        private const int DEFAULT_SOCKET_BUFFER = 2;

        /// <summary>
        /// Default port.
        /// </summary>
        private const int DEFAULT_PORT = 5001;

        /// <summary>
        /// Socket.
        /// </summary>
        private Socket _socket = null;

        /// <summary>
        /// Holds the ErrorCode of the last SocketException seen in Open, Write or Read; only a
        /// successful Open resets it to 0.
        /// </summary>
        private int _errorCode = 0;
        /// <summary>
        /// Get Last Error Code.
        /// </summary>
        public int ErrorCode
        {
            get { return _errorCode; }
        }

        private int _port = DEFAULT_PORT;
        /// <summary>
        /// T0 Application(Power ON -> Initialize) Monitoring Timer 5000 ms
        /// </summary>
        private int _T0 = 5000;
        /// <summary>
        /// T1 Device OnLine Watchdog Timer (10 sec)
        /// </summary>
        private int _T1 = 10000;
        /// <summary>
        /// T2 Communication Line Watchdog Timer 5000 ms
        /// </summary>
        private int _T2 = 5000;
        /// <summary>
        /// T3 1 Request Transfer Time 50000 ms
        /// </summary>
        private int _T3 = 50000;

        /// <summary>
        /// Socket receive buffer size.
        /// </summary>
        private int _rcvBufSize = DEFAULT_BUFFER_SIZE;
        /// <summary>
        /// Socket send buffer size.
        /// </summary>
        private int _sndBufSize = DEFAULT_BUFFER_SIZE;
        /// <summary>
        /// Multiplier for the kernel socket buffers: with the default 32776 bytes, Open requests
        /// 32776 * 2 = 65552 bytes each for receive and send.
        /// </summary>
        private int _sockBuff = DEFAULT_SOCKET_BUFFER;

        /// <summary>
        /// True only between a successful Open and the next Close; Read and Write throw
        /// StoppedReceiving while it is false.
        /// </summary>
        private bool _linked = false;

        /// <summary>
        /// Pre read wait time msec
        /// </summary>
        private int _pre_readWaitTime = 30;

        /// <summary>
        /// Staging buffer allocated in Open with _rcvBufSize bytes; every Receive in Read fills it
        /// from index 0 before the bytes are appended to the caller's array.
        /// </summary>
        private byte[] _rcvBuffer = null;

        public WSAProtNET() {}
        /// <summary>
        /// Releases the socket if the object is collected without Close having been called.
        /// </summary>
        ~WSAProtNET()
        {
            if(_socket != null)
            {
                _socket.Dispose();
                _socket = null;
            }
        }


#region IDeviceNET member.

        /// <summary>
        /// Fixed at 8192 regardless of the configured socket buffer sizes.
        /// </summary>
        public uint MaxPacketSize
        {
            get { return 8192; }
        }


        /// <summary>
        /// Open.
        /// </summary>
        /// <param name="settings">The device setting information of the output destination included in the IMS engine.</param>
        public void Open(IDeviceSettings settings)
        {
            // Only Ethernet settings are accepted; any other IDeviceSettings, or null, makes the
            // cast yield null and Open throws.
            IEthernetDeviceSettings ethernetSettings = settings as IEthernetDeviceSettings;
            if(ethernetSettings == null)
            {
                throw new IDeviceExceptionEx(string.Format("Failed WSAProtNET.Open() <ethernetSettings == null>"));
            }

            // Bit 0x01 of SpecifiedOptionalItems marks a caller-supplied SocketBufferSize. Values
            // below MIN_BUFFER_SIZE (72) are ignored and the 32776 default stays in place.
            if(((int)ethernetSettings.SpecifiedOptionalItems & 0x01) == 0x01)
            {
                if(MIN_BUFFER_SIZE <= ethernetSettings.SocketBufferSize)
                {
                    this._rcvBufSize = (int)ethernetSettings.SocketBufferSize;
                    this._sndBufSize = (int)ethernetSettings.SocketBufferSize;
                }
            }
            // Reallocated on every Open, so its length always matches the current _rcvBufSize.
            this._rcvBuffer = new byte[this._rcvBufSize];

            this._socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            this._socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, this._rcvBufSize * this._sockBuff);
            this._socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, this._sndBufSize * this._sockBuff);
            // The default receive timeout is _T2 (5000 ms). It is replaced by settings.T2 only
            // when both bits 0x01 and 0x02 are set, since the mask test needs 0x03.
            this._socket.ReceiveTimeout = this._T2;
            if(((int)ethernetSettings.SpecifiedOptionalItems & 0x03) == 0x03)
            {
                this._socket.ReceiveTimeout = (int)ethernetSettings.T2;
            }

            // The connect is non-blocking so that the wait for completion can be bounded by the
            // Poll below instead of the system connect timeout.
            this._socket.Blocking = false;
            string ipAddr = ethernetSettings.IPAddress;
            int port = (int)ethernetSettings.PortNo;
            // Cleared before connecting so a failed Open leaves Read and Write refusing to run.
            this._linked = false;
            try
            {
                // A non-blocking Connect normally throws WouldBlock while the handshake is in
                // progress. That case is swallowed, and every other socket error is recorded and
                // rethrown.
                this._socket.Connect(ipAddr, port);
            }
            catch(SocketException ex)
            {
                //WSAEWOULDBLOCK
                if(ex.SocketErrorCode != SocketError.WouldBlock)
                {
                    this._errorCode = ex.ErrorCode;
                    throw new IDeviceExceptionEx(string.Format("Failed WSAProtNET.Open() <ErrorCode:{0}>", this._errorCode), ex);
                }
            }

            //10012 WSAEWOULDBLOCK:
            // The requested the operation would block.
            if(!this._socket.Poll(this._T0 * 1000, SelectMode.SelectWrite))
            {
                // Poll takes microseconds, so _T0 * 1000 gives 5,000,000 µs, which is 5 s. If the
                // socket is not writable in that time, the half-open socket is released before
                // throwing.
                this.Close();
                throw new IDeviceExceptionEx(string.Format("Failed WSAProtNET.Open() <!Poll()>"), IDeviceException.Reason.SelectMode);
            }

            // Back to blocking so the Send and Receive calls in Write and Read wait for data,
            // bounded by the receive timeout set above.
            this._socket.Blocking = true;
            this._linked= true;
            this._errorCode = 0;
        }

        /// <summary>
        /// Close.
        /// </summary>
        /// <remarks>
        /// When closing self, it must be set.
        /// </remarks>
        public void Close()
        {
            // The flag is cleared first, so Read and Write reject calls even while the socket is
            // being torn down.
            this._linked= false;

            // Shutdown errors, for example on a socket that never connected, are ignored so the
            // socket is still closed and disposed.
            try
            {
                if(this._socket != null)
                {
                    this._socket.Shutdown(SocketShutdown.Both);
                }
            }
            catch(SocketException)
            {
            }

            if(this._socket != null)
            {
                try
                {
                    // Dispose runs in finally, so the socket is released even if Close throws.
                    // Nulling the field afterwards makes repeated Close calls, and the finalizer,
                    // do nothing.
                    this._socket.Close();
                }
                finally
                {
                    this._socket.Dispose();
                }
                this._socket = null;
            }
        }

        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <param name="written"></param>
        public void Write(byte[] data, uint length, out uint written)
        {
            written = 0;

            // A missing socket means Open was not called or Close already ran; this is reported as
            // PROT_E_UNEXPECTED, while a cleared _linked flag is reported as StoppedReceiving.
            if((this._socket == null) || (!this._socket.Connected))
            {
                string text = string.Format("WSAProtNET.Write() <_socket null or !Connected>");
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                throw new IDeviceExceptionEx(text, IDeviceException.Reason.PROT_E_UNEXPECTED);
            }
            if(!this._linked)
            {
                string text = string.Format("WSAProtNET.Write() <!_linked>");
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                throw new IDeviceExceptionEx(text, IDeviceException.Reason.StoppedReceiving);
            }

            // Each pass polls for writability for 10 ms (10,000 µs), then yields with Sleep(0).
            // The loop ends when the socket is writable or the stopwatch passes _T2, which is
            // about 5000 ms by default. A Poll exception is only logged; polled keeps its false
            // value and the loop continues.
            bool polled = false;
            int tick = Environment.TickCount;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int loop = 0;
            while(true)
            {
                try
                {
                    //10012 WSAEWOULDBLOCK:
                    // The requested the operation would block.
                    polled = this._socket.Poll(1000 * 10, SelectMode.SelectWrite);
                }
                catch(Exception except)
                {
                    LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Error, string.Format("WSAProtNET.Write() <Poll()>"), except);
                }
                if(polled)
                {
                    break;
                }
                // Interval: short，Timeout: long
                long elapsedMilliseconds = sw.ElapsedMilliseconds;
                // This uses the _T2 field, not a T2 value from the settings that may have been
                // applied to ReceiveTimeout in Open.
                if(this._T2 < elapsedMilliseconds)
                {
                    break;
                }
                System.Threading.Thread.Sleep(0);
                ++loop;
            }
            // If the socket never became writable within _T2, the write fails with SelectMode and
            // nothing is sent.
            if(!polled)
            {
                string text = string.Format("WSAProtNET.Write() <!polled>");
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                throw new IDeviceExceptionEx(text, IDeviceException.Reason.SelectMode);
            }

            // The length is checked only after the socket is ready, so a bad length can still
            // spend up to _T2 waiting. Example: a 10-byte array with length 12 throws here.
            if(data.Length < length)
            {
                string text = string.Format("WSAProtNET.Write() <data.Length < length> <{0} < {1}>", data.Length, length);
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                throw new IDeviceExceptionEx(text, new ArgumentException("data.Length, length"));
            }

            int offset = 0;
            int size = (int)length;
            try
            {
                // written is the count returned by one Send call on the blocking socket; Write
                // makes no further attempt for any remainder.
                written = (uint)this._socket.Send(data, offset, size, SocketFlags.None);
            }
            catch(SocketException ex)
            {
                this._errorCode = ex.ErrorCode;

                string text = string.Format("WSAProtNET.Write() <SocketException(1)> <ErrorCode:{0}>", this._errorCode);
                LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Error, text, ex);
                throw new IDeviceExceptionEx(text, ex);
            }
        }

        /// <param name="data"></param>
        /// <param name="actual"></param>
        public void Read(ref byte[] data, out uint actual)
        {
            // Uses the same readiness rules as Write: the socket must exist and be connected, and
            // _linked must be set.
            actual = 0;
            if((this._socket == null) || !this._socket.Connected)
            {
                string text = string.Format("WSAProtNET.Read() <_socket is null or !Connected>");
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                throw new IDeviceExceptionEx(text, IDeviceException.Reason.PROT_E_UNEXPECTED);
            }
            if(!this._linked)
            {
                string text = string.Format("WSAProtNET.Read() <!_linked>");
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                throw new IDeviceExceptionEx(text, IDeviceException.Reason.StoppedReceiving);
            }

            try
            {
                // Each pass polls for readability for 10 ms, then sleeps _pre_readWaitTime (30
                // ms), so one pass takes about 40 ms. With _T2 = 5000, that allows roughly 125
                // passes before giving up. A Poll SocketException records ErrorCode and the loop
                // continues.
                bool polled = false;
                int tick = Environment.TickCount;
                Stopwatch sw = new Stopwatch();
                sw.Start();
                int loop = 0;
                while(true)
                {
                    try
                    {
                        //10012 WSAEWOULDBLOCK:
                        // The requested the operation would block.
                        polled = this._socket.Poll(1000 * 10, SelectMode.SelectRead);
                    }
                    catch(SocketException except)
                    {
                        this._errorCode = except.ErrorCode;
                        string text = string.Format("WSAProtNET.Read() <Poll()> <ErrorCode:{0}>", this._errorCode);
                        LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Error, text, except);
                    }
                    if(polled)
                    {
                        break;
                    }
                    //The remote endpoint is not waiting for the response from the local machine.
                    System.Threading.Thread.Sleep(this._pre_readWaitTime);
                    // Interval: short，Timeout: long
                    long elapsedMilliseconds = sw.ElapsedMilliseconds;
                    if(this._T2 < elapsedMilliseconds)
                    {
                        break;
                    }
                    ++loop;
                }
                // No readable data within _T2 ends the read with SelectMode.
                if(!polled)
                {
                    string text = string.Format("WSAProtNET.Read() <!polled>");
                    LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                    throw new IDeviceExceptionEx(text, IDeviceException.Reason.SelectMode);
                }

                // Readability can come before bytes are counted in Available, so Available is
                // checked up to three times with 30 ms pauses, about 90 ms at most. The Receive
                // below runs whether or not bytes appeared.
                int retryLoop = 0;
                for(retryLoop = 0; retryLoop < 3; ++retryLoop)
                {
                    if(1 <= this._socket.Available)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(this._pre_readWaitTime);
                }

                int offset = 0;
                try
                {
                    // A blocking Receive of up to _rcvBuffer.Length bytes, bounded by the socket
                    // ReceiveTimeout. A return of 0 leaves data untouched and actual at 0.
                    actual = (uint)this._socket.Receive(this._rcvBuffer, 0, this._rcvBuffer.Length, SocketFlags.None);
                }
                catch(SocketException ex)
                {
                    this._errorCode = ex.ErrorCode;
                    string text = string.Format("WSAProtNET.Read() <SocketException(1)> <ErrorCode:{0}>", this._errorCode);
                    LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Error, text, ex);
                    throw new IDeviceExceptionEx(text, ex);
                }
                if(0 < actual)
                {
                    // The caller's array must hold everything received. For example, a 100-byte
                    // array fails if 120 bytes arrive in the first Receive.
                    if(data.Length < actual)
                    {
                        string text = string.Format("WSAProtNET.Read() <data.Length < actual> <{0} < {1}>", data.Length, actual);
                        LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                        throw new IDeviceExceptionEx(text, new ArgumentException("data.Length < actual"));
                    }
                    Buffer.BlockCopy(this._rcvBuffer, 0, data, offset, (int)actual);
                    offset += (int)actual;
                }

                // Drains whatever is still queued, appending each chunk after the previous ones at
                // offset. The 30 ms sleep after each chunk gives the peer time to queue more
                // before Available is checked again. The loop ends at the first check that finds
                // nothing queued.
                int chunkCount = 0;
                while(0 < this._socket.Available)
                {
                    ++chunkCount;
                    uint rcv = 0;
                    try
                    {
                        rcv = (uint)this._socket.Receive(this._rcvBuffer, 0, this._rcvBuffer.Length, SocketFlags.None);
                    }
                    catch(SocketException ex)
                    {
                        this._errorCode = ex.ErrorCode;
                        string text = string.Format("WSAProtNET.Read() <SocketException(2)> <ErrorCode:{0}>", this._errorCode);
                        LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Error, text, ex);
                        throw new IDeviceExceptionEx(text, ex);
                    }
                    if(0 < rcv)
                    {
                        // The capacity test uses the running offset. For example, with 100 bytes
                        // already copied and 50 more received, a 120-byte array fails because 150
                        // > 120.
                        if(data.Length < offset + rcv)
                        {
                            string text = string.Format("WSAProtNET.Read() <data.Length < received size> <{0} < {1}>", data.Length, rcv);
                            LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Error, text);
                            throw new IDeviceExceptionEx(text, new ArgumentException("data.Length < received size"));
                        }
                        Buffer.BlockCopy(this._rcvBuffer, 0, data, offset, (int)rcv);
                    }
                    // actual accumulates across all chunks, so it always equals offset, the total
                    // number of bytes placed in data from index 0.
                    actual += rcv;
                    offset += (int)rcv;
                    //The remote endpoint is not waiting for the response from the local machine.
                    System.Threading.Thread.Sleep(this._pre_readWaitTime);
                }

            }
            catch(Exception ex)
            {
                // Every failure inside Read, including the IDeviceExceptionEx thrown above, is
                // logged again and wrapped in another IDeviceExceptionEx, so callers see the
                // original error as the inner exception.
                string text = string.Format("WSAProtNET.Read() <Exception>");
                LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Error, text, ex);
                throw new IDeviceExceptionEx(text, ex);
            }
        }
#endregion IDeviceNET member.
    }
}
