/*
 * Implements IDeviceNET over a TCP socket. Open connects to a host:port string with a bounded
 * wait, Read and Write pass bytes through the connected socket, and Close tears the connection
 * down. Success is returned as 0 and failures as fixed negative result codes, with the socket's
 * own error code kept for ErrorCode. Read and Write refuse to run unless Open has succeeded and
 * Close has not since cleared the link flag. The buffer size properties only affect sockets
 * created by later Open calls.
 */
using System;
using System.Net.Sockets;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// WSA プロトコルクラスです。
	/// </summary>
	public class WSAProtNET : IDeviceNET
	{
		#region Constant

		/// <summary>
		/// This is 64 KiB plus 8. MaxPacketSize subtracts the 8 again, so the default packet limit
		/// is 65536 bytes.
		/// </summary>
		private const int DEFAULT_BUFFER_SIZE = 1024 * 64 + 8;
		/// <summary>
		/// Lower bound for both buffer size setters, giving a minimum packet size of 64.
		/// </summary>
		private const int MIN_BUFFER_SIZE = 72;
		private const int DEFAULT_SOCKET_BUFFER = 2;
		const int DEFAULT_PORT = 5001;

		/// <summary>接続開始に失敗したことを表す戻り値</summary>
		private const int RESULT_OPEN_ERROR = unchecked((int)0x80070005);
		/// <summary>接続が時間内に完了しなかったことを表す戻り値</summary>
		private const int RESULT_CONNECT_TIMEOUT = unchecked((int)0x800404D5);
		/// <summary>ソケットが無効であることを表す戻り値</summary>
		private const int RESULT_INVALID_SOCKET = unchecked((int)0x80070006);
		/// <summary>未接続または送受信の中断を表す戻り値</summary>
		private const int RESULT_ABORT = unchecked((int)0x80004004);

		#endregion

		#region Field

		/// <summary>
		/// _linked is set only after a successful Open and cleared at the start of Close. Read and
		/// Write check it in addition to the socket state.
		/// </summary>
		private Socket _socket;
		private int _errorCode;
		private bool _linked;

		/// <summary>ポート番号</summary>
		private int _port = DEFAULT_PORT;
		/// <summary>オープンタイムアウト</summary>
		private int _T0 = 3000;
		/// <summary>受信タイムアウト</summary>
		private int _T1 = 10000;
		/// <summary>送信タイムアウト</summary>
		private int _T2 = 3 * 1000;
		/// <summary>クローズタイムアウト</summary>
		private int _T3 = 5 * 10000;

		/// <summary>受信バッファサイズ</summary>
		private int _rcvBufSize = DEFAULT_BUFFER_SIZE;
		/// <summary>送信バッファサイズ</summary>
		private int _sndBufSize = DEFAULT_BUFFER_SIZE;

		// 基本バッファーサイズは受信バッファサイズ、送信バッファサイズのうち小さい方を使用する
		// 通信パフォーマンスを上げるには大きいバッファサイズを設定するが
		// ソケットバッファは基本バッファーサイズの DEFAULT_SOCKET_BUFFER 倍とする（アプリケーション, OS のエラー原因にならない小ささ）
		/// <summary>ソケットバッファ倍率</summary>
		private int _sockBuff = DEFAULT_SOCKET_BUFFER;	// ウィンドウサイズ倍数

		#endregion

		#region Constructor

		public WSAProtNET()
		{
		}

		#endregion

		#region Public method
		/// <summary>
		/// 指定アドレスと接続を開始します。
		/// </summary>
		/// <param name="address">接続先を表す文字列</param>
		/// <returns>成功したかどうかを表す値</returns>
		public int Open(string address)
		{
			int result = 0;

			// The address is "host" or "host:port". A missing or non-numeric port falls back to
			// 5001.
			string[] ha = address.Split(':');	// IP + ポート


			string hostAddr = ha[0];
			int port = DEFAULT_PORT;
			int portPos;

			if (ha.Length > 1 && Int32.TryParse(ha[1], out portPos))
			{
				port = portPos;
			}

			// リモートポートと接続
			_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			// Kernel buffers are the base sizes times the multiplier, 65544 × 2 = 131088 bytes by
			// default.
			_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, _rcvBufSize * _sockBuff);
			_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, _sndBufSize * _sockBuff);
			// Blocking Receive calls later time out after _T2 milliseconds, 3000 by default, and
			// surface as a SocketException in Read.
			_socket.ReceiveTimeout = _T2;

			// 接続シーケンス参照
			// .io	http://msdn.microsoft.com/ja-jp/library/yfsftwz6(v=vs.90).aspx
			// .net	http://msdn.microsoft.com/ja-jp/library/yfsftwz6(v=VS.100).aspx

			_socket.Blocking = false;

			// The socket is put in non-blocking mode first so that Connect returns at once. In
			// that mode WouldBlock only means the connection is still in progress.
			try
			{
				_socket.Connect(hostAddr, port);
			}
			catch (SocketException e)
			{
				// Any other error fails immediately, and its code is saved for ErrorCode.
				if (e.SocketErrorCode != SocketError.WouldBlock)
				{
					// DEVCONTROLLER に渡す詳細エラーコード
					_errorCode = e.ErrorCode;

					// ネットワークエラー以上
					return RESULT_OPEN_ERROR;
				}
				result = 0;
				// ノンブロッキングモードで WouldBlock は接続中なだけ
				// System.Net.Sockets.SocketError.WouldBlock
				// 操作はブロックされます。 たとえば、System.Net.Sockets.Socket.Blocking が true に設定されている場合は、このエラーは通知されません。 
			}

			// Poll の結果に基づいて時間を待つ look http://msdn.microsoft.com/ja-jp/library/system.net.sockets.socket.poll%28v=vs.90%29.aspx
			if (!this._socket.Poll(this._T0 * 1000, SelectMode.SelectWrite))
			{
				// 失敗状態（ノンブロッキングの Connect メソッドは戻りますが、SelectWrite を使用して情報を取得するまでは接続の判断はできません。） look http://msdn.microsoft.com/ja-jp/library/hh193400%28v=vs.90%29.aspx

				// Fail
				this._socket.Close();

				// Poll waits up to _T0 × 1000 microseconds, 3 seconds, for the socket to become
				// writable. When it does not, the socket is closed and the timeout code returned.
				result = RESULT_CONNECT_TIMEOUT;

			}
			else
			{
				// Connect
				this._socket.Blocking = true;

				// Back in blocking mode, so Read and Write wait for data. The link flag and the
				// error code are reset only on this path.
				this._linked = true;

				// 初期化
				this._errorCode = 0;
			}

			return result;
		}


		/// <summary>
		/// 現在の通信路を切断します。
		/// </summary>
		/// <returns>成功したかどうかを表す値</returns>
		public int Close()
		{
			// The link flag is cleared first, so Read and Write return RESULT_ABORT from here on.
			// Shutdown errors are ignored because the peer may already have gone or the socket may
			// already be disposed.
			this._linked = false;

			try
			{
				_socket.Shutdown(SocketShutdown.Both);
				// 接続が開いている場合は、Shutdown を呼び出す
				// http://msdn.microsoft.com/ja-jp/library/5kyz93he%28v=vs.90%29.aspx
			}
			catch (SocketException)
			{
			}
			catch (ObjectDisposedException)
			{
			}

			// The socket reference is dropped, so a later Read or Write reports
			// RESULT_INVALID_SOCKET until Open runs again.
			_socket.Close();
			_socket = null;
			// 残っていればリソース解放
			// http://msdn.microsoft.com/ja-jp/library/system.net.sockets.socket(v=vs.90).aspx
		

			return 0;
		}

		/// <summary>
		/// 現在の通信路から受信を行います。
		/// </summary>
		/// <param name="buffer">受信したデータを格納するためのバッファ</param>
		/// <param name="offset">buffer のパラメータで、受信データの格納を開始するゼロから始まるバイト オフセット</param>
		/// <param name="count">buffer に格納されるバイト数</param>
		/// <param name="actual">実際に受信されたデータのサイズ</param>
		/// <returns>成功したかどうかを表す値</returns>
		public int Read(byte[] buffer, int offset, int count, out int actual)
		{
			int result = 0;

			actual = 0;

			// No socket, or a socket that is not connected, gives RESULT_INVALID_SOCKET. A cleared
			// link flag gives RESULT_ABORT.
			if (_socket == null || _socket.Connected == false)
			{
				return RESULT_INVALID_SOCKET;
			}


			if(!this._linked)
			{
				return RESULT_ABORT;
			}

			// 成功すれば受信バイト数
			// 例外、ソケットがタイムアウトになったら 0
			try
			{
				// Blocks until some data arrives or the receive timeout expires, and actual may be
				// less than count. A timeout or socket error stores its code and returns
				// RESULT_ABORT with actual still 0.
				actual = this._socket.Receive(buffer, offset, count, SocketFlags.None);
			}
			catch (SocketException e)
			{
				_errorCode = e.ErrorCode;
				return RESULT_ABORT;
			}

			return result;
		}

		/// <summary>
		/// 現在の通信路に送信を行います。
		/// </summary>
		/// <param name="buffer">送信したデータを格納するためのバッファ</param>
		/// <param name="offset">buffer のパラメータで、送信データの格納を開始するゼロから始まるバイト オフセット</param>
		/// <param name="count">buffer から送信されるバイト数</param>
		/// <param name="actual">実際に送信されたデータのサイズ</param>
		/// <returns>成功したかどうかを表す値</returns>
		public int Write(byte[] buffer, int offset, int count, out int actual)
		{
			int result = 0;

			actual = 0;

			if (_socket == null || _socket.Connected == false)
			{
				return RESULT_INVALID_SOCKET;
			}


			if(!this._linked)
			{
				return RESULT_ABORT;
			}
			try
			{
				// A socket error stores its code and returns RESULT_ABORT with actual left at 0.
				actual = this._socket.Send(buffer, offset, count, SocketFlags.None);
			}
			catch (SocketException e)
			{
				_errorCode = e.ErrorCode;
				return RESULT_ABORT;
			}

			return result;
		}

		/// <summary>
		/// 送信バッファサイズと受信バッファサイズの小さい方から 8 バイトを除いた、
		/// 最大パケットサイズを取得します。
		/// </summary>
		/// <returns>最大パケットサイズ</returns>
		public int MaxPacketSize
		{
			get
			{
				// Example: a send size of 65544 and a receive size of 1000 give 1000 − 8 = 992.
				int ret = _sndBufSize < _rcvBufSize ? _sndBufSize : _rcvBufSize;
				return ret - 8;
			}
		}

		/// <summary>
		/// 設定しているエラーコードを取得します。
		/// </summary>
		public int ErrorCode
		{
			get { return _errorCode; }
		}
		#endregion

		#region Property

		/// <summary>ポート番号</summary>
		public int PortNo
		{
			set { _port = value; }
			get { return _port; }
		}
		/// <summary>受信バッファサイズ</summary>
		public int RcvBufSize
		{
			// Values below 72 are raised to 72. The new size is applied only by the next Open.
			set { _rcvBufSize = (value < MIN_BUFFER_SIZE) ? MIN_BUFFER_SIZE : value; }
			get { return _rcvBufSize; }
		}
		/// <summary>送信バッファサイズ</summary>
		public int SndBufSize
		{
			set { _sndBufSize = (value < MIN_BUFFER_SIZE) ? MIN_BUFFER_SIZE : value; }
			get { return _sndBufSize; }
		}
		/// <summary>ソケットバッファ倍率</summary>
		public int SockBuf
		{
			// The multiplier is kept at least 1 so the socket buffers are never smaller than the
			// base sizes.
			set { _sockBuff = (value < 1) ? 1 : value; }
			get { return _sockBuff; }
		}
		#endregion
	}
}
