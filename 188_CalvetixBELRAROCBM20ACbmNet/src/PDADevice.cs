/*
 * Drives command and answer exchanges with the instrument over an IDeviceNET transport given to
 * Open, and tracks whether that channel is open. ExecuteCommand turns a command name into a 16-bit
 * code. Write frames the payload in a send block tagged with the fixed device type. Read collects
 * the answer block until the length it reports has arrived, and CheckAnswerCode maps the
 * instrument's answer code onto NetCommErrorCode values. Write and Read return NOT_OPEN until Open
 * has succeeded, and a transport failure in either closes the channel and raises CommErrorEvent
 * asynchronously for each subscriber with the transport's error code.
 */
using System;
using System.Net.Sockets;
using System.Text;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    #region Delegates


    #endregion

    /// <summary>
    /// CBM20A通信制御クラス
    /// </summary>
    public class PDADevice
    {
        #region Private members

        // Buffer size in Rcv Block 
        private const int RCVBUFSIZE = 65544;                                   // 0xFFF4 + 8

        // Default port for BELRARO.
        private const int PORT_BELRARO = 5006;

        // Device type number
        private const ushort DEVINFO_BELRARO = 0x1002;

        // Answer Code
        private const ushort ANS_NOERROR = 0x0000;
        /// <summary>
        /// These answer codes are matched in CheckAnswerCode; this one becomes PDA_EXECUTING for
        /// the caller.
        /// </summary>
        private const ushort ANS_MULTIPLE_CMD_EXECUTION = 0xFFF6;               // "DD取得待機処理"等の実行時
        /// <summary>
        /// An undefined-command answer is reported as INVALID_PARAMETER, the same result a bad
        /// command name gets before anything is sent.
        /// </summary>
        private const ushort ANS_UNDEFINED_CMD = 0xFFF5;
        /// <summary>
        /// CheckAnswerCode has no case for this code, so it falls through to PDA_INSTRUMENT_ERROR
        /// like any other unlisted answer.
        /// </summary>
        private const ushort ANS_ALREADY_STARTED = 0xFFFE;                      // "分析開始"実行時

        private bool _demoMode = false;
        /// <summary>
        /// Set only after the transport's Open returns 0 and cleared by Close; every Write and Read
        /// checks it before touching the transport.
        /// </summary>
        private bool _opened = false;
        /// <summary>
        /// The transport passed to Open; it is also the lock object around each Open, Close, Write
        /// and Read call, and Close sets it to null.
        /// </summary>
        private IDeviceNET _device;
        /// <summary>
        /// Receive block shared by every call to the public Read; each read overwrites it, and the
        /// public Read copies its data into the caller's buffer before returning.
        /// </summary>
        private RCVBLOCK _rcvBuf;

        #endregion

        #region Constructors

        /// <summary>
        /// CBM-20Aデバイスの初期化
        /// </summary>
        public PDADevice(bool demoMode = false)
        {
            _demoMode = demoMode;
            // Allocated once here, so public Read calls reuse one block instead of allocating one
            // per answer.
            _rcvBuf = new RCVBLOCK(RCVBUFSIZE);
        }
        #endregion

        #region Property

        /// <summary>
        /// Raised after a failed transport Write or Read, once the channel has been closed;
        /// handlers run through BeginInvoke and receive the transport's error code, so they do not
        /// run on the caller's thread.
        /// </summary>
        public event CbmCommErrorEventHandler CommErrorEvent;

        public bool Opened
        {
            get { return _opened; }
        }
        #endregion

        #region Public - Methods

        /// <summary>
        /// CBM20Aとの通信路を開く
        /// </summary>
        /// <param name="address">接続先アドレス</param>
        /// <returns>
        /// 結果
        ///     0   :成功
        ///     その他 :失敗
        /// </returns>
        public int Open(string address, IDeviceNET device)
        {
            int rt = 0;

            // A second Open on an open instance leaves the current transport in place and reports
            // ALREADY_OPEN.
            if (Opened)
            {
                return (int)NetCommErrorCode.ALREADY_OPEN;
            }

            // The transport is stored even if its Open fails below, but Opened stays false, so
            // Write and Read still refuse to run.
            _device = device;

            lock (_device)
            {
                // The fixed port is appended to the caller's address, so an address of "host"
                // becomes "host:5006".
                rt = _device.Open(address + ':' + PORT_BELRARO.ToString());
            }

            if (rt == 0)
            {
                // Only a zero result from the transport counts as open.
                _opened = true;
            }
            return rt;
        }

        /// <summary>
        /// 通信路をクローズする
        /// </summary>
        /// <returns>
        /// 結果
        ///     0   :成功
        ///     その他 :失敗
        /// </returns>
        public int Close()
        {
            int rt = 0;

            // Closing an instance that is not open does nothing and reports success, so Close can
            // be called more than once.
            if (!Opened)
            {
                return rt;
            }
            
            // モジュールのクローズ
            lock (_device)
            {
                // The transport's result is returned, but the instance is marked closed and the
                // transport dropped even when this call fails.
                rt = _device.Close();
            }

            _opened = false;
            // After this, Open has to be called again with a transport before Write or Read will
            // do anything.
            _device = null;

            return rt;
        }

        /// <summary>
        /// PDADeviceコマンド書き込み
        /// </summary>
        /// <param name="cmd">コマンド名</param>
        /// <param name="writeData">送信データ</param>
        /// <param name="writeOffset">送信バッファのオフセット</param>
        /// <param name="writeSize">送信データサイズ</param>
        /// <param name="readData">受信データ</param>
        /// <param name="readOffset">受信バッファのオフセット</param>
        /// <param name="readSize">最大受信データサイズ</param>
        /// <param name="actualRead">実際に受信できたデータサイズ</param>
        /// <param name="ansCode">PDADevice回答コード</param>
        /// <returns>
        /// 0         :正常終了
        /// 0以外    :エラー
        /// </returns>
        public int ExecuteCommand(string cmd, 
                                    byte[] writeData, int writeOffset, int writeSize, 
                                    byte[] readData, int readOffset, int readSize, 
                                    out int actualRead, out ushort ansCode)
        {
            // Both outputs are zeroed first, so every early return leaves actualRead and ansCode
            // at 0.
            actualRead = 0;
            ansCode = 0;

            // Only the first two bytes of the name are used; a null or empty name, or one that
            // encodes to fewer than two bytes, is rejected before anything is sent.
            if (string.IsNullOrEmpty(cmd))
            {
                return (int)NetCommErrorCode.INVALID_PARAMETER;
            }
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmd);
            if (cmdBytes == null || cmdBytes.Length < 2)
            {
                return (int)NetCommErrorCode.INVALID_PARAMETER;
            }
            // The two ASCII bytes form the command code in the platform's byte order; on
            // little-endian hardware "AB" gives 0x4241, with the first character in the low byte.
            ushort cmdCode = BitConverter.ToUInt16(cmdBytes, 0);
            
            int actualWrite;
            // The answer is read only if the send succeeded.
            int rt = Write(cmdCode, writeData, writeOffset, writeSize, out actualWrite);
            if (rt == 0)
            {
                // Read returns 0 whenever the transfer worked, even if the instrument refused the
                // command, so the answer code still has to be checked.
                rt = Read(readData, readOffset, readSize, out actualRead, out ansCode);
            }
            if (rt == 0)
            {
                // For example, an answer code of 0xFFF6 makes this method return PDA_EXECUTING,
                // while ansCode still carries the raw 0xFFF6 for the caller.
                rt = CheckAnswerCode(ansCode);
            }
            return rt;
        }

        /// <summary>
        /// PDADeviceコマンド書き込み
        /// </summary>
        /// <param name="cmd">コマンド名</param>
        /// <param name="writeData">送信データ</param>
        /// <param name="writeOffset">送信バッファのオフセット</param>
        /// <param name="writeSize">送信データサイズ</param>
        /// <param name="rcvBuf">受信バッファ</param>
        /// <param name="readSize">最大受信データサイズ</param>
        /// <param name="actualRead">実際に受信できたデータサイズ</param>
        /// <param name="ansCode">PDADevice回答コード</param>
        /// <returns>
        /// 0         :正常終了
        /// 0以外    :エラー
        /// </returns>
        internal int ExecuteCommand(string cmd,
                                    byte[] writeData, int writeOffset, int writeSize,
                                    RCVBLOCK rcvBuf, int readSize,
                                    out int actualRead, out ushort ansCode)
        {
            actualRead = 0;
            ansCode = 0;

            if (string.IsNullOrEmpty(cmd))
            {
                return (int)NetCommErrorCode.INVALID_PARAMETER;
            }
            byte[] cmdBytes = Encoding.ASCII.GetBytes(cmd);
            if (cmdBytes == null || cmdBytes.Length < 2)
            {
                return (int)NetCommErrorCode.INVALID_PARAMETER;
            }
            ushort cmdCode = BitConverter.ToUInt16(cmdBytes, 0);

            int actualWrite;
            int rt = Write(cmdCode, writeData, writeOffset, writeSize, out actualWrite);
            if (rt == 0)
            {
                // Unlike the public overload, the answer stays in the caller's block and is not
                // copied into an array, so the caller reads the data from rcvBuf.
                rt = Read(rcvBuf, readSize, out actualRead, out ansCode);
            }
            if (rt == 0)
            {
                rt = CheckAnswerCode(ansCode);
            }
            return rt;
        }

        /// <summary>
        /// Writeコマンド語のPDADeviceコマンド書き込み
        /// </summary>
        /// <param name="cmdCode">PDADevice-SDKコマンド</param>
        /// <param name="buffer">送信データ</param>
        /// <param name="offset">送信バッファのオフセット</param>
        /// <param name="size">送信データサイズ</param>
        /// <param name="actual">データ送信時にドライバが
        ///                     送出したバイト数</param>
        /// <returns>
        /// 0         :正常終了
        /// 0以外    :エラー
        /// </returns>
        public int Write(ushort cmdCode, byte[] buffer,
                            int offset, int size,
                            out int actual)
        {
            // actual stays 0 on every failure path.
            actual = 0;

            if (!Opened)
            {
                return (int)NetCommErrorCode.NOT_OPEN;
            }

            int rt = 0;

            // 送信ブロック作成
            SNDBLOCK cmd = new SNDBLOCK(DEVINFO_BELRARO, cmdCode, (uint)size, buffer, offset);

            // 実際に送信
            int actualSize;
            lock (_device)
            {
                // The whole frame, header plus payload, is passed in one transport call starting
                // at offset 0 of the block's byte array.
                rt = _device.Write(cmd.ToByteArray(), 0, cmd.Size, out actualSize);
            }

            if (rt == 0)
            {
                // The reported count excludes the send header, so a 10-byte payload that is fully
                // sent gives actual = 10.
                actual = actualSize - SNDBLOCK.HeaderSize;
            }
            else
            {
                // The error code is read before Close, because Close sets _device to null.
                int errCode = _device.ErrorCode;
                Close();

                // ベントを発信
                if (CommErrorEvent != null)
                {
                    foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
                    {
                        // Each subscriber is started separately with BeginInvoke, so this method
                        // returns without waiting for any handler; CommErrorCallback ends each
                        // call.
                        handler.BeginInvoke(errCode, new AsyncCallback(CommErrorCallback), handler);
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// Readコマンド語のPDADeviceコマンド受信
        /// </summary>
        /// <param name="buffer">読み込みバッファ</param>
        /// <param name="offset">読み込みバッファのオフセット</param>
        /// <param name="size">バッファサイズ</param>
        /// <param name="actual">データ受信時に受信した
        ///                      バイト数(情報ブロックおよびデータ長はカウントしない)</param>
        /// <param name="ansCode">CBM-20A固有の回答コードをセットする為の変数</param>
        /// <returns>
        /// 0       :正常終了
        /// 0以外   :エラー
        /// </returns>
        public int Read(byte[] buffer, int offset, int size, 
                            out int actual, out ushort ansCode)
        { 
            actual = 0;
            ansCode = 0;

            if (!Opened)
            {
                return (int)NetCommErrorCode.NOT_OPEN;
            }

            int rt = 0;

            // 情報ブロック部と可変領域分を読み込む
            // (ここでは可変領域はゼロであることを想定している。もし
            //  可変領域が存在する場合には、この可変領域のサイズを読み
            //  込まないと、続いてRcvBlockに読み込みデータが残ることになる)
            int actualSize;
            lock (_device)
            {
                // The first read asks for the header plus up to size data bytes, landing at the
                // start of the shared block; fewer bytes may arrive.
                rt = _device.Read(_rcvBuf.Buffer, 0, size + RCVBLOCK.HeaderSize, out actualSize);
            }
            if (rt == 0)
            {
                // 回答コードとデータ長受け取りの確認
                if (actualSize < RCVBLOCK.HeaderSize)
                {
                    // A reply too short to hold the answer code and data length is reported as
                    // INVALID_PARAMETER; on this path the channel stays open and no event is
                    // raised.
                    return (int)NetCommErrorCode.INVALID_PARAMETER;
                }

                // 要求したサイズに満たなかった場合は全てのデータが返されるまで、
                // 繰り返し読み込みを行う
                int rest = (int)_rcvBuf.Length + RCVBLOCK.HeaderSize - actualSize;
                // rest is the part of the announced answer still missing; for example, with a
                // Length of 100 and a first read of HeaderSize + 40 bytes, rest is 60 and the next
                // read starts at offset HeaderSize + 40.
                int offs = actualSize;
                // If the first read already held the whole answer, rest is zero or negative and no
                // further read is made.
                while (rest > 0)
                {
                    // 残りのデータ部分ブロックを読み込む
                    lock (_device)
                    {
                        rt = _device.Read(_rcvBuf.Buffer, offs, rest, out actualSize);
                    }
                    if(rt == 0)
                    {
                        // Each partial read shrinks rest and advances offs by the bytes it
                        // returned, until the announced length has been received.
                        rest -= actualSize;
                        offs += actualSize;
                    }
                    else
                    {
                        int errCode = _device.ErrorCode;
                        Close();

                        // ベントを発信
                        if (CommErrorEvent != null)
                        {
                            foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
                            {
                                handler.BeginInvoke(errCode, new AsyncCallback(CommErrorCallback), handler);
                            }
                        }
                        // Leaving the loop on error still lets the answer code be taken from the
                        // header already received; the nonzero rt that is returned signals the
                        // failure.
                        break;
                    }
                }

                // 回答コードを受け取る
                ansCode = _rcvBuf.AnswerCode;

                // コマンド正常処理完了の場合
                if (ansCode == 0)
                {
                    // 受け取ったデータをバッファに格納する
                    if (buffer != null)
                    {
                        // The data part goes into the caller's buffer starting at offset, only
                        // when the answer code is 0; a null buffer simply discards the data while
                        // actual is still set.
                        _rcvBuf.CopyToByteArray(buffer, offset);
                    }

                    // 受けとったデータの長さをセットする
                    actual = (int)_rcvBuf.Length; 
                }
            }
            else
            {
                // A failed first read is handled like a failed Write: the error code is kept, the
                // channel closed, and subscribers notified asynchronously.
                int errCode = _device.ErrorCode;
                Close();

                // ベントを発信
                if (CommErrorEvent != null)
                {
                    foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
                    {
                        handler.BeginInvoke(errCode, new AsyncCallback(CommErrorCallback), handler);
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// datasにデータを読み込む(バッファ指定可能)
        /// </summary>
        /// <param name="rcvBuf"></param>
        /// <param name="size"></param>
        /// <param name="actual"></param>
        /// <param name="ansCode"></param>
        /// <returns></returns>
        internal int Read(RCVBLOCK rcvBuf, int size,
                          out int actual, out ushort ansCode)
        {
            actual = 0;
            ansCode = 0;

            if (!Opened)
            {
                return (int)NetCommErrorCode.NOT_OPEN;
            }

            int rt = 0;

            // 情報ブロック部と可変領域分を読み込む
            // (ここでは可変領域はゼロであることを想定している。もし
            //  可変領域が存在する場合には、この可変領域のサイズを読み
            //  込まないと、続いてRcvBlockに読み込みデータが残ることになる)
            int actualSize;
            lock (_device)
            {
                // Same framing as the public Read, but the answer is written into the caller's
                // block rather than into the shared _rcvBuf.
                rt = _device.Read(rcvBuf.Buffer, 0, size + RCVBLOCK.HeaderSize, out actualSize);
            }
            if (rt == 0)
            {
                // 回答コードとデータ長受け取りの確認
                if (actualSize < RCVBLOCK.HeaderSize)
                {
                    return (int)NetCommErrorCode.INVALID_PARAMETER;
                }

                // 要求したサイズに満たなかった場合は全てのデータが返されるまで、
                // 繰り返し読み込みを行う
                int rest = (int)rcvBuf.Length + RCVBLOCK.HeaderSize - actualSize;
                // rest and offs work as in the public Read, measured here against the Length of
                // the caller's block.
                int offs = actualSize;
                while (rest > 0)
                {
                    // 残りのデータ部分ブロックを読み込む
                    lock (_device)
                    {
                        rt = _device.Read(rcvBuf.Buffer, offs, rest, out actualSize);
                    }
                    if (rt == 0)
                    {
                        rest -= actualSize;
                        offs += actualSize;
                    }
                    else
                    {
                        int errCode = _device.ErrorCode;
                        Close();

                        // ベントを発信
                        if (CommErrorEvent != null)
                        {
                            foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
                            {
                                handler.BeginInvoke(errCode, new AsyncCallback(CommErrorCallback), handler);
                            }
                        }
                        break;
                    }
                }

                // 回答コードを受け取る
                ansCode = rcvBuf.AnswerCode;

                // コマンド正常処理完了の場合
                if (ansCode == 0)
                {
                    // 受けとったデータの長さをセットする
                    actual = (int)rcvBuf.Length;
                }
            }
            else
            {
                int errCode = _device.ErrorCode;
                Close();

                // ベントを発信
                if (CommErrorEvent != null)
                {
                    foreach (CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList())
                    {
                        handler.BeginInvoke(errCode, new AsyncCallback(CommErrorCallback), handler);
                    }
                }
            }

            return rt;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 回答コードのチェック
        /// </summary>
        /// <param name="code">回答コード</param>
        /// <returns>
        /// 0         :正常終了
        /// 0以外    :エラー
        /// </returns>
        private int CheckAnswerCode(ushort code)
        {
            // Only three answer codes get their own mapping; every other code, including
            // ANS_ALREADY_STARTED, is reported as an instrument error.
            switch (code)
            {
                case ANS_NOERROR:
                    return (int)NetCommErrorCode.OK;

                case ANS_UNDEFINED_CMD:
                    return (int)NetCommErrorCode.INVALID_PARAMETER;

                case ANS_MULTIPLE_CMD_EXECUTION:
                    return (int)NetCommErrorCode.PDA_EXECUTING;
            }

            // 装置に起因するエラー
            return (int)NetCommErrorCode.PDA_INSTRUMENT_ERROR;
        }

        /// <summary>
        /// 非同期呼出の終了
        /// </summary>
        /// <param name="ar">既定のAsyncResult</param>
        private void CommErrorCallback(IAsyncResult ar)
        {
            // The handler was passed as the async state to BeginInvoke, so it is recovered here to
            // end its own invocation.
            CbmCommErrorEventHandler handler = (CbmCommErrorEventHandler)ar.AsyncState;
            // EndInvoke completes the asynchronous call, and an exception thrown by the handler
            // surfaces at this point.
            handler.EndInvoke(ar);
        }

        #endregion
    }
}
