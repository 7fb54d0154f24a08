/*
 * Exchanges command and answer packets with a device over an IDeviceNET connection opened on port
 * 5200 of a given address. ExecuteCommand turns the first two ASCII characters of a command name
 * into a 16-bit code and sends it in an SNDBLOCK with the fixed device info. It then reads an
 * RCVBLOCK, whose header gives the body length and an answer code, and maps that code to an
 * HRESULT-style value. Every call into the device is made under a lock on the device object. A
 * transport failure closes the connection and raises CommErrorEvent asynchronously for each
 * subscriber, and Open must succeed again before further commands.
 */
using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// MPMとの通信用クラス
    /// </summary>
    public class MpmDevice
    {
        /// <summary>
        /// 受信時の最大バイト数
        /// </summary>
        private const int RCVBUFSIZE = 65544;
        /// <summary>
        /// MPM Class への Port No デフォルトは 5200
        /// </summary>
        private const int PORT_MPM = 5200;
        /// <summary>
        /// デバイスインフォ
        /// </summary>
        private const ushort DEVINFO_MPM = 0x100A;

        #region エラーコード
        /// <summary>
        /// 正常終了
        /// </summary>
        private const ushort ANS_NOERROR        = 0;
        /// <summary>
        /// 未定義のエラー
        /// </summary>
        private const ushort ANS_E_UNDEF        = 0xFF9B;
        /// <summary>
        /// 指定したデバイスが認識できない
        /// </summary>
        private const ushort ANS_E_DEVID        = 0xFF9A;
        /// <summary>
        /// データサイズ指定が不正
        /// </summary>
        private const ushort ANS_E_DATASIZE     = 0xFF99;
        /// <summary>
        /// 指定コマンドが不正
        /// </summary>
        private const ushort ANS_E_COMMAND      = 0xFF98;
        /// <summary>
        /// パケットの上位頭不正
        /// </summary>
        private const ushort ANS_E_MESSAGE      = 0xFF97;
        /// <summary>
        /// パラメータサイズ指定が不正
        /// </summary>
        private const ushort ANS_E_PARAMSIZE    = 0xFF96;
        /// <summary>
        /// パラメータデータの値が許容値超え
        /// </summary>
        private const ushort ANS_E_PARAM        = 0xFF95;
        /// <summary>
        /// 他のコマンド実行中によりコマンド実行不可
        /// </summary>
        private const ushort ANS_E_STATUS       = 0xFF94;
        /// <summary>
        /// MPMが故障中
        /// </summary>
        private const ushort ANS_E_FAIL         = 0xFF93;
        #endregion

        /// <summary>
        /// Demoモード有無
        /// </summary>
        private bool _demoMode;
        /// <summary>
        /// ポートNo
        /// </summary>
        private int _portno;
        /// <summary>
        /// デバイスインフォ
        /// </summary>
        private ushort _devInfo;
        /// <summary>
        /// デバイスインスタンス
        /// </summary>
        private IDeviceNET _device;
        /// <summary>
        /// 受信データ
        /// </summary>
        private RCVBLOCK _rcvBuf;

        /// <summary>
        /// 接続状態のフラグ
        /// </summary>
        public bool Opened { get; private set; }
        /// <summary>
        /// 異常発生のイベント
        /// </summary>
        public event CbmCommErrorEventHandler CommErrorEvent;
        /// <summary>
        /// 初期化
        /// </summary>
        public MpmDevice(bool demoMode = false)
        {
            _demoMode = demoMode;

            _portno = PORT_MPM;
            _devInfo = DEVINFO_MPM;
            // One receive buffer of 65544 bytes is reused by every call to the public Read.
            _rcvBuf = new RCVBLOCK(RCVBUFSIZE);
        }

        /// <summary>
        /// アドレスを指定してデバイスを開く
        /// </summary>
        /// <param name="address">イーサネットドライバのアドレスを指定する。AA.BB.CC.DDの形式。</param>
        /// <param name="device">アドレスDeviceInfoをセットする。</param>
        /// <returns>状態値を返す</returns>
        public int Open(string address, IDeviceNET device)
        {
            int retVal = 0;
            // Opening an already open device returns E_UNEXPECTED and keeps the current
            // connection.
            if (this.Opened)
            {
                return CRError.E_UNEXPECTED;
            }

            this._device = device;

            lock (this._device)
            {
                // The port is appended to the address, giving for example "AA.BB.CC.DD:5200".
                retVal = this._device.Open(address + ":" + this._portno);
            }

            // Only a zero result marks the device as open; on failure the device stays stored but
            // Opened remains false.
            if (0 == retVal)
            {
                this.Opened = true;
            }

            return retVal;
        }

        /// <summary>
        /// デバイスを閉じる
        /// </summary>
        /// <returns>結果を返す</returns>
        public int Close()
        {
            int retVal = 0;
            if (!this.Opened)
            {
                // Closing a device that is not open does nothing and returns 0.
                return retVal;
            }

            lock (this._device)
            {
                retVal = this._device.Close();
            }

            this.Opened = false;
            // Cleared so that a closed instance cannot reach the old device; Write and Read check
            // Opened first.
            this._device = null;

            return retVal;
        }

        /// <summary>
        /// コマンドの実行、応答の処理
        /// </summary>
        /// <param name="cmd">コマンド</param>
        /// <param name="writeData">書込みデータ本体の先頭アドレスを指定（スタックを指定）</param>
        /// <param name="writeOffset">書込みデータ本体の先頭バイト位置を指定</param>
        /// <param name="writeSize">書込みデータ本体のサイズを指定</param>
        /// <param name="readData">読込みデータ本体の先頭アドレスを指定（スタックを指定）</param>
        /// <param name="readOffset">読込みデータ本体の先頭バイト位置を指定</param>
        /// <param name="readSize">読込みデータ本体のサイズを指定</param>
        /// <param name="actualRead">実際に読込んだ読込みデータ本体のサイズを取得</param>
        /// <param name="ansCode">受け取ったAnswerCodeを取得</param>
        /// <returns>HRESULT値を返す。</returns>
        public int ExecuteCommand(string cmd, byte[] writeData, int writeOffset, int writeSize,
                                    byte[] readData, int readOffset, int readSize,
                                    out int actualRead, out ushort ansCode)
        {
            actualRead = 0;
            ansCode = 0;

            // Null or empty names fail before anything is sent.
            if (string.IsNullOrEmpty(cmd))
            {
                return CRError.E_INVALIDARG;
            }

            byte[] cmdData = ASCIIEncoding.ASCII.GetBytes(cmd);
            // At least two characters are needed to form the code; any characters after the first
            // two are ignored.
            if (cmdData == null || cmdData.Length < 2)
            {
                return CRError.E_INVALIDARG;
            }

            // The two ASCII bytes become one code: "AB" (0x41, 0x42) gives 0x4241 on a
            // little-endian machine.
            ushort cmdCode = BitConverter.ToUInt16(cmdData, 0);

            int dummy;
            // The reply is read only after a successful write, and the byte count written is not
            // passed back.
            int retVal = this.Write(cmdCode, writeData, writeOffset, writeSize, out dummy);
            if (retVal == 0)
            {
                retVal = this.Read(readData, readOffset, readSize, out actualRead, out ansCode);
            }
            if (retVal == 0)
            {
                // A call that succeeded at the transport level can still fail here when the device
                // answered with a non-zero code.
                retVal = this.CheckAnswerCode(ansCode);
            }
            return retVal;
        }


        /// <summary>
        /// Write
        /// </summary>
        /// <param name="cmdCode">コマンドコード</param>
        /// <param name="buffer">送信データ</param>
        /// <param name="offset">送信データの先頭からオフセットを設定</param>
        /// <param name="size">送信データ本体のサイズを指定</param>
        /// <param name="actual">実際に送信したバイト数</param>
        /// <returns>結果</returns>
        public int Write(ushort cmdCode, byte[] buffer, int offset, int size, out int actual)
        {
            actual = 0;

            if (!this.Opened)
            {
                return CRError.E_UNEXPECTED;
            }

            int retVal;
            int temp;

            // The packet carries the fixed device info, the command code and the body size, with
            // the body taken from buffer starting at offset.
            SNDBLOCK sndBuf = new SNDBLOCK(this._devInfo, cmdCode, (uint)size, buffer, offset);
            lock (this._device)
            {
                retVal = this._device.Write(sndBuf.ToByteArray(),0, sndBuf.Size, out temp);
            }

            if (retVal == 0)
            {
                // The header size is subtracted so that actual counts only the body bytes sent.
                actual = temp - SNDBLOCK.HeaderSize;
            }
            else
            {
                // Read before Close, because Close sets _device to null.
                int errCode = this._device.ErrorCode;
                this.Close();

                if (this.CommErrorEvent != null)
                {
                    // The handler runs asynchronously through BeginInvoke so the caller is not
                    // blocked; CommErrorCallback ends the call. Each subscriber is invoked
                    // separately.
                    foreach (CbmCommErrorEventHandler handler in this.CommErrorEvent.GetInvocationList())
                    {
                        handler.BeginInvoke(errCode, this.CommErrorCallback, handler);
                    }
                }
            }

            return retVal;
        }


        /// <summary>
        /// Read
        /// </summary>
        /// <param name="buffer">受信データ</param>
        /// <param name="offset">受信データの先頭からオフセットを設定</param>
        /// <param name="size">受信データ本体のサイズを指定</param>
        /// <param name="actual">実際に受信したバイト数</param>
        /// <param name="ansCode">ADPから返されたエラーコード</param>
        /// <returns></returns>
        public int Read(byte[] buffer, int offset, int size, out int actual, out ushort ansCode)
        {
            actual = 0;
            ansCode = 0;

            if (!this.Opened)
            {
                return CRError.E_UNEXPECTED;
            }

            int retVal;
            int actualRead;
            lock (this._device)
            {
                // The first read asks for the header plus the expected body size, into the shared
                // receive buffer.
                retVal = this._device.Read(this._rcvBuf.Buffer, 0, size + RCVBLOCK.HeaderSize, out actualRead);
            }

            if (retVal == 0)
            {
                // A reply shorter than a header returns E_INVALIDARG and leaves the connection
                // open.
                if (actualRead < RCVBLOCK.HeaderSize)
                {
                    return CRError.E_INVALIDARG;
                }
                // Bytes still missing according to the header's length field. Example: a body
                // length of 100 and a first read that returned the header plus 40 bytes leave 60
                // to read.
                int retSize = (int)this._rcvBuf.Length + RCVBLOCK.HeaderSize - actualRead;
                int cnt = actualRead;
                // Keeps reading into the buffer, after the bytes already received, until the
                // declared length has arrived.
                while (retSize > 0)
                {
                    lock (this._device)
                    {
                        retVal = this._device.Read(this._rcvBuf.Buffer, cnt, retSize, out actualRead);
                    }
                    if (retVal == 0)
                    {
                        retSize = retSize - actualRead;
                        cnt = cnt + actualRead;
                    }
                    else
                    {
                        // A failure during the remaining reads closes the connection and notifies
                        // subscribers in the same way as a failed first read.
                        int errCode = this._device.ErrorCode;
                        this.Close();

                        if (this.CommErrorEvent != null)
                        {
                            foreach (CbmCommErrorEventHandler handler in this.CommErrorEvent.GetInvocationList())
                            {
                                handler.BeginInvoke(errCode, this.CommErrorCallback, handler);
                            }
                        }
                        return retVal;
                    }
                }

                // The answer code is returned even when it is non-zero, so that ExecuteCommand can
                // map it; the body is delivered only for code 0.
                ansCode = this._rcvBuf.AnswerCode;
                if (ansCode == 0)
                {
                    if (buffer != null)
                    {
                        // A null buffer skips the copy, but the length is still reported.
                        this._rcvBuf.CopyToByteArray(buffer, offset);
                    }

                    // actual is the body length taken from the header.
                    actual = (int)this._rcvBuf.Length;
                }
            }
            else
            {
                int errCode = this._device.ErrorCode;
                this.Close();

                if (this.CommErrorEvent != null)
                {
                    foreach (CbmCommErrorEventHandler handler in this.CommErrorEvent.GetInvocationList())
                    {
                        handler.BeginInvoke(errCode, this.CommErrorCallback, handler);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same sequence as the public ExecuteCommand, but the reply stays in the caller's RCVBLOCK
        /// instead of being copied out of the shared buffer.
        /// </summary>
        internal int ExecuteCommand(string cmd, byte[] writeData, int writeOffset, int writeSize, RCVBLOCK rcvBuf, int readSize, out int actualRead, out ushort ansCode)
        {
            actualRead = 0;
            ansCode = 0;

            if (string.IsNullOrEmpty(cmd))
            {
                return CRError.E_INVALIDARG;
            }

            byte[] cmdData = ASCIIEncoding.ASCII.GetBytes(cmd);
            if (cmdData == null || cmdData.Length < 2)
            {
                return CRError.E_INVALIDARG;
            }

            ushort cmdCode = BitConverter.ToUInt16(cmdData, 0);

            int dummy;
            int retVal = this.Write(cmdCode, writeData, writeOffset, writeSize, out dummy);
            if (retVal == 0)
            {
                retVal = this.Read(rcvBuf, readSize, out actualRead, out ansCode);
            }
            if (retVal == 0)
            {
                retVal = this.CheckAnswerCode(ansCode);
            }
            return retVal;
        }

        /// <summary>
        /// Same receive loop as the public Read, but it reads into rcvBuf, so the body stays there
        /// for the caller and nothing is copied.
        /// </summary>
        internal int Read(RCVBLOCK rcvBuf, int size, out int actual, out ushort ansCode)
        {
            actual = 0;
            ansCode = 0;

            if (!this.Opened)
            {
                return CRError.E_UNEXPECTED;
            }

            int retVal;
            int actualRead;
            lock (this._device)
            {
                retVal = this._device.Read(rcvBuf.Buffer, 0, size + RCVBLOCK.HeaderSize, out actualRead);
            }

            if (retVal == 0)
            {
                if (actualRead < RCVBLOCK.HeaderSize)
                {
                    return CRError.E_INVALIDARG;
                }
                int retSize = (int)rcvBuf.Length + RCVBLOCK.HeaderSize - actualRead;
                int cnt = actualRead;
                while (retSize > 0)
                {
                    lock (this._device)
                    {
                        retVal = this._device.Read(rcvBuf.Buffer, cnt, retSize, out actualRead);
                    }
                    if (retVal == 0)
                    {
                        retSize = retSize - actualRead;
                        cnt = cnt + actualRead;
                    }
                    else
                    {
                        int errCode = this._device.ErrorCode;
                        this.Close();

                        if (this.CommErrorEvent != null)
                        {
                            foreach (CbmCommErrorEventHandler handler in this.CommErrorEvent.GetInvocationList())
                            {
                                handler.BeginInvoke(errCode, this.CommErrorCallback, handler);
                            }
                        }
                        return retVal;
                    }
                }

                ansCode = rcvBuf.AnswerCode;
                if (ansCode == 0)
                {
                    // The body length is reported only for answer code 0; otherwise actual stays
                    // 0.
                    actual = (int)rcvBuf.Length;
                }
            }
            else
            {
                int errCode = this._device.ErrorCode;
                this.Close();

                if (this.CommErrorEvent != null)
                {
                    foreach (CbmCommErrorEventHandler handler in this.CommErrorEvent.GetInvocationList())
                    {
                        handler.BeginInvoke(errCode, this.CommErrorCallback, handler);
                    }
                }
            }

            return retVal;
        }


        /// <summary>
        /// エラーコードをチェックする
        /// </summary>
        /// <param name="code">ADPから返されたエラーコード</param>
        /// <returns></returns>
        private int CheckAnswerCode(ushort code)
        {
            // Maps device answer codes to HRESULT-style results, with 0 meaning success.
            switch (code)
            {
                // 正常応答
                case ANS_NOERROR:
                    return 0;
                // Other ERROR
                case ANS_E_PARAM:
                case ANS_E_PARAMSIZE:
                case ANS_E_MESSAGE:
                case ANS_E_COMMAND:
                case ANS_E_DATASIZE:
                case ANS_E_DEVID:
                // Rejections of the request format or its arguments all map to E_INVALIDARG.
                return CRError.E_INVALIDARG;
                case ANS_E_STATUS:
                    // The device is busy with another command.
                    return CRError.COR_E_INVALIDOPERATION;
                case ANS_E_FAIL:
                    // A device reporting failure aborts the request.
                    return CRError.E_ABORT;
                default:
                    // ANS_E_UNDEF and any code not listed become E_FAIL.
                    return CRError.E_FAIL;
            }
        }


        /// <summary>
        /// CommErrorEventCallback
        /// </summary>
        /// <param name="ar"></param>
        private void CommErrorCallback(IAsyncResult ar)
        {
            ((CbmCommErrorEventHandler)(ar.AsyncState)).EndInvoke(ar);
        }
    }
}
