/*
 * Sends commands to a BELRARO instrument over an IDeviceNET link and reads its answers. Open
 * connects to the given address on port 5006 and marks the object open. Write wraps a payload in a
 * SNDBLOCK header, Read collects a header-plus-payload frame into a RCVBLOCK, and ExecuteCommand
 * runs Write, then Read, then maps the answer code to a result. Every device call is made under a
 * lock on the IDeviceNET instance. A transport failure in Write or Read closes the connection,
 * drops the device reference and, if handlers are attached, raises CommErrorEvent asynchronously,
 * so later calls return the not-opened code until Open succeeds again.
 */
using System;
using System.Text;
using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
  public class PDADevice
  {
    /// <summary>
    /// Capacity given to the cached RCVBLOCK that the public Read reuses for every reply.
    /// </summary>
    private const int RCVBUFSIZE = 65544;
    private const int PORT_BELRARO = 5006;  // ポート番号：5006
    /// <summary>
    /// Device-info value that Write puts into every SNDBLOCK header.
    /// </summary>
    private const ushort DEVINFO_BELRARO = 4098;  // 機種情報：BELRARO (0x1002)
    //
    private const ushort ANS_NOERROR = 0;         // 応答情報：正常
    private const ushort ANS_MULTIPLE_CMD_EXECUTION = 65526;  // 応答情報：多重コマンド実行エラー
    private const ushort ANS_UNDEFINED_CMD = 65525;  // 応答情報：未定義コマンド
    /// <summary>
    /// CheckAnswerCode has no case of its own for this value, so it maps to the general failure
    /// code there.
    /// </summary>
    private const ushort ANS_ALREADY_STARTED = 65534;  // 応答情報：未分析データ等有り（測定中ではないかもしれない）
    
    private bool _demoMode;  // デモモード
    private bool _opened;  // 通信状態
    private IDeviceNET _device;  // デバイス
    /// <summary>
    /// Shared by every call of the public Read; the payload is copied out to the caller's array
    /// before that method returns.
    /// </summary>
    private RCVBLOCK _rcvBuf;  // 受信バッファのキャッシュ

    
    /// <summary>
    /// 通信エラー時のデリゲート
    /// </summary>
    public event CbmCommErrorEventHandler CommErrorEvent;
    /// <summary>
    /// 通信状態
    /// </summary>
    public bool Opened
    {
      get
      {
        return _opened;
      }
    }

    
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="demoMode">デモモード</param>
    public PDADevice(bool demoMode = false)
    {
      _demoMode = demoMode;
      _rcvBuf = new RCVBLOCK(RCVBUFSIZE);
    }

    
    /// <summary>
    /// 通信開始
    /// </summary>
    /// <param name="address">アドレス</param>
    /// <param name="device">デバイス</param>
    /// <returns>処理結果</returns>
    public int Open(string address, IDeviceNET device)
    {
      int ret = 0;
      // A second Open while already open is refused, and the current device is left in place.
      if (this.Opened)
      {
        return -2147418113;
      }

      _device = device;
      lock (_device)
      {
        // Address and port are joined with a colon before the device opens; only a zero result
        // marks this object open.
        ret = _device.Open(address + ":" + PORT_BELRARO.ToString());
      }

      if (ret == 0)
      {
        _opened = true;
      }
      return ret;
    }

    /// <summary>
    /// 通信終了
    /// </summary>
    /// <returns>処理結果</returns>
    public int Close()
    {
      int ret = 0;
      // Closing when not open does nothing and returns 0.
      if (!this.Opened)
        return ret;

      lock (_device)
      {
        ret = _device.Close();
      }
      _opened = false;
      // Once the device is dropped, Write and Read fail their Opened check until a new Open
      // supplies one.
      _device = null;
      return ret;
    }

    /// <summary>
    /// コマンド実行（送信⇒受信を行い、応答判定を行う）
    /// </summary>
    /// <param name="cmd">コマンド</param>
    /// <param name="writeData">送信データ</param>
    /// <param name="writeOffset">送信オフセット</param>
    /// <param name="writeSize">送信サイズ</param>
    /// <param name="readData">受信データ</param>
    /// <param name="readOffset">受信オフセット</param>
    /// <param name="readSize">受信サイズ</param>
    /// <param name="actualRead">実際に受信したサイズ（受信しなかった場合や失敗時は 0）</param>
    /// <param name="ansCode">応答情報(リファレンス、応答情報取得(8.1))</param>
    /// <returns>処理結果</returns>
    public int ExecuteCommand(string cmd, byte[] writeData, int writeOffset, int writeSize, byte[] readData, int readOffset, int readSize, out int actualRead, out ushort ansCode)
    {
      actualRead = 0;
      ansCode = 0;

      // Null or empty commands, and below that one-character commands, are rejected before
      // anything is sent.
      if (String.IsNullOrEmpty(cmd))
      {
        return -2147024809;
      }
      byte[] cmdBytes = Encoding.ASCII.GetBytes(cmd);
      if (cmdBytes == null || cmdBytes.Length < 2)
      {
        return -2147024809;
      }
      // Only the first two ASCII bytes form the command code, read in the machine's byte order; on
      // a little-endian machine "AB" gives 0x4241, and any further characters are ignored.
      ushort cmdCode = BitConverter.ToUInt16(cmdBytes, 0);
      
      int actual;
      int ret = Write(cmdCode, writeData, writeOffset, writeSize, out actual);
      if (ret == 0)
      {
        // Read runs only after a successful Write; a nonzero answer leaves actualRead at 0, but
        // ansCode still reports it to the caller.
        ret = Read(readData, readOffset, readSize, out actualRead, out ansCode);
      }
      if (ret == 0)
      {    
        // A transfer that succeeded can still fail here when the device answered with a nonzero
        // code.
        ret = CheckAnswerCode(ansCode);
      }

      return ret;
    }

    /// <summary>
    /// コマンド実行（送信⇒受信を行い、応答判定を行う）
    /// </summary>
    /// <param name="cmd">コマンド</param>
    /// <param name="writeData">送信データ</param>
    /// <param name="writeOffset">送信オフセット</param>
    /// <param name="writeSize">送信サイズ</param>
    /// <param name="rcvBuf">受信バッファ</param>
    /// <param name="readSize">受信サイズ</param>
    /// <param name="actualRead">実際に受信したサイズ（受信しなかった場合や失敗時は 0）</param>
    /// <param name="ansCode">応答情報(リファレンス、応答情報取得(8.1))</param>
    /// <returns>処理結果</returns>
    internal int ExecuteCommand(string cmd, byte[] writeData, int writeOffset, int writeSize, RCVBLOCK rcvBuf, int readSize, out int actualRead, out ushort ansCode)
    {
      actualRead = 0;
      ansCode = 0;

      if (String.IsNullOrEmpty(cmd))
      {
        return -2147024809;
      }
      byte[] cmdBytes = Encoding.ASCII.GetBytes(cmd);
      if (cmdBytes == null || cmdBytes.Length < 2)
      {
        return -2147024809;
      }
      ushort cmdCode = BitConverter.ToUInt16(cmdBytes, 0);
      
      int actual;
      int ret = Write(cmdCode, writeData, writeOffset, writeSize, out actual);
      if (ret == 0)
      {
        // Same sequence as the public overload, except that the reply stays in the caller-supplied
        // RCVBLOCK instead of being copied into an array.
        ret = Read(rcvBuf, readSize, out actualRead, out ansCode);
      }
      if (ret == 0)
      {    
        ret = CheckAnswerCode(ansCode);
      }

      return ret;
    }

    /// <summary>
    /// 送信
    /// </summary>
    /// <param name="cmdCode">コマンドコード</param>
    /// <param name="buffer">送信データ(ベースバッファ)</param>
    /// <param name="offset">送信データオフセット</param>
    /// <param name="size">送信データサイズ</param>
    /// <param name="actual">実際に送信したサイズ（送信失敗の場合は 0）</param>
    /// <returns>処理結果</returns>
    public int Write(ushort cmdCode, byte[] buffer, int offset, int size, out int actual)
    {
      actual = 0;
      if (!this.Opened)
      {
        return -2147418113;
      }

      int ret, getsize;
      // The header carries the device info, the command code and the payload size; buffer and
      // offset mark where the payload starts.
      SNDBLOCK sndBuf = new SNDBLOCK(DEVINFO_BELRARO, cmdCode, (uint)size, buffer, offset);
      lock (_device)
      {
        ret = _device.Write(sndBuf.ToByteArray(), 0, sndBuf.Size, out getsize);
      } 
      if (ret == 0)
      {
        // The device reports bytes written including the header, so the header size is subtracted
        // to give the payload bytes.
        actual = getsize - SNDBLOCK.HeaderSize;
      }
      else
      {
        // The error code is read before Close because Close sets _device to null.
        int err = _device.ErrorCode;
        this.Close();
        if (CommErrorEvent != null)
        {
          RaiseCommError(err);
        }
      }

      return ret;
    }

    /// <summary>
    /// 受信
    /// </summary>
    /// <param name="buffer">受信データ(ベースバッファ)</param>
    /// <param name="offset">受信データオフセット</param>
    /// <param name="size">受信データサイズ（実際の受信データサイズが大きい場合はエラーなし。取得サイズはactual確認。）</param>
    /// <param name="actual">実際に受信したサイズ（受信しなかった場合や失敗時は 0）</param>
    /// <param name="ansCode">応答情報(リファレンス、応答情報取得(8.1))</param>
    /// <returns>処理結果</returns>
    public int Read(byte[] buffer, int offset, int size, out int actual, out ushort ansCode)
    {
      actual = 0;
      ansCode = 0;
      if (!this.Opened)
      {
        return -2147418113;
      }

      int getsize;
      int ret;
      lock (_device)
      {
        // The first read asks for the header plus the requested payload size and fills the cached
        // block from index 0.
        ret = _device.Read(_rcvBuf.Buffer, 0, size + RCVBLOCK.HeaderSize, out getsize);
      }
      if (ret == 0)
      {
        // With fewer bytes than a header, the length and answer code cannot be read, so the frame
        // is rejected.
        if (getsize < RCVBLOCK.HeaderSize)
        {
          return -2147024809;
        }
        // A declared length that would not fit in the buffer is rejected before the loop reads;
        // the sum is computed as long.
        if ((long)_rcvBuf.Length + RCVBLOCK.HeaderSize > _rcvBuf.Buffer.Length)
        {
          return -2147024809;
        }

        // Remaining bytes are the frame size (header plus Length) minus what has arrived; e.g.
        // Length 100, header size h and 40 bytes received leave 60 + h to read, starting at index
        // 40.
        int remainSize = (int)_rcvBuf.Length + RCVBLOCK.HeaderSize - getsize;
        int index = getsize;
        // Each chunk is appended at index until the whole frame is in; if the first read already
        // covered the frame, the loop is skipped.
        while (remainSize > 0)
        {
          lock (_device)
          {
            ret = _device.Read(_rcvBuf.Buffer, index, remainSize, out getsize);
          }
          if (ret == 0)
          {
            remainSize -= getsize;
            index += getsize;
          }
          else
          {
            int err = _device.ErrorCode;
            this.Close();
            if (CommErrorEvent != null)
            {
              RaiseCommError(err);
            }
            return ret;
          }
        }
        ansCode = _rcvBuf.AnswerCode;
        // Only a zero answer copies the payload out and sets actual; a null buffer skips the copy
        // but still reports the length.
        if (ansCode == 0)
        {
          if (buffer != null)
            _rcvBuf.CopyToByteArray(buffer, offset);

          actual = (int)_rcvBuf.Length;
        }
      }
      else
      {
        int err = _device.ErrorCode;
        this.Close();
        if (CommErrorEvent != null)
        {
          RaiseCommError(err);
        }
      }
      
      return ret;
    }

    /// <summary>
    /// 受信
    /// </summary>
    /// <param name="rcvBuf">受信バッファ</param>
    /// <param name="size">受信データサイズ（実際の受信データサイズが大きい場合はエラーなし。取得サイズはactual確認。）</param>
    /// <param name="actual">実際に受信したサイズ（受信しなかった場合や失敗時は 0）</param>
    /// <param name="ansCode">応答情報(リファレンス、応答情報取得(8.1))</param>
    /// <returns>処理結果</returns>
    internal int Read(RCVBLOCK rcvBuf, int size, out int actual, out ushort ansCode)
    {
      actual = 0;
      ansCode = 0;
      if (!this.Opened)
      {
        return -2147418113;
      }

      int getsize;
      int ret;
      lock (_device)
      {
        // Same framing as the public Read, but it reads into the caller's RCVBLOCK, which must
        // hold the header plus Length; nothing is copied out.
        ret = _device.Read(rcvBuf.Buffer, 0, size + RCVBLOCK.HeaderSize, out getsize);
      }
      if (ret == 0)
      {
        if (getsize < RCVBLOCK.HeaderSize)
        {
          return -2147024809;
        }
        if ((long)rcvBuf.Length + RCVBLOCK.HeaderSize > rcvBuf.Buffer.Length)
        {
          return -2147024809;
        }

        int remainSize = (int)rcvBuf.Length + RCVBLOCK.HeaderSize - getsize;
        int index = getsize;
        while (remainSize > 0)
        {
          lock (_device)
          {
            ret = _device.Read(rcvBuf.Buffer, index, remainSize, out getsize);
          }
          if (ret == 0)
          {
            remainSize -= getsize;
            index += getsize;
          }
          else
          {
            int err = _device.ErrorCode;
            this.Close();
            if (CommErrorEvent != null)
            {
              RaiseCommError(err);
            }
            return ret;
          }
        }
        ansCode = rcvBuf.AnswerCode;
        if (ansCode == 0)
        {
          actual = (int)rcvBuf.Length;
        }
      }
      else
      {
        int err = _device.ErrorCode;
        this.Close();
        if (CommErrorEvent != null)
        {
          RaiseCommError(err);
        }
      }
      
      return ret;
    }




    /// <summary>
    /// 応答コード判定用メソッド
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    private int CheckAnswerCode(ushort code)
    {
      // Zero maps to 0, an undefined command to the same code used for bad arguments, multiple
      // command execution to its own code, and every other value, ANS_ALREADY_STARTED included, to
      // one general failure code.
      if (code == ANS_NOERROR)
      {
        return 0;
      }
      if (code == ANS_UNDEFINED_CMD)
      {
        return -2147024809;
      }
      if (code == ANS_MULTIPLE_CMD_EXECUTION)
      {
        return -2147199722;
      }
      return -2147199720;
    }

    /// <summary>
    /// 通信エラーイベントを各ハンドラへ非同期で発火する
    /// </summary>
    /// <param name="err">エラーコード</param>
    private void RaiseCommError(int err)
    {
      // The delegate is copied to a local so that a handler removed on another thread cannot make
      // it null between the check and the loop.
      CbmCommErrorEventHandler handlers = CommErrorEvent;
      if (handlers == null)
        return;
      foreach (CbmCommErrorEventHandler h in handlers.GetInvocationList())
      {
        // Each handler is started on its own with BeginInvoke and passes itself as state, so the
        // callback can end the matching call.
        h.BeginInvoke(err, new AsyncCallback(CommErrorCallback), h);
      }
    }

    /// <summary>
    /// コールバック用メソッド（非同期で通信エラーイベント発火する）
    /// </summary>
    /// <param name="ar"></param>
    private void CommErrorCallback(IAsyncResult ar)
    {
      CbmCommErrorEventHandler handler = (CbmCommErrorEventHandler)ar.AsyncState;
      // EndInvoke completes the asynchronous call; an exception thrown by the handler surfaces
      // here, on the callback thread.
      handler.EndInvoke(ar);
    }
  }
}
