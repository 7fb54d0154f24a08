/*
 * Manages one network connection to a PDA device. Connect opens the device, reads its identity,
 * tables, status, cell memory and current method, then starts a background monitor thread that
 * polls status, cell memory, pending method uploads and buffered spectrum data about every 500 ms.
 * Every device command is serialized by locking _pdaDevice, so the caller thread, the monitor
 * thread and the system-check thread can share one channel. A downloaded method is held as pending
 * (_lastMethod with _needsUpdateMethod) until the monitor thread uploads it back once the device
 * leaves its download action. Run state comes from flags that InitializeForRun, StartRun, AbortRun
 * and the polled start/stop bits set, and AcquireBufferData completes the run once the device
 * reports no data left. System checks run on their own thread, started by an event, and error
 * notifications are queued and raised on two more background threads.
 */
using System;
using System.Collections.Generic;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDA 通信のクラス
    /// </summary>
    public class PdaConnection : ICalvetixPdaConnection, IPdaConnection
    {
        /// <summary>
        /// プレビューランの場合にセットするストップ時間です。
        /// </summary>
        private const int PREVIEW_STOPTIME = 60 * 60 * 1000;    // 1時間

        #region メンバー変数

        /// <summary>
        /// コネクションのオープン状態フラグ
        /// </summary>
        private bool _connected;

        /// <summary>
        /// デバイスアドレス
        /// </summary>
        private string _address;

        /// <summary>
        /// ソケット通信クラス
        /// </summary>
        private WSAProtNET _wsaProt;

        /// <summary>
        /// デバイス通信のクラス
        /// </summary>
        private PDADevice _pdaDevice;

        /// <summary>
        /// PDAコマンドのクラス
        /// </summary>
        private PDACommand _pdaCommand;

        /// <summary>
        /// スペクトル位置テーブル
        /// </summary>
        private PdaEleToWaveTable _elementTable0;

        /// <summary>
        /// スペクトル位置テーブル
        /// </summary>
        private PdaEleToWaveTable _elementTable1;

        /// <summary>
        /// 装置情報
        /// </summary>
        private PdaInstInfo _pdaInstInfo;

        /// <summary>
        /// PC側情報
        /// </summary>
        private PdaInstInfoPC _pdaInstInfoPC;

        /// <summary>
        /// ROMバージョン
        /// </summary>
        private string _romVersion;

        /// <summary>
        /// サーバー情報
        /// </summary>
        private PdaServerInfo _pdaServerInfo;

        /// <summary>
        /// PDAデバイスステータス
        /// </summary>
        private PdaStatusPC_BELRARO _pdaStatus;

        /// <summary>
        /// エラーキュー
        /// </summary>
        private Queue<PdaErrorInfo> _errorQueue;

        /// <summary>
        /// セルメモリー
        /// </summary>
        private PdaCellMemory _pdaCellMemory;

        /// <summary>
        /// モニターデータ
        /// </summary>
        private PdaMonitorData _pdaMonitorData;

        /// <summary>
        /// メソッド
        /// </summary>
        private PdaMethod_BELRARO _pdaMethod;

        /// <summary>
        /// ダウンロード保留中のメソッド
        /// </summary>
        private PdaMethod_BELRARO _lastMethod;

        /// <summary>
        /// ストップ時間
        /// </summary>
        private int _stopTime;

        /// <summary>
        /// キーロックフラグ
        /// </summary>
        private bool _keyLock;

        /// <summary>
        /// システム規定のキーロックフラグ
        /// </summary>
        private bool _systemKeyLock;

        /// <summary>
        /// シーケンス実行中フラグ
        /// </summary>
        private bool _sequenceRunning;

        /// <summary>
        /// 分析データアクセス用オブジェクト
        /// </summary>
        private AcqData _acqData;
        
        /// <summary>
        /// 分析データバッファー
        /// </summary>
        private PdaSpectrumBuffer _pdaBuffer;

        /// <summary>
        /// 分析データのバッファー
        /// </summary>
        private ADBufPDA _dataBuffer;

        /// <summary>
        /// モニタデータのバッファー
        /// </summary>
        private MDBufPDA _monitorDataBuffer;

        /// <summary>
        /// 分析データのモニター用スレッドクラス
        /// </summary>
        private System.Threading.Thread _monitorThread;

        /// <summary>
        /// 分析データのモニター用スレッドの停止イベント
        /// </summary>
        private System.Threading.AutoResetEvent _stopMonitorThreadEvent;

        /// <summary>
        /// 分析データのモニタースレッドタイマーイベント
        /// </summary>
        private System.Threading.AutoResetEvent _monitorTimerEvent;

        /// <summary>
        /// モニターサイクル
        /// </summary>
        private int _monitorCycle;

        /// <summary>
        /// モニタースレッド動作中フラグ
        /// </summary>
        private bool _monitorThreadRunning;

        /// <summary>
        /// データバッファリング中フラグ
        /// </summary>
        private bool _acquisitionRunning;

        /// <summary>
        /// メソッドの更新が必要フラグ
        /// </summary>
        private bool _needsUpdateMethod;

        /// <summary>
        /// 分析前の初期化がされた状態のフラグ
        /// </summary>
        private bool _initializedForRun;

        /// <summary>
        /// プレビューランフラグ
        /// </summary>
        private bool _previewRun;

        /// <summary>
        /// 分析中断フラグ
        /// </summary>
        private bool _analysisAborted;

        /// <summary>
        /// 分析済フラグ
        /// </summary>
        private bool _analysisStarted;

        /// <summary>
        /// 分析中断フラグ
        /// </summary>
        private bool _analysisStopped;

        /// <summary>
        /// 分析完了フラグ
        /// </summary>
        private bool _analysisCompleted;

        /// <summary>
        /// スペクトルモニター用オブジェクト
        /// </summary>
        private SpectrumMonitor _spectrumMonitor;

        /// <summary>
        /// スペクトルモニター再開が必要フラグ
        /// </summary>
        private bool _needsResumeSpectrumMonitor;

        /// <summary>
        /// システムチェック用スレッド。
        /// </summary>
        private System.Threading.Thread _systemCheckThread;

        /// <summary>
        /// システムチェック開始用イベント。
        /// </summary>
        private System.Threading.AutoResetEvent _systemCheckStartEvent;

        /// <summary>
        /// システムチェック中断用イベント。
        /// </summary>
        private System.Threading.AutoResetEvent _systemCheckCancelEvent;

        /// <summary>
        /// システムチェックの実行情報。
        /// </summary>
        private CbmSystemCheck _systemCheck;

        /// <summary>
        /// システムチェックの実行状態。
        /// </summary>
        private EnumSystemCheckState _systemCheckRunState;

        /// <summary>
        /// システムチェックの実行中フラグ。
        /// </summary>
        private bool _systemCheckRunning;

        /// <summary>
        /// システムチェック結果（Pass or Fail）。
        /// </summary>
        private string _systemCheckLastResult;

        /// <summary>
        /// システムチェック実行日時。
        /// </summary>
        private string _systemCheckLastDateChecked;

        /// <summary>
        /// システムチェック用パラメータ。
        /// </summary>
        private PdaSystemCheckParameter _systemCheckParameter;

        /// <summary>
        /// 通信エラー通知用スレッド。
        /// </summary>
        private System.Threading.Thread _commErrorThread;

        /// <summary>
        /// 通信エラー通知用イベント。
        /// </summary>
        private System.Threading.AutoResetEvent _commErrorThreadEvent;

        /// <summary>
        /// 通信エラー通知用キュー。
        /// </summary>
        private Queue<int> _commErrorQueue;

        /// <summary>
        /// エラー通知用スレッド。
        /// </summary>
        private System.Threading.Thread _pdaErrorThread;

        /// <summary>
        /// エラー通知用イベント。
        /// </summary>
        private System.Threading.AutoResetEvent _pdaErrorThreadEvent;

        /// <summary>
        /// エラー通知用キュー。
        /// </summary>
        private Queue<PdaErrorQueueItem> _pdaErrorQueue;

        #endregion

        #region calvetix.pda.core からの移行部分

        #region イベント

        /// <summary>
        /// 通信エラーイベント
        /// </summary>
        public event PdaCommErrorEventHandler CommErrorEvent;

        /// <summary>
        /// 装置エラーイベント
        /// </summary>
        public event PdaErrorEventHandler ErrorEvent;

        /// <summary>
        /// モニタデータ受信イベント
        /// </summary>
        public event MonitorDataReceivedEventHandler MonitorDataReceived;

        /// <summary>
        /// メソッドデータ受信イベント
        /// </summary>
        public event MethodDataReceivedEventHandler MethodDataReceived;

        #endregion // イベント

        #region プロパティ

        /// <summary>
        /// 装置に接続中かどうかを示す値を取得します。
        /// </summary>
        public bool Connected
        {
            // Set only at the end of Connect and cleared by Disconnect; a device communication
            // error calls Disconnect, so this flips to false before the error event reaches
            // subscribers.
            get { return _connected; }
        }

        /// <summary>
        /// 装置がビジー状態かどうかを示す値を取得します。
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // A disconnected instance is never reported busy, even if the run or system-check
                // flags were left set.
                if (!Connected)
                    return false;

                // The system-check flag is raised by the worker thread when it picks up a start
                // request, not by DoSystemCheck itself, so this turns true a moment after a
                // request is accepted.
                if (IsSystemCheckRunning)
                    return true;

                // Busy in a run means the analysis has actually begun, not just been prepared; see
                // IsRunning for the three conditions involved.
                if (IsRunning)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// 装置が準備完了状態かどうかを示す値を取得します。
        /// </summary>
        public bool IsReady
        {
            get
            {
                // The checks are ordered so that any error or busy state rules out readiness
                // before the device action is examined.
                if (!Connected)
                    return false;

                if (IsError)
                    return false;

                // IsBusy repeats the Connected test; it is reached here only for a connected
                // device.
                if (IsBusy)
                    return false;

                // The Analyze action still counts as ready while the run is prepared but no start
                // signal has arrived yet, because IsRunning (and so IsBusy) needs _analysisStarted
                // as well.
                if ((_pdaStatus.Action == (int)EnumPdaAction.MeasureMode) ||
                    (_pdaStatus.Action == (int)EnumPdaAction.Analyze))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// 装置がエラー状態かどうかを示す値を取得します。
        /// </summary>
        public bool IsError
        {
            get
            {
                // Both values are read from the last polled status, so a change on the device
                // shows here only after the next monitor cycle.
                if (!Connected)
                    return false;

                // Any error flag other than the no-error value counts, whatever its kind.
                if (_pdaStatus.ErrorFlag != (int)EnumPdaErrorFlag.NoError)
                    return true;

                // A caution alone is also treated as an error state, which in turn makes IsReady
                // false and blocks DoSystemCheck.
                if (_pdaStatus.Caution != (int)EnumPdaCaution.NoCaution)
                    return true;
                
                return false;
            }
        }

        /// <summary>
        /// 装置が運転中かどうかを示す値を取得します。
        /// </summary>
        public bool IsRunning
        {
            get
            {
                // All three conditions must hold: the device reports the Analyze action,
                // InitializeForRun has been called, and CheckStatus has seen the start bit (or
                // consumed an abort) since then.
                if (!Connected)
                    return false;
                if ((_pdaStatus.Action == (int)EnumPdaAction.Analyze) && _initializedForRun && _analysisStarted)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 些末な要因のステータス変更待ちの状態
        /// </summary>
        public bool IsWaitingStatus
        {
            get
            {
                // True from a successful download with needsUpdate set until UploadMethod succeeds
                // on the monitor thread and clears the flag.
                if (_needsUpdateMethod)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// キーロック状態を示す値を取得/設定します。
        /// </summary>
        public bool KeyLock
        {
            // The getter ORs in the system lock, while the setter writes only the user flag, so
            // setting false never clears a system key lock. The system-check thread sets this true
            // for the duration of a check and false afterwards, which also clears any value a
            // caller had set.
            get { return _keyLock || SystemKeyLock; }
            set { _keyLock = value; }
        }

        /// <summary>
        /// システム規定のキーロック状態を示す値を取得/設定します。
        /// </summary>
        public bool SystemKeyLock
        {
            get { return _systemKeyLock; }
            // Only read through the KeyLock getter; it is not changed anywhere in this class.
            set { _systemKeyLock = value; }
        }

        /// <summary>
        /// シーケンス実行中かどうかを示す値を取得/設定します。
        /// </summary>
        public bool SequenceRunning
        {
            get { return _sequenceRunning; }
            // While true, CheckSpectrumMonitor holds off resuming the spectrum monitor even when
            // every other condition for resuming is met.
            set { _sequenceRunning = value; }
        }

        /// <summary>
        /// 装置情報
        /// </summary>
        public PdaInstInfo InstInfo
        {
            // Null until GetInstInfo succeeds during Connect or GetInfoFromDevice; the latter can
            // replace it without a connection.
            get { return _pdaInstInfo; }
        }

        /// <summary>
        /// PC側に格納する装置情報
        /// </summary>
        public IPdaInstInfoPC InstInfoPC
        {
            // Only the serial number is filled in, by GetInstInfo; it stays empty when that step
            // is never reached.
            get { return _pdaInstInfoPC; }
        }

        /// <summary>
        /// ROMバージョン
        /// </summary>
        public string RomVersion
        {
            // Filled by GetInstInfo only when the instrument information read before it succeeded.
            get { return _romVersion; }
        }

        /// <summary>
        /// サーバー情報
        /// </summary>
        public PdaServerInfo ServerInfo
        {
            // Null until GetServerInfo succeeds; CreateSystemCheckReport reads its ServerName for
            // the report summary.
            get { return _pdaServerInfo; }
        }

        /// <summary>
        /// セルメモリー情報
        /// </summary>
        public PdaCellMemory CellInfo
        {
            // Returns the live field, which the monitor thread refreshes or clears as the flow
            // cell is attached or detached.
            get { return _pdaCellMemory; }
        }

        /// <summary>
        /// ステータス
        /// </summary>
        public PdaStatusPC_BELRARO Status
        {
            // The live status object that the monitor thread refreshes each cycle; readers on
            // other threads see values from the latest poll.
            get { return _pdaStatus; }
        }

        /// <summary>
        /// モニターデータ
        /// </summary>
        public IPdaMonitorData Monitor
        {
            // The Signals array inside this object is the same array handed to the analysis data
            // buffer in the constructor.
            get { return _pdaMonitorData; }
        }

        /// <summary>
        /// 現在のメソッド
        /// </summary>
        public PdaMethod_BELRARO Method
        {
            // The live current method, which can differ from what was last sent while a download
            // is pending; GetMethod returns a copy instead.
            get { return _pdaMethod; }
        }

        /// <summary>
        /// ストップ時間
        /// </summary>
        public int StopTime
        {
            get { return _stopTime; }
            // Assigning StopTime always runs OnStopTimeChanged, which sends the method at once
            // when the run is prepared; SetMethod writes the field directly and skips this.
            set
            {
                _stopTime = value;
                // Runs after the field is set, because OnStopTimeChanged reads _stopTime into the
                // method it downloads.
                OnStopTimeChanged();
            }
        }

        /// <summary>
        /// システムチェック情報。
        /// </summary>
        public ICbmSystemCheck SystemCheck
        {
            // The nested object forwards its calls back to this connection, so callers can use
            // either entry point.
            get { return _systemCheck; }
        }

        /// <summary>
        /// システムチェック用パラメータ。
        /// </summary>
        public IPdaSystemCheckParameter ChkPar
        {
            // The D2 values of these parameters reach the device only through DownloadChkPar
            // during Connect, so changes made later take effect at the next Connect.
            get { return _systemCheckParameter; }
        }

        #endregion // プロパティ

        #region メソッド

        /// <summary>
        /// 現在のメソッドを取得します。
        /// </summary>
        /// <returns>コピーしたメソッドオブジェクトを返します。</returns>
        public PdaMethod_BELRARO GetMethod()
        {
            // A clone, so callers can edit the result without touching the method the monitor
            // thread compares and uploads into.
            return (PdaMethod_BELRARO)_pdaMethod.Clone();
        }

        /// <summary>
        /// メソッドを設定します。
        /// </summary>
        /// <param name="method">設定するメソッドオブジェクト</param>
        public void SetMethod(PdaMethod_BELRARO method)
        {
            // The stop time is stored even when nothing is downloaded below, so a later Standby or
            // StopTime change starts from this value.
            _stopTime = method.StopTime;
            // With the run prepared, the method goes out even if nothing relevant changed, and it
            // stays pending until the monitor thread uploads it back.
            if (_initializedForRun)
            {
                // 分析前の初期化がされた状態の場合、常にダウンロードします。
                DownloadMethod(method);
            }
            else
            {
                // 分析前の初期化がされていないを付加で送信しないパラメータの場合はスペクトルモニターを中断します。
                if (NeedsDownloadMethod(method))
                {
                    // The spectrum monitor keeps an analysis running on the device, so it is
                    // suspended before the new method is sent.
                    SuspendSpectrumMonitor();
                    // When NeedsDownloadMethod finds no difference, nothing is sent and the
                    // spectrum monitor is left as it was.
                    DownloadMethod(method, true);
                    // Set even if the download failed; CheckSpectrumMonitor resumes the monitor
                    // once the device is back in measure mode, idle, and the pending upload has
                    // finished.
                    _needsResumeSpectrumMonitor = true;
                }
            }
        }

        /// <summary>
        /// 多波長を設定します。
        /// </summary>
        /// <param name="index">設定するチャンネル</param>
        /// <param name="chrom">設定する変換情報</param>
        public void SetMultiChromatogram(int index, IPdaMultiChromatogram chrom)
        {
            // Passes straight to the analysis data buffer; the index range is enforced there.
            _dataBuffer.SetMultiChromatogram(index, chrom);
        }

        /// <summary>
        /// 分析データバッファーを取得します。
        /// </summary>
        /// <param name="index">チャンネルのインデックス(0～)</param>
        /// <returns>分析データバッファー</returns>
        /// <remarks>
        /// 取得する順序はメソッドで指定したチャンネルの順番です。
        /// つまり A/Dチャンネルが860nm, 280nm, 520nm の順番の場合、
        /// index=0 で860nm、0=1で280nm、index=2で520nmのチャンネルが対応します。
        /// </remarks>
        /// <exception cref="IndexOutOfRangeException"></exception>
        public ITraceDataBuffer GetDataBuffer(int index)
        {
            // The index follows the channel order in the method, not the wavelength order.
            return _dataBuffer.GetTraceDataBuffer(index);
        }

        /// <summary>
        /// スペクトルデータバッファーを取得します。
        /// </summary>
        /// <param name="index">チャンネルのインデックス(0～)</param>
        /// <returns>スペクトルデータバッファー</returns>
        /// <remarks>
        /// 取得する順序はメソッドで指定したチャンネルの順番です。
        /// つまり A/Dチャンネルが860nm, 280nm, 520nm の順番の場合、
        /// index=0 で860nm、0=1で280nm、index=2で520nmのチャンネルが対応します。
        /// </remarks>
        /// <exception cref="IndexOutOfRangeException"></exception>
        public ISpectrumTraceDataBuffer GetSpectrumDataBuffer(int index)
        {
            // Same channel ordering as GetDataBuffer, served from the same analysis data buffer.
            return _dataBuffer.GetSpectrumTraceDataBuffer(index);
        }

        /// <summary>
        /// モニターデータバッファーを取得します。
        /// </summary>
        /// <param name="index">チャンネルのインデックス(0～)</param>
        /// <returns>モニターデータバッファー</returns>
        /// <remarks>
        /// 取得する順序はメソッドで指定したチャンネルの順番です。
        /// つまり モニターチャンネルが860nm, 280nm, 520nm の順番の場合、
        /// index=0 で860nm、0=1で280nm、index=2で520nmのチャンネルが対応します。
        /// </remarks>
        /// <exception cref="IndexOutOfRangeException"></exception>
        public IMonitorTraceDataBuffer GetMonitorDataBuffer(int index)
        {
            // Served from the monitor data buffer, which is filled on the monitor thread from the
            // shared signal array.
            return _monitorDataBuffer.GetMonitorTraceDataBuffer(index);
        }

        /// <summary>
        /// A/Dデータバッファーの使用を設定します。
        /// </summary>
        /// <param name="index">チャンネルのインデックス(0～)</param>
        /// <param name="bufUse">使用するかどうか</param>
        /// <exception cref="IndexOutOfRangeException"></exception>
        public void SetupBuffering(int index, bool bufUse)
        {
            // Affects only local buffering; nothing is sent to the device.
            _dataBuffer.EnableADBuf(index, bufUse);
        }

        /// <summary>
        /// A/Dデータのスペクトルバッファーの設定を行います。
        /// </summary>
        /// <param name="index">チャンネルのインデックス(0～)</param>
        /// <param name="bufUse">使用するかどうか</param>
        /// <param name="wavelengthStart">取得波長幅の開始波長</param>
        /// <param name="wavelengthTo">取得波長幅の終了波長</param>
        /// <param name="wavelengthStep">取得波長幅のステップ幅</param>
        public void SetupSpectrumBuffering(int index, bool bufUse, double wavelengthStart, double wavelengthTo, int wavelengthStep)
        {
            // The wavelength range and step go to the analysis data buffer, which uses the
            // element-to-wavelength tables read during Connect.
            _dataBuffer.EnableSPBuf(index, bufUse, wavelengthStart, wavelengthTo, wavelengthStep);
        }

        /// <summary>
        /// モニターデータバッファーの使用を設定します。
        /// </summary>
        /// <param name="index">チャンネルのインデックス(0～)</param>
        /// <param name="bufUse">使用するかどうか</param>
        /// <exception cref="IndexOutOfRangeException"></exception>
        public void SetupMonitorBuffering(int index, bool bufUse)
        {
            // Only the local monitor buffer is changed; the device is not contacted.
            _monitorDataBuffer.EnableMDBuf(index, bufUse);
        }

        /// <summary>
        /// エラーをクリアします。
        /// </summary>
        /// <returns>エラーをクリアできた場合はtrueを返します。</returns>
        public bool ClearError()
        {
            // Stays 0 when disconnected, so the method then returns true after purging only the
            // local queue.
            int result = 0;

            if (Connected)
            {
                // The device lock keeps this command from interleaving with the monitor thread's
                // polling.
                lock (_pdaDevice)
                {
                    result = _pdaCommand.ClearError();
                }
            }

            // Entries are removed from the head while their level is below Warning; the first
            // entry at Warning or above stops the loop and it, with everything behind it, stays
            // queued. For example, levels [low, low, Warning, low] leave [Warning, low].
            lock (_errorQueue)
            {
                while (_errorQueue.Count > 0)
                {
                    PdaErrorInfo err = _errorQueue.Peek();
                    if (err.ErrLevel >= (int)EnumPdaErrorClass.Warning)
                        break;

                    _errorQueue.Dequeue();
                }
            }
            // True when the device accepted the clear or was not contacted at all.
            return (result == 0);
        }

        /// <summary>
        /// ランプのスイッチを設定します。
        /// </summary>
        /// <param name="lamp">ランプのスイッチ</param>
        /// <returns>設定できた場合はtrueを返します。</returns>
        public bool SetLamp(int lamp)
        {
            // 接続されていない場合はエラー
            if (!Connected)
                return false;

            // 装置がビジー状態ならエラー
            if (KeyLock || IsBusy)
            {
                // A user or system key lock, a system check or an active run all reject the lamp
                // change without touching the device.
                return false;
            }
            // Starts at 0 but is overwritten by LampOn, so only the download result decides the
            // return value.
            int result = 0;
            
            // スペクトルモニターを停止
            SuspendSpectrumMonitor();
            
            // スペクトルモニター停止の通信にエラーが発生した場合はコミュニケーションエラーが送信される。
            result = LampOn(lamp);
            // The new lamp setting is sent as a pending method, so the resume waits for the upload
            // that clears it. During a prepared run the monitor stays suspended, and
            // AcquisitionIsComplete or the completion in AcquireBufferData requests the resume
            // later.
            if (!_initializedForRun)
            {
                // メソッドダウンロードせずにスペクトルモニターを再開する
                _needsResumeSpectrumMonitor = true;
            }
            // False when the download failed, including after the busy retries in DownloadMethod
            // ran out.
            return result == 0;
        }

        /// <summary>
        /// 装置の接続処理を行います。
        /// </summary>
        /// <returns>常に true を返します。</returns>
        public bool ConnectInstrument()
        {
            // Does nothing; opening the channel and starting the monitors are done by Connect.
            return true;
        }

        /// <summary>
        /// 装置の切断処理を行います。
        /// </summary>
        /// <returns>常に true を返します。</returns>
        public bool DisconnectInstrument()
        {
            // Does nothing; the teardown is done by Disconnect.
            return true;
        }

        /// <summary>
        /// システムチェックを開始します。
        /// </summary>
        /// <param name="mode">システムチェックのモード</param>
        /// <param name="reportType">システムチェックのレポートタイプ</param>
        /// <returns>開始できた場合は true を返します。</returns>
        public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
        {
            // The guards run in order and each rejects the request without side effects.
            if (!Connected)
                return false;

            if (IsError)
                return false;

            if (IsBusy)
                return false;

            // Also covered by IsBusy through IsSystemCheckRunning; kept as a separate check of the
            // same flag.
            if (_systemCheckRunning)
                return false;

            // Mode and report type go on the shared check object, which the worker thread reads
            // when it runs the check and builds the result.
            _systemCheck.Mode = mode;
            _systemCheck.ReportType = reportType;
            // Only the detailed procedure makes GetVPReport send an explicit start command and
            // allow the longer timeout.
            bool detailed = (mode == EnumSystemCheckMode.DetailedProcedure);
            SystemCheckComponent component = new SystemCheckComponent();
            component.Name = Properties.Resources.ComponentName_PDA;
            // The estimate depends only on whether the detailed procedure was chosen.
            component.EstimatedTime = LCID.GetEstimatedTimeForVPReport(67, detailed);
            // Exactly one component is listed, which GetSystemCheckTimeTable returns while the
            // check runs.
            _systemCheck.CheckComponents = new SystemCheckComponent[] { component };
            // Wakes SystemCheckThreadProc on the start handle. Because the running flag is set by
            // that thread, a second call arriving before it wakes also returns true; the
            // auto-reset event holds a single signal, so one check runs, with the mode and report
            // type written last.
            _systemCheckStartEvent.Set();
            // True means the request was handed to the worker thread, not that the check finished
            // or passed.
            return true;
        }

        /// <summary>
        /// システムチェックを中止します。
        /// </summary>
        public void CancelSystemCheck()
        {
            // Without a connection the request is ignored, even while a check flag is still set.
            if (!Connected)
                return;

            if (_systemCheckRunState == EnumSystemCheckState.Run)
            {
                // GetVPReport waits on this handle in half-second steps; if the signal lands while
                // the worker thread sits idle, its wait consumes it there instead.
                _systemCheckCancelEvent.Set();
            }
        }

        /// <summary>
        /// システムチェックの結果を取得します。
        /// </summary>
        /// <returns>システムチェックの結果。実行中の場合は null を返します。</returns>
        public SystemCheckResult GetSystemCheckResult()
        {
            // Only the idle state exposes the result; while running, cancelled or failed this
            // returns null, even if an older result is still stored.
            if (_systemCheckRunState == EnumSystemCheckState.NotRun)
            {
                return _systemCheck.Result;
            }
            return null;
        }

        /// <summary>
        /// システムチェックの進捗状況を取得します。
        /// </summary>
        /// <returns>システムチェックの進捗状況。実行中以外の場合は null を返します。</returns>
        public SystemCheckProgress GetSystemCheckProgress()
        {
            // The flag is raised by the worker thread, so null is returned for a short time right
            // after DoSystemCheck accepts a request.
            if (IsSystemCheckRunning)
            {
                int currentIndex;
                int currentStartTime;
                // Locking the shared check object keeps the index and start time from being read
                // halfway through the worker thread's reset of both.
                lock (_systemCheck)
                {
                    currentIndex = _systemCheck.CurrentIndex;
                    currentStartTime = _systemCheck.CurrentStartTime;
                }
                // Masking with Int32.MaxValue keeps the tick count non-negative, which the wrap
                // formula below relies on.
                int nowTime = Environment.TickCount & Int32.MaxValue;
                // Covers the tick counter wrapping past Int32.MaxValue: with a start of 2147483000
                // and a masked now of 500, elapsed is 2147483647 - 2147483000 + 500 = 1147 ms.
                int elapsed = (nowTime > currentStartTime) ? (nowTime - currentStartTime) : (Int32.MaxValue - currentStartTime + nowTime);
                SystemCheckProgress progress = new SystemCheckProgress();
                progress.CurrentStep = currentIndex;
                progress.CurrentElapsed = elapsed;
                // Elapsed time is in milliseconds, measured from the start time set when the check
                // began.
                return progress;
            }
            return null;
        }

        /// <summary>
        /// 分析前の初期化を行います。
        /// </summary>
        public void InitializeForRun()
        {
            // The spectrum monitor's own acquisition must stop before a run is prepared, or the
            // device would still be running the monitoring analysis.
            SuspendSpectrumMonitor();
            // Event input is enabled only for the length of a run; AcquisitionIsComplete and
            // Connect turn it back off.
            EnableEventIn(true);
            // Clears traces from any earlier run before new data can arrive.
            _dataBuffer.ResetTrace();
            // Once set, SetMethod downloads unconditionally, StopTime changes are sent at once,
            // CheckStatus watches the start and stop bits, and the spectrum monitor is not
            // resumed.
            _initializedForRun = true;
            _previewRun = false;
            // All four run flags are reset together so that a start, stop or abort left over from
            // an earlier run cannot carry over.
            _analysisStarted = false;
            _analysisStopped = false;
            _analysisAborted = false;
            _analysisCompleted = false;
        }

        /// <summary>
        /// 分析開始待ちの状態にします。
        /// </summary>
        /// <param name="preview">プレビューランの場合は true</param>
        public void Standby(bool preview = false)
        {
            // Non-preview runs keep the stop time taken from SetMethod.
            _previewRun = preview;
            if (_previewRun)
            {
                // Goes through the property, so the one-hour stop time is downloaded right away
                // when InitializeForRun has already been called; called before it, only the field
                // changes.
                StopTime = PREVIEW_STOPTIME;
            }
        }

        /// <summary>
        /// データ取込の完了処理を行います。
        /// </summary>
        public void AcquisitionIsComplete()
        {
            // Event input goes back off, the state Connect sets up.
            EnableEventIn(false);
            // Clearing this lets CheckSpectrumMonitor resume the monitor and makes SetMethod
            // compare parameters again.
            _initializedForRun = false;
            _previewRun = false;
            // The actual resume happens on the monitor thread once the device is idle in measure
            // mode with no pending method.
            _needsResumeSpectrumMonitor = true;
        }

        /// <summary>
        /// 分析を中断します。
        /// </summary>
        public void AbortRun()
        {
            // Locked so the spectrum monitor state cannot change between this check and the stop.
            lock (_spectrumMonitor)
            {
                // The stop command is skipped while the spectrum monitor is running, which leaves
                // its acquisition going.
                if (_spectrumMonitor.State != EnumSpectrumMonitorStates.Running)
                {
                    StopAnalysis();
                }
            }
            if (_initializedForRun)
            {
                // Consumed by CheckStatus on its next poll: an already started run is marked
                // stopped, and a run that never started is marked both started and stopped with a
                // trace opened, so AcquireBufferData can still complete it.
                _analysisAborted = true;
            }
        }

        /// <summary>
        /// 分析を開始します。
        /// </summary>
        public void StartRun()
        {
            // Ignored unless InitializeForRun was called; nothing reports the start result to the
            // caller.
            if (_initializedForRun)
            {
                // Retries while the device reports busy, which can block the caller for about
                // three seconds.
                StartAnalysis();
            }
        }

        #endregion // メソッド


        /// <summary>
        /// デバイス通信クラスを新規作成します。
        /// </summary>
        public PdaConnection()
        {
            // The monitor thread is started later by Connect, so the constructor only sets up
            // state and the long-lived notification threads.
            _connected = false;
            // The monitor cycle in milliseconds; MonitorThreadProc keeps each wait between 100 ms
            // and this value.
            _monitorCycle = 500;
            _monitorThreadRunning = false;

            _acqData = new AcqData();
            // One reusable receive buffer for spectrum data, filled again on each GetSpectrum
            // call.
            _pdaBuffer = new PdaSpectrumBuffer();
            _acquisitionRunning = false;

            _wsaProt = new WSAProtNET();
            // The command object below wraps this same device, and the device is the lock every
            // command is serialized on.
            _pdaDevice = new PDADevice(false);
            _pdaCommand = new PDACommand(_pdaDevice);
            _pdaInstInfoPC = new PdaInstInfoPC();
            _pdaStatus = new PdaStatusPC_BELRARO();
            _errorQueue = new Queue<PdaErrorInfo>();
            _pdaCellMemory = new PdaCellMemory();
            _pdaMonitorData = new PdaMonitorData();
            _pdaMethod = new PdaMethod_BELRARO();
            _lastMethod = null;
            // -1 is also the stop time the spectrum monitor puts into the methods it downloads.
            _stopTime = -1;
            _keyLock = false;
            _systemKeyLock = false;
            _sequenceRunning = false;
            _dataBuffer = new ADBufPDA();
            // The monitor data buffer is given the live signal array, so it reads the same values
            // CheckStatus refreshes.
            _dataBuffer.SetMonitorDataBuffer(_pdaMonitorData.Signals);
            _monitorDataBuffer = new MDBufPDA();
            _initializedForRun = false;
            _previewRun = false;
            _analysisAborted = false;
            _analysisStarted = false;
            _analysisStopped = false;
            _analysisCompleted = false;
            // A new monitor starts in the Stoped state, the enum's zero value, which
            // StartSpectrumMonitor requires.
            _spectrumMonitor = new SpectrumMonitor();
            _needsResumeSpectrumMonitor = false;

            // for System Checker
            _systemCheckParameter = new PdaSystemCheckParameter();
            _systemCheckLastResult = String.Empty;
            _systemCheckLastDateChecked = String.Empty;
            // The system-check state starts idle, so result and report getters return their stored
            // (still empty) values before any check.
            _systemCheckRunState = EnumSystemCheckState.NotRun;
            _systemCheckRunning = false;
            // The check object keeps a reference to this connection and forwards its interface
            // calls to it.
            _systemCheck = new CbmSystemCheck(this);
            _systemCheckStartEvent = new System.Threading.AutoResetEvent(false);
            _systemCheckCancelEvent = new System.Threading.AutoResetEvent(false);
            // The system-check worker is started here and then waits on its two events for the
            // object's whole lifetime.
            _systemCheckThread = new System.Threading.Thread(new System.Threading.ThreadStart(SystemCheckThreadProc));
            // Background threads do not keep the process alive when the application exits.
            _systemCheckThread.IsBackground = true;
            _systemCheckThread.Start();

            // for communication error notification
            _commErrorQueue = new Queue<int>();
            _commErrorThreadEvent = new System.Threading.AutoResetEvent(false);
            // Delivers communication errors off the thread that detected them, so handlers do not
            // block device I/O.
            _commErrorThread = new System.Threading.Thread(new System.Threading.ThreadStart(CommErrorThreadProc));
            _commErrorThread.IsBackground = true;
            _commErrorThread.Start();
            // A communication error from the device then runs OnDeviceCommError, which disconnects
            // and queues the code for CommErrorThreadProc.
            _pdaDevice.CommErrorEvent += new CbmCommErrorEventHandler(OnDeviceCommError);

            // for error notification
            _pdaErrorQueue = new Queue<PdaErrorQueueItem>();
            _pdaErrorThreadEvent = new System.Threading.AutoResetEvent(false);
            // Device errors and system-check notifications are raised from this thread, in the
            // order they were queued.
            _pdaErrorThread = new System.Threading.Thread(new System.Threading.ThreadStart(ErrorThreadProc));
            _pdaErrorThread.IsBackground = true;
            _pdaErrorThread.Start();
        }


        /// <summary>
        /// 装置のアドレスを取得/設定します。
        /// </summary>
        /// <remarks>
        /// 装置のアドレスは数値の羅列で表されます。（例：203.0.113.10）
        /// 本ネットワーク通信層では、数値部分を継承先の通信アドレス検出部分にて
        /// 指定された形式になるように指定して下さい。
        /// </remarks>
        public string Address
        {
            // Read by Connect when opening the device; GetInfoFromDevice uses its own argument and
            // leaves this unchanged.
            get { return _address;  }
            set { _address = value; }
        }

        /// <summary>
        /// 装置が接続された状態かどうかを示す値を取得します。
        /// true : オンライン
        /// false : オフライン
        /// </summary>
        public bool IsCellConnected
        {
            get
            {
                // Tests one bit of the caution field from the last polled status, so other caution
                // bits do not affect the result.
                if ((_pdaStatus.Caution & (int)EnumPdaCaution.FlowCellNoConnect) != 0)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 装置に接続します。
        /// </summary>
        /// <returns>接続できた場合は true を返します。</returns>
        public bool Connect()
        {
            // Each later step runs only if every earlier one returned 0, so the first failing step
            // decides the error and skips the rest.
            int result = _pdaDevice.Open(_address, _wsaProt);
            if (result == 0)
            {
                // Sends the PC's current local time with its offset.
                result = SetDateTime();
            }
            if (result == 0)
            {
                result = GetInstInfo();
            }
            if (result == 0)
            {
                result = GetServerInfo();
            }
            if (result == 0)
            {
                // The element tables must be in the data buffer before any spectrum data can be
                // stored in wavelength terms.
                result = GetElementTable();
            }
            if (result == 0)
            {
                // Status must be read before the cell step, because UpdateCellInfo decides through
                // IsCellConnected whether to read the cell memory.
                result = UpdateStatus();
            }
            if (result == 0)
            {
                result = UpdateCellInfo();
            }
            if (result == 0)
            {
                // The uploaded method becomes the base that StartSpectrumMonitor copies below, so
                // it must be read first.
                result = UploadMethod();
                if (result == 0)
                {
                    // SlitWidth だけバッファーへ取り込む。
                    _dataBuffer.SlitWidth = _pdaMethod.SlitWidth;
                }
            }
            if (result == 0)
            {
                // Sends the system-check thresholds; a failure here fails the whole connect.
                result = DownloadChkPar();
            }
            if (result == 0)
            {
                // クライアントからのイベント入力を禁止  
                // 可能な限り常に禁止しておく
                EnableEventIn(false);

                // スクラッチバッファーで受ける。
                SetBufferingMode(0);

                // ステータス監視を開始
                StartStatusMonitor();

                // スペクトルモニターを開始
                StartSpectrumMonitor();

                // The results of the setup calls in this block are not checked, so Connect still
                // reports success if one of them fails.
                InitializeSystemCheck();
            }
            else
            {
                // Any failed step closes the channel again, so a failed connect leaves the device
                // closed.
                _pdaDevice.Close();
            }

            // A fresh connection starts without the user key lock, whether it succeeded or not.
            _keyLock = false;
            // Set only here, after the monitor thread is already running; that thread tests
            // _pdaDevice.Opened rather than Connected, so it works before this flag is set.
            _connected = (0 == result);
            return _connected;
        }

        /// <summary>
        /// 装置の接続を解除します。
        /// </summary>
        public void Disconnect()
        {
            // スペクトルモニターを停止
            StopSpectrumMonitor();
            // Cleared right after the spectrum monitor stops and before the status thread is
            // stopped, while that thread may still write to it.
            _monitorDataBuffer.Reset();

            // ステータス監視を停止
            StopStatusMonitor();

            // A running system check is aborted, marking its state Error so it ends as a
            // communication failure rather than a user cancel.
            TerminateSystemCheck();
            // スクラッチバッファーを解除
            SetBufferingMode(1);

            // クライアントからのイベント入力を許可
            EnableEventIn(true);

            // The restoring commands before this are sent while the channel is still open, and
            // their results are ignored; on a communication error they may fail.
            _pdaDevice.Close();
            // Also runs from OnDeviceCommError, so a lost link leaves Connected false.
            _connected = false;
        }

        /// <summary>
        /// IPを指定して、サーバー情報と機器情報を取得する。
        /// 操作中チェックは行っていないので、注意が必要。
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool GetInfoFromDevice(string address)
        {
            // Uses its own address and overwrites the cached instrument, ROM, serial and server
            // information of this object, even while it is connected.
            int result = _pdaDevice.Open(address, _wsaProt);
            if (result == 0)
            {
                result = GetInstInfo();
            }
            if (result == 0)
            {
                result = GetServerInfo();
            }
            // Closed whether or not the reads succeeded.
            _pdaDevice.Close();

            // True only if the open and both reads returned 0.
            return (0 == result);
        }

        #region プライベート プロパティ

        /// <summary>
        /// システムチェック中フラグ。
        /// </summary>
        private bool IsSystemCheckRunning
        {
            // Reads the flag the system-check worker thread sets, with no lock.
            get { return _systemCheckRunning; }
        }

        #endregion // プライベート プロパティ

        #region プライベート メソッド

        /// <summary>
        /// PDAのステータスを更新します。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int UpdateStatus()
        {
            // The status object is passed by ref, so the command can fill it or replace the field.
            int result = 0;

            lock (_pdaDevice)
            {
                // Held only for the single command, so other threads wait briefly.
                result = _pdaCommand.UpdateStatus(ref _pdaStatus);
            }
            return result;
        }

        /// <summary>
        /// PDAのセルメモリー情報を更新します。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int UpdateCellInfo()
        {
            // Stays 0 when no cell is attached, which clears the memory instead of reading it.
            int result = 0;
            if (IsCellConnected)
            {
                lock (_pdaDevice)
                {
                    result = _pdaCommand.UpdateCellMemory(ref _pdaCellMemory);
                }
                // A missing cell is treated as empty memory instead of a failure, so Connect goes
                // on.
                if (result == (int)EnumPdaErrorCode.CellNotExist)
                {
                    _pdaCellMemory.Clear();
                    result = 0; // エラーとはしない
                }
            }
            else
            {
                // Clearing on detach keeps the model name empty, which CheckCellInfo uses as its
                // cue to read again when a cell appears.
                _pdaCellMemory.Clear();
            }
            return result;
        }

        /// <summary>
        /// PDAにメソッドをダウンロードします。
        /// </summary>
        /// <remarks>
        /// D2 / W ランプの ON/OFF はこのメソッドで実行した場合即座に反映され、
        /// PdaMethod クラスのメンバーでありながらこのメソッドの実行後にプロパティを参照しても更新されていない場合がありますので注意ください。
        /// </remarks>
        /// <param name="method">ダウンロードするメソッド</param>
        /// <param name="needsUpdate">メソッドのアップデートが必要かどうか</param>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int DownloadMethod(PdaMethod_BELRARO method, bool needsUpdate = true)
        {
            // On failure no method field changes, so any earlier pending method stays pending.
            int result = 0;

            lock (_pdaDevice)
            {
                result = _pdaCommand.SetMethod(method);
            }
            // -2147199722 (&H80045516) : ビジーの場合
            if (result == (int)EnumPdaErrorCode.Busy)
            {
                // Up to 15 more attempts 200 ms apart after the first busy reply, so the sleeps
                // alone can reach 15 × 200 = 3000 ms before the last busy result is returned.
                int retryCount = 15;
                int retryInterval = 200; // ms
                for (; retryCount > 0; retryCount--)
                {
                    // The device lock is released during the sleep, so the monitor thread can keep
                    // polling between attempts.
                    System.Threading.Thread.Sleep(retryInterval);
                    lock (_pdaDevice)
                    {
                        result = _pdaCommand.SetMethod(method);
                    }
                    if (result != (int)EnumPdaErrorCode.Busy)
                        break;
                }
            }
            // A non-busy error ends the retries at once and is returned unchanged.
            if (result == 0)
            {
                // PDAにメソッドのダウンロードが成功した場合
                if (needsUpdate)
                {
                    // _pdaMethodはアップデートすると通知されるまでそのまま使用する。
                    _lastMethod = method;
                    _needsUpdateMethod = true;
                }
                else
                {
                    // With no upload needed, the sent method is merged into the current one at
                    // once and the pending state is cleared.
                    _lastMethod = null;
                    _pdaMethod.Set(method);
                    _needsUpdateMethod = false;
                }
            }
            // 0 on success, otherwise the last code the device returned.
            return result;
        }

        /// <summary>
        /// PDAからメソッドをアップロードします。
        /// </summary>
        /// <remarks>
        /// D2 / W ランプの ON/OFF はこのメソッドで実行した場合即座に反映され、
        /// PdaMethod クラスのメンバーでありながらこのメソッドの実行後にプロパティを参照しても更新されていない場合がありますので注意ください。
        /// </remarks>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int UploadMethod()
        {
            // Called from Connect and from the monitor thread.
            int result = 0;

            lock (_pdaDevice)
            {
                // Passed by ref, so the command can fill or replace _pdaMethod; the pending flags
                // are cleared under the same lock so no other command slips in between.
                result = _pdaCommand.UpdateMethod(ref _pdaMethod);
                if (result == 0)
                {
                    _lastMethod = null;
                    _needsUpdateMethod = false;
                }
            }
            // On failure the flags stay set, so CheckMethod tries again on the next cycle.
            return result;
        }

        /// <summary>
        /// ランプのスイッチを変更します。
        /// </summary>
        /// <param name="lamp">ランプのスイッチ</param>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int LampOn(int lamp)
        {
            int result = 0;

            // Built from the pending method when there is one, so changes not yet uploaded are
            // kept along with the new lamp setting.
            PdaMethod_BELRARO method = GetLastMethod();
            method.LampSwitch = lamp;
            // Sent as pending, so the lamp setting shows in _pdaMethod only after the next upload.
            result = DownloadMethod(method, true);

            return result;
        }

        /// <summary>
        /// ホストの現在時刻を設定します。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int SetDateTime()
        {
            // Called only from Connect, before any other command.
            int result = 0;
            lock (_pdaDevice)
            {
                result = _pdaCommand.SetDateTime(DateTimeOffset.Now);
            }
            return result;
        }

        /// <summary>
        /// PDAの装置情報を取得します。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int GetInstInfo()
        {
            int result = 0;

            lock (_pdaDevice)
            {
                // The three reads run in order and each runs only if the previous returned 0.
                result = _pdaCommand.GetInstInfo(out _pdaInstInfo);
                if (result == 0)
                {
                    result = _pdaCommand.GetRomVersion(out _romVersion);
                }
                if (result == 0)
                {
                    string serialNumber;
                    result = _pdaCommand.GetSerialNumber(out serialNumber);
                    // Assigned even when the serial-number read failed, so the stored serial is
                    // whatever the command left in its out value.
                    _pdaInstInfoPC.SerialNumber = serialNumber;
                }
            }
            return result;
        }

        /// <summary>
        /// PDAのサーバー情報を取得します。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int GetServerInfo()
        {
            int result = 0;
            lock (_pdaDevice)
            {
                // Replaces the cached server information only through the out parameter of the
                // command.
                result = _pdaCommand.GetServerInfo(out _pdaServerInfo);
            }
            return result;
        }

        /// <summary>
        /// PDAのスペクトル位置テーブルを取得します。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int GetElementTable()
        {
            int result = 0;
            // Both tables are read into locals first so the fields are never left holding one new
            // and one old table.
            PdaEleToWaveTable et0 = null;
            PdaEleToWaveTable et1 = null;

            lock (_pdaDevice)
            {
                // The two tables are read under one lock hold so no other command runs between
                // them.
                result = _pdaCommand.GetEleToWaveTable(0, out et0);
                if (result == 0)
                {
                    result = _pdaCommand.GetEleToWaveTable(1, out et1);
                }
            }
            if (result == 0)
            {
                // Fields and data buffer change only when both reads succeeded; on failure the
                // earlier pair stays in use.
                _elementTable0 = et0;
                _elementTable1 = et1;
                _dataBuffer.SetElementWavelengthTable(_elementTable0, _elementTable1);
            }
            return result;
        }

        /// <summary>
        /// バッファーリングを設定します。
        /// </summary>
        /// <param name="mode">0:スクラッチバッファ、1:バッファリングしない</param>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int SetBufferingMode(int mode)
        {
            // Connect selects the scratch buffer and Disconnect turns buffering off again; both
            // ignore the returned code.
            int result = 0;

            lock (_pdaDevice)
            {
                result = _pdaCommand.SetBufferingMode(mode);
            }
            return result;
        }

        /// <summary>
        /// PDAデバイスに分析開始をリクエストします。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int StartAnalysis()
        {
            int result = 0;

            lock (_pdaDevice)
            {
                // Used both to start a real run and to start the spectrum monitor's continuous
                // acquisition.
                result = _pdaCommand.StartAnalysis();
            }

            if (result == (int)EnumPdaErrorCode.Busy)
            {
                // Same busy retry as DownloadMethod: up to 15 further tries, 200 ms apart.
                int retryCount = 15;
                int retryInterval = 200; // ms
                for (; retryCount > 0; retryCount--)
                {
                    System.Threading.Thread.Sleep(retryInterval);
                    lock (_pdaDevice)
                    {
                        result = _pdaCommand.StartAnalysis();
                    }
                    if (result != (int)EnumPdaErrorCode.Busy)
                        break;
                }
            }
            // After the retries run out, the busy code itself is returned.
            return result;
        }

        /// <summary>
        /// PDAデバイスに分析停止をリクエストします。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int StopAnalysis()
        {
            int result = 0;

            lock (_pdaDevice)
            {
                // Sent once, with no busy retry, unlike the start request.
                result = _pdaCommand.StopAnalysis();
            }
            return result;
        }

        /// <summary>
        /// イベント入力機能をセットします。
        /// </summary>
        /// <param name="enable">イベント入力機能をセットする場合 true、それ以外は false</param>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int EnableEventIn(bool enable = true)
        {
            int result = 0;
            // Picks one of two masks; the default argument enables event input.
            int eventMask = enable ? (int)EnumPdaEventInMask.Enable : (int)EnumPdaEventInMask.Disable3;
            lock (_pdaDevice)
            {
                result = _pdaCommand.SetEventMask(eventMask);
            }
            return result;
        }

        /// <summary>
        /// PDAデバイスにシステムチェック開始をリクエストします。
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int StartSystemCheck()
        {
            // Sent only for the detailed procedure, from GetVPReport.
            int result = 0;

            lock (_pdaDevice)
            {
                result = _pdaCommand.StartSystemCheck();
            }

            if (result == (int)EnumPdaErrorCode.Busy)
            {
                // Same busy retry pattern as the other start requests.
                int retryCount = 15;
                int retryInterval = 200; // ms
                for (; retryCount > 0; retryCount--)
                {
                    System.Threading.Thread.Sleep(retryInterval);
                    lock (_pdaDevice)
                    {
                        result = _pdaCommand.StartSystemCheck();
                    }
                    if (result != (int)EnumPdaErrorCode.Busy)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// システムチェックのレポートを取得します。
        /// </summary>
        /// <param name="report">レポート文字列の配列。</param>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int GetSystemCheckReport(out string[] report)
        {
            // The report is read one line per command until an empty line marks its end.
            int result = 0;
            List<string> reportList = new List<string>();
            string line;

            while (result == 0)
            {
                // The lock is taken per line, so status polling can run between lines of a long
                // report.
                lock (_pdaDevice)
                {
                    result = _pdaCommand.GetSystemCheckReport(out line);
                }
                if (result == 0)
                {
                    // A null or empty line ends the report and is not stored.
                    if (String.IsNullOrEmpty(line))
                    {
                        break;
                    }
                    reportList.Add(line);
                }
            }
            // On a command error the lines read so far are still returned, together with the error
            // code; GetVPReport then discards them.
            report = reportList.ToArray();
            return result;
        }

        /// <summary>
        /// Damp 側にチェックパラメータを設定します
        /// </summary>
        /// <returns>正常終了の場合 0、エラー発生でエラーコードを返します。</returns>
        private int DownloadChkPar()
        {
            int result = 0;
            lock (_pdaDevice)
            {
                // The interval is cast to uint, so a negative setting would wrap, -1 becoming
                // 4294967295.
                result = _pdaCommand.SetSystemCheckThreshold(1, (uint)(_systemCheckParameter.D2LampChangeInterval));
            }
            // The second threshold is sent only if the first was accepted.
            if (result == 0)
            {
                lock (_pdaDevice)
                {
                    // Uses the same cast as above, applied to the minimum D2 energy.
                    result = _pdaCommand.SetSystemCheckThreshold(3, (uint)(_systemCheckParameter.MinimumD2LampEnergy));
                }
            }
            return result;
        }

        #region ステータス監視

        /// <summary>
        /// ステータスのモニター機能を開始します。
        /// </summary>
        private void StartStatusMonitor()
        {
            // New events are created on each start, so a stop signal left from an earlier monitor
            // thread cannot end the new one.
            _stopMonitorThreadEvent = new System.Threading.AutoResetEvent(false);
            _monitorTimerEvent = new System.Threading.AutoResetEvent(false);
            _monitorThread = new System.Threading.Thread(new System.Threading.ThreadStart(MonitorThreadProc));
            _monitorThread.IsBackground = true;
            // Background, so the loop does not keep the process alive at shutdown.
            _monitorThread.Start();
        }

        /// <summary>
        /// ステータスのモニター機能を停止します。
        /// </summary>
        private void StopStatusMonitor()
        {
            // A null thread means the monitor is not running, so repeated calls do nothing.
            if (_monitorThread != null)
            {
                // Wakes the loop on its stop handle, which ends it after its current cycle.
                _stopMonitorThreadEvent.Set();
                try
                {
                    // Waits at most one second for the loop to finish before forcing the thread to
                    // end.
                    if (!_monitorThread.Join(1000))
                    {
                        _monitorThread.Abort();
                    }
                }
                catch (Exception)
                {
                    // ignores
                }
                // Cleared so a later StartStatusMonitor begins from a clean slate.
                _monitorThread = null;
            }
        }

        /// <summary>
        /// モニター周期のタイマーを定義します。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">タイマーイベント情報</param>
        private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a timer thread and only wakes the monitor loop, so no device work happens on
            // the timer thread.
            _monitorTimerEvent.Set();
        }

        /// <summary>
        /// モニタースレッドのスレッドプロシージャです。
        /// </summary>
        /// <remarks>
        /// モニタースレッドを使用して、タイマー周期ごとに装置状態の確認をしております。
        /// モニターの停止処理の呼出しがあった場合（_stopMonitorThreadEventが発生）、
        /// スレッド処理を停止します。
        ///
        /// 下記情報を取得し更新を行います。
        ///      装置のステータス
        ///      装置セルのメモリー情報
        ///      装置へ現在ダウンロードしているメソッド情報
        ///      分析データ
        /// </remarks>
        private void MonitorThreadProc()
        {
            int startTickCount = 0;
            int nowTickCount = 0;
            int progTickCount = 0;
            int waitTime = 0;
            int buffCnt = 0;

            // Masked to stay non-negative for the wrap-safe elapsed-time formula used below.
            startTickCount = Environment.TickCount & Int32.MaxValue;
            // The first poll runs at once, so status is fresh as soon as Connect finishes.
            CheckStatus();

            System.Timers.Timer timer = new System.Timers.Timer();
            // A one-shot timer is re-armed each cycle, so slow cycles never pile up elapsed
            // events.
            timer.AutoReset = false;    // 一回のみのタイマーイベント
            timer.Elapsed += TimerElapsed;
            nowTickCount = Environment.TickCount & Int32.MaxValue;
            // Elapsed time since startTickCount, corrected when the tick count wraps past
            // Int32.MaxValue.
            progTickCount = (nowTickCount > startTickCount) ? (nowTickCount - startTickCount) : (Int32.MaxValue - startTickCount + nowTickCount);
            if (progTickCount < _monitorCycle)
            {
                waitTime = _monitorCycle - progTickCount;
            }
            else
            {
                waitTime = _monitorCycle;
            }
            // The first wait is capped at 100 ms: if the first poll took 30 ms, 500 - 30 = 470 is
            // cut to 100, so the full cycle starts quickly.
            if (waitTime > 100)
            {
                // アクセス要求時にある程度モニター処理が遅れたとしても
                // 次のアクセスまで時間がかかりすぎないよう、100 を超える場合はタイマーを変更する
                waitTime = 100;
            }
            timer.Interval = waitTime;
            timer.Start();
            _monitorThreadRunning = true;

            // The monitor data buffer is reset and opened for a new segment once, before the loop,
            // on each monitor start.
            _monitorDataBuffer.Reset();
            _monitorDataBuffer.SetStart();

            while (true)
            {
                // Index 0 is the stop handle and index 1 the timer handle; WaitAny returns the
                // lowest index among set handles, so a stop wins when both are set.
                System.Threading.WaitHandle[] events = new System.Threading.WaitHandle[] {
					_stopMonitorThreadEvent,
					_monitorTimerEvent,
				};

                // モニター周期時間までタイムアウトを実施
                int ret = System.Threading.WaitHandle.WaitAny(events, _monitorCycle);
                // Both the timer and the cycle-length timeout start a poll, so polling continues
                // even if a timer event is lost; only the stop handle ends the loop.
                if (ret != 1 && ret != (int)System.Threading.WaitHandle.WaitTimeout)
                    break;
                startTickCount = Environment.TickCount & Int32.MaxValue;

                // Status is read first because the later steps use it: cell detection, the
                // method-busy action, the buffered data count and the resume conditions.
                CheckStatus();
                CheckCellInfo();
                CheckMethod();
                AcquireBufferData();
                CheckSpectrumMonitor();

                // Records a monitor sample on every second cycle: buffCnt goes 0 (record), 1, 0
                // (record), so with a 500 ms cycle a sample lands about once a second.
                if (buffCnt == 0)
                {
                    _monitorDataBuffer.SetData(_pdaMonitorData.Signals);
                    buffCnt = 1;
                }
                else
                {
                    buffCnt--;
                }

                nowTickCount = Environment.TickCount & Int32.MaxValue;
                progTickCount = (nowTickCount > startTickCount) ? (nowTickCount - startTickCount) : (Int32.MaxValue - startTickCount + nowTickCount);
                // The next wait fills out the cycle: a 120 ms poll leaves 380 ms, while a poll of
                // 500 ms or more waits a full cycle again.
                if (progTickCount < _monitorCycle)
                {
                    waitTime = _monitorCycle - progTickCount;
                }
                else
                {
                    waitTime = _monitorCycle;
                }
                // A 450 ms poll would leave 50 ms, which is raised to 100 ms so polling never runs
                // back to back.
                if (waitTime < 100)
                {
                    // 待ち時間が 100ms 未満だったとしても最短で 100ms で動作。
                    waitTime = 100;
                }

                // Clears a timer signal left over from a cycle that the timeout started, so it
                // cannot trigger an immediate extra poll.
                _monitorTimerEvent.Reset();
                timer.Interval = waitTime;
                timer.Start();
            }
            // Cleared only when the loop exits through the stop handle.
            _monitorThreadRunning = false;
            timer.Close();
        }

        #endregion // ステータス監視


        #region システムチェック

        /// <summary>
        /// システムチェック用スレッドのスレッドプロシージャです。
        /// </summary>
        private void SystemCheckThreadProc()
        {
            // The cancel handle comes first, so a pending cancel is consumed before a start that
            // is set at the same moment.
            System.Threading.WaitHandle[] waitEvent = new System.Threading.WaitHandle[]
			{
				_systemCheckCancelEvent,
				_systemCheckStartEvent,
			};

            while(true)
            {
                int result;
                try
                {
                    // Waits with no timeout; an exception from the wait ends the worker thread.
                    result = System.Threading.WaitHandle.WaitAny(waitEvent);
                }
                catch (Exception)
                {
                    break;
                }
                
                if (result == 1)
                {
                    // The key lock makes SetLamp refuse changes while the check runs.
                    KeyLock = true;
                    _systemCheckRunning = true;
                    _systemCheckRunState = EnumSystemCheckState.Run;

                    // Tells the error thread's subscribers to refresh status, since the busy state
                    // has just changed.
                    NotifyPdaError((int)EnumPdaErrorEvent.NeedsPdaStatusUpdated, null);
                    bool abortCheck = false;

                    int tickCount = Environment.TickCount & Int32.MaxValue;
                    // Resets the progress fields under the same lock that GetSystemCheckProgress
                    // reads them with.
                    lock (_systemCheck)
                    {
                        _systemCheck.CurrentIndex = 0;
                        _systemCheck.CurrentStartTime = tickCount;
                    }

                    // GetVPReport sets the final state itself on its failure paths, so only
                    // success is tested here.
                    if (!GetVPReport())
                    {
                        abortCheck = true;
                    }

                    if (!abortCheck)
                    {
                        // レポートを作成
                        CreateSystemCheckReport();

                        // 正常に完了したことをイベントに伝える
                        NotifyPdaError((int)EnumPdaErrorEvent.SystemCheckReportUpdated, null);
                    }

                    // Error is kept so callers can tell a failed check apart; every other state
                    // ends as NotRun so results become readable.
                    if (_systemCheckRunState != EnumSystemCheckState.Error)
                    {
                        _systemCheckRunState = EnumSystemCheckState.NotRun;
                    }
                    _systemCheckRunning = false;
                    // Clears the user key lock as well, whatever a caller had set before the
                    // check.
                    KeyLock = false;
                }
                else if(result == 0)
                {
                    // _systemCheckCancelEvent をキャッチしただけなので何もしない。
                }
            }
        }

        /// <summary>
        /// VPレポートを取得します。
        /// </summary>
        /// <returns>実行結果を返します。</returns>
        private bool GetVPReport()
        {
            // A closed channel fails at once as a communication error, before the spectrum monitor
            // is touched.
            if (!_pdaDevice.Opened)
            {
                _systemCheckRunState = EnumSystemCheckState.Error;
                NotifyPdaError((int)EnumPdaErrorEvent.SystemCheckCommunication, null);
                return false;
            }

            // システムチェック処理
            int result = 0;

            // フェーズ設定
            bool pcTime;
            int timeOut;
            // The detailed procedure sends an explicit start and allows 5 × 60 × 1000 = 300000 ms;
            // the simple procedure only waits for measure mode, within 60000 ms.
            if (_systemCheck.Mode == EnumSystemCheckMode.DetailedProcedure)
            {
                pcTime = true;
                timeOut = 5 * 60 * 1000; // 5分
            }
            else
            {
                pcTime = false;
                timeOut = 1 * 60 * 1000; // 1分
            }

            // Stops the monitoring acquisition so the device can leave the analysis action; every
            // exit after this point requests a resume.
            SuspendSpectrumMonitor();

            // 詳細チェックは、１秒待ってからチェック開始
            if (pcTime)
            {
                System.Threading.Thread.Sleep(1 * 1000); // 1 秒待ち
                // Includes the busy retries, so this can take about three more seconds.
                result = StartSystemCheck();
                if (result != 0)
                {
                    _systemCheckRunState = EnumSystemCheckState.Error;
                    NotifyPdaError((int)EnumPdaErrorEvent.SystemCheckCommunication, null);
                    _needsResumeSpectrumMonitor = true;
                    return false;
                }
            }

            // 1 秒待ってから状態確認。
            System.Threading.Thread.Sleep(1 * 1000);
            // One start time serves both the wait below and the wait after a stop request, so both
            // count against the same timeout.
            int startTime = Environment.TickCount & Int32.MaxValue;
            bool abortCheck = false;

            // 状態確認は 0.5 秒毎に実施
            do
            {                
                // 状態確認
                if (_pdaStatus.Action == (int)EnumPdaAction.MeasureMode)
                {
                    break;
                }

                // システムチェックのキャンセル要求をチェック。
                if (_systemCheckCancelEvent.WaitOne(500))
                {
                    // An Error state here means AbortSystemCheck raised the signal, so the abort
                    // is reported as a communication failure rather than a user cancel.
                    abortCheck = true;
                    // キャンセル要求により、待機中止した場合の無用な処理を避ける。
                    if (_systemCheckRunState == EnumSystemCheckState.Error)
                    {
                        NotifyPdaError((int)EnumPdaErrorEvent.SystemCheckCommunication, null);
                        break;
                    }
                    NotifyPdaError((int)EnumPdaErrorEvent.SystemCheckCancel, null);
                    break;
                }

                // タイムオーバーチェック
                int nowTime = Environment.TickCount & int.MaxValue;
                // Same wrap-safe elapsed formula; the timeout marks the check as Error and goes on
                // to stop it on the device.
                int span = (nowTime > startTime) ? (nowTime - startTime) : (Int32.MaxValue - startTime + nowTime);
                if (span > timeOut)
                {
                    _systemCheckRunState = EnumSystemCheckState.Error;
                    abortCheck = true;
                    NotifyPdaError((int)EnumPdaErrorEvent.SystemCheckCommunication, null);
                    break;
                }
            }
            while (true);

            // 中断したら系中止
            if (abortCheck)
            {
                // Remembers whether the abort came from an error, because the state is set to
                // Cancel next.
                bool keepState = (_systemCheckRunState == EnumSystemCheckState.Error);

                _systemCheckRunState = EnumSystemCheckState.Cancel; // 新しい要求でキャンセルを上書きするとテキスト、グラフ両方に未完了が出る。
                lock (_pdaDevice)
                {
                    // A stop that the device rejects marks the check as failed.
                    result = _pdaCommand.StopSystemCheck();
                }
                if (result == 0)
                {
                    System.Threading.Thread.Sleep(1 * 1000);

                    // PDAの状態確認
                    while (true)
                    {
                        // Ends when another thread or the timeout below has set Error, or the
                        // device is back in measure mode.
                        if (_systemCheckRunState == EnumSystemCheckState.Error || _pdaStatus.Action == (int)EnumPdaAction.MeasureMode)
                        {
                            break;
                        }

                        // タイムオーバーチェック
                        int nowTime = Environment.TickCount & Int32.MaxValue;
                        int span = (nowTime > startTime) ? (nowTime - startTime) : (Int32.MaxValue - startTime + nowTime);
                        // Sets Error, and the next pass of the loop ends after the half-second
                        // sleep.
                        if (span > timeOut)
                        {
                            _systemCheckRunState = EnumSystemCheckState.Error;
                        }

                        System.Threading.Thread.Sleep(500);
                    }
                }
                else
                {
                    _systemCheckRunState = EnumSystemCheckState.Error;
                }

                // 強制終了では処理終了時に Cancel になる。
                if (!keepState && _systemCheckRunState == EnumSystemCheckState.Cancel)
                {
                    _systemCheckRunState = EnumSystemCheckState.NotRun;
                }
                else
                {
                    _systemCheckRunState = EnumSystemCheckState.Error;
                }

                _needsResumeSpectrumMonitor = true;
                return false;
            }

            // In the simple procedure result is still its initial 0 here, so the report is
            // prepared right away.
            if (result == 0)
            {
                lock (_pdaDevice)
                {
                    // Asks the device to prepare its report before the lines are read.
                    result = _pdaCommand.PrepareSystemCheckReport();
                }
            }
            if (result == 0)
            {
                // ０秒目のデータが空文字列になるのを回避。
                System.Threading.Thread.Sleep(500);

                string[] report;
                // The result object is replaced only when every line was read without error.
                result = GetSystemCheckReport(out report);
                if (result == 0)
                {
                    CreateSystemCheckResult(report);
                }
            }
            _needsResumeSpectrumMonitor = true;
            // True only when the whole sequence, including the report read, succeeded.
            return (0 == result);
        }

        /// <summary>
        /// システムチェックの結果情報を作成する。
        /// </summary>
        /// <param name="report">システムチェックの結果のバイト列の配列。</param>
        private void CreateSystemCheckResult(string[] report)
        {
            // Read once, so a new request cannot change the filter while this report is parsed.
            FlagSystemCheckReportType reportType = _systemCheck.ReportType;

            // システムチェック結果情報
            SystemCheckResult result = new SystemCheckResult();

            // --------------
            // [Info][]項目 
            // --------------

            // Link Address
            result.Info.LinkAddress = "-";

            // --------------------------
            // システムチェック項目の値
            // --------------------------
            List<SystemCheckResultItem> checkItemList = new List<SystemCheckResultItem>();
            WavelengthCheckData wavelengthCheckD2 = null;
            WavelengthCheckData wavelengthCheckHo = null;
            List<WavelengthCheckData> wavelengthCheckDataList = new List<WavelengthCheckData>();

            List<WavelengthCheckItem> wavelengthCheckListD2 = new List<WavelengthCheckItem>();
            List<WavelengthCheckItem> wavelengthCheckListHo = new List<WavelengthCheckItem>();
            List<WavelengthCheckItem> wavelengthCheckListDarkNoise = new List<WavelengthCheckItem>();
            List<WavelengthCheckItem> wavelengthCheckListTemperatureCoefficient = new List<WavelengthCheckItem>();
            List<SystemCheckResultLogItem> maintenanceLogList = new List<SystemCheckResultLogItem>();
            List<SystemCheckResultLogItem> operationLogList = new List<SystemCheckResultLogItem>();
            List<SystemCheckResultLogItem> errorLogList = new List<SystemCheckResultLogItem>();
            List<SystemCheckResultInfoItem> flowCellInfo = new List<SystemCheckResultInfoItem>();

            for (int i = 0; i < report.Length; i++)
            {
                VPReport.VPReportItem vpItem;
                // The parser returns a kind code per line; codes not handled below, including
                // failures, are skipped.
                int result_tmp = VPReport.ParseLine_PDA(report[i], out vpItem);
                switch (result_tmp)
                {
                    case 1: // [CheckMsg][*]
                        // Each check kind is kept only when its flag is in the requested report
                        // type; otherwise continue goes straight to the next line.
                        if ((reportType & FlagSystemCheckReportType.SystemReport) != FlagSystemCheckReportType.SystemReport)
                            continue;
                        SystemCheckResultItem checkItem = new SystemCheckResultItem();
                        checkItem.Key = vpItem.Key;
                        checkItem.Name = vpItem.Name;
                        checkItem.DateChecked = vpItem.Date;
                        checkItem.ResultValue = vpItem.Value;
                        checkItem.CriterionValue = vpItem.Criterion;
                        checkItem.Percentage = vpItem.Percentage;
                        checkItem.Result = vpItem.Result;
                        checkItemList.Add(checkItem);
                        break;
                    // Maintenance items land in the same list as system check items and differ
                    // only in the flag that admits them.
                    case 2: // [MaintenanceCheckMsg][*]
                        if ((reportType & FlagSystemCheckReportType.MaintenanceReport) != FlagSystemCheckReportType.MaintenanceReport)
                            continue;
                        SystemCheckResultItem maintenanceCheckItem = new SystemCheckResultItem();
                        maintenanceCheckItem.Key = vpItem.Key;
                        maintenanceCheckItem.Name = vpItem.Name;
                        maintenanceCheckItem.DateChecked = vpItem.Date;
                        maintenanceCheckItem.ResultValue = vpItem.Value;
                        maintenanceCheckItem.CriterionValue = vpItem.Criterion;
                        maintenanceCheckItem.Percentage = vpItem.Percentage;
                        maintenanceCheckItem.Result = vpItem.Result;
                        checkItemList.Add(maintenanceCheckItem);
                        break;
                    case 3: // [PerformanceCheckMsg][*]
                        if ((reportType & FlagSystemCheckReportType.PerformanceReport) != FlagSystemCheckReportType.PerformanceReport)
                            continue;
                        SystemCheckResultItem performanceCheckItem = new SystemCheckResultItem();
                        performanceCheckItem.Key = vpItem.Key;
                        performanceCheckItem.Name = vpItem.Name;
                        performanceCheckItem.DateChecked = vpItem.Date;
                        performanceCheckItem.ResultValue = vpItem.Value;
                        performanceCheckItem.CriterionValue = vpItem.Criterion;
                        performanceCheckItem.Percentage = vpItem.Percentage;
                        performanceCheckItem.Result = vpItem.Result;
                        checkItemList.Add(performanceCheckItem);
                        break;

                    // Identity lines and flow-cell lines have no report-type filter, so they are
                    // always collected.
                    case 4: // [VPReport][model]
                        result.Info.Model = vpItem.Value;
                        break;
                    case 6: // [VPReport][date checked]
                        result.Info.DateChecked = vpItem.Value;
                        break;
                    case 7: // [VPReport][serial number]
                        result.Info.SerialNumber = vpItem.Value;
                        break;
                    case 8: // [VPReport][analyzer rom version]
                        result.Info.ROMVersion = vpItem.Value;
                        break;
                    case 18: // [FlowCellInfo][*]
                        SystemCheckResultInfoItem FlowCellInfo = new SystemCheckResultInfoItem();
                        FlowCellInfo.Key = vpItem.Key;
                        FlowCellInfo.Name = vpItem.Name;
                        FlowCellInfo.Value = vpItem.Value;
                        flowCellInfo.Add(FlowCellInfo);
                        break;

                    // All three log kinds share the log-file flag and go to separate lists.
                    case 9: // [RecentErrorDataMasterMsg][*]
                        if ((reportType & FlagSystemCheckReportType.LogFile) != FlagSystemCheckReportType.LogFile)
                            continue;
                        SystemCheckResultLogItem systemLogItem = new SystemCheckResultLogItem();
                        systemLogItem.Date = vpItem.Date;
                        systemLogItem.Message = vpItem.Value;
                        maintenanceLogList.Add(systemLogItem);
                        break;
                    case 10: // [RecentOperationDataMasterMsg][*]
                        if ((reportType & FlagSystemCheckReportType.LogFile) != FlagSystemCheckReportType.LogFile)
                            continue;
                        SystemCheckResultLogItem operationLogItem = new SystemCheckResultLogItem();
                        operationLogItem.Date = vpItem.Date;
                        operationLogItem.Message = vpItem.Value;
                        operationLogList.Add(operationLogItem);
                        break;
                    case 11: // [RecentErrorDataAnalyzerMsg][*]
                        if ((reportType & FlagSystemCheckReportType.LogFile) != FlagSystemCheckReportType.LogFile)
                            continue;
                        SystemCheckResultLogItem errorLogItem = new SystemCheckResultLogItem();
                        errorLogItem.Date = vpItem.Date;
                        errorLogItem.Message = vpItem.Value;
                        errorLogList.Add(errorLogItem);
                        break;

                    // A title line adds a result item and creates both chart containers; if a
                    // second title line arrives, the containers are replaced while the value lists
                    // keep growing.
                    case 12: // [PerformanceDataTitle][D2DARK], [PerformanceDataTitle][HoAC]
                        if ((reportType & FlagSystemCheckReportType.HoAbsChartReport) != FlagSystemCheckReportType.HoAbsChartReport)
                            continue;
                        SystemCheckResultItem checkResult = new SystemCheckResultItem();
                        checkResult.Key = vpItem.Key;
                        checkResult.Name = vpItem.Name;
                        checkResult.DateChecked = vpItem.Date;
                        checkResult.Result = vpItem.Result;
                        checkItemList.Add(checkResult);

                        wavelengthCheckD2 = new WavelengthCheckData();
                        wavelengthCheckD2.Title = Resources.VPReport.WaveCheck_DataTitle_D2;
                        wavelengthCheckD2.Unit = Resources.VPReport.WaveCheck_DataUnit;

                        wavelengthCheckHo = new WavelengthCheckData();
                        wavelengthCheckHo.Title = Resources.VPReport.WaveCheck_DataTitle_Ho;
                        wavelengthCheckHo.Unit = Resources.VPReport.WaveCheck_DataUnit_Abs;

                        break;
                    // Value lines are collected even when no title line came first, but then no
                    // container exists to receive them.
                    case 13: // [PerformanceDataValue][D2DARK]
                        if ((reportType & FlagSystemCheckReportType.HoAbsChartReport) != FlagSystemCheckReportType.HoAbsChartReport)
                            continue;
                        WavelengthCheckItem wavelengthCheckDataValueD2 = new WavelengthCheckItem();
                        wavelengthCheckDataValueD2.Name = vpItem.Name;
                        wavelengthCheckDataValueD2.ResultValue = vpItem.Value;
                        wavelengthCheckListD2.Add(wavelengthCheckDataValueD2);
                        break;
                    case 14: // [PerformanceDataValue][HoAC]
                        if ((reportType & FlagSystemCheckReportType.HoAbsChartReport) != FlagSystemCheckReportType.HoAbsChartReport)
                            continue;
                        WavelengthCheckItem wavelengthCheckDataValueHo = new WavelengthCheckItem();
                        wavelengthCheckDataValueHo.Name = vpItem.Name;
                        wavelengthCheckDataValueHo.ResultValue = vpItem.Value;
                        wavelengthCheckListHo.Add(wavelengthCheckDataValueHo);
                        break;
                    case 15://[PerformanceDataValue][Dark Noise]
                        if ((reportType & FlagSystemCheckReportType.HoAbsChartReport) != FlagSystemCheckReportType.HoAbsChartReport)
                            continue;
                        WavelengthCheckItem wavelengthCheckDataValueDarkNoise = new WavelengthCheckItem();
                        wavelengthCheckDataValueDarkNoise.Name = vpItem.Name;
                        wavelengthCheckDataValueDarkNoise.ResultValue = vpItem.Value;
                        wavelengthCheckListDarkNoise.Add(wavelengthCheckDataValueDarkNoise);
                        break;
                    case 16://[PerformanceDataValue][Temperature Coeffiient]
                        if ((reportType & FlagSystemCheckReportType.HoAbsChartReport) != FlagSystemCheckReportType.HoAbsChartReport)
                            continue;
                        WavelengthCheckItem wavelengthCheckItemTemperatureCoefficient = new WavelengthCheckItem();
                        wavelengthCheckItemTemperatureCoefficient.Name = vpItem.Name;
                        wavelengthCheckItemTemperatureCoefficient.ResultValue = vpItem.Value;
                        wavelengthCheckListTemperatureCoefficient.Add(wavelengthCheckItemTemperatureCoefficient);
                        break;
                    default:
                        break;
                }
            }
            
            result.CheckItems = checkItemList.ToArray();
            result.FlowCellInfo = flowCellInfo.ToArray();

            // The first container gets the D2 values followed by the Ho values, each bar graph
            // built from its own list.
            if (wavelengthCheckD2 != null)
            {
                if (wavelengthCheckListD2.Count > 0 || wavelengthCheckListHo.Count > 0)
                {
                    List<string> valueListD2 = new List<string>();
                    List<string> valueListHo = new List<string>();
                    foreach (WavelengthCheckItem item in wavelengthCheckListD2)
                    {
                        valueListD2.Add(item.ResultValue);
                    }
                    foreach (WavelengthCheckItem item in wavelengthCheckListHo)
                    {
                        valueListHo.Add(item.ResultValue);
                    }

                    // create spectrum data
                    List<string> graphD2 = VPReport.GetGraphBar(valueListD2);
                    List<string> graphHo = VPReport.GetGraphBar(valueListHo);
                    // Bars are assigned by position, which assumes the graph helper returns one
                    // bar per value.
                    for (int i = 0; i < wavelengthCheckListD2.Count; i++)
                    {
                        wavelengthCheckListD2[i].Graph = graphD2[i];
                    }
                    for (int i = 0; i < wavelengthCheckListHo.Count; i++)
                    {
                        wavelengthCheckListHo[i].Graph = graphHo[i];
                    }
                    wavelengthCheckListD2.AddRange(wavelengthCheckListHo);
                    wavelengthCheckD2.WavelengthCheckItems = wavelengthCheckListD2.ToArray();
                    wavelengthCheckDataList.Add(wavelengthCheckD2);
                }
            }
            // The second container receives the dark-noise items followed by the
            // temperature-coefficient items, built the same way.
            if(wavelengthCheckHo != null)
            {
                if (wavelengthCheckListDarkNoise.Count > 0 || wavelengthCheckListTemperatureCoefficient.Count > 0)
                {
                    List<string> valueListDarkNoise = new List<string>();
                    List<string> valueListTemperatureCoefficient = new List<string>();
                    
                    foreach (WavelengthCheckItem item in wavelengthCheckListDarkNoise)
                    {
                        valueListDarkNoise.Add(item.ResultValue);
                    }
                    foreach (WavelengthCheckItem item in wavelengthCheckListTemperatureCoefficient)
                    {
                        valueListTemperatureCoefficient.Add(item.ResultValue);
                    }
                    // create spectrum data
                    List<string> graphDarkNoise = VPReport.GetGraphBar(valueListDarkNoise);
                    List<string> graphTemperatureCoefficient = VPReport.GetGraphBar(valueListTemperatureCoefficient);

                    for (int i = 0; i < wavelengthCheckListDarkNoise.Count; i++)
                    {
                        wavelengthCheckListDarkNoise[i].Graph = graphDarkNoise[i];
                    }
                    for (int i = 0; i < wavelengthCheckListTemperatureCoefficient.Count; i++)
                    {
                        wavelengthCheckListTemperatureCoefficient[i].Graph = graphTemperatureCoefficient[i];
                    }
                    wavelengthCheckListDarkNoise.AddRange(wavelengthCheckListTemperatureCoefficient);
                    wavelengthCheckHo.WavelengthCheckItems = wavelengthCheckListDarkNoise.ToArray();
                    wavelengthCheckDataList.Add(wavelengthCheckHo);

                }
            }


            // Always assigned, so a report with no chart data gives an empty array rather than
            // null.
            result.WavelengthCheckDataList = wavelengthCheckDataList.ToArray();

            // logs
            if (maintenanceLogList.Count > 0)
            {
                result.MaintenanceLog = maintenanceLogList.ToArray();
            }
            if (operationLogList.Count > 0)
            {
                result.OperationLog = operationLogList.ToArray();
            }
            if (errorLogList.Count > 0)
            {
                result.ErrorLog = errorLogList.ToArray();
            }
            result.Info.UnitID = String.Empty;
            // Stored on the shared check object, where GetSystemCheckResult and
            // CreateSystemCheckReport read it.
            _systemCheck.Result = result;
        }
        /// <summary>
        /// レポートの展開を中断する。
        /// </summary>
        private void AbortSystemCheck()
        {
            // Error is set before the signal so the wait loop in GetVPReport treats it as a
            // communication failure and keeps the Error state.
            _systemCheckRunState = EnumSystemCheckState.Error;
            _systemCheckCancelEvent.Set();
        }

        /// <summary>
        /// システムチェック施設の初期化を行います。
        /// </summary>
        private void InitializeSystemCheck()
        {
            // Run on every successful Connect, so a state left from an earlier connection does not
            // carry over.
            _systemCheckRunState = EnumSystemCheckState.NotRun;
        }

        /// <summary>
        /// システムチェック機能の終了処理を行います。
        /// </summary>
        private void TerminateSystemCheck()
        {
            // Only a running check is aborted; the idle worker thread is left waiting.
            if (IsSystemCheckRunning)
            {
                AbortSystemCheck();
            }
        }

        /// <summary>
        /// システムチェックのレポート情報を作成する。
        /// </summary>
        private void CreateSystemCheckReport()
        {
            SystemCheckReportData report = new SystemCheckReportData();
            List<SystemCheckResult> reportData = new List<SystemCheckResult>();

            // 集計
            bool allPass = true;
            string lastDateChecked = String.Empty;

            SystemCheckResult result = _systemCheck.Result;

            if (result != null)
            {
                // An empty date leaves the summary date empty.
                if (!String.IsNullOrEmpty(result.Info.DateChecked))
                {
                    lastDateChecked = result.Info.DateChecked;
                }
                foreach (SystemCheckResultItem item in result.CheckItems)
                {
                    // Whether an item failed is decided by the parser's helper from its result
                    // text.
                    if (VPReport.IsFailResult(item.Result))
                        allPass = false;
                }
                reportData.Add(result);
            }

            // Takes the system name from the server information read at connect time.
            report.CheckSummary.SystemName = _pdaServerInfo.ServerName;
            report.CheckSummary.DateChecked = lastDateChecked;
            report.CheckSummary.Result = allPass ? SystemCheckSummary.RESULT_PASS : SystemCheckSummary.RESULT_FAIL;
            report.CheckResults = reportData.ToArray();
            _systemCheck.Report = report;

            // Cached for the LastResult and LastDateChecked properties, which outlive the report.
            _systemCheckLastResult = report.CheckSummary.Result;
            _systemCheckLastDateChecked = report.CheckSummary.DateChecked;
        }
        #endregion // システムチェック


        #region 装置のステータス確認

        /// <summary>
        /// 装置のステータスを確認します。
        /// </summary>
        private void CheckStatus()
        {
            int result;
            // Tests the open channel rather than Connected, because this already runs during
            // Connect before that flag is set.
            if (_pdaDevice.Opened)
            {
                uint operatingTime;
                // 状態は頻繁に確認が必要として、ロックを解除するまでの時間を短くする。
                lock (_pdaDevice)
                {
                    // The operating-time result is ignored; the value is used only when the status
                    // read that follows succeeds.
                    _pdaCommand.GetOperatingTime((int)EnumPdaOperatingTimeKind.D2Lamp, out operatingTime);
                    result = _pdaCommand.UpdateStatus(ref _pdaStatus);
                }
                if (result == 0)
                {
                    _pdaMonitorData.D2LampOperatingTime = (int)operatingTime;

                    // エラーが発生している場合は装置のエラー情報を取得する
                    if (_pdaStatus.ErrorFlag != (int)EnumPdaErrorFlag.NoError && _errorQueue.Count == 0)
                    {
                        PdaErrorInfo[] errs = GetError();
                        if (errs != null)
                        {
                            if (_pdaStatus.ErrorFlag == (int)EnumPdaErrorFlag.ContinuousError)
                            {
                                // At this point the local queue is empty, so only the device-side
                                // clear has an effect.
                                ClearError(); // エラーをクリア
                            }
                            lock (_errorQueue)
                            {
                                foreach (PdaErrorInfo err in errs)
                                {
                                    // Only errors at Error level or above are queued locally, but
                                    // every fetched error is passed to subscribers below.
                                    if (err.ErrLevel >= (int)EnumPdaErrorClass.Error)
                                    {
                                        _errorQueue.Enqueue(err);
                                    }
                                }
                            }
                            NotifyPdaErrors((int)EnumPdaErrorEvent.PdaErrorOccured, errs); // エラーイベントを起動
                        }
                    }

                    // 運転中の場合、イベント信号を取り出す。
                    if (_initializedForRun)
                    {
                        // The start bit is acted on once per run: the first time it is seen, the
                        // trace starts at the method's sampling rate and the monitor buffer closes
                        // its segment and opens a new one.
                        if ((_pdaStatus.StartStopFlag & (int)EnumPdaStartStopFlag.BBStart) != 0)
                        {
                            if (!_analysisCompleted)
                            {
                                if (!_analysisStarted)
                                {
                                    _analysisStarted = true;
                                    _analysisStopped = false;
                                    _dataBuffer.StartTrace((int)_pdaMethod.SamplingRate);
                                    _monitorDataBuffer.SetEnd();
                                    _monitorDataBuffer.SetStart();
                                }
                            }
                            else
                            {
                                // When the start bit shows up again after the run completed, a
                                // stop is sent to the device instead of starting a trace.
                                if (!_analysisStarted)
                                {
                                    _analysisStarted = true;
                                    _analysisStopped = false;
                                    StopAnalysis(); // 分析済みなのに分析開始を受け取ったら、停止命令を送る
                                }
                            }
                        }
                        // The stop bit counts only after a start was seen, so a stop bit left from
                        // before the run is ignored.
                        if ((_pdaStatus.StartStopFlag & (int)EnumPdaStartStopFlag.BBStop) != 0 && _analysisStarted)
                        {
                            _analysisStopped = true;
                        }
                        // An abort before any start still opens a trace and marks it started and
                        // stopped, so AcquireBufferData can complete the run.
                        if (_analysisAborted)
                        {
                            _analysisAborted = false;
                            if (_analysisStarted)
                            {
                                _analysisStopped = true;
                            }
                            else
                            {
                                _analysisStarted = true;
                                _analysisStopped = true;
                                _dataBuffer.StartTrace((int)_pdaMethod.SamplingRate);
                            }
                        }
                    }

					// モニター情報取得
					if (MonitorDataReceived != null)
						MonitorDataReceived();
                }
            }
        }

        /// <summary>
        /// 装置のセルのオンライン、オフラインの状態を確認します。
        /// オンライン状態ならセルのメモリーの読み込みを行います。
        /// </summary>
        private void CheckCellInfo()
        {
            // Skipped while the channel is closed, so cell state is not cleared during a
            // reconnect.
            if (_pdaDevice.Opened)
            {
                // An empty model name marks the memory as not loaded; the memory is read once when
                // a cell appears and cleared when it goes.
                if (String.IsNullOrEmpty(_pdaCellMemory.ModelName))
                {
                    if (IsCellConnected)
                    {
                        // The result is ignored; if the read fails the name stays empty and the
                        // next cycle tries again.
                        UpdateCellInfo();
                    }
                }
                else
                {
                    if (!IsCellConnected)
                    {
                        _pdaCellMemory.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// メソッドの更新を確認します。
        /// </summary>
        private void CheckMethod()
        {
            if (_pdaDevice.Opened)
            {
                int result;
                bool methodUpdated = false;
                // The upload waits until the device has left its method-download action, so the
                // method read back is the one just applied.
                if (_needsUpdateMethod && !IsMethodBusy)
                {
                    // 装置の状態が運転状態を抜けてからメソッドを取得する
                    result = UploadMethod();
                    // On failure the pending flag stays set and the next cycle retries.
                    if (result == 0)
                    {
                        // SlitWidth だけバッファーへ取り込む。
                        _dataBuffer.SlitWidth = _pdaMethod.SlitWidth;
                        methodUpdated = true;
                    }
                }
                // メソッドがアップデートされたイベント情報を渡す。
                if (methodUpdated && MethodDataReceived != null)
                {
                    // Raised on the monitor thread, so a slow handler delays the next poll.
                    MethodDataReceived();
                }
            }
        }

        /// <summary>
        /// メソッド取得のためにビジーかどうかを示す値を取得します。
        /// </summary>
        private bool IsMethodBusy
        {
            get
            {
                // Only the method-download action counts; other actions do not hold back the
                // upload.
                if (_pdaStatus.Action == (int)EnumPdaAction.MethodDownload)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// スペクトル波形モニター再開の確認をします。
        /// </summary>
        private void CheckSpectrumMonitor()
        {
            if (_pdaDevice.Opened)
            {
                // The pending-method condition makes the resume wait until the download that
                // suspended the monitor has been uploaded back.
                if (_needsResumeSpectrumMonitor && !_sequenceRunning && !_initializedForRun
                    && _pdaStatus.ExecCommand == (int)EnumPdaExecCommand.NoCommand
                    && _pdaStatus.Action == (int)EnumPdaAction.MeasureMode
                    && !_needsUpdateMethod)
                {
                    // シーケンス解除後、かつ分析前の初期化状態でない、かつPDAの処理が待ちでない、アクション中でもない、
                    // かつメソッドの更新も無い状態でスペクトルモニターを再開する。
                    ResumeSpectrumMonitor();
                    // The flag is cleared only if the monitor is now Running; a monitor in the
                    // Stoped state is not resumed, so the flag then stays set and this is checked
                    // again each cycle.
                    if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                    {
                        _needsResumeSpectrumMonitor = false;
                    }
                }
            }
        }
        #endregion // 装置のステータス確認


        #region スペクトルモニター再開・中断

        /// <summary>
        /// スペクトルモニターを開始します。
        /// </summary>
        private void StartSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                // Only a Stoped monitor can be started, so a second call while Running or
                // Suspended does nothing.
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Stoped)
                {
                    PdaMethod_BELRARO method = GetLastMethod();
                    // The copy gets a stop time of -1, the same value the constructor uses, so the
                    // stored method is left unchanged.
                    method.StopTime = -1;
                    DownloadMethod(method, true);
                    StartDataBuffering();
                    // Set to Running even if the download or start failed.
                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Running;
                }
            }
        }

        /// <summary>
        /// スペクトルモニターを停止します。
        /// </summary>
        private void StopSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                // The stop command is sent only if acquisition was running, and the state ends as
                // Stoped either way.
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                {
                    StopDataBuffering();
                }
                // Stoped, unlike Suspended, is not picked up by ResumeSpectrumMonitor; only
                // StartSpectrumMonitor leaves it.
                _spectrumMonitor.State = EnumSpectrumMonitorStates.Stoped;
            }
        }

        /// <summary>
        /// スペクトルモニターを中断します。
        /// </summary>
        private void SuspendSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                // Only a running monitor is suspended, so a stopped one stays stopped and a later
                // resume leaves it alone.
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Running)
                {
                    StopDataBuffering();
                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Suspended;
                }
            }
        }

        /// <summary>
        /// スペクトルモニターを再開します。
        /// </summary>
        private void ResumeSpectrumMonitor()
        {
            lock (_spectrumMonitor)
            {
                if (_spectrumMonitor.State == EnumSpectrumMonitorStates.Suspended)
                {
                    // The copy of the pending method keeps edits made while suspended, such as a
                    // new lamp setting.
                    PdaMethod_BELRARO method = GetLastMethod();
                    method.StopTime = -1;
                    DownloadMethod(method, true);
                    StartDataBuffering();
                    // Set to Running even if the download or the start failed.
                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Running;
                }
            }
        }
        #endregion // スペクトルモニター再開・中断


        #region データバッファリング

        /// <summary>
        /// データバッファリングを開始する。
        /// </summary>
        private void StartDataBuffering()
        {
            int result;

            // The lock keeps starting and stopping from overlapping with a data drain on the
            // monitor thread.
            lock (_acqData)
            {
                result = StartAnalysis();
                if (result == 0)
                {
                    // Set only when the device accepted the start.
                    _acquisitionRunning = true;
                }
            }
        }

        /// <summary>
        /// データバッファリングを停止する。
        /// </summary>
        private void StopDataBuffering()
        {
            lock (_acqData)
            {
                // The stop result is ignored.
                StopAnalysis();
            }
        }

        /// <summary>
        /// PDAからバッファーリングデータを取得する。
        /// </summary>
        private void AcquireBufferData()
        {
            lock (_acqData)
            {
                // The count comes from the last status poll and is not refreshed inside the loop
                // below.
                int acqDataRemain = _pdaStatus.AbsDataNum;
                if (acqDataRemain == 0)
                {
                    // 分析停止後に残りのデータが無ければ取込を完了する。
                    if (_initializedForRun && !_analysisCompleted && _analysisStopped)
                    {
                        _dataBuffer.StopTrace();
                        _analysisCompleted = true;
                        _needsResumeSpectrumMonitor = true;
                    }
                    return;
                }
                while (acqDataRemain > 0)
                {
                    int acqMax = acqDataRemain;
                    // Reads in chunks of at most five: a count of 12 is read as 5, 5 and 2.
                    if (acqMax > 5)
                    {
                        acqMax = 5; // 一回の取込データ量を無暗に増やさない。
                    }

                    int result;
                    int dataNum = 0;
                    lock (_pdaDevice)
                    {
                        result = _pdaCommand.GetSpectrum(acqMax, _pdaBuffer);
                    }

                    if (result == 0)
                    {
                        dataNum = _pdaBuffer.DataNum;
                    }

                    // エラーや通信エラーでなくあるだけ全部取得できたときのみバッファーへ反映。
                    // それ以外は次回に改めて取得し直す。
                    if (result == 0 && dataNum > 0 && dataNum == acqMax)
                    {
                        // Data read while neither the monitor acquisition nor a run has started is
                        // drained from the device but not stored.
                        if (_acquisitionRunning || _analysisStarted)
                        {
                            _dataBuffer.SetData(_pdaBuffer);
                        }
                        acqDataRemain -= dataNum;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        #endregion // データバッファリング

        #endregion // プライベート メソッド


        #region ユーティリティ

        /// <summary>
        /// 更新が必要なパラメータかどうか
        /// </summary>
        /// <param name="method">更新が必要なパラメータ情報</param>
        /// <returns>更新が必要ならtrue</returns>
        private bool NeedsDownloadMethod(PdaMethod_BELRARO method)
        {
            // A pending method always counts as a change, so the device is not left waiting on a
            // stale upload.
            if (_needsUpdateMethod)
                return true;

            // Compares against a clone of the current method, so _pdaMethod is not touched.
            PdaMethod_BELRARO currentMethod = this.GetMethod();
            // 分析波形が変更されたか確認
            if (currentMethod.MeasureMode != method.MeasureMode)
                return true;
            if (currentMethod.SlitWidth != method.SlitWidth)
                return true;
            if (currentMethod.CellTemp != method.CellTemp)
                return true;
            if (currentMethod.LampSwitch != method.LampSwitch)
                return true;
            if (currentMethod.Response != method.Response)
                return true;
            if (currentMethod.SamplingRate != method.SamplingRate)
                return true;
            if (currentMethod.AnalogRefSw != method.AnalogRefSw)
                return true;
            if (currentMethod.AnalogRefWave != method.AnalogRefWave)
                return true;
            if (currentMethod.AnalogRefBand != method.AnalogRefBand)
                return true;
            if (currentMethod.DigitalPolarity != method.DigitalPolarity)
                return true;
            if (currentMethod.StraySw != method.StraySw)
                return true;
            if (currentMethod.PCWaveStart != method.PCWaveStart)
                return true;
            // StopTime is not among the compared fields, so a change to it alone returns false and
            // nothing is sent.
            if (currentMethod.PCWaveEnd != method.PCWaveEnd)
                return true;
            if (currentMethod.StatusLog != method.StatusLog)
                return true;
            // 分析測定波長(アナログチャンネル)
            for (int n = 0; n < 4; n++)
            {
                if (currentMethod.AnalogMode[n] != method.AnalogMode[n])
                    return true;
                if (currentMethod.AnalogPolarity[n] != method.AnalogPolarity[n])
                    return true;
                if (currentMethod.AnalogRange[n] != method.AnalogRange[n])
                    return true;
                if (currentMethod.AnalogWaveCenter[n] != method.AnalogWaveCenter[n])
                    return true;
                if (currentMethod.AnalogBand[n] != method.AnalogBand[n])
                    return true;
                if (currentMethod.AnalogWaveStart[n] != method.AnalogWaveStart[n])
                    return true;
                if (currentMethod.AnalogWaveEnd[n] != method.AnalogWaveEnd[n])
                    return true;
                if (currentMethod.AnalogMaxPlotBand[n] != method.AnalogMaxPlotBand[n])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// StopTime変更時の処理
        /// </summary>
        private void OnStopTimeChanged()
        {
            // Outside a prepared run the new stop time only stays in the field until the next
            // SetMethod.
            if (_initializedForRun)
            {
                // Taking the pending method and sending it with needsUpdate false folds both into
                // _pdaMethod and clears the pending state.
                PdaMethod_BELRARO method = GetLastMethod();
                method.StopTime = _stopTime;
                DownloadMethod(method, false);
            }
        }
        #endregion // ユーティリティ


        #region 通信エラー通知

        /// <summary>
        /// 通信エラー通知スレッドのスレッドプロシージャです。
        /// </summary>
        private void CommErrorThreadProc()
        {
            while (true)
            {
                try
                {
                    // Waits with no timeout; an exception from the wait ends the thread.
                    _commErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }
                List<int> commErrors = new List<int>();
                // The whole queue is drained under the lock and the events are raised after it is
                // released, so a handler may queue new codes without blocking.
                lock (_commErrorQueue)
                {
                    while (_commErrorQueue.Count > 0)
                    {
                        commErrors.Add(_commErrorQueue.Dequeue());
                    }
                }
                // Several Set calls before the thread wakes collapse into one, but the drain still
                // delivers every queued code in order.
                foreach (int code in commErrors)
                {
                    if (CommErrorEvent != null)
                    {
                        // An exception from a handler is swallowed and the remaining codes are
                        // still delivered.
                        try
                        {
                            CommErrorEvent(code);
                        }
                        catch (Exception)
                        {
                            // ignores
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通信エラーの通知を作成します。
        /// </summary>
        /// <param name="code">エラーコード値。</param>
        private void NotifyCommError(int code)
        {
            // Queues the code under its own lock; callers never wait for the handlers.
            lock (_commErrorQueue)
            {
                _commErrorQueue.Enqueue(code);
            }
            _commErrorThreadEvent.Set();
        }

        /// <summary>
        /// 装置との接続が切れた際の通知。
        /// </summary>
        /// <param name="code"></param>
        private void OnDeviceCommError(int code)
        {
            // Disconnects first, so handlers already see Connected as false.
            Disconnect();
            NotifyCommError(code);
        }
        #endregion // 通信エラー通知

        #region エラー通知

        /// <summary>
        /// エラー通知スレッドのスレッドプロシージャです。
        /// </summary>
        private void ErrorThreadProc()
        {
            while (true)
            {
                try
                {
                    // Waits with no timeout; an exception from the wait ends the thread.
                    _pdaErrorThreadEvent.WaitOne();
                }
                catch(Exception)
                {
                    break;
                }
                List<PdaErrorQueueItem> pdaErrors = new List<PdaErrorQueueItem>();
                // Drained under the lock and raised outside it, like the communication error
                // thread.
                lock (_pdaErrorQueue)
                {
                    while (_pdaErrorQueue.Count > 0)
                    {
                        pdaErrors.Add(_pdaErrorQueue.Dequeue());
                    }
                }
                foreach (PdaErrorQueueItem item in pdaErrors)
                {
                    if (ErrorEvent != null)
                    {
                        // An exception from one handler is swallowed and later items are still
                        // raised.
                        try
                        {
                            ErrorEvent(item.Code, item.Err);
                        }
                        catch (Exception)
                        {
                            // ignores
                        }
                    }
                }
            }
        }

        /// <summary>
        /// エラー通知を登録します。
        /// </summary>
        /// <param name="code">エラーコード値。</param>
        /// <param name="pdaError">装置のエラー情報クラス。</param>
        private void NotifyPdaError(int code, PdaErrorInfo pdaError)
        {
            // 継続中のシステムチェックを止める
            if (CbmError.IsError(code) && IsSystemCheckRunning)
            {
                // A code that counts as an error aborts a running check, which then ends in the
                // Error state.
                AbortSystemCheck();
            }

            PdaErrorQueueItem item = new PdaErrorQueueItem();
            item.Code = code;
            item.Err = pdaError;
            lock (_pdaErrorQueue)
            {
                // Each notification is queued under the lock, then one signal wakes the error
                // thread.
                _pdaErrorQueue.Enqueue(item);
            }
            _pdaErrorThreadEvent.Set();
        }

        /// <summary>
        /// エラー通知を複数登録します。
        /// </summary>
        /// <param name="code">エラーコード値</param>
        /// <param name="errors">装置のエラー情報クラス</param>
        private void NotifyPdaErrors(int code, PdaErrorInfo[] errors)
        {
            // 継続中のシステムチェックを止める
            if (CbmError.IsError(code) && IsSystemCheckRunning)
            {
                // The same abort rule applies before a batch is queued.
                AbortSystemCheck();
            }

            // スレッド間で参照されないように複製をキューに送り込む。
            foreach (PdaErrorInfo error in errors)
            {
                PdaErrorQueueItem item = new PdaErrorQueueItem();
                item.Code = code;
                item.Err = error;
                lock (_pdaErrorQueue)
                {
                    _pdaErrorQueue.Enqueue(item);
                }
            }
            _pdaErrorThreadEvent.Set();
        }
        #endregion // エラー通知

        #region プライベート メソッドダウンロード保留関連メソッド

        /// <summary>
        /// 最新のダウンロードしたメソッド情報もしくはダウンロード保留のメソッド情報を取得します。
        /// </summary>
        /// <returns>メソッド情報</returns>
        private PdaMethod_BELRARO GetLastMethod()
        {
            // The pending method is preferred only while the flag is set; either way a clone is
            // returned, so callers may edit it freely.
            if (_needsUpdateMethod && (_lastMethod != null))
                return (PdaMethod_BELRARO)_lastMethod.Clone();
            return (PdaMethod_BELRARO)_pdaMethod.Clone();
        }
        #endregion // プライベート メソッドダウンロード保留関連メソッド

        #region エラー関連

        /// <summary>
        /// PDAからエラー情報を取得します。
        /// </summary>
        /// <returns>エラー情報。取得できない場合は null を返します。</returns>
        private PdaErrorInfo[] GetError()
        {
            int result = 0;
            PdaErrorInfo[] errors;

            lock (_pdaDevice)
            {
                // The lock covers only the device call; the result is checked after release.
                result = _pdaCommand.GetError(out errors);
            }
            if (result != 0)
            {
                // エラーを取得できない場合
                return null;
            }
            // No errors and a failed read both give null, which CheckStatus treats as nothing to
            // report.
            if ((errors == null) || (errors.Length == 0))
            {
                // エラー情報が存在しない場合
                return null;
            }
            return errors;
        }
        #endregion // エラー関連

        #region 仮想標本確認シリーズ内部向けプロパティーとメソッド

        /// <summary>
        /// 仮想標品確認の実行状態
        /// </summary>
        internal EnumSystemCheckState SystemCheckRunState
        {
            get
            {
                // A disconnected instance always reports NotRun, whatever the stored state.
                if (!Connected)
                {
                    return EnumSystemCheckState.NotRun;
                }
                return _systemCheckRunState;
            }
        }

        /// <summary>
        /// 仮想標品確認で最後に実施した判定結果
        /// </summary>
        internal string SystemCheckLastResult
        {
            // Updated only when a check completes and its report is built.
            get { return _systemCheckLastResult; }
        }

        /// <summary>
        /// 仮想標品確認で最後に実施した年月日
        /// </summary>
        internal string SystemCheckLastDateChecked
        {
            // Holds the date the report summary was built with; empty when the report had none.
            get { return _systemCheckLastDateChecked; }
        }

        /// <summary>
        /// 仮想標品確認のレポートを取得する
        /// </summary>
        internal SystemCheckReportData GetSystemCheckReport()
        {
            // Same gating as GetSystemCheckResult: null unless the check is idle.
            if (_systemCheckRunState == EnumSystemCheckState.NotRun)
            {
                return _systemCheck.Report;
            }
            return null;
        }

        /// <summary>
        /// システムチェックの時刻テーブルを取得する。
        /// </summary>
        /// <returns></returns>
        internal SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            // Available only while a check runs, and returned as a clone so callers cannot change
            // the stored components.
            if (IsSystemCheckRunning)
            {
                SystemCheckTimeTable table = new SystemCheckTimeTable();
                table.Components = _systemCheck.CheckComponents;
                return (SystemCheckTimeTable)table.Clone();
            }
            return null;
        }
        #endregion // 仮想標品確認シリーズ　解析データ受信クライアント向けプロパティーとメソッド
        #endregion // 移行部分


        #region ネスト(入れ子)クラス

        /// <summary>
        /// PC側に格納する装置情報のクラスです。
        /// </summary>
        private class PdaInstInfoPC : IPdaInstInfoPC
        {
            /// <summary>
            /// Starts empty so the serial number is never null before GetInstInfo runs.
            /// </summary>
            private string _serialNumber = String.Empty;

            /// <summary>
            /// 機器のシリアル番号を取得/設定します。
            /// </summary>
            public string SerialNumber
            {
                get { return _serialNumber; }
                set { _serialNumber = value; }
            }
        }

        /// <summary>
        /// Holds the signal values that CheckStatus refreshes and that the analysis and monitor
        /// buffers read, plus lamp operating times.
        /// </summary>
        private class PdaMonitorData : IPdaMonitorData
        {
            /// <summary>
            /// One slot per signal channel with the reference value at the last index,
            /// INDEX_REFERENCE.
            /// </summary>
            private double[] _signals = new double[ADBufPDA.INDEX_REFERENCE + 1];
            private int _d2LampOperatingTime;
            private int _wLampOperatingTime;
            /// <summary>
            /// モニターデータを取得します。
            /// </summary>
            public double[] Signals
            {
                get { return _signals; }
            }

            /// <summary>
            /// チャンネル番号を指定してモニターデータを取得します。
            /// </summary>
            /// <param name="chNo">チャンネル番号</param>
            /// <returns>モニターデ－タ</returns>
            public double Signal(int chNo)
            {
                // Channel numbers start at 1: channel 1 reads slot 0, and channel 0 throws
                // IndexOutOfRangeException.
                return _signals[chNo - 1];
            }

            /// <summary>
            /// 室内モニターデータを取得します。
            /// </summary>
            public double Reference
            {
                // Reads the slot after the channel signals.
                get { return _signals[ADBufPDA.INDEX_REFERENCE]; }
            }

            /// <summary>
            /// D2ランプ使用時間を取得/設定します。
            /// </summary>
            public int D2LampOperatingTime
            {
                get { return _d2LampOperatingTime; }
                // Written by CheckStatus from the device's D2 operating time after a successful
                // poll.
                set { _d2LampOperatingTime = value; }
            }

            /// <summary>
            /// Wランプ使用時間を取得/設定します。
            /// </summary>
            public int WLampOperatingTime
            {
                get { return _wLampOperatingTime; }
                set { _wLampOperatingTime = value; }
            }
        }

        /// <summary>
        /// Has no members; the connection uses its instance as the lock that keeps data buffering
        /// start and stop apart from the data drain.
        /// </summary>
        private class AcqData
        {
        }

        /// <summary>
        /// Holds the monitor state and also serves as the lock for every state change.
        /// </summary>
        private class SpectrumMonitor
        {
            /// <summary>
            /// Defaults to Stoped, the enum's zero value, so a new monitor can be started.
            /// </summary>
            private EnumSpectrumMonitorStates _state;

            /// <summary>
            /// モニターの状態を取得/設定します。
            /// </summary>
            public EnumSpectrumMonitorStates State
            {
                get { return _state; }
                set { _state = value; }
            }
        }

        /// <summary>
        /// システムチェッククラス。
        /// </summary>
        private class CbmSystemCheck : ICbmSystemCheck
        {
            /// <summary>
            /// 親装置オブジェクト。
            /// </summary>
            private PdaConnection _parent;

            /// <summary>
            /// 装置のシステムチェック機能特有の項目を追加する。
            /// </summary>
            public EnumSystemCheckMode Mode { get; set; }

            /// <summary>
            /// レポートタイプを取得/設定する。
            /// </summary>
            public FlagSystemCheckReportType ReportType { get; set; }

            /// <summary>
            /// レポート情報
            /// </summary>
            public SystemCheckReportData Report { get; set; }

            /// <summary>
            /// 取得したシステムチェックの結果。
            /// </summary>
            public SystemCheckResult Result { get; set; }

            /// <summary>
            /// チェックコンポーネントの配列
            /// </summary>
            public SystemCheckComponent[] CheckComponents { get; set; }

            /// <summary>
            /// 現在のチェック位置
            /// </summary>
            public int CurrentIndex { get; set; }

            /// <summary>
            /// 現在のチェック項目がスタートした時刻
            /// </summary>
            public int CurrentStartTime { get; set; }

            /// <summary>
            /// システムチェッククラスを作成する。
            /// </summary>
            /// <param name="parent">装置オブジェクト。</param>
            public CbmSystemCheck(PdaConnection parent)
            {
                // Kept so the interface members can forward to the connection.
                this._parent = parent;
                this.Mode = EnumSystemCheckMode.SimpleProcedure;                            // calvetix.pda.coreでの仕様を踏襲
                this.ReportType = FlagSystemCheckReportType.SystemReport;   // calvetix.pda.coreでの仕様を踏襲
                // Null until a check completes, so GetSystemCheckResult returns null before the
                // first check.
                this.Result = null;
                this.CheckComponents = null;
                this.CurrentIndex = 0;
                this.CurrentStartTime = 0;
            }

            #region ICbmSystemCheck メンバー

            /// <summary>
            /// システムチェックの実行状態を取得する
            /// </summary>
            public EnumSystemCheckState State
            {
                // Goes through the parent's property, which reports NotRun while disconnected.
                get { return _parent.SystemCheckRunState; }
            }

            /// <summary>
            /// 最後に実行したシステムチェックの判定結果
            /// </summary>
            public string LastResult
            {
                get { return _parent.SystemCheckLastResult; }
            }

            /// <summary>
            /// 最後に実行したシステムチェックの日付
            /// </summary>
            public string LastDateChecked
            {
                get { return _parent.SystemCheckLastDateChecked; }
            }

            /// <summary>
            /// システムチェックを開始する
            /// </summary>
            /// <param name="mode">システムチェックのモード</param>
            /// <param name="reportType">システムチェックのレポートタイプ</param>
            /// <returns>正常に開始した場合は true を返します。</returns>
            public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
            {
                // Goes through the same guards as calling the connection directly.
                return _parent.DoSystemCheck(mode, reportType);
            }

            /// <summary>
            /// システムチェックを中止する
            /// </summary>
            public void CancelSystemCheck()
            {
                _parent.CancelSystemCheck();
            }

            /// <summary>
            /// システムチェックの結果を取得する
            /// </summary>
            /// <returns>システムチェックの結果</returns>
            public SystemCheckReportData GetResult()
            {
                // Returns the summary report built after the check, not the raw result.
                return _parent.GetSystemCheckReport();
            }

            /// <summary>
            /// システムチェックの時刻テーブルを取得する
            /// </summary>
            /// <returns>システムチェックの時刻テーブル</returns>
            public SystemCheckTimeTable GetTimeTable()
            {
                // Null unless a check is running.
                return _parent.GetSystemCheckTimeTable();
            }

            /// <summary>
            /// システムチェックの進捗状況を取得する
            /// </summary>
            /// <returns>システムチェックの進捗状況</returns>
            /// <remarks>システムチェックの実行中以外の場合は null を返します。</remarks>
            public SystemCheckProgress GetProgress()
            {
                // Null unless a check is running; the elapsed time is computed on each call.
                return _parent.GetSystemCheckProgress();
            }

            #endregion
        }

        /// <summary>
        /// システムチェック用パラメータークラス。
        /// </summary>
        private class PdaSystemCheckParameter : IPdaSystemCheckParameter
        {
            /// <summary>
            /// All four values start at zero; only the D2 interval and D2 energy are sent, by
            /// DownloadChkPar at connect time.
            /// </summary>
            private int _d2LampChangeInterval;
            private int _wLampChangeInterval;
            private int _minimumD2LampEnergy;
            private int _minimumWLampEnergy;

            /// <summary>
            /// D2ランプ交換基準時間を取得/設定する。
            /// </summary>
            public int D2LampChangeInterval
            {
                get { return _d2LampChangeInterval; }
                set { _d2LampChangeInterval = value; }
            }

            /// <summary>
            /// Wランプ交換基準時間を取得/設定する
            /// </summary>
            public int WLampChangeInterval
            {
                get { return _wLampChangeInterval; }
                set { _wLampChangeInterval = value; }
            }

            /// <summary>
            /// 基準最低D2ランプエネルギー。
            /// </summary>
            public int MinimumD2LampEnergy
            {
                get { return _minimumD2LampEnergy; }
                set { _minimumD2LampEnergy = value; }
            }

            /// <summary>
            /// 基準最低Wランプエネルギー。
            /// </summary>
            public int MinimumWLampEnergy
            {
                get { return _minimumWLampEnergy; }
                set { _minimumWLampEnergy = value; }
            }
        }

        /// <summary>
        /// エラーキュー項目のクラス
        /// 
        /// ErrorThreadProcメソッドの項目としての使用目的で定義
        /// </summary>
        private class PdaErrorQueueItem
        {
            /// <summary>
            /// Read by ErrorThreadProc to pick what it passes to ErrorEvent.
            /// </summary>
            private int _code;
            private PdaErrorInfo _err;

            /// <summary>
            /// コードを取得/設定する。
            /// </summary>
            public int Code
            {
                get { return _code; }
                set { _code = value; }
            }

            /// <summary>
            /// PDAエラー情報オブジェクトを取得/設定する。
            /// </summary>
            public PdaErrorInfo Err
            {
                get { return _err; }
                set { _err = value; }
            }

            /// <summary>
            /// 初期化を行います。
            /// </summary>
            public PdaErrorQueueItem()
            {
                // The code defaults to the device-error event and the error to null until the
                // notify methods set them.
                _code = (int)EnumPdaErrorEvent.PdaErrorOccured;
                _err = null;
            }
        }

        /// <summary>
        /// スペクトルモニターの状態
        /// </summary>
        private enum EnumSpectrumMonitorStates
        {
            /// <summary>
            /// Zero is the default, so a fresh monitor starts in this state.
            /// </summary>
            Stoped = 0,
            Running = 1,
            Suspended = 2,
        }
        #endregion // ネスト(入れ子)クラス
    }
}
