/*
 * Implements a TCP client transport. It opens a connection from a host:port string, moves raw
 * bytes with Read and Write, and reports outcomes as integer codes instead of exceptions. Open
 * must succeed first: it creates the socket, applies buffer sizes and the receive timeout from the
 * fields, and sets the linked flag that Read and Write require along with a connected socket.
 * Socket failures store the native code in ErrorCode while the method returns one of the fixed
 * error constants. Close clears the flag and releases the socket, and buffer settings changed
 * later only apply at the next Open.
 */
using System;
using System.Net.Sockets;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Winsock protocol.
    /// </summary>
    public class WSAProtNET : IDeviceNET
    {
        /// <summary>
        /// 送信バッファ、受信バッファのデフォルトサイズを定義します。
        /// Define default size of transmission buffer and receipt buffer.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 65544;

        /// <summary>
        /// 送信バッファ、受信バッファの許容最小値。
        /// </summary>
        private const int MIN_BUFFER_SIZE = 72;

        /// <summary>
        /// デフォルトのソケットバッファ倍率です。
        /// </summary>
        private const int DEFAULT_SOCKET_BUFFER = 2;

        /// <summary>
        /// デフォルトのポート番号です。
        /// Default value of port no.
        /// </summary>
        private const int DEFAULT_PORT = 5001;

        /// <summary>
        /// 接続失敗を示すエラーコードです。
        /// </summary>
        private const int ERR_CONNECTION_FAILED = unchecked((int)0x80070005);

        /// <summary>
        /// 接続パラメータ不正を示すエラーコードです。
        /// </summary>
        private const int ERR_INVALID_PARAMETER = unchecked((int)0x80070057);

        /// <summary>
        /// 未接続を示すエラーコードです。
        /// </summary>
        private const int ERR_NOT_OPEN = unchecked((int)0x80070006);

        /// <summary>
        /// 送受信失敗を示すエラーコードです。
        /// </summary>
        private const int ERR_IO_FAILED = unchecked((int)0x80004004);

        /// <summary>
        /// 接続タイムアウトを示すエラーコードです。
        /// </summary>
        private const int ERR_TIMEOUT = unchecked((int)0x800404D5);


        /// <summary>
        /// ソケットオブジェクトです。
        /// Socket object.
        /// </summary>
        private Socket _socket;

        /// <summary>
        /// ポート番号です。
        /// Port no
        /// </summary>
        private int _port = DEFAULT_PORT;

        /// <summary>
        /// エラーコードです。
        /// Error code.
        /// </summary>
        private int _errorCode = 0;

        /// <summary>
        /// T0タイマー設定値defines T0 timer setting(s).
        /// </summary>
        private int _T0 = 3000;

        /// <summary>
        /// T1 タイマー設定値です。
        /// Defines T1 timer setting(s).
        /// </summary>
        private int _T1 = 10000;

        /// <summary>
        /// T2 タイマー設定値です。
        /// Defines T2 timer setting(s).
        /// </summary>
        private int _T2 = 3000;

        /// <summary>
        /// T3 タイマー設定値です。
        /// Defines T3 timer setting(s).
        /// </summary>
        private int _T3 = 50000;

        /// <summary>
        /// 受信バッファサイズです。
        /// Receipt buffer size.
        /// </summary>
        private int _rcvBufSize = DEFAULT_BUFFER_SIZE;

        /// <summary>
        /// 送信バッファサイズです。
        /// Transmission buffer size.
        /// </summary>
        private int _sndBufSize = DEFAULT_BUFFER_SIZE;

        /// <summary>
        /// ソケットバッファ倍率です。
        /// socket buffer magnification.
        /// </summary>
       private int _sockBuff = DEFAULT_SOCKET_BUFFER;

        /// <summary>
        /// コネクション確立状態を示します。
        /// Connection establishment state.
        /// </summary>
       private bool _linked = false;

        /// <inheritdoc/>
        public WSAProtNET() { }

        /// <inheritdoc/>
        public int Open(string address)
        {
            // The address is a host optionally followed by :port. A missing or non-numeric port
            // falls back to DEFAULT_PORT, so "host:abc" connects on the default port, and text
            // after a second colon is ignored.
            string[] parameter = address.Split(':');

            string host = parameter[0];
            int port = DEFAULT_PORT;
            if( parameter.Length > 1 && int.TryParse( parameter[ 1 ], out int wk ) )
            {
                port = wk;
            }

            _socket = new Socket(
                AddressFamily.InterNetwork,
                SocketType.Stream,
                ProtocolType.Tcp);

            // Socket buffers are the configured size times the multiplier. With the defaults, that
            // is 65544 * 2 = 131088 bytes in each direction.
            _socket.SetSocketOption(
                SocketOptionLevel.Socket,
                SocketOptionName.ReceiveBuffer,
                _rcvBufSize * _sockBuff);

            _socket.SetSocketOption(
                SocketOptionLevel.Socket,
                SocketOptionName.SendBuffer,
                _sndBufSize * _sockBuff);

            // T2 is in milliseconds and bounds each blocking Receive once the connection is up.
            _socket.ReceiveTimeout = _T2;
            // Non-blocking mode makes Connect return at once, so the T0 poll below bounds how long
            // connecting may take.
            _socket.Blocking = false;

            try
            {
                _socket.Connect(host, port);
            }
            catch (SocketException ex)
            {
                // WouldBlock is the normal result while a non-blocking connect is in progress. Any
                // other socket error fails at once, with the native code kept in ErrorCode.
                if (ex.SocketErrorCode != SocketError.WouldBlock)
                {
                    _errorCode = ex.ErrorCode;
                    return ERR_CONNECTION_FAILED;
                }
            }
            catch (ArgumentException)
            {
                // Raised for host or port values the socket rejects, such as a port out of range.
                return ERR_INVALID_PARAMETER;
            }

            int err = 0;
            // Poll takes microseconds, so T0 is in milliseconds: 3000 waits up to three seconds
            // for the socket to become writable, which signals the connect finished.
            if (!_socket.Poll(_T0 * 1000, SelectMode.SelectWrite))
            {
                _socket.Close();
                err = ERR_TIMEOUT;
            }
            else
            {
                // Blocking is restored so Read and Write wait for data up to the timeouts rather
                // than failing with WouldBlock.
                _socket.Blocking = true;
                _linked = true;
                _errorCode = 0;
            }

            return err;
        }

        /// <inheritdoc/>
        public int Close()
        {
            // The flag is cleared first, so Read and Write refuse I/O even if shutdown fails.
            _linked = false;

            // Shutdown errors on a broken or disposed socket are ignored, so Close still releases
            // the socket and returns 0.
            try
            {
                _socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }

            _socket.Close();

            _socket = null;

            return 0;
        }

        /// <inheritdoc/>
        public int Read(byte[] buffer, int offset, int count, out int actual)
        {
            int err = 0;
            actual = 0;
            // Both a live socket and a completed Open are required. The first check gives
            // ERR_NOT_OPEN and the second ERR_IO_FAILED.
            if ((_socket == null) || !_socket.Connected)
            {
                return ERR_NOT_OPEN;
            }

            if (!_linked)
            {
                return ERR_IO_FAILED;
            }
                
            try
            {
                // actual may be less than count, and 0 with no error means the peer closed the
                // connection. A receive timeout arrives as a SocketException and so returns
                // ERR_IO_FAILED.
                actual = _socket.Receive(buffer, offset, count, SocketFlags.None);
            }
            catch (SocketException e)
            {
                _errorCode = e.ErrorCode;
                err = ERR_IO_FAILED;
            }
            return err;
        }

        /// <inheritdoc/>
        public int Write(byte[] buffer, int offset, int count, out int actual)
        {
            int err = 0 ;
            actual = 0;
            if ((_socket == null) || !_socket.Connected)
            {
                return ERR_NOT_OPEN;
            }

            if (!_linked)
            {
                return ERR_IO_FAILED;
            }
                
            try
            {
                // actual reports how many bytes the socket accepted, and 0 is returned as the code
                // on success.
                actual = _socket.Send(buffer, offset, count, SocketFlags.None);
            }
            catch (SocketException e)
            {
                _errorCode = e.ErrorCode;
                err = ERR_IO_FAILED;
            }

            return err;
        }

        /// <summary>
        /// 最大パケットサイズです。
        /// </summary>
        public int MaxPacketSize
        {
            get
            {
                // The smaller buffer size minus 8 bytes. With the defaults, that is 65544 - 8 =
                // 65536.
                return ( _sndBufSize < _rcvBufSize ? _sndBufSize : _rcvBufSize ) - 8;
            }
        }

        /// <inheritdoc/>
        public int ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }
    
        /// <summary>
        /// ポート番号プロパティ。
        /// Port 
        /// </summary>
        public int PortNo
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        /// <summary>
        /// 受信バッファサイズプロパティ。
        /// Receipt buffer size.
        /// </summary>
        public int RcvBufSize
        {
            get
            {
                return _rcvBufSize;
            }
            set
            {
                // Values below 72 are raised to 72. The new size takes effect only at the next
                // Open.
                _rcvBufSize = value < MIN_BUFFER_SIZE ? MIN_BUFFER_SIZE : value;
            }
        }

        /// <summary>
        /// 送信バッファサイズプロパティ。
        /// Transmission buffer size.
        /// </summary>
        public int SndBufSize
        {
            get
            {
                return _sndBufSize;
            }
            set
            {
                _sndBufSize = value < MIN_BUFFER_SIZE ? MIN_BUFFER_SIZE : value;
            }
        }

        /// <summary>
        /// ソケットバッファ倍率プロパティ。 
        /// Socket buffer magnification
        /// </summary>
        public int SockBuf
        {
            get
            {
                return _sockBuff;
            }
            set
            {
                // The multiplier is at least 1, so the socket buffer is never smaller than the
                // configured size.
                _sockBuff = value < 1 ? 1 : value;
            }
        }
    }
}
