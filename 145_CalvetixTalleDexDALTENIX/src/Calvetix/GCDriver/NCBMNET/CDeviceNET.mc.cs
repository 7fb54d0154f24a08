/*
 * Wraps a device library object behind ICDeviceNET. It converts the library's exceptions into
 * CRError codes and adds open-state tracking, a command mutex and timing logs. Open takes over an
 * IDeviceNET, closing any earlier one, and records its maximum packet size. That size is also the
 * open flag that Write, Read and Close check before touching the device. PutGet is a Write
 * followed by an optional Read, and it logs a warning with a hex prefix of the command when the
 * exchange is slow. Exceptions from the device calls in Open, Write, Read and Close go through
 * ResultIDeviceToCRError, which picks a code and logs the exception.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;

using Calvetix.Driver.CommunicationInterfaces; // New Namespace
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.NCBMNET
{
    /// <summary>
    /// ICDeviceNET 実装クラス（マネージドコードから直接呼び出される、独立して使用できるデバイスライブラリのためのクラス ※ NCBM I/F とデバイスライブラリ間を仲介
    /// </summary>
    public class CDeviceNET : ICDeviceNET
    {
        /// <summary>
        /// デモモード
        /// </summary>
        private bool _demoMode = false;

        /// <summary>
        /// デバイスライブラリ実体
        /// </summary>
        private IDeviceNET _iDevice = null;
        /// <summary>
        /// ミューテックス
        /// </summary>
        private Mutex _cmdMutex = null;

        /// <summary>
        /// 最大パケット
        /// </summary>
        private UInt32 _maxPacket = 0;

        /// <summary>
        /// 最大パケットサイズ
        /// </summary>
        public UInt32 MaxPacketSize { get { return _maxPacket; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CDeviceNET()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="systemID">システムID</param>
        public CDeviceNET(string systemID)
            : this()
        {
            // Prefixing the process ID gives two processes using the same systemID different
            // mutexes; e.g. process 4120 with systemID "GC1" produces "4120CmdMutexOfGC1".
            string mutexName = string.Format("{0}CmdMutexOf{1}", Process.GetCurrentProcess().Id, systemID);
            // initiallyOwned is false, so the constructing thread does not hold the mutex;
            // ownership is taken only by Lock.
            _cmdMutex = new Mutex(false, mutexName);  //３番目の引数を指定しない 
        }

        /// <summary>
        /// オープン中？
        /// </summary>
        /// <returns></returns>
        public bool IsOpened()
        {
            bool ret = false;

            // Being open needs both a device object and a nonzero packet size. After Close the
            // device reference stays set but _maxPacket is 0, so this returns false.
            if (_iDevice == null)
            {
                return false;
            }

            // 最大パケットが指定されていればオープンしていると判断する
            if (_maxPacket > 0)
            {
                ret = true;
            }

            return ret;
        }

        // ****************デバイス毎CreateResourceの実装****************
        //		
        /// <summary>
        ///  コンソール毎のデバイスオープン
        /// </summary>
        /// <returns></returns>
        protected virtual CRError CreateResource()
        {
            CRError ret = CRError.OK;


            return ret;
        }

        /// <summary>
        /// オープン
        /// </summary>
        /// <param name="iDeviceNET">デバイスライブラリ</param>
        /// <param name="settings">接続パラメータ</param>
        public CRError Open(IDeviceNET iDeviceNET, IDeviceSettings settings)
        {
            CRError ret = CRError.OK;

            try
            {
                // オープン済みならクローズする
                if (_iDevice != null)
                {
                    _iDevice.Close();
                    _iDevice = null;
                    _maxPacket = 0;
                }

                _iDevice = iDeviceNET;
            }
            catch (Exception)
            {
                // Only the old device's Close can throw in this block; the caller gets
                // E_UNEXPECTED and no device is held afterwards.
                _iDevice = null;
                return CRError.E_UNEXPECTED;
            }

            // These checks run after the new device has been stored, so a null settings argument
            // leaves the reference in place with _maxPacket 0, i.e. not open.
            if (settings == null)
            {
                return CRError.E_UNEXPECTED;
            }
            if (_iDevice == null)
            {
                return CRError.E_UNEXPECTED;
            }

            // オープン済み？
            if (IsOpened())
            {
                return CRError.E_UNEXPECTED;
            }

            if (_demoMode)
            {
                // In demo mode no device call is made and a fixed packet size of 256 is used.
                _maxPacket = 256;
            }
            else
            {
                try
                {
                    // If the device Open throws, the error code is returned and _maxPacket is
                    // left at 0, so IsOpened reports false after a failed open.
                    _iDevice.Open(settings);
                    ret = CRError.OK;
                }
                catch (Exception ex)
                {
                    return ResultIDeviceToCRError(ex);
                }

                // The library's reported size becomes the value that IsOpened tests.
                _maxPacket = _iDevice.MaxPacketSize;
            }

            // A reported size of 0 would make the object look closed after a successful open, so
            // 2048 is substituted; e.g. MaxPacketSize 0 gives _maxPacket 2048 and IsOpened true.
            if (_maxPacket == 0)
            {
                _maxPacket = 2048;
            }

            return ret;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        protected virtual void CleanUp()
        {
            // After this, _cmdMutex is null, so Lock and Unlock can no longer be used on this
            // object.
            if (_cmdMutex != null)
            {
                _cmdMutex.Close();
                _cmdMutex = null;
            }
        }

        /// <summary>
        /// クローズ
        /// </summary>
        public virtual CRError Close()
        {
            CRError ret = CRError.OK;

            // オープンしていないなら何もしない
            if (IsOpened())
            {
                // A device error becomes the returned code, but the packet size is still reset, so
                // IsOpened is false after every Close.
                try
                {
                    _iDevice.Close();
                    ret = CRError.OK;
                }
                catch (Exception ex)
                {
                    ret = ResultIDeviceToCRError(ex);
                }
                _maxPacket = 0;
            }
            // CleanUp runs even when the device was not open, so each Close frees the mutex.
            CleanUp();

            return ret;
        }

        //-------------------------------------------------------------------------
		// PutGet
		//-------------------------------------------------------------------------
		// Function:	コマンド書込み＆応答読込み
		// Returns:		CRError
		// Parameter
		//	[in]txBuf	コマンド格納バッファへのポインタ
		//	[in]txLen	書込みバイト数
		//	[out]rxBuf	応答格納バッファへのポインタ
		//	[in]rxLen	読込みバイト数
		//	[out]actual	応答受信バイト数
        public virtual CRError PutGet(Byte[] txBuf, UInt32 txLen, ref Byte[] rxBuf, UInt32 rxLen, out UInt32 actual)
        {
            // No lock is taken here; callers that need a command and its response kept together
            // wrap the call in Lock and Unlock.
            CRError ret = CRError.OK;
            actual = 0;

            NCBMPerformanceRecorder recorder = new NCBMPerformanceRecorder("CDeviceNET.PutGet() performance");
            recorder.Start();

            UInt32 written = 0;
            ret = Write(txBuf, txLen, out written);
            recorder.Log("Write end");
            // A failed Write returns at once, so no read is attempted for a command that did not
            // go out.
            if (ret != CRError.OK)
            {
                recorder.Stop();
                return ret;
            }

            // An rxLen of 0 means no reply is expected; actual then stays 0.
            if (rxLen > 0)
            {
                ret = Read(ref rxBuf, rxLen, out actual);
            }
            recorder.Log("Read end");

            // The slow-call warning is built whether Read succeeded or failed, and the value
            // returned is Read's result.
            if (recorder.IsLastLogTimeOver(1000)) // 1000msec
            {
                // ログを出力
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(recorder.ToString());

                string txbufString = string.Empty;
                if (0 < txLen)
                {
                    // Only the first 16 bytes are dumped; e.g. txLen 40 shows 16 bytes as
                    // "0A-1B-..." alongside txLen:40, while txLen 0 adds no buffer line.
                    Int32 bufLen = (Int32)txLen;
                    if (16 < bufLen)
                    {
                        bufLen = 16;
                    }
                    txbufString = string.Format("txBuf:<{0}>, txLen:{1}, rxLen:{2}",
                        BitConverter.ToString(txBuf, 0, bufLen), txLen, rxLen);

                    sb.AppendLine(txbufString);
                }
                NCBMLogger.Logger.LogMessage(ELogLevel.Warn, sb.ToString());

            }

            return ret;
        }

        //-------------------------------------------------------------------------
		// Write
		//-------------------------------------------------------------------------
		// Function:	データ送信
		// Returns:		CRError
		// Parameter
		//	[in]txBuf	送信データ格納バッファへのポインタ
		//	[in]txLen	送信データのバイト数
		//	[out]written	送信完了バイト数
        public virtual CRError Write(Byte[] txBuf, UInt32 txLen, out UInt32 written)
        {
            // written is zeroed first so it reads 0 on the not-open path and in any failed call.
            written = 0;

            // オープンしているか
            if (!IsOpened())
            {
                return CRError.E_UNEXPECTED;
            }

            CRError ret = CRError.OK;

            // デモモード？
            if (_demoMode)
            {
                // Demo mode reports the whole buffer as sent without touching the device.
                written = txLen;
            }
            else
            {
                try
                {
                    _iDevice.Write(txBuf, txLen, out written);
                    ret = CRError.OK;
                }
                catch (Exception ex)
                {
                    ret = ResultIDeviceToCRError(ex);
                }
            }

            return ret;
        }

        //-------------------------------------------------------------------------
		// Read
		//-------------------------------------------------------------------------
		// Function:	データ受信
		// Returns:		CRError
		// Parameter
		//	[out]rxBuf	受信データ格納バッファへのポインタ
		//	[in]rxLen	受信バイト数
		//	[out]actual	受信完了バイト数
        public virtual CRError Read(ref Byte[] rxBuf, UInt32 rxLen, out UInt32 actual)
        {
            actual = 0;

            // オープンしているか
            if (!IsOpened())
            {
                return CRError.E_UNEXPECTED;
            }

            CRError ret = CRError.OK;

            // デモモード？
            if (_demoMode)
            {
                // Demo mode reports rxLen bytes received but leaves rxBuf unchanged.
                actual = rxLen;
            }
            else
            {
                try
                {
                    // rxLen is not passed on; the device decides how much goes into rxBuf, which
                    // it may replace since it is passed by ref, and reports the count in actual.
                    _iDevice.Read(ref rxBuf, out actual);
                    ret = CRError.OK;
                }
                catch (Exception ex)
                {
                    ret = ResultIDeviceToCRError(ex);
                }
            }

            return ret;
        }

        /// <summary>
        /// ロック
        /// </summary>
        public void Lock()
        {
            // Waits with no timeout (-1), so a thread that never calls Unlock blocks every other
            // caller using this mutex name in the process.
            _cmdMutex.WaitOne(-1);
        }

        /// <summary>
        /// アンロック
        /// </summary>
        public void Unlock()
        {
            // ReleaseMutex must run on the thread that called Lock, otherwise the framework
            // throws.
            _cmdMutex.ReleaseMutex();
        }

        //-------------------------------------------------------------------------
		// ResultIDeviceToCRError
		//-------------------------------------------------------------------------
		// Function:	エラー情報取得
		//-------------------------------------------------------------------------
        private CRError ResultIDeviceToCRError(Exception ex)
        {
            // A null exception is treated as success and is not logged.
            if (ex == null)
            {
                return CRError.OK;
            }

            CRError cresult = CRError.OK;

            // The extended type is tested first, so its reason value, when present, decides the
            // code. A missing or unlisted reason gives E_ABORT.
            if (ex is IDeviceExceptionEx)
            {
                IDeviceExceptionEx ie = ex as IDeviceExceptionEx;
                if (ie.IsReasonSpecified)
                {
                    switch (ie.ReasonValue)
                    {
                        case IDeviceException.Reason.PROT_E_ABORT:              // 0x80004004
                            cresult = CRError.E_ABORT;
                            break;
                        case IDeviceException.Reason.PROT_E_ACCESSDENIED:       // 0x80070005
                            cresult = CRError.CBM_E_PROT_ACCESSDENIED;
                            break;
                        case IDeviceException.Reason.PROT_E_BUSY:               // 0x800400AA
                            cresult = CRError.CBM_E_PROT_BUSY;
                            break;
                        case IDeviceException.Reason.PROT_E_DRIVER_ERROR:        // 0x800407D1
                            cresult = CRError.CBM_E_PROT_DRIVER_ERROR;
                            break;
                        case IDeviceException.Reason.PROT_E_HARDWARE_ERROR:      // 0x80040039
                            cresult = CRError.CBM_E_PROT_HARDWARE_ERROR;
                            break;
                        case IDeviceException.Reason.PROT_E_INVALID_CMD:      // 0x80040001
                            cresult = CRError.CBM_E_PROT_INVALID_CMD;
                            break;
                        case IDeviceException.Reason.PROT_E_INVALID_DATA:         // 0x8004000D
                            cresult = CRError.CBM_E_SIZEMISMATCH;
                            break;
                        case IDeviceException.Reason.PROT_E_INVALID_HANDLE:      // 0x80070006
                            cresult = CRError.CBM_E_PROT_INVALID_HANDLE;
                            break;
                        case IDeviceException.Reason.PROT_E_INVALID_PARAMETER:   // 0x80070057
                            cresult = CRError.CBM_E_PROT_INVALID_PARAMETER;
                            break;
                        case IDeviceException.Reason.PROT_E_NO_MEMORY:           // 0x8007000E
                            cresult = CRError.CBM_E_PROT_NO_MEMORY;
                            break;
                        case IDeviceException.Reason.PROT_E_NO_TARGET:      // 0x80040014
                            cresult = CRError.CBM_E_PROT_NO_TARGET;
                            break;
                        case IDeviceException.Reason.PROT_E_NOTENOUCH_SPEED:       // 0x80043E80
                            cresult = CRError.CBM_E_TYPEMISMATCH;
                            break;
                        case IDeviceException.Reason.PROT_E_RETRY_EXCEEDED:              // 0x800404D5
                            cresult = CRError.CBM_E_PROT_RETRY_EXCEEDED;
                            break;
                        case IDeviceException.Reason.PROT_E_TIMEOUT:            // 0x8004041D
                            cresult = CRError.CBM_E_PROT_TIMEOUT;
                            break;
                        case IDeviceException.Reason.PROT_E_UNEXPECTED:  // 0x8000FFFF
                            cresult = CRError.E_UNEXPECTED;
                            break;
                        default:
                            cresult = CRError.E_ABORT;
                            break;
                    }
                }
                else
                {
                    cresult = CRError.E_ABORT;
                }
            }
            else if (ex is IDeviceException)
            {
                // For the plain type, the HRESULT of an inner COMException selects the code; any
                // other inner exception, or none, gives E_ABORT.
                Exception innerexception = ex.InnerException;
                if(innerexception is COMException)
                {
                    COMException ce = innerexception as COMException;

                    // ErrorCode is a signed int, and the cast lets the switch compare it with the
                    // unsigned hex literals; e.g. -2147024891 becomes 0x80070005.
                    UInt32 hResult = (UInt32)ce.ErrorCode;
                    switch (hResult)
                    {
                        case 0x80004004:
                            cresult = CRError.CBM_E_PROT_NOT_LINKED;
                            break;
                        case 0x80070005:
                            cresult = CRError.CBM_E_PROT_ACCESSDENIED;
                            break;
                        case 0x800400AA:
                            cresult = CRError.CBM_E_PROT_BUSY;
                            break;
                        case 0x800407D1:
                            cresult = CRError.CBM_E_PROT_DRIVER_ERROR;
                            break;
                        case 0x80040039:
                            cresult = CRError.CBM_E_PROT_HARDWARE_ERROR;
                            break;
                        case 0x80040001:
                            cresult = CRError.CBM_E_PROT_INVALID_CMD;
                            break;
                        case 0x80070006:
                            cresult = CRError.CBM_E_PROT_INVALID_HANDLE;
                            break;
                        case 0x80070057:
                            cresult = CRError.CBM_E_PROT_INVALID_PARAMETER;
                            break;
                        case 0x8007000E:
                            cresult = CRError.CBM_E_PROT_NO_MEMORY;
                            break;
                        case 0x80040014:
                            cresult = CRError.CBM_E_PROT_NO_TARGET;
                            break;
                        case 0x8004041D:
                            cresult = CRError.CBM_E_TIMEOUT;
                            break;
                        case 0x800404D5:
                            cresult = CRError.CBM_E_PROT_RETRY_EXCEEDED;
                            break;
                        default:
                            cresult = CRError.E_ABORT;
                            break;
                    }
                }
                else
                {
                    cresult = CRError.E_ABORT;
                }
            }
            else
            {
                cresult = CRError.E_ABORT;
            }

            // Every non-null exception is logged once, after its code is chosen.
            LogException(ex);

            return cresult;
        }

        private void LogException(Exception ex)
        {
            string strMsg = string.Empty;

            // With a non-NLog logger the text is the extended exception's full debug string or the
            // plain message. With NLog a fixed text is used. The exception object is passed along
            // in both cases.
            if (NCBMLogger.Logger.IsNLogType == false)
            {
                IDeviceExceptionEx ihoExc = ex as IDeviceExceptionEx;
                if (ihoExc != null)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Exception DebugString:");

                    sb.Append(ihoExc.GetAllDebugString());
                    strMsg = sb.ToString();
                }
                else
                {
                    strMsg = ex.Message;
                }
            }
            else
            {
                strMsg = "Exception in CDeviceNET";
            }

            NCBMLogger.Logger.LogException(ELogLevel.Error, strMsg, ex);
        }
    }
}
