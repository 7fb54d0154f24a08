/*
 * Frames payloads for an IDeviceNET transport and unframes its replies. Write prepends an 8-byte
 * header through SNDBLOCK. Read fills the shared RCVBLOCK and maps its answer code to a result.
 * PutGet pairs one Write with one Read under the device lock. Open must succeed before any of
 * these, because Opened requires both a device and a non-zero packet size. A transport failure in
 * Write or Read closes the device and raises CommErrorEvent asynchronously with the transport's
 * error code, so later calls return E_COMM until Open succeeds again.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{

    public class CBMDevice
    {
        /// <summary>
        /// イーサネットのヘッダ部のサイズ(バイト数)
        /// </summary>
        private const int ETHERNET_HDLEN = 8;

        /// <summary>
        /// イーサネットで送受信できる最大のバイト数
        /// </summary>
        private const int MAXPACKETSIZE = 2048;

        /// <summary>
        /// CBMの送受信のバッファで通信データ部のサイズ(バイト数)
        /// </summary>
        private const int MAXCBMBUFFLEN = 1024;

        /// <summary>
        /// CBMの受信のバッファのバイト数(ヘッダ部 + MAXCBMBUFFLEN)
        /// </summary>
        private const int RCVBUFFLEN = ETHERNET_HDLEN + MAXCBMBUFFLEN;

        /// <summary>
        /// 情報部のフォーマットのコード「装置情報の情報形式」
        /// </summary>
        private const ushort DEVINFO_LCSCL = 1;

        /// <summary>
        /// 処理部のフォーマットのコード「格納されている情報形式」
        /// </summary>
        private const ushort COMMAND_LCSCL = 1;

        /// <summary>
        /// 正常応答受信時の応答部に設定されているコード
        /// </summary>
        private const ushort ANS_NOERROR = 0;

        /// <summary>
        /// 未定義コマンド受信時の応答部に設定されているコード
        /// </summary>
        private const ushort ANS_INVALIDFUNC = 0x8001;

        /// <summary>
        /// 未定義の情報形式受信時または情報不整合時の応答部に設定されているコード
        /// </summary>
        private const ushort ANS_INVALIDVALUE = 0x8002;

        /// <summary>通信エラー</summary>
        private const int E_COMM = unchecked((int)0x8000FFFF);
        /// <summary>実行できないコマンド</summary>
        private const int E_NOTEXEC = unchecked((int)0x8004072C);
        /// <summary>範囲外の値</summary>
        private const int E_RANGE = unchecked((int)0x80040702);

        /// <summary>
        /// デモモード
        /// </summary>
        private bool _demoFlag;

        /// <summary>
        /// 通信データのバッファのバイト数
        /// </summary>
        private int _maxPacket;

        /// <summary>
        /// デバイスオブジェクト
        /// デバイスとはネットワークデバイス経由でCBM等の装置と通信するための物
        /// </summary>
        private IDeviceNET _device;

        /// <summary>
        /// 受信データ用のバッファ(RCVBLOCK)
        /// </summary>
        private RCVBLOCK _rcvBuf;


        /// <summary>
        /// 逐次通信エラーを通知するためのデリゲート
        /// </summary>
        private CbmCommErrorEventHandler _commErrorHandler;


        /// <summary>
        /// CBMデバイスが開かれているかどうか
        /// </summary>
        public bool Opened
        {
            get
            {
                // _maxPacket becomes non-zero only after a successful Open. A failed Open
                // therefore leaves _device set but Opened false, which allows Open to be called
                // again.
                return (_device != null) && (_maxPacket > 0);
            }
        }


        /// <summary>
        /// イーサネットで送受信できる最大のバイト数を表す数値
        /// </summary>
        public int MaxPacketSize
        {
            get
            {
                return _maxPacket;
            }
        }


        /// <summary>
        /// 逐次通信エラーの通知イベント
        /// </summary>
        public event CbmCommErrorEventHandler CommErrorEvent
        {
            add
            {
                CbmCommErrorEventHandler OldHandler, NewHandler;
                // Lock-free update: a new delegate is combined from a snapshot and published only
                // if no other thread changed the field in the meantime; otherwise the loop retries
                // with the newer value.
                do
                {
                    OldHandler = _commErrorHandler;
                    NewHandler = (CbmCommErrorEventHandler)Delegate.Combine(OldHandler, value);
                }
                while (Interlocked.CompareExchange(ref _commErrorHandler, NewHandler, OldHandler)
                            != OldHandler);
            }
            remove
            {
                CbmCommErrorEventHandler OldHandler, NewHandler;
                do
                {
                    // Same compare-and-retry loop as add, but removing value from the snapshot.
                    OldHandler = _commErrorHandler;
                    NewHandler = (CbmCommErrorEventHandler)Delegate.Remove(OldHandler, value);
                }
                while (Interlocked.CompareExchange(ref _commErrorHandler, NewHandler, OldHandler)
                            != OldHandler);
            }
        }

        /// <summary>
        /// CBMデバイスクラスのコンストラクタ
        /// </summary>
        public CBMDevice(bool bDemoMode = false)
        {
            _demoFlag = bDemoMode;
            // One receive block serves every Read on this object, which is why Read fills and
            // drains it under the device lock.
            _rcvBuf = new RCVBLOCK(MAXCBMBUFFLEN);
        }


        /// <summary>
        /// CBMデバイスを開く
        /// </summary>
        /// <param name="address">通信先CBMのネットワークアドレス</param>
        /// <param name="device">対象CBMに接続している通信デバイス</param>
        /// <returns></returns>
        public int Open(string address, IDeviceNET device)
        {
            int rt = 0;

            // 既にCBMデバイスに接続されていたら通信エラー
            if (Opened == true)
            {
                return E_COMM;
            }

            // 通信デバイスをセットしてCBMと接続する
            _device = device;
            // Locks the device object itself, the same lock that Write, Read and PutGet take.
            lock (_device)
            {
                rt = _device.Open(address);
            }


            if (rt == 0) 
            {
                _maxPacket = _device.MaxPacketSize;
                // A device that reports 0 gets the 2048-byte default, so Opened becomes true after
                // any successful open.
                if (_maxPacket == 0)
                {
                    _maxPacket = MAXPACKETSIZE;
                }
            }

            return rt;
        }


        /// <summary>
        /// CBMデバイスを閉じる
        /// </summary>
        /// <returns></returns>
        public int Close()
        {
            int rt = 0;

            // 既にCBMデバイスが開かれていなかったら終了
            IDeviceNET device = _device;
            // The field is read once into a local, so the check and the lock below use the same
            // object.
            if (Opened == false || device == null)
            {
                return rt;
            }

            lock (device)
            {
                rt = device.Close();
            }

            // Clearing _maxPacket makes Opened false. It also makes CBMCommand reject every later
            // frame through its MaxPacketSize check.
            _maxPacket = 0;
            _device = null;

            return rt;
        }


        /// <summary>
        /// CBMデバイスに、指定したデータをCBM本体に送信する
        /// </summary>
        /// <param name="buffer">送信したいバイト配列</param>
        /// <param name="offset">「buffer」の取得を開始するオフセット位置</param>
        /// <param name="count">取得するバイト数</param>
        /// <param name="actual">実際に送信したバイト数を格納する整数</param>
        /// <returns></returns>
        public int Write(byte[] buffer, int offset, int count, out int actual)
        {
            actual = 0;

            IDeviceNET device = _device;
            if (Opened == false || device == null)
            {
                return E_COMM;
            }

            int rt, size;

            // The header carries the two format codes and count, and count + 8 bytes go to the
            // transport; a 5-byte command is sent as 13 bytes.
            SNDBLOCK sendBuf = new SNDBLOCK(DEVINFO_LCSCL, COMMAND_LCSCL, (uint)count, buffer, offset);
            lock (device)
            {
                rt = device.Write(sendBuf.ToByteArray(), 0, count + ETHERNET_HDLEN, out size);
            }

            if (rt == 0)
            {
                // The header length is subtracted, so actual reports payload bytes only.
                actual = size - ETHERNET_HDLEN;
            }
            else
            {
                // The transport's error code is read before Close drops the device.
                int er = device.ErrorCode;
                Close();
                if (_commErrorHandler != null)
                {
                    foreach (CbmCommErrorEventHandler handler in _commErrorHandler.GetInvocationList())
                    {
                        // Each handler is started separately with BeginInvoke, so Write returns
                        // without waiting for it; CommErrorCallback ends each call.
                        handler.BeginInvoke(er, new AsyncCallback(CommErrorCallback), handler);
                    }
                }
            }

            return rt;
        }


        /// <summary>
        /// CBMデバイスからデータをバイト配列で受信する
        /// </summary>
        /// <param name="buffer">受信したデータを格納するバイト配列</param>
        /// <param name="offset"></param>
        /// <param name="count">受信するバイト数</param>
        /// <param name="actual">実際に受信したバイト数を格納する整数</param>
        /// <returns></returns>
        public int Read(byte[] buffer, int offset, int count, out int actual)
        {
            actual = 0;

            IDeviceNET device = _device;
            if (Opened == false || device == null)
            {
                return E_COMM;
            }

            int rt, size;

            lock (device)
            {
                _rcvBuf.Clear();
                // The receive buffer is shared, so clearing it, reading into it and taking the
                // answer and data out of it all stay under the device lock.
                rt = device.Read(_rcvBuf.Buffer, 0, count + ETHERNET_HDLEN, out size);
                if (rt == 0)
                {
                    // Only ANS_NOERROR copies data out. 0x8001 becomes E_NOTEXEC, 0x8002 becomes
                    // E_RANGE, and any other answer becomes E_COMM. These answer errors leave the
                    // device open, unlike a transport failure.
                    switch (_rcvBuf.AnswerCode)
                    {
                        case ANS_NOERROR:
                            _rcvBuf.CopyToByteArray(buffer, offset);
                            // actual comes from the receive block's Length, not from count.
                            actual = (int)(_rcvBuf.Length);
                            break;
                        case ANS_INVALIDFUNC:
                            rt = E_NOTEXEC;
                            break;
                        case ANS_INVALIDVALUE:
                            rt = E_RANGE;
                            break;
                        default:
                            rt = E_COMM;
                            break;
                    }
                }
                else
                {
                    int er = device.ErrorCode;
                    // Close runs while this thread already holds the device lock. Close takes the
                    // same lock again, which a .NET Monitor allows on the owning thread.
                    Close();
                    if (_commErrorHandler != null)
                    {
                        foreach (CbmCommErrorEventHandler handler in _commErrorHandler.GetInvocationList())
                        {
                            handler.BeginInvoke(er, new AsyncCallback(CommErrorCallback), handler);
                        }
                    }
                }
            }

            return rt;
        }



        /// <summary>
        /// CBMから必要なデータを受信する
        /// </summary>
        /// <param name="txBuf">送信するデータ</param>
        /// <param name="txLen">送信するデータ長</param>
        /// <param name="rxBuf">受信したデータを格納するバイト配列</param>
        /// <param name="rxLen">受信するデータ長(取得する最大のバイト数)</param>
        /// <param name="actual">受信したデータ長を格納する整数</param>
        /// <returns></returns>
        public int PutGet(byte[] txBuf, int txLen, byte[] rxBuf, int rxLen, out int actual)
        {
            actual = 0;

            IDeviceNET device = _device;
            if (Opened == false || device == null)
            {
                return E_COMM;
            }

            int rt;

            // Holding the lock across both calls stops another thread's frame from being sent
            // between this request and its reply. The nested locks in Write and Read re-enter on
            // the same thread.
            lock (device)
            {
                rt = Write(txBuf, 0, txLen, out actual);
                // With rxLen 0 only the write happens, and actual then holds the written payload
                // length.
                if ((0 == rt) && (0 < rxLen))
                {
                    rt = Read(rxBuf, 0, rxLen, out actual);
                }
            }

            return rt;
        }

        /// <summary>
        /// 逐次通信エラーの通知が完了した時に呼び出されるコールバック関数
        /// </summary>
        private void CommErrorCallback(IAsyncResult ar)
        {
            // 通知に使用したデリゲートを取得する
            CbmCommErrorEventHandler e = (CbmCommErrorEventHandler)ar.AsyncState;
            // EndInvoke completes the asynchronous call started in Write or Read; AsyncState is
            // the handler passed there as state.
            e.EndInvoke(ar);
        }
    }
}
