/*
 * Drives a networked PDA through a caller-supplied IDeviceNET. Open connects using a port chosen
 * by the mode properties, and ExecuteCommand sends one framed command block, then reads one framed
 * reply. Write wraps the payload in an SNDBLOCK that carries the model code and a two-byte command
 * code. Read takes the header first, then loops until the payload length the header announces has
 * arrived, and returns the reply's answer code, which CheckAnswerCode maps to a return value.
 * Every device call runs inside lock(_device), and any transport failure closes the connection and
 * raises CommErrorEvent asynchronously on each subscriber.
 */
using System;


namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// PDAデバイスの制御クラスです。
	/// </summary>
	public class PDADevice
	{
		#region クラス宣言
		/// <summary>PDAとの通信受信バッファのサイズ</summary>
		private const int RCVBUFSIZE = 65544;

		/// <summary>M30AのTCPポート番号</summary>
		private const int PORT_BELRARO = 5006;

		/// <summary>M20AのTCPポート番号</summary>
		private const int PORT_M20A = 5000;

		/// <summary>LC2030のTCPポート番号</summary>
		private const int PORT_LC2030 = 5009;

		/// <summary>M30Aの機種コード</summary>
		private const ushort DEVINFO_BELRARO = 4098;

		/// <summary>M20Aの機種コード</summary>
		private const ushort DEVINFO_M20A = 4097;

		/// <summary>回答コード0の変数</summary>
		private const ushort ANS_NOERROR = 0;

		/// <summary>回答コード[多重のコマンド実行]の変数</summary>
		private const ushort ANS_MULTIPLE_CMD_EXECUTION = 65526;

		/// <summary>回答コード[未定義コマンド]の変数</summary>
		private const ushort ANS_UNDEFINED_CMD = 65525;

		/// <summary>回答コード[電源ON済み]の変数</summary>
		private const ushort ANS_ALREADY_STARTED = 65534;

		/// <summary>予期しない状態の戻り値</summary>
		private const int RET_UNEXPECTED = -2147418113;

		/// <summary>多重のコマンド実行の戻り値</summary>
		private const int RET_MULTIPLE_EXE = -2147199722;

		/// <summary>その他の応答エラーの戻り値</summary>
		private const int RET_DEVICE_ERROR = -2147199720;
		#endregion

		#region メンバー変数
		/// <summary>デモ動作ならtrue</summary>
		private readonly bool _demoMode;

		/// <summary>M20Aの場合はtrue</summary>
		private bool _m20aMode;

		/// <summary>LC2030の場合はtrue</summary>
		private bool _lc2030Mode;

		/// <summary>PDAデバイスと接続済みならtrue</summary>
		private bool _opened;

		/// <summary>PDAデバイスから受信した応答データ</summary>
		private RCVBLOCK _rcvBuf;

		/// <summary>TCPポート番号</summary>
		private int _portno;

		/// <summary>機種コード</summary>
		private ushort _devInfo;

		/// <summary>デバイスのインスタンスを保持</summary>
		private IDeviceNET _device;
		#endregion

		#region イベント
		/// <summary>
		/// ネットワーク通信でエラーが発生した場合に
		/// 発生するイベントです。
		/// </summary>
		/// <remarks>
		/// 回線切断・BUSY・TIMEOUTが含まれます。
		/// 他のデバイス・スレッドで操作中にイベントが発生した場合は、
		/// 制御出来ない可能性があります。参照時にはご注意ください。
		/// </remarks>
		public event CbmCommErrorEventHandler CommErrorEvent;
		#endregion

		#region プロパティ
		/// <summary>
		/// M20Aの場合はtrue
		/// </summary>
		public bool M20AMode
		{
			get
			{
				return _m20aMode;
			}
			set
			{
				// Open uses the port once, but every later Write sends _devInfo, so changing mode
				// while connected would separate the two; the setter therefore throws
				// InvalidOperationException whenever Opened is true.
				if (this.Opened)
				{
					throw new InvalidOperationException();
				}

				_m20aMode = value;
				// Selecting M20A clears LC2030 mode, so at most one of the two flags is true at
				// any time.
				if (_m20aMode)
				{
					_lc2030Mode = false;
					_portno = PORT_M20A;
					_devInfo = DEVINFO_M20A;

				}
				else
				{
					// Turning the mode off always falls back to the BELRARO port and model code, even
					// if LC2030 mode was set before; set LC2030Mode again afterwards if it is
					// needed.
					_portno = PORT_BELRARO;
					_devInfo = DEVINFO_BELRARO;
				}
			}
		}

		/// <summary>
		/// LC2030の場合はtrue
		/// </summary>
		public bool LC2030Mode
		{
			get
			{
				return _lc2030Mode;
			}
			set
			{
				// Same guard as M20AMode: mode changes are refused while a connection is open.
				if (this.Opened)
				{
					throw new InvalidOperationException();
				}

				_lc2030Mode = value;
				// LC2030 uses its own port but sends the BELRARO model code in every block; it also
				// clears M20A mode.
				if (_lc2030Mode)
				{
					_m20aMode = false;
					_portno = PORT_LC2030;
					_devInfo = DEVINFO_BELRARO;
				}
				else
				{
					// Turning this off falls back to BELRARO defaults, even if M20A mode was set
					// before.
					_portno = PORT_BELRARO;
					_devInfo = DEVINFO_BELRARO;
				}
			}
		}

		/// <summary>
		/// PDAデバイスと接続済みならtrueを返します。
		/// </summary>
		public bool Opened
		{
			get
			{
				return _opened;
			}
		}
		#endregion

		#region 外部メソッド
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="demoMode">デモ動作を行う場合はtrue</param>
		public PDADevice(bool demoMode = false)
		{
			// A new instance starts in BELRARO mode, using its port and model code, with both
			// alternate flags false.
			_demoMode = demoMode;
			_m20aMode = false;
			_portno = PORT_BELRARO;
			_devInfo = DEVINFO_BELRARO;
			// The receive block is allocated once here and reused by every call to the public
			// Read; the length of its Buffer caps the reply size that Read accepts.
			_rcvBuf = new RCVBLOCK(RCVBUFSIZE);
		}

		/// <summary>
		/// PDAデバイスをネットワーク接続します。
		/// </summary>
		/// <param name="address">IPアドレス</param>
		/// <param name="device">ネットワークデバイスのメソッドを持つインスタンス</param>
		public int Open(string address, IDeviceNET device)
		{
			int ret = 0;

			// A second Open on a connected instance returns RET_UNEXPECTED and leaves the existing
			// connection as it was.
			if (Opened)
			{
				return RET_UNEXPECTED;
			}

			// The device instance also serves as the lock object for every later transfer, so any
			// other code that locks the same IDeviceNET is serialized with this class.
			_device = device;

			lock (_device)
			{
				// The target is passed as address plus ":" plus the port, so in M20A mode the
				// string ends in ":5000".
				ret = _device.Open(address + ":" + _portno.ToString());
			}
			// Only a zero return marks the object as opened; after a failure _device stays
			// assigned, but Opened is false, so Write and Read still refuse to run.
			if (ret == 0)
			{
				_opened = true;
			}

			return ret;
		}

		/// <summary>
		/// ネットワークの接続を切断します。
		/// </summary>
		public int Close()
		{
			int ret = 0;
			// Closing an instance that is not open does nothing and returns 0.
			if (!Opened)
			{
				return ret;
			}

			lock (_device)
			{
				ret = _device.Close();
			}
			// The flag and the reference are cleared even when the device's Close reports an
			// error, so the instance can be opened again afterwards.
			_opened = false;
			_device = null;

			return ret;
		}

		/// <summary>
		/// データ送受信を行います。
		/// </summary>
		/// <param name="cmd">コマンドコード</param>
		/// <param name="writeData">送信データを格納した配列</param>
		/// <param name="writeOffset">送信データのまだ送信されていない部分の最初のインデックス</param>
		/// <param name="writeSize">送信バイト数</param>
		/// <param name="readData">受信データを格納する配列</param>
		/// <param name="readOffset">受信データを書き込む位置のインデックス</param>
		/// <param name="readSize">最大受信バイト数</param>
		/// <param name="actualRead">受信バイト数</param>
		/// <param name="ansCode">回答コード</param>
		/// <returns>送受信に成功した場合は0、失敗した場合は負の整数（応答エラーも含む）</returns>
		public int ExecuteCommand(
			string cmd,
			byte[] writeData, int writeOffset, int writeSize,
			byte[] readData, int readOffset, int readSize,
			out int actualRead, out ushort ansCode)
		{
			actualRead = 0;
			ansCode = 0;

			// The command string must give at least two ASCII bytes; the first two become the
			// command code and any further characters are ignored.
			if (string.IsNullOrEmpty(cmd))
			{
				return CRError.E_INVALIDARG;
			}

			byte[] cmdByte = System.Text.Encoding.ASCII.GetBytes(cmd);
			if (cmdByte == null || cmdByte.Length < 2)
			{
				return CRError.E_INVALIDARG;
			}

			// BitConverter follows the host byte order; on a little-endian host "AB" becomes
			// 0x4241, so the first character lands in the low byte.
			ushort cmdCode = BitConverter.ToUInt16(cmdByte, 0);

			int actual;
			// The byte count written is not passed back to the caller; only the return code
			// decides whether a reply is read.
			int ret = Write(cmdCode, writeData, writeOffset, writeSize, out actual);

			if (ret == 0)
			{
				// The reply is read only after a successful write, because a failed write has
				// already closed the connection.
				ret = Read(readData, readOffset, readSize, out actualRead, out ansCode);
			}

			if (ret == 0)
			{
				// A transfer that succeeded can still end in an error here if the device returned
				// a nonzero answer code; ansCode reaches the caller either way.
				ret = CheckAnswerCode(ansCode);
			}

			return ret;
		}

		/// <summary>
		/// データ送受信を行います。
		/// </summary>
		/// <param name="cmd">コマンドコード</param>
		/// <param name="writeData">送信データを格納した配列</param>
		/// <param name="writeOffset">送信データのまだ送信されていない部分の最初のインデックス</param>
		/// <param name="writeSize">送信バイト数</param>
		/// <param name="rcvBuf">受信データを格納する配列</param>
		/// <param name="readSize">最大受信バイト数</param>
		/// <param name="actualRead">受信バイト数</param>
		/// <param name="ansCode">回答コード</param>
		/// <returns>送受信に成功した場合は0、失敗した場合は負の整数（応答エラーも含む）</returns>
		internal int ExecuteCommand(
			string cmd,
			byte[] writeData, int writeOffset, int writeSize,
			RCVBLOCK rcvBuf, int readSize,
			out int actualRead, out ushort ansCode)
		{
			// Follows the same sequence as the public overload, but the reply stays in the
			// caller's RCVBLOCK and no payload is copied out.
			actualRead = 0;
			ansCode = 0;

			if (string.IsNullOrEmpty(cmd))
			{
				return CRError.E_INVALIDARG;
			}

			byte[] cmdByte = System.Text.Encoding.ASCII.GetBytes(cmd);
			if (cmdByte == null || cmdByte.Length < 2)
			{
				return CRError.E_INVALIDARG;
			}

			ushort cmdCode = BitConverter.ToUInt16(cmdByte, 0);

			int actual;
			int ret = Write(cmdCode, writeData, writeOffset, writeSize, out actual);

			if (ret == 0)
			{
				ret = Read(rcvBuf, readSize, out actualRead, out ansCode);
			}

			if (ret == 0)
			{
				ret = CheckAnswerCode(ansCode);
			}

			return ret;
		}

		/// <summary>
		/// PDAデバイスにデータを送信します。
		/// </summary>
		/// <param name="cmdCode">通信コマンドコードを格納したバッファ（ネットワークプロトコル用）</param>
		/// <param name="buffer">送信バッファ</param>
		/// <param name="offset">送信データのまだ送信されていない部分の最初のインデックス</param>
		/// <param name="size">送信バイト数</param>
		/// <param name="actual">送信できたバイト数</param>
		/// <returns>送信に成功した場合は0、失敗した場合は負の整数</returns>
		public int Write(ushort cmdCode, byte[] buffer, int offset, int size, out int actual)
		{
			actual = 0;
			// Before Open, or after a failure has closed the connection, Write returns
			// RET_UNEXPECTED and sends nothing.
			if (!Opened)
			{
				return RET_UNEXPECTED;
			}

			int ret, actualPC;

			// The block carries the current model code, the command code and size bytes of buffer
			// starting at offset; SNDBLOCK adds the header in front.
			SNDBLOCK sndBuf = new SNDBLOCK(_devInfo, cmdCode, (uint)size, buffer, offset);

			lock (_device)
			{
				ret = _device.Write(sndBuf.ToByteArray(), 0, sndBuf.Size, out actualPC);
			}

			if (ret == 0)
			{
				// actual does not count the header: if the device reports HeaderSize + 10 bytes
				// written, actual is 10.
				actual = actualPC - SNDBLOCK.HeaderSize;
			}
			else
			{
				// The error code is read before Close, because Close clears the _device reference.
				int errCode = _device.ErrorCode;
				Close();

				//#51458 PDA機器の回線切断イベントを追加する、修正を取り込み。(2014/4/10)
				if (CommErrorEvent != null)
				{
					// Each subscriber is started separately with BeginInvoke, so handlers do not
					// block the caller; CommErrorCallback ends each call.
					foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
					{
						handler.BeginInvoke(errCode, CommErrorCallback, handler);
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// PDAデバイスからデータを受信します。
		/// </summary>
		/// <param name="buffer">受信バッファ</param>
		/// <param name="offset">受信データを書き込む位置のインデックス</param>
		/// <param name="size">最大受信バイト数</param>
		/// <param name="actual">受信データ長（バイト）</param>
		/// <param name="ansCode">回答コード</param>
		/// <returns>受信に成功した場合は0、失敗した場合は負の整数（応答エラーも含む）</returns>
		public int Read(byte[] buffer, int offset, int size, out int actual, out ushort ansCode)
		{
			actual = 0;
			ansCode = 0;

			if (!Opened)
			{
				return RET_UNEXPECTED;
			}

			int ret, actualPC;

			lock (_device)
			{
				// The first read asks for the header plus up to size payload bytes, written from
				// position 0 of the instance buffer; the device may return fewer bytes.
				ret = _device.Read(_rcvBuf.Buffer, 0, size + RCVBLOCK.HeaderSize, out actualPC);
			}

			if (ret == 0)
			{
				// A reply shorter than the header has no readable length or answer code, so it is
				// rejected with E_INVALIDARG and the connection stays open.
				if (actualPC < RCVBLOCK.HeaderSize)
				{
					return CRError.E_INVALIDARG;
				}

				// The payload length declared in the header must fit in the buffer after the
				// header; the long cast stops a very large declared length from wrapping.
				if ((long)_rcvBuf.Length + RCVBLOCK.HeaderSize > _rcvBuf.Buffer.Length)
				{
					return CRError.E_INVALIDARG;
				}

				//受信データのサイズ
				int length = (int)_rcvBuf.Length + RCVBLOCK.HeaderSize - actualPC;

				// Example: the header declares 100 bytes and the first read returned HeaderSize +
				// 40, so length is 60, and the loop reads from position HeaderSize + 40 until
				// those 60 bytes arrive.
				int totalXfer = actualPC;
				//受信できていないデータがあったら受け取る
				while (length > 0)
				{

					lock (_device)
					{
						ret = _device.Read(_rcvBuf.Buffer, totalXfer, length, out actualPC);
					}
					if (ret == 0)
					{
						length -= actualPC;
						totalXfer += actualPC;
					}
					else
					{
						int errCode = _device.ErrorCode;
						Close();

						//#51458 PDA機器の回線切断イベントを追加する、修正を取り込み。(2014/4/10)
						if (CommErrorEvent != null)
						{
							foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
							{
								handler.BeginInvoke(errCode, CommErrorCallback, handler);
							}
						}
						break;
					}
				}

				//コマンドの実行結果を参照するにはこの後にReadを呼ぶ
				//正常終了ならとりあえず参照する
				ansCode = _rcvBuf.AnswerCode;
				// Payload is exposed only for answer code 0; for any other code actual stays 0 and
				// the caller's buffer is not written.
				if (ansCode == ANS_NOERROR)
				{
					//呼び出し元がNULLを渡してきたら、送信データの「OK」とか「?」とかそういうやつが帰ってきただけ。
					//後は無視して正常コードだけ渡す。処理を呼び出し元に移したのは副作用を避けるため。
					if (buffer != null)
					{
						_rcvBuf.CopyToByteArray(buffer, offset);
					}
					// actual is the payload length declared in the header, not the number of bytes
					// read from the device.
					actual = (int)_rcvBuf.Length;
				}
			}
			else
			{
				// A failed first read is handled like a failed write: the error code is captured,
				// the connection is closed and subscribers are notified.
				int errCode = _device.ErrorCode;
				Close();

				//#51458 PDA機器の回線切断イベントを追加する、修正を取り込み。(2014/4/10)
				if (CommErrorEvent != null)
				{
					foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
					{
						handler.BeginInvoke(errCode, CommErrorCallback, handler);
					}
				}
			}
			
			return ret;
		}

		/// <summary>
		/// PDAデバイスからデータを受信します。
		/// </summary>
		/// <param name="rcvBuf">受信バッファ</param>
		/// <param name="size">最大受信バイト数</param>
		/// <param name="actual">受信データ長（バイト）</param>
		/// <param name="ansCode">回答コード</param>
		/// <returns>受信に成功した場合は0、失敗した場合は負の整数（応答エラーも含む）</returns>
		internal int Read(RCVBLOCK rcvBuf, int size, out int actual, out ushort ansCode)
		{
			actual = 0;
			ansCode = 0;

			if (!Opened)
			{
				return RET_UNEXPECTED;
			}

			int ret, actualPC;

			lock (_device)
			{
				// Uses the same framing as the public Read, but header and payload stay in the
				// caller's block, where the caller reads them directly.
				ret = _device.Read(rcvBuf.Buffer, 0, size + RCVBLOCK.HeaderSize, out actualPC);
			}

			if (ret == 0)
			{
				if (actualPC < RCVBLOCK.HeaderSize)
				{
					return CRError.E_INVALIDARG;
				}

				// Here the limit is the caller's buffer, so a small RCVBLOCK rejects longer
				// replies with E_INVALIDARG.
				if ((long)rcvBuf.Length + RCVBLOCK.HeaderSize > rcvBuf.Buffer.Length)
				{
					return CRError.E_INVALIDARG;
				}

				//受信データのサイズ
				int length = (int)rcvBuf.Length + RCVBLOCK.HeaderSize - actualPC;

				int totalXfer = actualPC;
				//受信できていないデータがあったら受け取る
				while (length > 0)
				{

					lock (_device)
					{
						ret = _device.Read(rcvBuf.Buffer, totalXfer, length, out actualPC);
					}
					if (ret == 0)
					{
						length -= actualPC;
						totalXfer += actualPC;
					}
					else
					{
						int errCode = _device.ErrorCode;
						Close();

						//#51458 PDA機器の回線切断イベントを追加する、修正を取り込み。(2014/4/10)
						if (CommErrorEvent != null)
						{
							foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
							{
								handler.BeginInvoke(errCode, CommErrorCallback, handler);
							}
						}
						break;
					}
				}

				//コマンドの実行結果を参照するにはこの後にReadを呼ぶ
				//正常終了ならとりあえず参照する
				ansCode = rcvBuf.AnswerCode;
				if (ansCode == ANS_NOERROR)
				{
					actual = (int)rcvBuf.Length;
				}
			}
			else
			{
				int errCode = _device.ErrorCode;
				Close();

				//#51458 PDA機器の回線切断イベントを追加する、修正を取り込み。(2014/4/10)
				if (CommErrorEvent != null)
				{
					foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
					{
						handler.BeginInvoke(errCode, CommErrorCallback, handler);
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// 回答コードの例外処理
		/// </summary>
		/// <param name="code">回答コード</param>
		/// <returns>回答コードに対応する戻り値</returns>
		private int CheckAnswerCode(ushort code)
		{
			// Answer code 0 gives S_OK, the undefined-command code gives E_INVALIDARG and the
			// multiple-execution code gives RET_MULTIPLE_EXE; every other code, including
			// ANS_ALREADY_STARTED, gives RET_DEVICE_ERROR.
			if (code == ANS_NOERROR)
			{
				return CRError.S_OK;  //noerror
			}
			else if (code == ANS_UNDEFINED_CMD)
			{
				return CRError.E_INVALIDARG;	 //arg error
			}
			else if (code == ANS_MULTIPLE_CMD_EXECUTION)
			{
				return RET_MULTIPLE_EXE;
			}
			else
			{
				return RET_DEVICE_ERROR;  //different error
			}
		}


		/// <summary>
		/// CommErrorEvent発生時に呼ばれるコールバック関数
		/// </summary>
		/// <param name="ar">非同期結果情報包含用</param>
		/// <remarks>#51458 PDA機器の回線切断イベントを追加する、修正を取り込み。(2014/4/10)</remarks>
		private void CommErrorCallback(IAsyncResult ar)
		{
			// The handler was passed as the async state in BeginInvoke, so it is recovered here to
			// call EndInvoke, which completes the call and rethrows any exception the handler
			// threw.
			CbmCommErrorEventHandler caller = (CbmCommErrorEventHandler)ar.AsyncState;
			caller.EndInvoke(ar);
		}

		#endregion

	}
}
