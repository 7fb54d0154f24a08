/*
 * Drives one PDA detector over a network link through a device object and a command object, with
 * most command calls inside lock(_pdaDevice) so that the monitor thread, the system-check threads
 * and callers take turns on the link. Connect opens the link and reads instrument data, the two
 * element-to-wavelength tables and the current method. It then starts a monitor thread that, every
 * cycle, refreshes status, re-reads pending method changes, pulls spectrum points into the data
 * buffer and resumes the spectrum monitor when the device is idle. Method writes are spaced at
 * least 800 ms apart; a write is either cached at once or left pending until the device is
 * re-read. A run moves through InitializeForRun, Standby, StartRun and AcquisitionIsComplete,
 * while start and stop flags from the device drive the trace buffer. Two worker threads run the
 * system check, one for the report and one for the detector self-tests, and two more pass
 * communication and device errors to subscribers from queues.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.CbmNet.Properties;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    /// PDA コネクション(CBM-20A/CBM-20A lite) 
    /// </summary>
    public class PdaConnection_M20A: 
        IPdaConnection_M20A, IPdaConnection, IDisposable, ICalvetixPdaConnection 
    {
        /// <summary>
        /// プレビュー時/マニュアル操作中の停止時間 (ms)
        /// </summary>
        private const int PREVIEW_STOPTIME = 3600000;

        /// <summary>
        /// 最小の停止時間 (ms)
        /// </summary>
        private const int MIN_STOPTIME = 1800;

        /// <summary>
        /// 命令コードの定義
        /// </summary>
        private const int CMDCODE_AP = 0x6170;  //  "ap"   メソッドダウンロード
        /// <summary>
        /// Together with CMDCODE_AS, this command code or the run bit in the analysis status lets
        /// IsRunning report a run, but only once the run flags of this object also hold.
        /// </summary>
        private const int CMDCODE_AH = 0x6168;  //  "ah"   連続アクイジション
        /// <summary>
        /// IsReady accepts this command as well as no command at all, so a device in single
        /// acquisition still counts as ready for work.
        /// </summary>
        private const int CMDCODE_AS = 0x6173;  //  "as"   シングルアクイジション

        /// <summary>
        /// アナリシスのステータスビットの定義
        /// </summary>
        private const int ANALSTATUS_RUN = 0x8000;  // 測定中

        /// <summary>
        /// 再試行が必要なエラーコード
        /// </summary>
        private const int ERR_DEVICE_BUSY = -2147199722;

        /// <summary>
        /// 引数不正のエラーコード
        /// </summary>
        private const int ERR_INVALID_ARGUMENT = -2147024809;

        /// <summary>
        /// 通知コードの定義
        /// </summary>
        private const int EVENT_CHECK_START = -1;           // システムチェック開始
        /// <summary>
        /// GetVPReport sends this code when the link is closed, the self-test fails to start, the
        /// wait times out, the self-test doesn't complete, or an abort is seen; in each of these
        /// cases the check state ends as Error.
        /// </summary>
        private const int EVENT_CHECK_ABORTED = -2;         // システムチェック中止
        /// <summary>
        /// Sent only after a report was read, parsed and summarised.
        /// </summary>
        private const int EVENT_CHECK_COMPLETED = -3;       // システムチェック完了
        /// <summary>
        /// Sent when a user cancel is seen while the self-test runs; the state can still end as
        /// Idle if the PDA thread stops in time.
        /// </summary>
        private const int EVENT_CHECK_CANCELED = -4;        // システムチェック取消
        /// <summary>
        /// Used as the code for every device error that CheckStatus fetches, and as the default
        /// code of a new error queue item.
        /// </summary>
        private const int EVENT_ERROR_DEVICE_ERROR = 11;    // 装置エラー

        /// <summary>
        /// 装置の種別番号 (VP レポート見込み時間用)
        /// </summary>
        private const int LCID_PDA = 67;

        /// <summary>
        /// 波長エレメント数
        /// </summary>
        private const int WAVELENGTH_ELEMENT_MAX = 512;

        /// <summary>
        /// 一度に回収するスペクトル数
        /// </summary>
        private const int SPECTRUM_POINT_MAX = 3;

        /// <summary>
        /// エネルギー換算係数
        /// </summary>
        private const double ENERGY_SCALE = 0.15259021896696423;

        /// <summary>
        /// 接続完了フラグ
        /// </summary>
        private bool _connected;

        /// <summary>
        /// PDA の IP アドレス文字列 "192.168.1.1"形式
        /// </summary>
        private string _address;

        /// <summary>
        /// WSAProtNET のインスタンス
        /// </summary>
        private WSAProtNET _wsaProt;

        /// <summary>
        /// CbmNet.PDADevice のインスタンス
        /// </summary>
        private PDADevice _pdaDevice;

        /// <summary>
        /// PDA コマンド
        /// </summary>
        private PDACommand_M20A _pdaCommand;

        /// <summary>
        /// エレメント波長テーブル０
        /// </summary>
        private PdaEleToWaveTable _elementTable0;

        /// <summary>
        /// エレメント波長テーブル１
        /// </summary>
        private PdaEleToWaveTable _elementTable1;

        /// <summary>
        /// 装置情報
        /// </summary>
        private PdaInstInfo _pdaInstInfo;

        /// <summary>
        /// PC 装置情報
        /// </summary>
        private PdaInstInfoPC _pdaInstInfoPC;

        /// <summary>
        /// ROM バージョン文字列
        /// </summary>
        private string _romVersion;

        /// <summary>
        /// サーバー情報
        /// </summary>
        private PdaServerInfo _pdaServerInfo;

        /// <summary>
        /// 装置状態
        /// </summary>
        private PdaStatusPC_M20A _pdaStatus;

        /// <summary>
        /// エラー情報：キュー
        /// </summary>
        private Queue<PdaErrorInfo> _errorQueue;

        /// <summary>
        /// セル情報
        /// </summary>
        private PdaCellMemory _pdaCellMemory;

        /// <summary>
        /// PDA モニターデータ
        /// </summary>
        private PdaMonitorData _pdaMonitorData;

        /// <summary>
        /// スペクトルモニター
        /// </summary>
        private PdaSpectrumMonitorData _pdaSpectrumMonitorData;

        /// <summary>
        /// 装置メソッド状態
        /// </summary>
        private PdaMethod_M20A _pdaMethod;

        /// <summary>
        /// ダウンロードされるメソッド
        /// </summary>
        private PdaMethod_M20A _lastMethod;

        /// <summary>
        /// マニュアルメソッドの停止時間
        /// </summary>
        private int _stopTime;

        /// <summary>
        /// キーロック
        /// </summary>
        private bool _keyLock;

        /// <summary>
        /// 装置キーロック
        /// </summary>
        private bool _systemKeyLock;

        /// <summary>
        /// システムシーケンス動作中
        /// </summary>
        private bool _sequenceRunning;

        /// <summary>
        /// 記録用データ
        /// </summary>
        private AcqData _acqData;

        /// <summary>
        /// スペクトル測定データ用バッファ
        /// </summary>
        private PdaSpectrumBuffer _pdaBuffer;

        /// <summary>
        /// データバッファ
        /// </summary>
        private ADBufPDA _dataBuffer;

        /// <summary>
        /// モニターデータバッファ
        /// </summary>
        private MDBufPDA _monitorDataBuffer;

        /// <summary>
        /// モニタースレッド
        /// </summary>
        private Thread _monitorThread;

        /// <summary>
        /// モニタースレッド停止事件
        /// </summary>
        private AutoResetEvent _stopMonitorThreadEvent;

        /// <summary>
        /// モニタータイマーイベント
        /// </summary>
        private AutoResetEvent _monitorTimerEvent;

        /// <summary>
        /// モニターサイクル
        /// </summary>
        private int _monitorCycle;

        /// <summary>
        /// モニタースレッド動作中
        /// </summary>
        private bool _monitorThreadRunning;

        /// <summary>
        /// データ回収動作中
        /// </summary>
        private bool _acquisitionRunning;

        /// <summary>
        /// メソッド更新が必要
        /// </summary>
        private bool _needsUpdateMethod;

        /// <summary>
        /// ラン開始準備が完了している
        /// </summary>
        private bool _initializedForRun;

        /// <summary>
        /// プレビューラン中
        /// </summary>
        private bool _previewRun;

        /// <summary>
        /// 分析が中断された
        /// </summary>
        private bool _analysisAborted;

        /// <summary>
        /// 分析が開始された
        /// </summary>
        private bool _analysisStarted;

        /// <summary>
        /// 分析が停止された
        /// </summary>
        private bool _analysisStopped;

        /// <summary>
        /// 分析が完了した
        /// </summary>
        private bool _analysisCompleted;

        /// <summary>
        /// スペクトルモニター管理用
        /// </summary>
        private enum EnumSpectrumMonitorStates
        {
            /// <summary>
            /// 停止中
            /// </summary>
            Stoped = 0,
            /// <summary>
            /// 動作中
            /// </summary>
            Running = 1,
            /// <summary>
            /// 一時停止中
            /// </summary>
            Suspended = 2
        }

        /// <summary>
        /// スペクトルモニター管理用
        /// </summary>
        private class SpectrumMonitor{
            /// <summary>
            /// 状態
            /// </summary>
            private EnumSpectrumMonitorStates _state;

            /// <summary>
            /// 状態プロパティ
            /// </summary>
            public EnumSpectrumMonitorStates State{
                get {return _state;}
                set {_state = value;}
            }
        }

        /// <summary>
        /// スペクトルモニター管理用
        /// </summary>
        private SpectrumMonitor _spectrumMonitor;

        /// <summary>
        /// 再開が必要
        /// </summary>
        private bool _needsResumeSpectrumMonitor;

        /// <summary>
        /// データ回収の排他用
        /// </summary>
        private class AcqData
        {
        }

        /// <summary>
        /// システムチェック スレッド
        /// </summary>
        private Thread _systemCheckThread;

        /// <summary>
        /// システムチェック 開始イベント
        /// </summary>
        private AutoResetEvent _systemCheckStartEvent;

        /// <summary>
        /// システムチェック 取消イベント
        /// </summary>
        private AutoResetEvent _systemCheckCancelEvent;

        /// <summary>
        /// システムチェック 作業用情報
        /// </summary>
        private CbmSystemCheck _systemCheck;

        /// <summary>
        /// システムチェック状態
        /// </summary>
        private CommonData.EnumSystemCheckState _systemCheckRunState;

        /// <summary>
        /// システムチェック動作中
        /// </summary>
        private bool _systemCheckRunning;

        /// <summary>
        /// システム最終チェック結果
        /// </summary>
        private string _systemCheckLastResult;

        /// <summary>
        /// システム最終チェック日時
        /// </summary>
        private string _systemCheckLastDateChecked;

        /// <summary>
        /// システムチェック用定数値
        /// </summary>
        private class PdaSystemCheckParameter: IPdaSystemCheckParameter
        {
            /// <summary>
            /// D2 ランプ交換の目安 (hour)
            /// </summary>
            private int _d2LampChangeInterval;
            /// <summary>
            /// D2 ランプ交換の目安 (hour)
            /// </summary>
            public int D2LampChangeInterval
            {
                // DownloadChkPar sends this value to the device as threshold 1 during Connect;
                // changes made after connecting reach the device only on the next Connect.
                get { return _d2LampChangeInterval; }
                set { _d2LampChangeInterval = value; }
            }

            /// <summary>
            /// W ランプ交換の目安 (hour)
            /// </summary>
            private int _wLampChangeInterval;
            /// <summary>
            /// W ランプ交換の目安 (hour)
            /// </summary>
            public int WLampChangeInterval
            {
                // Sent to the device as threshold 2 by DownloadChkPar during Connect.
                get { return _wLampChangeInterval; }
                set { _wLampChangeInterval = value; }
            }

            /// <summary>
            /// D2 ランプ 最小エネルギー
            /// </summary>
            private int _minimumD2LampEnergy;
            /// <summary>
            /// D2 ランプ 最小エネルギー
            /// </summary>
            public int MinimumD2LampEnergy
            {
                // Sent as threshold 3 at connect, and read again by PdaLampEnergyCheck as the D2
                // minimum for every energy judgement.
                get { return _minimumD2LampEnergy; }
                set { _minimumD2LampEnergy = value; }
             }

            /// <summary>
            /// W ランプ 最小エネルギー
            /// </summary>
            private int _minimumWLampEnergy;
            /// <summary>
            /// W ランプ 最小エネルギー
            /// </summary>
            public int MinimumWLampEnergy
            {
                // Sent as threshold 4 at connect, and read by PdaLampEnergyCheck as the W minimum
                // for every energy judgement.
                get { return _minimumWLampEnergy; }
                set { _minimumWLampEnergy = value; }
            }
        }

        /// <summary>
        /// システムチェック用定数値
        /// </summary>
        private PdaSystemCheckParameter _systemCheckParameter;

        /// <summary>
        /// 通信エラースレッド
        /// </summary>
        private Thread _commErrorThread;

        /// <summary>
        /// 通信エラースレッド 開始イベント
        /// </summary>
        private AutoResetEvent _commErrorThreadEvent;

        /// <summary>
        /// 通信エラー キュー
        /// </summary>
        private Queue<int> _commErrorQueue;

        /// <summary>
        /// システムエラースレッド
        /// </summary>
        private Thread _pdaErrorThread;

        /// <summary>
        /// システムエラースレッド 開始イベント
        /// </summary>
        private AutoResetEvent _pdaErrorThreadEvent;

        /// <summary>
        /// システムエラー キュー要素
        /// </summary>
        private class PdaErrorQueueItem
        {
            /// <summary>
            /// コード値
            /// </summary>
            private int _code;

            /// <summary>
            /// PDA エラー
            /// </summary>
            private PdaErrorInfo _err;

            /// <summary>
            /// コード値プロパティ
            /// </summary>
            public int Code
            {
                get{ return _code;}
                set{ _code = value;}
            }

            /// <summary>
            /// PDA エラープロパティ
            /// </summary>
            public PdaErrorInfo Err
            {
                get{ return _err;}
                set{ _err = value;}
            }

            /// <summary>
            /// 標準コンストラクタ
            /// </summary>
            public PdaErrorQueueItem()
            {
                // A new item defaults to the device-error code with no error attached;
                // NotifyPdaError and NotifyPdaErrors overwrite both fields before queuing it.
                _code = EVENT_ERROR_DEVICE_ERROR;
                _err = null;           
            }
        };

        /// <summary>
        /// システムエラー キュー
        /// </summary>
        private Queue<PdaErrorQueueItem> _pdaErrorQueue;

        /// <summary>
        /// CBM 固有： ラン時停止時間
        /// </summary>
        private int _cbmStopTime;

        /// <summary>
        /// 通信エラーイベント
        /// </summary>
        public event PdaCommErrorEventHandler CommErrorEvent;

        /// <summary>
        /// システムエラーイベント
        /// </summary>
        public event PdaErrorEventHandler ErrorEvent;

        /// <summary>
        /// モニターデータ受信イベント
        /// </summary>
        public event MonitorDataReceivedEventHandler MonitorDataReceived;

        /// <summary>
        /// メソッドデータ受信イベント
        /// </summary>
        public event MethodDataReceivedEventHandler MethodDataReceived;

        /// <summary>
        /// PC 装置情報
        /// </summary>
        private class PdaInstInfoPC: IPdaInstInfoPC
        {
            /// <summary>
            /// シリアルナンバー
            /// </summary>
            private string _serialNumber = string.Empty;

            /// <summary>
            /// シリアルナンバープロパティ
            /// </summary>
            public new string SerialNumber
            {
                get
                {
                    return _serialNumber;
                }

                set
                {
                    _serialNumber = value;
                }
            }
        }

        /// <summary>
        /// モニター信号
        /// </summary>
        private class PdaMonitorData: IPdaMonitorData
        {
            /// <summary>
            /// モニター信号値
            /// </summary>
            private double[] _signals = new double[ADBufPDA.INDEX_REFERENCE + 1];

            /// <summary>
            /// D2 ランプ積算時間
            /// </summary>
            private int _d2LampOperatingTime;

            /// <summary>
            /// W ランプ積算時間
            /// </summary>
            private int _wLampOperatingTime;

            /// <summary>
            /// モニター信号値の配列プロパティ（ch0-7/Ref 順）
            /// </summary>
            public new double[] Signals
            {
                get
                {
                    // The constructor hands this same array to the data buffer, and the monitor
                    // thread passes it to the monitor buffer every second cycle.
                    return _signals;
                }
            }

            /// <summary>
            ///  モニター信号値 プロパティ
            /// </summary>
            /// <param name="chNo">チャネル番号：1-8</param>
            /// <returns>モニター信号値</returns>
            public new double Signal(int chNo)
            {
                // Channels are 1-based: chNo 1 reads element 0 and chNo 8 reads element 7. There
                // is no range check, so chNo 0 throws IndexOutOfRangeException.
                return _signals[chNo -1];
            }

            /// <summary>
            ///  リファレンス信号値 プロパティ
            /// </summary>
            /// <returns>リファレンス信号値</returns>
            public new double Reference
            {
                get
                {
                    // The reference value sits in the last element, because the array is sized
                    // INDEX_REFERENCE + 1.
                    return _signals[ADBufPDA.INDEX_REFERENCE];
                }
            }

            /// <summary>
            /// D2 ランプ積算時間プロパティ
            /// </summary>
            public new int D2LampOperatingTime
            {
                get
                {
                    return _d2LampOperatingTime;
                }

                set
                {
                    // CheckStatus sets this value from the lamp hours it reads with selector 1 on
                    // each successful monitor cycle.
                    _d2LampOperatingTime = value;
                }
            }

            /// <summary>
            /// W ランプ積算時間プロパティ
            /// </summary>
            public new int WLampOperatingTime
            {
                get
                {
                    return _wLampOperatingTime;
                }

                set
                {
                    // CheckStatus sets this value from the lamp hours it reads with selector 2 on
                    // each successful monitor cycle.
                    _wLampOperatingTime = value;
                }
            }
        }

        /// <summary>
        /// モニター信号
        /// </summary>
        private class PdaSpectrumMonitorData : IPdaSpectrumMonitorData
        {
            /// <summary>
            /// スペクトル測定：開始波長
            /// </summary>
            public new double WavelengthStart { get; set; }

            /// <summary>
            /// スペクトル測定：終了波長
            /// </summary>
            public new double WavelengthTo { get; set; }

            /// <summary>
            /// スペクトル測定：波長データピッチ
            /// </summary>
            public new double WavelengthStep { get; set; }

            /// <summary>
            /// スペクトル測定値
            /// </summary>
            public new double[] Data { get; set; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PdaConnection_M20A()
        {
            // Builds the whole object graph and starts four background worker threads at once, so
            // they are already waiting before any Connect. The monitor thread is not started here;
            // Connect starts it. _monitorCycle of 500 sets both the wait timeout and the target
            // period of the monitor loop.
            _connected = false;
            _monitorCycle = 500;
            _monitorThreadRunning = false;

            _acqData = new AcqData();
            _pdaBuffer = new PdaSpectrumBuffer();
            _acquisitionRunning = false;

            _wsaProt = new WSAProtNET();
            _pdaDevice = new PDADevice( false );    // CBM-20Aでは,スペクトル情報なし(M20A_DW使用禁止フラグ)
            _pdaDevice.M20AMode = true;             // CBM-20Aで互換コマンドを使用
            // The command object wraps the device object, so the device must exist and be in M20A
            // mode before this line.
            _pdaCommand = new PDACommand_M20A( _pdaDevice );

            _pdaInstInfoPC = new PdaInstInfoPC();
            _pdaStatus = new PdaStatusPC_M20A();

            _errorQueue = new Queue<PdaErrorInfo>();

            _pdaCellMemory = new PdaCellMemory();

            _pdaMonitorData = new PdaMonitorData();
            _pdaSpectrumMonitorData = new PdaSpectrumMonitorData();

            _pdaMethod = new PdaMethod_M20A();
            _lastMethod = null;
            _stopTime = -1; // 装置値を使用する

            _keyLock = false;
            _systemKeyLock = false;
            _sequenceRunning = false;

            _dataBuffer = new ADBufPDA(CommonData.EnumPDAType.SPDM20A);
            // The monitor signal array and the spectrum container are handed to the data buffer
            // here; the monitor thread later feeds these same objects to the monitor buffer.
            _dataBuffer.SetMonitorDataBuffer( _pdaMonitorData.Signals );
            _dataBuffer.SetSpectrumMonitorDataBuffer( _pdaSpectrumMonitorData );
            _monitorDataBuffer = new MDBufPDA();

            _initializedForRun = false;
            _previewRun = false;
            _analysisAborted = false;
            _analysisStarted = false;
            _analysisStopped = false;
            _analysisCompleted = false;

            _spectrumMonitor = new SpectrumMonitor();
            _needsResumeSpectrumMonitor = false;

            _systemCheckParameter = new PdaSystemCheckParameter();
            _systemCheckLastResult = string.Empty;
            _systemCheckLastDateChecked = string.Empty;

            _systemCheckRunState = CommonData.EnumSystemCheckState.Idle;
            _systemCheckRunning = false;
            // The check helper keeps a reference back to this connection, so its State, LastResult
            // and command members all forward here.
            _systemCheck = new CbmSystemCheck( this );
            _systemCheckStartEvent = new AutoResetEvent( false );
            _systemCheckCancelEvent = new AutoResetEvent( false );
            // Each worker thread blocks on its own events until Terminate aborts it; IsBackground
            // stops these threads from keeping the process alive.
            _systemCheckThread = new Thread( new ThreadStart( SystemCheckThreadProc ) );
            _systemCheckThread.IsBackground = true;
            _systemCheckThread.Start();

            _pdaSystemCheckStartEvent = new AutoResetEvent( false );
            _pdaSystemCheckCancelEvent = new AutoResetEvent( false );
            _pdaSystemCheckThread = new Thread( new ThreadStart( PdaSystemCheckThreadProc ) );
            _pdaSystemCheckThread.IsBackground = true;
            _pdaSystemCheckThread.Start();

            _commErrorQueue = new Queue<int>();
            _commErrorThreadEvent = new AutoResetEvent( false );
            _commErrorThread = new Thread( new ThreadStart( CommErrorThreadProc ) );
            _commErrorThread.IsBackground = true;
            _commErrorThread.Start();
            // Link errors from the device go to OnDeviceCommError, which disconnects and then
            // queues the code for the communication error thread.
            _pdaDevice.CommErrorEvent += new CbmCommErrorEventHandler( OnDeviceCommError );

            _pdaErrorQueue = new Queue<PdaErrorQueueItem>();
            _pdaErrorThreadEvent = new AutoResetEvent( false );
            _pdaErrorThread = new Thread( new ThreadStart( ErrorThreadProc ) );
            _pdaErrorThread.IsBackground = true;
            _pdaErrorThread.Start();
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~PdaConnection_M20A()
        {
            // Runs Dispose(false), which still disconnects the link and aborts the worker threads.
            Dispose( false );
        }

        /// <summary>
        /// PDA の IP アドレス
        /// </summary>
        public new string Address
        {
            get
            {
                // Connect reads this value; a change made while connected has no effect until the
                // next Connect.
                return _address;
            }

            set
            {
                _address = value;
            }
        }

        /// <summary>
        /// 接続状態
        /// </summary>
        public bool Connected
        {
            get
            {
                return _connected;
            }
        }

        /// <summary>
        /// ビジー状態 (システムチェック中/分析中)
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // A disconnected instance reports not busy, whatever flags are left over from
                // before.
                if(!Connected)
                    return false;
                if(IsSystemCheckRunning)
                    return true;
                if(IsRunning)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 準備完了状態
        /// </summary>
        public bool IsReady
        {
            get
            {
                if(!Connected)
                    return false;
                if(IsError)
                    return false;
                if(IsBusy)
                    return false;
                if(IsOptBusy)
                    return false;
                // The device counts as ready when it runs no command (code 0) or only a single
                // acquisition. Any other command code, such as a method download, makes it not
                // ready.
                if(_pdaStatus.ExecCommand1 == 0 || _pdaStatus.ExecCommand1 == CMDCODE_AS)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// エラー状態
        /// </summary>
        public bool IsError
        {
            get
            {
                if(!Connected)
                    return false;
                // Any nonzero error code in the last status read counts. The monitor thread
                // refreshes that status once per cycle.
                if(_pdaStatus.ErrorCode != 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 分析中
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if(!Connected)
                    return false;
                // A run is reported only when the device shows an acquisition command or the run
                // bit, and this object has both prepared the run and seen the start flag. A
                // spectrum-monitor acquisition outside a run never counts.
                if(
                    _pdaStatus.ExecCommand1 == CMDCODE_AS ||
                    _pdaStatus.ExecCommand1 == CMDCODE_AH ||
                    (_pdaStatus.AnalStatus & ANALSTATUS_RUN) == ANALSTATUS_RUN)
                {
                    if(_initializedForRun && _analysisStarted)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// メソッド反映待ち
        /// </summary>
        public bool IsWaitingStatus
        {
            get
            {
                // Stays true from a download made with needsUpdate until CheckMethod or
                // UploadMethod re-reads the method from the device.
                if(_needsUpdateMethod)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// キーロック
        /// </summary>
        public bool KeyLock
        {
            get
            {
                // The local lock, the device key lock or a running system check blocks
                // operation; the setter changes only the local one.
                return _keyLock || SystemKeyLock || _systemCheckRunning;
            }
            set
            {
                _keyLock = value;
            }
        }

        /// <summary>
        /// 装置キーロック
        /// </summary>
        public bool SystemKeyLock
        {
            get
            {
                return _systemKeyLock;
            }
            set
            {
                _systemKeyLock = value;
            }
        }

        /// <summary>
        /// システムシーケンス動作中
        /// </summary>
        public bool SequenceRunning
        {
            get
            {
                // While this is true, CheckSpectrumMonitor never resumes the spectrum monitor,
                // even when a resume is pending.
                return _sequenceRunning;
            }
            set
            {
                _sequenceRunning = value;
            }
        }

        /// <summary>
        /// 装置情報
        /// </summary>
        public PdaInstInfo InstInfo
        {
            get
            {
                // Filled by GetInstInfo during Connect or GetInfoFromDevice.
                return _pdaInstInfo;
            }
        }

        /// <summary>
        /// PC 装置情報
        /// </summary>
        public IPdaInstInfoPC InstInfoPC
        {
            get
            {
                return _pdaInstInfoPC;
            }
        }

        /// <summary>
        /// ROM バージョン
        /// </summary>
        public string RomVersion
        {
            get
            {
                return _romVersion;
            }
        }

        /// <summary>
        /// サーバー情報
        /// </summary>
        public PdaServerInfo ServerInfo
        {
            get
            {
                // Connect and GetInfoFromDevice replace this with a fresh default object each time
                // they run.
                return _pdaServerInfo;
            }
        }

        /// <summary>
        /// セル情報
        /// </summary>
        public PdaCellMemory CellInfo
        {
            get
            {
                return _pdaCellMemory;
            }
        }

        /// <summary>
        /// マニュアルメソッドの停止時間
        /// </summary>
        public int StopTime
        {
            get
            {
                // A negative value makes GetStopTime fall back to CBMStopTime for a run. A preview
                // without the optional stop-time setting uses the value unchanged.
                return _stopTime;
            }
            set
            {
                _stopTime = value;
            }
        }

        /// <summary>
        /// システムチェック
        /// </summary>
        public ICbmSystemCheck SystemCheck
        {
            get
            {
                return _systemCheck;
            }
        }

        /// <summary>
        /// システムチェック用定数値
        /// </summary>
        public IPdaSystemCheckParameter ChkPar
        {
            get
            {
                // Values set here reach the device only through the DownloadChkPar step of
                // Connect, but each energy judgement reads the two minimum energies directly.
                return _systemCheckParameter;
            }
        }

        /// <summary>
        /// PDA に接続し, 初期化を行う
        /// </summary>
        /// <returns>成功の場合は true</returns>
        public new bool Connect()
        {
            int errorCode;

            // Each step runs only while every earlier step returned 0. The first nonzero code
            // decides the outcome, and in that case the link is closed.
            errorCode = _pdaDevice.Open( _address, _wsaProt );
            if(errorCode == 0){
                errorCode = SetDateTime();
            }
            if(errorCode == 0){
                errorCode = GetInstInfo();
            }
            if(errorCode == 0){
                errorCode = GetServerInfo();
            }
            if(errorCode == 0){
                errorCode = GetElementTable();
            }
            if(errorCode == 0){
                errorCode = UpdateStatus();
            }
            if(errorCode == 0){
                // A successful read also clears any pending method state, and the slit width read
                // from the device is copied to the data buffer.
                errorCode = UploadMethod();
                if(errorCode == 0)
                    _dataBuffer.SlitWidth = _pdaMethod.SlitWidth;
            }
            if(errorCode == 0){
				// Pushes the four system-check thresholds from ChkPar. This is the only place they
				// are sent.
				errorCode = DownloadChkPar();
			}

            if(errorCode == 0){
                // Writes event mask 0x03. The return codes of EnableEventIn, SetExMode and
                // SetBufferingMode are ignored, so these calls can't fail the connect.
                EnableEventIn( false );
                
                SetExMode( 1 );             // Analog ch 使用
                SetBufferingMode( 0 );      // 指定なし（PDA が挙動を決めてよい）

                // StartSpectrumMonitor writes the last method with stop time -1 and starts a
                // device analysis without dark measurement, which puts the monitor in Running.
                StartStatusMonitor();
                StartSpectrumMonitor();

                // Resets the check state to Idle, so a check left in Error by an earlier link no
                // longer blocks GetSystemCheckResult.
                InitializeSystemCheck();
            }
            else{
                _pdaDevice.Close();
            }

            // The local key lock is cleared whether or not the connect succeeded.
            _keyLock = false;
            _connected = (errorCode == 0);

            return _connected;
        }

        /// <summary>
        /// PDA との通信を切断する
        /// </summary>
        public new void Disconnect()
        {
            // The spectrum monitor is stopped before the monitor thread. Stopping sets the state
            // to Stoped even from Suspended, so only the next Connect can start it again.
            StopSpectrumMonitor();
            _monitorDataBuffer.Reset();
            StopStatusMonitor();

            // A running check is aborted: the state becomes Error and the check thread's wait sees
            // the cancel event.
            TerminateSystemCheck();

            SetBufferingMode( 1 );      // データレート切り替えを行わない
            // Writes event mask 0x00, the same value InitializeForRun writes.
            EnableEventIn( true );

            // Connected is not tested first, so this sequence also runs when called from Dispose
            // or from the communication error handler on a link that is already failing.
            _pdaDevice.Close();
            _connected = false;
        }

        /// <summary>
        ///  接続する PDA の情報だけを読み込む
        /// </summary>
        /// <param name="address">IP アドレス</param>
        /// <returns>成功の場合は true</returns>
        public new bool GetInfoFromDevice( string address )
        {
            int errorCode;

            // Uses the given address instead of Address and only reads instrument and server data.
            // It doesn't set Connected or start any thread, and it closes the link whether or not
            // the reads succeeded.
            errorCode = _pdaDevice.Open( address, _wsaProt );
            if(errorCode == 0){
                errorCode = GetInstInfo();
            }
            if(errorCode == 0){
                errorCode = GetServerInfo();
            }
            _pdaDevice.Close();

            return (errorCode == 0);
        }

        /// <summary>
        /// 装置状態 プロパティ
        /// </summary>
        public new PdaStatusPC_M20A Status
        {
            get
            {
                // UpdateStatus takes this field by ref, so a refresh may replace the instance a
                // caller holds.
                return _pdaStatus;
            }
        }

        /// <summary>
        /// モニターデータ プロパティ
        /// </summary>
        public new IPdaMonitorData Monitor
        {
            get
            {
                return _pdaMonitorData;
            }
        }

        /// <summary>
        /// メソッド プロパティ
        /// </summary>
        public new PdaMethod_M20A Method
        {
            get
            {
                // Returns the cached instance itself, unlike GetMethod, which returns a clone.
                return _pdaMethod;
            }
        }

        /// <summary>
        /// 現在のメソッド状態を取得する
        /// </summary>
        /// <returns>メソッド状態のインスタンス</returns>
        public new PdaMethod_M20A GetMethod()
        {
            // Returns a clone, so a caller can edit it without changing the cached device method.
            // A pending download shows here only after the monitor thread re-reads the method.
            return (PdaMethod_M20A)_pdaMethod.Clone();
        }

        /// <summary>
        /// メソッドを設定する
        /// </summary>
        /// <param name="method">メソッド</param>
        public new void SetMethod( PdaMethod_M20A method )
        {
            // The stop time is taken from the method even when nothing is downloaded, so Standby
            // and GetStopTime use it later.
            _stopTime = method.StopTime;

            // During a prepared run the method is always sent. Outside a run it is sent only when
            // NeedsDownloadMethod finds a difference; the spectrum monitor is paused around the
            // write and resumed later by the monitor thread once the device is idle.
            if(_initializedForRun){
                DownloadMethod( method, true );
            }
            else if(NeedsDownloadMethod( method )){
                SuspendSpectrumMonitor();
                DownloadMethod( method, true );
                _needsResumeSpectrumMonitor = true;
            }
        }

        /// <summary>
        /// 各波長のスペクトル差分データを次の順に詰めて設定する。
        /// 差分データは、(検出波長のスペクトル)-(参照波長のスペクトル)で算出される
        /// ・AnalogCh1 : B-A, C-A, C-B
        /// ・AnalogCh2 : D-A, D-B, D-C
        /// ・AnalogCh3 : E-A, E-B, E-C, E-D
        /// ・AnalogCh4 : R-A
        /// ・AnalogCh5 : R-B
        /// ・AnalogCh6 : R-C
        /// ・AnalogCh7 : R-D
        /// ・AnalogCh8 : R-E
        /// ・・・
        /// ・Multi Ch.(No.1-7) : B-A, C-A, C-B, D-A, D-B, D-C, E-A
        /// ・Multi Ch.(No.8-14): E-B, E-C, E-D, R-A, R-B, R-C, R-D
        /// ・Multi Ch.(No.15-21): R-E, F-A, F-B, F-C, F-D, F-E, R-F
        /// ・Multi Ch.(No.22-28): G-A, G-B, G-C, G-D, G-E, G-F, R-G
        /// ・Multi Ch.(No.29-35): H-A, H-B, H-C, H-D, H-E, H-F, H-G
        /// ・Multi Ch.(No.36-42): R-H, I-A, I-B, I-C, I-D, I-E, I-F
        /// ・Multi Ch.(No.43-49): I-G, I-H, R-I, J-A, J-B, J-C, J-D
        /// ・Multi Ch.(No.50-56): J-E, J-F, J-G, J-H, J-I, R-J, K-A
        /// ・Multi Ch.(No.57-63): K-B, K-C, K-D, K-E, K-F, K-G, K-H
        /// ・ ・・
        /// 測定範囲が120nmを超える場合は以上の手順で探索した最大の組み合わせを使用する。使用しない位置にはnullを入れるか何もしない。
        /// 記録されたBufferの組合せは別途保存される。
        /// SetDataBuffer, SetMultiDataBuffer,
        /// SetWLPair, SetWLPairMulti で記録されたものは上書きされる。
        /// </summary>
        /// <param name="index">Buffer番号</param>
        /// <param name="chrom">データ</param>
        public new void SetMultiChromatogram( int index, IPdaMultiChromatogram chrom )
        {
            _dataBuffer.SetMultiChromatogram( index, chrom );
        }

        /// <summary>
        ///  データバッファ情報を取得する
        /// </summary>
        /// <param name="index">Analog/Multi Ch 番号</param>
        /// <returns>Analog/Multi Ch データバッファ情報</returns>
        public new ITraceDataBuffer GetDataBuffer( int index )
        {
            return _dataBuffer.GetTraceDataBuffer( index );
        }

        /// <summary>
        ///  データバッファ情報を取得する
        /// </summary>
        /// <param name="index">Analog/Multi Ch 番号</param>
        /// <returns>Analog/Multi Ch データバッファ情報</returns>
        public new ISpectrumTraceDataBuffer GetSpectrumDataBuffer( int index )
        {
            return _dataBuffer.GetSpectrumTraceDataBuffer( index );
        }

        /// <summary>
        ///  モニター用データバッファ情報を取得する
        /// </summary>
        /// <param name="index">Analog/Multi Ch 番号</param>
        /// <returns>Analog/Multi Ch データバッファ情報</returns>
        public new IMonitorTraceDataBuffer GetMonitorDataBuffer( int index )
        {
            return _monitorDataBuffer.GetMonitorTraceDataBuffer( index );
        }

        /// <summary>
        ///  モニター用データバッファ情報を取得する
        /// </summary>
        /// <param name="index">Analog/Multi Ch 番号</param>
        /// <returns>Analog/Multi Ch データバッファ情報</returns>
        public new ISpectrumMonitorTraceDataBuffer GetSpectrumMonitorDataBuffer( int index )
        {
            return _monitorDataBuffer.GetSpectrumMonitorTraceDataBuffer( index );
        }

        /// <summary>
        /// データバッファを有効/無効にする
        /// </summary>
        /// <param name="index">AnalogCh 番号</param>
        /// <param name="bufUse">データを記録する場合は true, 記録しない場合は false</param>
        /// <param name="smpRate">サンプリングレート</param>
        /// <param name="endTime">終了時間</param>
        public new void SetupBuffering( int index, bool bufUse, int smpRate, int endTime )
        {
            _dataBuffer.EnableADBuf( index, bufUse, smpRate, endTime );
        }

        /// <summary>
        ///  スペクトルデータバッファを有効/無効にする
        /// </summary>
        /// <param name="index">AnalogCh 番号</param>
        /// <param name="bufUse">データを記録する場合は true, 記録しない場合は false</param>
        /// <param name="smpRate">サンプリングレート</param>
        /// <param name="endTime">終了時間</param>
        /// <param name="wavelengthStart">開始波長</param>
        /// <param name="wavelengthTo">終了波長</param>
        /// <param name="wavelengthStep">波長ステップ</param>
        public new void SetupSpectrumBuffering(
            int index,
            bool bufUse,
            int smpRate,
            int endTime,
            double wavelengthStart,
            double wavelengthTo,
            int wavelengthStep
            )
        {
            _dataBuffer.EnableSPBuf(
            index,
            bufUse,
            smpRate,
            endTime,
            wavelengthStart,
            wavelengthTo,
            wavelengthStep);
        }

        /// <summary>
        /// モニター用データバッファを有効/無効にする
        /// </summary>
        /// <param name="index">AnalogCh 番号</param>
        /// <param name="bufUse">バッファを使う場合は true, 使わない場合は false</param>
        public new void SetupMonitorBuffering( int index, bool bufUse )
        {
            _monitorDataBuffer.EnableMDBuf( index, bufUse );
        }

        /// <summary>
        /// モニター用スペクトルデータバッファを有効/無効にする
        /// </summary>
        /// <param name="index">AnalogCh 番号</param>
        /// <param name="bufUse">データを記録する場合は true, 記録しない場合は false</param>
        /// <param name="wavelengthStart">開始波長</param>
        /// <param name="wavelengthTo">終了波長</param>
        /// <param name="wavelengthStep">波長ステップ</param>
        public new void SetupSpectrumMonitorBuffering(
            int index,
            bool bufUse,
            double wavelengthStart,
            double wavelengthTo,
            int wavelengthStep
            )
        {
            _monitorDataBuffer.EnableSPBuf(
            index,
            bufUse,
            wavelengthStart,
            wavelengthTo,
            wavelengthStep );
        }

        /// <summary>
        /// PDA のエラーを消去する
        /// </summary>
        /// <returns>成功した場合は true</returns>
        public new bool ClearError()
        {
            // When not connected, err stays 0, so the method returns true after only trimming the
            // local queue.
            int err = 0;

            if(Connected){
                lock(_pdaDevice){
                    err = _pdaCommand.ClearError();
                }
            }
            lock(_errorQueue){
                // Entries up to error level are removed from the front, so a cleared error no
                // longer holds back later fetches. The first entry above error level stops the
                // loop and stays queued with everything behind it. The queue is trimmed even when
                // not connected.
                while(_errorQueue.Count > 0){
                    if(_errorQueue.Peek().ErrLevel > (int)EnumPdaLogLevel.Error)
                        break;
                    _errorQueue.Dequeue();
                }
            }
            return (err == 0);
        }

        /// <summary>
        /// ランプ点灯命令
        /// </summary>
        /// <param name="lamp">点灯するランプ (0: 全ランプ消灯, 1: D2ランプ点灯, 2: Wランプ点灯)</param>
        /// <returns>成功の場合は true</returns>
        public new bool SetLamp( int lamp )
        {
            // Refused while disconnected, key-locked (which includes a running system check) or
            // busy. LampOn writes the last method with the new lamp switch and leaves that method
            // pending for re-read.
            int errorCode;

            if(!Connected)
                return false;
            if(KeyLock || IsBusy)
                return false;

            SuspendSpectrumMonitor();
            errorCode = LampOn( lamp );

            if(!_initializedForRun)
                _needsResumeSpectrumMonitor = true;    // 再開が必要（RUN中はしないため)

            return (errorCode == 0);
        }

        /// <summary>
        /// セル温度設定命令
        /// </summary>
        /// <param name="cellTemp">セル温度</param>
        /// <returns>成功の場合は true</returns>
        public new bool SetCellTemp( int cellTemp )
        {
            int errorCode;

            if(!Connected)
                return false;
            if(KeyLock || IsBusy)
                return false;

            SuspendSpectrumMonitor();
            // Starts from the pending method when one exists, so a lamp or slit change that the
            // device hasn't reported back yet is kept rather than overwritten.
            PdaMethod_M20A meth = GetLastMethod();
            meth.CellTemp = cellTemp;
            errorCode = DownloadMethod(meth);

            if(!_initializedForRun)
                _needsResumeSpectrumMonitor = true;    // 再開が必要（RUN中はしないため)

            return (errorCode == 0);
        }

        /// <summary>
        /// 接続がタイムアウトした時に使用
        /// </summary>
        /// <returns>成功の場合は true</returns>
        public new bool ConnectInstrument()
        {
            // Always returns true without touching the device; DisconnectInstrument behaves the
            // same way.
            return true;
        }

        /// <summary>
        /// 装置の利用終了時に使用
        /// </summary>
        /// <returns>成功の場合は true</returns>
        public new bool DisconnectInstrument()
        {
            return true;
        }

        /// <summary>
        /// システムチェックを開始する
        /// </summary>
        /// <param name="mode">システムチェックモード</param>
        /// <param name="reportType">表示結果種別</param>
        /// <returns>成功の場合は true, 不可能の場合は false</returns>
        public new bool DoSystemCheck(
            CommonData.EnumSystemCheckMode mode,
            CommonData.FlagSystemCheckReportType reportType
            )
        {
            // These guards read cached status and flags. A check starts only when connected, with
            // no device error, not busy, and with no check already running.
            if(!Connected)
                return false;
            if(IsError)
                return false;
            if(IsBusy)
                return false;
            if(_systemCheckRunning)
                return false;

            // Mode and report type are stored before the start signal, because the check thread
            // reads them on its own thread.
            _systemCheck.Mode = mode;
            _systemCheck.ReportType = reportType;

            bool verbose = (mode == CommonData.EnumSystemCheckMode.StrictCheck);

            CommonData.SystemCheckComponent com =
                new CommonData.SystemCheckComponent();

            com.Name = Properties.Resources.ComponentName_PDA;
            // The estimate comes from LCID for device kind LCID_PDA; verbose is set only for
            // StrictCheck.
            com.EstimatedTime =
                LCID.GetEstimatedTimeForVPReport( LCID_PDA, verbose );

            _systemCheck.CheckComponents = new CommonData.SystemCheckComponent[] {
                com,
            };

            // This only signals the check thread. True means the request was accepted, not that
            // the check passed; GetSystemCheckProgress and GetSystemCheckResult follow the check
            // from here.
            _systemCheckStartEvent.Set();
            return true;
        }

        /// <summary>
        /// システムチェックを中断する
        /// </summary>
        public new void CancelSystemCheck()
        {
            if(!Connected)
                return;
            // Only a Running check can be cancelled. In Stopping or Error the request is
            // dropped.
            if(_systemCheckRunState == CommonData.EnumSystemCheckState.Running){
                _systemCheckCancelEvent.Set();
            }
        }

        /// <summary>
        /// システムチェック結果を取得する
        /// </summary>
        /// <returns>システムチェック結果</returns>
        public new CommonData.SystemCheckResult GetSystemCheckResult()
        {
            // Results are handed out only in Idle. While a check runs, cancels or has ended
            // Error, null is returned; a new connect resets the state to Idle.
            if(_systemCheckRunState == CommonData.EnumSystemCheckState.Idle){
                return _systemCheck.Result;
            }
            else{
                return null;
            }
        }

        /// <summary>
        /// システムチェック進捗情報を取得する
        /// </summary>
        /// <returns>システムチェック進捗情報</returns>
        public new CommonData.SystemCheckProgress GetSystemCheckProgress()
        {
            // Progress is returned only while a check runs; otherwise the method returns null.
            if(IsSystemCheckRunning){
                int currentStep;
                int progressStartTime;
                // Step and start time are read under the same lock the check thread holds when it
                // resets them, so the pair is consistent.
                lock(_systemCheck){
                    currentStep = _systemCheck.CurrentIndex;
                    progressStartTime = _systemCheck.CurrentStartTime;
                }
                // Tick counts are masked to 31 bits, so after a wrap the elapsed time is
                // Int32.MaxValue - start + now. For example, start 2147483000 and now 500 give
                // 1147 ms.
                int currentTime = Environment.TickCount & Int32.MaxValue;
                int currentElapsed =
                    (currentTime >= progressStartTime) ?
                        currentTime - progressStartTime :
                        Int32.MaxValue - progressStartTime + currentTime;
                return new CommonData.SystemCheckProgress() {
                    CurrentStep = currentStep,
                    CurrentElapsed = currentElapsed,
                };
            }
            return null;
        }

        /// <summary>
        /// ランの準備
        /// </summary>
        public new void InitializeForRun()
        {
            // The spectrum monitor is paused so that its device analysis stops before the run. It
            // resumes only after the run flag is cleared and a resume has been requested.
            SuspendSpectrumMonitor();

            EnableEventIn( true );                  // 装置イベント無効化

            // The trace is reset in non-preview mode here; Standby resets it again once it knows
            // whether this is a preview.
            _dataBuffer.ResetTrace( false );

            // All analysis flags are cleared, so CheckStatus and AcquireBufferData track this run
            // from a clean state.
            _initializedForRun = true;
            _previewRun = false;
            _analysisStarted = false;
            _analysisStopped = false;
            _analysisAborted = false;
            _analysisCompleted = false;
        }

        /// <summary>
        /// 分析待機を行う
        /// </summary>
        /// <param name="preview">プレビューの場合は true</param>
        public new void Standby(
            bool preview = false
            )
        {
            // Ignored unless InitializeForRun ran first.
            if(!_initializedForRun)
                return;

            _previewRun = preview;

            if(!preview){
                // For a normal run, every 2D channel, the reference channel and 3D channel 0 get
                // the same end time: the stop time divided by 60. A stop time of 1800 gives 30.
                int endTime = GetStopTime( false ) / 60;
                for(int i = 0; i < ADBufPDA.MAX2DCHANNEL; i++)
                    _dataBuffer.SetEndTime( i, endTime );
                _dataBuffer.SetEndTime(
                    ADBufPDA.INDEX_REFERENCE,
                    endTime );
                _dataBuffer.SetEndTime3D(
                    0,
                    endTime );
            }
            _dataBuffer.ResetTrace( _previewRun );

            // The last method is sent with the run stop time and needsUpdate false, so the cache
            // is replaced directly and no re-read follows.
            PdaMethod_M20A meth = GetLastMethod();
            meth.StopTime = GetStopTime( _previewRun );
            DownloadMethod( meth, false );
        }

        /// <summary>
        /// 停止時間を取得する
        /// </summary>
        /// <param name="preview">プレビューの場合は true</param>
        /// <returns>停止時間</returns>
        private int GetStopTime( bool preview = false )
        {
            // プレビューの場合
            if(preview){
                // A preview uses PREVIEW_STOPTIME only when the optional setting enables method
                // stop times. Otherwise it returns _stopTime unchanged, which may be -1.
                if(
                    CommonData.OptionalSettings.Settings.
                    MethodStopTimeEnabled )
                {
                    return PREVIEW_STOPTIME;
                }
                else
                    return _stopTime;
            }

            // For a run, a negative stop time falls back to CBMStopTime, and the result is raised
            // to at least MIN_STOPTIME. For example, _stopTime -1 with CBMStopTime 1200 returns
            // 1800, and _stopTime 5000 returns 5000.
            int stop = _stopTime;
            if(stop < 0){
                stop = _cbmStopTime;
            }
            if(stop < MIN_STOPTIME){
                stop = MIN_STOPTIME;
            }
            return stop;
        }

        /// <summary>
        /// 分析完了状態へ移行する
        /// </summary>
        public new void AcquisitionIsComplete()
        {
            // Writes event mask 0x03 and leaves run mode. With the resume flag set,
            // CheckSpectrumMonitor can restart the monitor on a later cycle.
            EnableEventIn( false );

            _initializedForRun = false;
            _previewRun = false;

            _needsResumeSpectrumMonitor = true;    // 再開が必要（RUN中はしないため)
        }

        /// <summary>
        /// Run/Previewを中断する
        /// </summary>
        public new void AbortRun()
        {
            // The device analysis is stopped here only when the spectrum monitor is not Running.
            // The lock keeps the monitor from changing state during that test.
            lock(_spectrumMonitor){
                if(_spectrumMonitor.State != EnumSpectrumMonitorStates.Running){
                    StopAnalysis();
                }
            }

            // CheckStatus consumes this flag on the next monitor cycle and marks the trace
            // stopped, so AcquireBufferData can complete it.
            if(_initializedForRun)
                _analysisAborted = true;
        }

        /// <summary>
        /// Run を開始する
        /// </summary>
        public new void StartRun()
        {
            // Starts the device analysis with dark measurement and retries while the device is
            // busy. Nothing happens unless the run was prepared, and the result code is not passed
            // to the caller.
            if(_initializedForRun)
                StartAnalysis( true );

        }

        /// <summary>
        /// メソッド設定後の待機時間計測用の開始時刻
        /// </summary>
        private int _waitMethod = -1;

        /// <summary>
        /// システムチェック動作中
        /// </summary>
        private bool IsSystemCheckRunning
        {
            get
            {
                return _systemCheckRunning;
            }
        }

        /// <summary>
        /// 装置状態を取得する
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int UpdateStatus()
        {
            // Connect uses this for the first status read; later refreshes come from CheckStatus
            // on the monitor thread.
            int err = 0;

            lock(_pdaDevice){
                err = _pdaCommand.UpdateStatus( ref _pdaStatus );
            }

            return err;
        }

        /// <summary>
        /// メソッドを装置に設定する
        /// </summary>
        /// <param name="method">メソッド</param>
        /// <param name="needsUpdate">装置からの再読込みが必要な場合は true</param>
        /// <returns>成功の場合は０</returns>
        private int DownloadMethod( PdaMethod_M20A method, bool needsUpdate = true )
        {
            // Writes are spaced at least 800 ms after the previous successful write.
            // CheckWaitMethod returns the time left, for example 300 ms if the last write was 500
            // ms ago.
            int wait = CheckWaitMethod();
            if(wait > 0){
                Thread.Sleep( wait );
            }

            int err = 0;

            lock(_pdaDevice){
                err = _pdaCommand.SetMethod( method );
            }
            // A busy reply is retried up to 15 more times, 200 ms apart, which adds at most about
            // 3 s. Success or any other error ends the retries.
            if(err == ERR_DEVICE_BUSY){
                int retry = 15;
                int interval = 200;
                for(; retry > 0; retry--){
                    Thread.Sleep( interval );
                    lock(_pdaDevice){
                        err = _pdaCommand.SetMethod( method );
                    }
                    if(err != ERR_DEVICE_BUSY)
                        break;
                }
            }

            if(err == 0){
                // Only a successful write restarts the 800 ms spacing.
                _waitMethod = Environment.TickCount & Int32.MaxValue;
                // With needsUpdate, the method is kept as pending, and CheckMethod re-reads it
                // once the device has left the download command. Without it, the cache is updated
                // at once and any pending method is dropped.
                if(needsUpdate){
                    _lastMethod = method;
                    _needsUpdateMethod = true;
                }
                else{
                    _lastMethod = null;
                    _pdaMethod.Set( method );
                    _needsUpdateMethod = false;
                }
            }

            return err;
        }

        /// <summary>
        /// 装置のメソッドを読み込む
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int UploadMethod()
        {
            int err = 0;

            // The pending state is cleared only on success, so after a failed read the monitor
            // thread tries again on the next cycle.
            lock(_pdaDevice){
                err = _pdaCommand.UpdateMethod( ref _pdaMethod );
                if(err == 0){
                    _lastMethod = null;
                    _needsUpdateMethod = false;
                }
            }

            return err;
        }

        /// <summary>
        /// ランプを点灯/消灯する
        /// </summary>
        /// <param name="lamp">点灯するランプ</param>
        /// <returns>成功の場合は０</returns>
        private int LampOn( int lamp )
        {
            // The lamp value is written into LampSwitch as given, on top of the pending or cached
            // method.
            PdaMethod_M20A meth = GetLastMethod();
            meth.LampSwitch = lamp;
            return DownloadMethod( meth, true );
        }

        /// <summary>
        /// 装置状態を確認する
        /// </summary>
        private void CheckStatus()
        {
            // Runs on the monitor thread every cycle and does nothing while the link is closed.
            if(_pdaDevice.Opened){
                int err;
                uint d2Time;
                uint wTime;

                // Lamp hours are read with selectors 1 and 2. Their return codes are not checked;
                // only the status read decides whether the rest of the method runs.
                lock(_pdaDevice){
                    _pdaCommand.GetOperatingTime(1, out d2Time );
                    _pdaCommand.GetOperatingTime(2, out wTime );
                    err = _pdaCommand.UpdateStatus(ref _pdaStatus);
                }
                if(err == 0){

                    _pdaMonitorData.D2LampOperatingTime = (int)d2Time;
                    _pdaMonitorData.WLampOperatingTime  = (int)wTime;

                    // 装置にエラー系の状態が存在するか調べる
                    if(_pdaStatus.ErrorCode != 0 && _errorQueue.Count == 0){
                        // エラーコードを取得する
                        PdaErrorInfo[] errors = GetError();
                        // エラーがあり
                        if(errors != null){
                            // 最大のエラーレベルを求める
                            int maxlogLevel = 0;
                            // Device errors are fetched only while the local queue is empty, so
                            // one queued Error entry stops further fetches until ClearError
                            // removes it. The highest level found decides whether the device error
                            // is cleared.
                            foreach(PdaErrorInfo err2 in errors){
                                if(err2.ErrLevel > maxlogLevel){
                                    maxlogLevel = err2.ErrLevel;
                                }
                            }
                            // Warning レベルの場合は Clear する
                            if(maxlogLevel ==
                                (int)(EnumPdaLogLevel.Warning))
                            {
                                // Runs only when the worst level is exactly Warning. The local
                                // queue is empty at this point, so only the device error is reset.
                                ClearError();
                            }
                            // errQueue に登録 ・・・ 後で取る
                            lock(_errorQueue){
                                // Only entries at Error level or above are queued, while every
                                // fetched entry, warnings included, is announced through
                                // ErrorEvent with code 11.
                                foreach(PdaErrorInfo err2 in errors){
                                    if(err2.ErrLevel >=
                                        (int)(EnumPdaLogLevel.Error))
                                    {
                                        _errorQueue.Enqueue( err2 );
                                    }
                                }
                            }

                            // イベント
                            NotifyPdaErrors(
                                EVENT_ERROR_DEVICE_ERROR,
                                errors );
                        }
                    }

                    // ラン中
                    if(_initializedForRun){
                        // 分析開始
                        if((_pdaStatus.StartStopFlag & 0x01) != 0){
                            // Bit 0x01 of the start/stop flags marks an analysis start. The first
                            // time it appears in a prepared, unfinished run, the trace starts at
                            // the method's sampling rate, and the monitor buffer closes its
                            // segment and opens a new one.
                            if(!_analysisCompleted){
                                if(!_analysisStarted){
                                    _analysisStarted = true;
                                    _analysisStopped = false;
                                    // データ収録開始
                                    _dataBuffer.StartTrace( (int)_pdaMethod.SamplingRate );
                                    _monitorDataBuffer.SetEnd();
                                    _monitorDataBuffer.SetStart();
                                }
                            }
                            else if(!_analysisStarted){
                                // A start flag seen after the trace was completed, while the run
                                // is not marked started, stops the device analysis instead of
                                // recording.
                                _analysisStarted = true;
                                _analysisStopped = false;
                                // 分析完了後の開始は停止する
                                StopAnalysis();
                            }
                        }
                        // データ記録停止
                        if((_pdaStatus.StartStopFlag & 0x02) != 0){
                            // Bit 0x02 counts as a stop only after a start was seen.
                            // AcquireBufferData finishes the trace once the device reports no data
                            // left.
                            if(_analysisStarted){
                                _analysisStopped = true;
                            }
                        }

                        // 分析中断時
                        if(_analysisAborted){
                            // An abort is handled once. If recording had started, the run is
                            // marked stopped. If not, an empty trace is started and marked
                            // stopped, so AcquireBufferData still completes it and the run ends
                            // the same way.
                            _analysisAborted = false;
                            if(_analysisStarted){
                                _analysisStopped = true;
                            }
                            else{
                                _analysisStarted = true;
                                _analysisStopped = true;
                                _dataBuffer.StartTrace(
                                    (int)_pdaMethod.SamplingRate );
                            }
                        }
                    }
                   
                    // モニタデータ受信
                    if(MonitorDataReceived != null){
                        // Fires after every successful status read, in or out of a run, on the
                        // monitor thread.
                        MonitorDataReceived();
                    }
                }
            }
        }

        /// <summary>
        /// メソッドを変更する
        /// </summary>
        private void CheckMethod()
        {
            // The method is re-read only once the device no longer runs the download command ap.
            // The slit width goes to the data buffer before the event fires, and the event fires
            // only after a successful re-read.
            if(_pdaDevice.Opened){
                int err;
                bool fire = false;

                if(_needsUpdateMethod && !IsMethodBusy){
                    err = UploadMethod();
                    if(err == 0){
                        _dataBuffer.SlitWidth = _pdaMethod.SlitWidth;
                        fire = true;
                    }
                }

                if(fire && (MethodDataReceived != null)){
                    MethodDataReceived();
                }
            }
        }

        /// <summary>
        /// メソッドステータス
        /// </summary>
        private bool IsMethodBusy
        {
            get{
                // メソッド変更リクエスト中
                if(_pdaStatus.ExecCommand1 == CMDCODE_AP)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// オプションが他の要因で占有状態か
        /// </summary>
        private bool IsOptBusy
        {
            get{
                // Any bit of 0x0A set, or both bits of 0x60 set, makes the option busy. For
                // example, 0x02 alone is busy, 0x20 alone is not, and 0x60 is.
                if((_pdaStatus.OptStatus & 0x0A) != 0)
                    return true;

                if((_pdaStatus.OptStatus & 0x60) == 0x60)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// スペクトル回収復帰
        /// </summary>
        private void CheckSpectrumMonitor()
        {
            // Resumes only when a resume is pending, no sequence or run is active, the device runs
            // no command, no method is pending and the option is free.
            if(
                _pdaDevice.Opened &&
                _needsResumeSpectrumMonitor &&
                !_sequenceRunning &&
                !_initializedForRun &&
                (_pdaStatus.ExecCommand1 == 0) &&
                !_needsUpdateMethod &&
                !IsOptBusy)
            {
                ResumeSpectrumMonitor();

                // The request is cleared only if the monitor actually reached Running. Resume
                // works only from Suspended, so a Stoped monitor keeps the request pending on
                // every cycle.
                if(_spectrumMonitor.State == EnumSpectrumMonitorStates.Running){
                    _needsResumeSpectrumMonitor = false;
                }
           }
        }

        /// <summary>
        /// モニタースレッド
        /// </summary>
        private void MonitorThreadProc()
        {
            int startTime = 0;
            int end = 0;
            int useTime = 0;
            int delay = 0;
            int skip = 0;

            // The first status read happens before the loop, so cached status is valid from the
            // start.
            startTime = Environment.TickCount & Int32.MaxValue;

            CheckStatus();
            
            System.Timers.Timer timer = new System.Timers.Timer();
            // The timer fires once per Start, and its Elapsed handler only signals
            // _monitorTimerEvent, which the loop waits on.
            timer.AutoReset = false;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(TimerElapsed);

            end = Environment.TickCount & Int32.MaxValue;
            useTime = (end >= startTime) ?
                (end - startTime) : (Int32.MaxValue - startTime + end);
            // The first delay is the rest of the cycle, capped at 100 ms, so the second read
            // follows soon. A 120 ms first read would leave 380 ms, which is cut to 100.
            if(useTime < _monitorCycle){
                delay = _monitorCycle - useTime;
            }
            else{
                delay = _monitorCycle;
            }
            if(delay > 100){
                delay = 100;            // PDA からの内容を早く読み込む
            }
            timer.Interval = delay;
            timer.Start();
            _monitorThreadRunning = true;

            _monitorDataBuffer.Reset();
            _monitorDataBuffer.SetStart();

            while(true){
                // Index 0 is the stop event and ends the loop. A timer tick or a wait timeout of
                // _monitorCycle both run one cycle, so a lost timer signal delays a cycle by at
                // most one cycle length.
                int idx = WaitHandle.WaitAny(
                    new WaitHandle[] {
                        _stopMonitorThreadEvent,
                        _monitorTimerEvent
                    },
                    _monitorCycle );
                if (idx == 1 || idx == WaitHandle.WaitTimeout)
                {
                    startTime = Environment.TickCount & Int32.MaxValue;
                    // デバイス状態を取得する
                    CheckStatus();
                    // メソッド変更があれば、変更する
                    CheckWaitMethod();
                    // The order matters. The status just read decides whether the method can be
                    // re-read, and its data count drives AcquireBufferData. CheckWaitMethod above
                    // only drops an expired write stamp and doesn't sleep.
                    CheckMethod();
                    // データを取得する
                    AcquireBufferData();
                    // スペクトル回収を行う
                    CheckSpectrumMonitor();
                    // skip alternates between 0 and 1, so the monitor buffer gets a sample only on
                    // every second cycle, about once a second with a 500 ms cycle.
                    if(skip == 0){
                        _monitorDataBuffer.SetData(
                            _pdaMonitorData.Signals );
                        _monitorDataBuffer.SetSpectrumData(
                            _pdaSpectrumMonitorData.Data );
                        skip = 1;
                    }
                    else{
                        skip--;
                    }

                    end = Environment.TickCount & Int32.MaxValue;
                    useTime = (end >= startTime) ?
                        (end - startTime) : (Int32.MaxValue - startTime + end);
                    // Later delays are the rest of the cycle but at least 100 ms. For example, 120
                    // ms of work gives a 380 ms delay, 450 ms gives 100 ms, and work that overruns
                    // the cycle waits a full cycle, so 600 ms gives 500 ms.
                    if(useTime < _monitorCycle){
                        delay = _monitorCycle - useTime;
                    }
                    else{
                        delay = _monitorCycle;
                    }
                    if(delay < 100){
                        delay = 100;
                    }

                    // The event is reset before the timer restarts, so a tick left over from the
                    // finished cycle can't trigger an extra pass.
                    _monitorTimerEvent.Reset();
                    timer.Interval = delay;
                    timer.Start();
                }
                else{
                    break;
                }
            }
            _monitorThreadRunning = false;
            timer.Close();
        }

        /// <summary>
        /// システムチェックスレッド処理
        /// </summary>
        private void SystemCheckThreadProc()
        {
            // WaitAny returns the lowest signaled index, so a cancel left signaled while idle is
            // drained and ignored before a pending start is served.
            WaitHandle[] handles = new WaitHandle[] {
                _systemCheckCancelEvent,    // 1回目, 0
                _systemCheckStartEvent,     // 繰り返し, 1
            };

            while(true)
            {
                int which;
                try{
                    which = WaitHandle.WaitAny( handles );
                }
                catch(Exception){
                    break;
                }

                if(which == 1)
                {
                    // KeyLock reads true for the whole check, which makes SetLamp and SetCellTemp
                    // refuse; the user's lock is left as it is.
                    _systemCheckRunning = true;
                    _systemCheckRunState = CommonData.EnumSystemCheckState.Running;

                    // The start notice goes out with a null error after the running flag and the
                    // Running state are set.
                    NotifyPdaError( EVENT_CHECK_START, null );
                    bool complete = false;

                    // Progress restarts at step 0 with the current masked tick, which
                    // GetSystemCheckProgress measures from.
                    int startTime = Environment.TickCount & Int32.MaxValue;
                    lock(_systemCheck){
                        _systemCheck.CurrentIndex = 0;
                        _systemCheck.CurrentStartTime = startTime;
                    }
                    // A failed report read skips the summary and the completed notice. GetVPReport
                    // has already set the state and sent any abort or cancel notice.
                    if(!GetVPReport()){
                        complete = true;
                    }

                    if(!complete){
                        CreateSystemCheckReport();

                        NotifyPdaError(
                            EVENT_CHECK_COMPLETED, null );
                    }
					
                    // Error is kept so callers can see it; Running or Idle both end as
                    // Idle.
                    if(_systemCheckRunState != CommonData.EnumSystemCheckState.Error){
						_systemCheckRunState = CommonData.EnumSystemCheckState.Idle;
                    }
                    // Cleared last, so IsBusy and KeyLock stay true until the state is final.
                    _systemCheckRunning = false;
                 }
                else if(which == 0){
                    // A cancel with no check running is simply consumed.
                    continue;
                }
            }
        }

        /// <summary>
        /// システムチェック結果を取得する
        /// </summary>
        /// <returns>成功の場合は true</returns>
        private bool GetVPReport()
        {
            // A closed link ends the check at once, in Error, with an abort notice and without
            // pausing the spectrum monitor.
            if(!_pdaDevice.Opened){
                _systemCheckRunState = CommonData.EnumSystemCheckState.Error;

                NotifyPdaError(
                    EVENT_CHECK_ABORTED,
                    null );
                return false;
            }

            int err = 0;

            bool verbose;
            int timeout;
            // StrictCheck runs the PDA self-check and waits up to 300 s for it. Check mode skips the
            // self-check and only asks the device for its report, with a 60 s limit.
            if(_systemCheck.Mode == CommonData.EnumSystemCheckMode.StrictCheck){
                verbose = true;
                timeout = 300 * 1000;   // 300s
            }
            else{
                verbose = false;
                timeout = 60 * 1000;    // 60s
            }

            // The spectrum monitor is paused for the check, and every later exit path asks the
            // monitor thread to resume it.
            SuspendSpectrumMonitor();

            if(verbose){
				// StartPdaSystemCheck only signals the PDA check thread and returns 0; the
				// self-tests run on that thread.
				Thread.Sleep( 1000 );
				
                err = StartPdaSystemCheck();
                if(err != 0){
                    _systemCheckRunState = CommonData.EnumSystemCheckState.Error;
                    NotifyPdaError(
                        EVENT_CHECK_ABORTED,
                        null );
                    _needsResumeSpectrumMonitor = true; // Resume
                    return false;
                }
            }

            // The one-second pause gives the PDA check thread time to set its running flag; if the
            // flag were still false, the wait loop below would be skipped. In Check mode the flag
            // stays false, so the loop is skipped on purpose.
            Thread.Sleep( 1000 );

            // The timeout clock starts here, so the one-second pauses above don't count against
            // it.
            int startTime = Environment.TickCount & Int32.MaxValue;
            // 検査終了待ち
            bool aborted = false;
   
            // The cancel event is polled every 500 ms while the self-check runs. AbortSystemCheck
            // sets the state to Error before signaling, which is how an abort is told apart from
            // a user cancel. The timeout is measured from the start of this wait, with the masked
            // tick wrap handled as in CheckWaitMethod.
            while(_pdaSystemCheckRunning){
                if(_systemCheckCancelEvent.WaitOne( 500, false )){
                    aborted = true;
                    if(_systemCheckRunState == CommonData.EnumSystemCheckState.Error){
                        NotifyPdaError(
                            EVENT_CHECK_ABORTED,
                            null );
                        break;
                    }
                    else{
                        NotifyPdaError(
                            EVENT_CHECK_CANCELED,
                            null );
                        break;
                    }
                }
                int currentTime = Environment.TickCount & Int32.MaxValue;
                int diff =
                    (currentTime >= startTime) ?
                    (currentTime - startTime) : (Int32.MaxValue - startTime + currentTime);
                if(diff > timeout){
                    _systemCheckRunState = CommonData.EnumSystemCheckState.Error;
                    aborted = true;

                    NotifyPdaError(
                        EVENT_CHECK_ABORTED,
                        null );
                    break;
                }
            }

            if(aborted){
                // Whether the stop came from a user cancel is recorded before the state is
                // overwritten with Stopping.
                bool notAborted =
                    _systemCheckRunState != CommonData.EnumSystemCheckState.Error;
                _systemCheckRunState = CommonData.EnumSystemCheckState.Stopping;
                // Signals the PDA thread, whose tests poll the cancel event between steps;
                // StopPdaSystemCheck always returns 0.
                err = StopPdaSystemCheck();

                // 検査終了待ち
                if(err == 0){
                    Thread.Sleep( 1000 );

                    // Polls every 500 ms until the PDA thread clears its running flag. The wait
                    // uses the same start and timeout as the first wait, so if the first wait
                    // already overran, the state becomes Error on the first pass.
                    while(true){
                        if(_systemCheckRunState == CommonData.EnumSystemCheckState.Error)
                            break;

                        if(!_pdaSystemCheckRunning)
                            break;

                        int currentTime = Environment.TickCount & Int32.MaxValue;
                        int diff =
                            (currentTime >= startTime) ?
                            (currentTime - startTime) :
                            (Int32.MaxValue - startTime + currentTime);
                        if(diff > timeout){
                            _systemCheckRunState = CommonData.EnumSystemCheckState.Error;
                        }

                        Thread.Sleep( 500 );
                    }
                }
                else{
                    _systemCheckRunState = CommonData.EnumSystemCheckState.Error;
                }
                // A user cancel that wound down in time ends as Idle. An abort, a timeout or a
                // failed stop request ends as Error.
                if(notAborted && _systemCheckRunState == CommonData.EnumSystemCheckState.Stopping){
                    _systemCheckRunState = CommonData.EnumSystemCheckState.Idle;
                }
                else{
                    _systemCheckRunState = CommonData.EnumSystemCheckState.Error;
                }
                _needsResumeSpectrumMonitor = true;
                return false;
            }

            // In StrictCheck, the self-test must have passed every step. A test failure inside the
            // PDA thread ends here as Error, with an abort notice.
            if(verbose && !_pdaSystemCheckCompleted){
                _systemCheckRunState = CommonData.EnumSystemCheckState.Error;
                NotifyPdaError(
                    EVENT_CHECK_ABORTED,
                    null );
                _needsResumeSpectrumMonitor = true;
                return false;
            }

            // The device is asked to prepare its report. After a 500 ms pause the lines are read
            // and parsed into _systemCheck.Result.
            if(err == 0){
                lock(_pdaDevice){
                    err = _pdaCommand.PrepareSystemCheckReport();
                }
            }
            if(err == 0){
               Thread.Sleep( 500 );

                string[] report;
                err = GetSystemCheckReport( out report );
                if(err == 0)
                    CreateSystemCheckResult( report );
            }

            // The resume is requested whether or not the report was read. A failed prepare or read
            // leaves the state Running, which the check thread then turns into Idle.
            _needsResumeSpectrumMonitor = true;
            return (err == 0);
        }

        /// <summary>
        /// システムチェック結果を作成する
        /// </summary>
        /// <param name="report">検査レポートの文字列(1行１要素)</param>
        private void CreateSystemCheckResult( string[] report )
        {
            // Each report line goes through VPReport.ParseLine_PDA and is sorted by the type it
            // returns. The report-type flags chosen in DoSystemCheck decide which kinds of line
            // are kept.
            CommonData.FlagSystemCheckReportType flags = _systemCheck.ReportType;

            CommonData.SystemCheckResult checkResult =
                new CommonData.SystemCheckResult();
            checkResult.Info.LinkAddress = "-";

            List<CommonData.SystemCheckResultItem> checkItems =
                new List<CommonData.SystemCheckResultItem>();
            CommonData.WavelengthCheckData waveD2 = null;
            CommonData.WavelengthCheckData waveHo = null;
            List<CommonData.WavelengthCheckData> dataNodes =
                new List<CommonData.WavelengthCheckData>();
            List<CommonData.WavelengthCheckItem> d2LamA =
                new List<CommonData.WavelengthCheckItem>();
            List<CommonData.WavelengthCheckItem> d2LamB =
                new List<CommonData.WavelengthCheckItem>();
            List<CommonData.WavelengthCheckItem> hoLamA =
                new List<CommonData.WavelengthCheckItem>();
            List<CommonData.WavelengthCheckItem> hoLamB =
                new List<CommonData.WavelengthCheckItem>();

            List<CommonData.SystemCheckResultLogItem> maintenances =
                new List<CommonData.SystemCheckResultLogItem>();
            List<CommonData.SystemCheckResultLogItem> operations =
                new List<CommonData.SystemCheckResultLogItem>();
            List<CommonData.SystemCheckResultLogItem> errors =
                new List<CommonData.SystemCheckResultLogItem>();
            List<CommonData.SystemCheckResultInfoItem> infos =
                new List<CommonData.SystemCheckResultInfoItem>();

            for(int i = 0; i < report.Length; i++){
                VPReport.VPReportItem item;
                int type = VPReport.ParseLine_PDA( report[i], out item );
                // Types 1, 2 and 3 are check items, kept under WaveCheck, Consume and UnitCheck.
                // Types 4, 6, 7 and 8 fill the header, type 18 is extra info and is always kept, 9
                // to 11 are logs kept under Log, and 12 to 16 are wavelength data kept under
                // Detail. continue skips to the next line, and any other type is ignored.
                switch(type){
                    case 1:     // 検査項目
                        if((flags & CommonData.FlagSystemCheckReportType.WaveCheck) != CommonData.FlagSystemCheckReportType.WaveCheck)
                            continue;

                        CommonData.SystemCheckResultItem checkD2 = new CommonData.SystemCheckResultItem();
                        checkD2.Key = item.Key;
                        checkD2.Name = item.Name;
                        checkD2.DateChecked = item.Date;
                        checkD2.ResultValue = item.Value;
                        checkD2.CriterionValue = item.Criterion;
                        checkD2.Percentage = item.Percentage;
                        checkD2.Result = item.Result;

                        checkItems.Add( checkD2 );
                        break;

                    case 2:     // 検査項目
                        if((flags & CommonData.FlagSystemCheckReportType.Consume) != CommonData.FlagSystemCheckReportType.Consume)
                            continue;

                        CommonData.SystemCheckResultItem checkH2 = new CommonData.SystemCheckResultItem();
                        checkH2.Key = item.Key;
                        checkH2.Name = item.Name;
                        checkH2.DateChecked = item.Date;
                        checkH2.ResultValue = item.Value;
                        checkH2.CriterionValue = item.Criterion;
                        checkH2.Percentage = item.Percentage;
                        checkH2.Result = item.Result;

                        checkItems.Add( checkH2 );
                        break;

                    case 3:     // 検査項目
                        if((flags & CommonData.FlagSystemCheckReportType.UnitCheck) != CommonData.FlagSystemCheckReportType.UnitCheck)
                            continue;

                        CommonData.SystemCheckResultItem checkVslit = new CommonData.SystemCheckResultItem();
                        checkVslit.Key = item.Key;
                        checkVslit.Name = item.Name;
                        checkVslit.DateChecked = item.Date;
                        checkVslit.ResultValue = item.Value;
                        checkVslit.CriterionValue = item.Criterion;
                        checkVslit.Percentage = item.Percentage;
                        checkVslit.Result = item.Result;

                        checkItems.Add( checkVslit );
                        break;

                    case 4:     // 型式
                        checkResult.Info.Model = item.Value;
                        break;

                    case 6:     // 検査日時
                        checkResult.Info.DateChecked = item.Value;
                        break;

                    case 7:     // シリアル番号
                        checkResult.Info.SerialNumber = item.Value;
                        break;

                    case 8:     // ROM バージョン
                        checkResult.Info.ROMVersion = item.Value;
                        break;

                    case 18:    // その他の情報
                        CommonData.SystemCheckResultInfoItem info =
                            new CommonData.SystemCheckResultInfoItem();
                        info.Key = item.Key;
                        info.Name = item.Name;
                        info.Value = item.Value;
                        infos.Add( info );
                        break;

                    case 9:     // メンテナンスログ
                        if((flags & CommonData.FlagSystemCheckReportType.Log) != CommonData.FlagSystemCheckReportType.Log)
                            continue;

                        CommonData.SystemCheckResultLogItem maintLog = new CommonData.SystemCheckResultLogItem();
                        maintLog.Date = item.Date;
                        maintLog.Message = item.Value;
                        maintenances.Add( maintLog );
                        break;

                    case 10:    // 操作ログ
                        if((flags & CommonData.FlagSystemCheckReportType.Log) != CommonData.FlagSystemCheckReportType.Log)
                            continue;

                        CommonData.SystemCheckResultLogItem opeLog = new CommonData.SystemCheckResultLogItem();
                        opeLog.Date = item.Date;
                        opeLog.Message = item.Value;
                        operations.Add( opeLog );
                        break;

                    case 11:    // エラーログ
                        if((flags & CommonData.FlagSystemCheckReportType.Log) != CommonData.FlagSystemCheckReportType.Log)
                            continue;

                        CommonData.SystemCheckResultLogItem errLog = new CommonData.SystemCheckResultLogItem();
                        errLog.Date = item.Date;
                        errLog.Message = item.Value;
                        errors.Add( errLog );
                        break;

                    // The heading adds a result row without values and opens the D2 and Ho
                    // containers. Data lines of types 13 to 16 that come before any heading are
                    // gathered but dropped, because the containers stay null.
                    case 12:    // 波長精度データの見出し
                        if((flags & CommonData.FlagSystemCheckReportType.Detail) != CommonData.FlagSystemCheckReportType.Detail)
                            continue;

                        CommonData.SystemCheckResultItem principal = new CommonData.SystemCheckResultItem();
                        principal.Key = item.Key;
                        principal.Name = item.Name;
                        principal.DateChecked = item.Date;
                        principal.Result = item.Result;
                        checkItems.Add( principal );

                        // 波長精度データ (D2)
                        waveD2 = new CommonData.WavelengthCheckData();
                        waveD2.Title = Resources.VPReport.WaveCheck_DataTitle_D2;
                        waveD2.Unit = Resources.VPReport.WaveCheck_DataUnit;

                        // 波長精度データ (Ho)
                        waveHo = new CommonData.WavelengthCheckData();
                        waveHo.Title = Resources.VPReport.WaveCheck_DataTitle_Ho;
                        waveHo.Unit = Resources.VPReport.WaveCheck_DataUnit_Abs;
                        break;

                    // Types 13 and 14 carry D2 series A and B; types 15 and 16 carry Ho series A
                    // and B.
                    case 13:
                        if((flags & CommonData.FlagSystemCheckReportType.Detail) != CommonData.FlagSystemCheckReportType.Detail)
                            continue;

                        CommonData.WavelengthCheckItem lamA = new CommonData.WavelengthCheckItem();
                        lamA.Name = item.Name;
                        lamA.ResultValue = item.Value;
                        d2LamA.Add( lamA );
                        break;

                    case 14:
                        if((flags & CommonData.FlagSystemCheckReportType.Detail) != CommonData.FlagSystemCheckReportType.Detail)
                            continue;

                        CommonData.WavelengthCheckItem lamB = new CommonData.WavelengthCheckItem();
                        lamB.Name = item.Name;
                        lamB.ResultValue = item.Value;
                        d2LamB.Add( lamB );
                        break;

                    case 15:
                        if((flags & CommonData.FlagSystemCheckReportType.Detail) != CommonData.FlagSystemCheckReportType.Detail)
                            continue;

                        CommonData.WavelengthCheckItem absLamA = new CommonData.WavelengthCheckItem();
                        absLamA.Name = item.Name;
                        absLamA.ResultValue = item.Value;
                        hoLamA.Add( absLamA );
                        break;

                    case 16:
                        if((flags & CommonData.FlagSystemCheckReportType.Detail) != CommonData.FlagSystemCheckReportType.Detail)
                            continue;

                        CommonData.WavelengthCheckItem absLamB = new CommonData.WavelengthCheckItem();
                        absLamB.Name = item.Name;
                        absLamB.ResultValue = item.Value;
                        hoLamB.Add( absLamB );
                        break;
                }
            }

            checkResult.CheckItems = checkItems.ToArray();

            // 波長精度 (D2)
            if(waveD2 != null){
                // A container is kept only if one of its series has values. Bars come from
                // separate GetGraphBar calls for A and for B, and B is then appended after A; for
                // example, 3 A values and 2 B values give 5 items.
                if(d2LamA.Count > 0 || d2LamB.Count > 0){
                    List<string> barA = new List<string>();
                    List<string> barB = new List<string>();
                    foreach(
                        CommonData.WavelengthCheckItem lamA in
                        d2LamA)
                    {
                        barA.Add( lamA.ResultValue );
                    }
                    foreach(
                        CommonData.WavelengthCheckItem lamB in
                        d2LamB)
                    {
                        barB.Add( lamB.ResultValue );
                    }
                    List<string> graphA = VPReport.GetGraphBar( barA );
                    List<string> graphB = VPReport.GetGraphBar( barB );
                    // GetGraphBar must return at least one entry per value, or the index here
                    // throws.
                    for(int i = 0; i < d2LamA.Count; i++)
                        d2LamA[i].Graph = graphA[i];
                    for(int i = 0; i < d2LamB.Count; i++)
                        d2LamB[i].Graph = graphB[i];

                    d2LamA.AddRange( d2LamB );
                    waveD2.WavelengthCheckItems = d2LamA.ToArray();
                    dataNodes.Add( waveD2 );
                }
            }

            // 波長精度 (Ho)
            if(waveHo != null){
                if(hoLamA.Count > 0 || hoLamB.Count > 0){
                    List<string> barA = new List<string>();
                    List<string> barB = new List<string>();
                    foreach(
                        CommonData.WavelengthCheckItem lamA in
                        hoLamA)
                    {
                        barA.Add( lamA.ResultValue );
                    }
                    foreach(
                        CommonData.WavelengthCheckItem lamB in
                        hoLamB)
                    {
                        barB.Add( lamB.ResultValue );
                    }

                    List<string> graphA = VPReport.GetGraphBar( barA );
                    List<string> graphB = VPReport.GetGraphBar( barB );
                    for(int i = 0; i < hoLamA.Count; i++)
                        hoLamA[i].Graph = graphA[i];
                    for(int i = 0; i < hoLamB.Count; i++)
                        hoLamB[i].Graph = graphB[i];

                    hoLamA.AddRange( hoLamB );
                    waveHo.WavelengthCheckItems = hoLamA.ToArray();
                    dataNodes.Add( waveHo );
                }
            }

            // The wavelength list is always set, possibly empty, while each log is set only when
            // it has entries.
            checkResult.WavelengthCheckDataList = dataNodes.ToArray();

            if(maintenances.Count > 0){
                checkResult.MaintenanceLog = maintenances.ToArray();
            }

            if(operations.Count > 0){
                checkResult.OperationLog = operations.ToArray();
            }

            if(errors.Count > 0){
                checkResult.ErrorLog = errors.ToArray();
            }

            checkResult.Info.UnitID = string.Empty;

            // The stored result is read by CreateSystemCheckReport and, in Idle, by
            // GetSystemCheckResult.
            _systemCheck.Result = checkResult;
        }

        /// <summary>
        /// システムチェックを中止する
        /// </summary>
        private void AbortSystemCheck()
        {
            // TerminateSystemCheck and error notices during a check call this. The cancel event
            // stays set if the check thread is not waiting, and is drained before the next start.
            _systemCheckRunState = CommonData.EnumSystemCheckState.Error;
            _systemCheckCancelEvent.Set();
        }

        /// <summary>
        /// システムチェックを初期化する
        /// </summary>
        private void InitializeSystemCheck()
        {
            _systemCheckRunState = CommonData.EnumSystemCheckState.Idle;
        }

        /// <summary>
        /// システムチェックを終了する
        /// </summary>
        private void TerminateSystemCheck()
        {
            if(IsSystemCheckRunning){
                AbortSystemCheck();
            }
        }

        /// <summary>
        /// システムチェックレポートの作成
        /// </summary>
        private void CreateSystemCheckReport()
        {
            // 結果
            CommonData.SystemCheckReportData report = new CommonData.SystemCheckReportData();

            // 結果のメンバ
            List<CommonData.SystemCheckResult > verboseResults =
                new List<CommonData.SystemCheckResult >();

            // The summary passes unless VPReport.IsFailResult judges any check item of the stored
            // result failed. With no stored result, it passes with an empty date and no detail.
            bool pass = true;
            string dateChecked = string.Empty;

            // 検査結果
            CommonData.SystemCheckResult r = _systemCheck.Result;
            if(r != null){
                if(!string.IsNullOrEmpty( r.Info.DateChecked )){
                    dateChecked = r.Info.DateChecked;
                }

                foreach(CommonData.SystemCheckResultItem item in r.CheckItems){
                    if(VPReport.IsFailResult( item.Result )){
                        pass = false;
                    }
                }
                verboseResults.Add(r);
            }

            // サマリー
            report.CheckSummary.SystemName = _pdaServerInfo.ServerName;
            // The system name comes from the server info created at connect.
            report.CheckSummary.DateChecked = dateChecked;
            report.CheckSummary.Result =
                pass ? CommonData.SystemCheckSummary.RESULT_PASS :
                    CommonData.SystemCheckSummary.RESULT_FAIL;

            // 個別
            report.CheckResults = verboseResults.ToArray();

            _systemCheck.Report = report;

            // ステータス欄にセットする
            _systemCheckLastResult = report.CheckSummary.Result;
            // LastResult and LastDateChecked keep these values until the next check that reaches
            // this point.
            _systemCheckLastDateChecked = report.CheckSummary.DateChecked;
        }

        /// <summary>
        /// システムチェック状態 プロパティ
        /// </summary>
        internal CommonData.EnumSystemCheckState SystemCheckRunState
        {
            get
            {
                // A disconnected instance always reports Idle, while GetSystemCheckResult and
                // GetSystemCheckReport test the raw state instead.
                if(!Connected){
                    return CommonData.EnumSystemCheckState.Idle;
                }
                return _systemCheckRunState;
            }
        }

        /// <summary>
        /// システムチェックの最終結果 プロパティ
        /// </summary>
        internal string SystemCheckLastResult
        {
            get
            {
                return _systemCheckLastResult;
            }
        }

        /// <summary>
        /// システムチェックの最終確認日時 プロパティ
        /// </summary>
        internal string SystemCheckLastDateChecked
        {
            get
            {
                return _systemCheckLastDateChecked;
            }
        }

        /// <summary>
        /// システムチェックレポートを取得する
        /// </summary>
        /// <returns>システムチェックレポート</returns>
        internal CommonData.SystemCheckReportData GetSystemCheckReport()
        {
            // As with GetSystemCheckResult, the report is handed out only in Idle.
            if(_systemCheckRunState == CommonData.EnumSystemCheckState.Idle){
                return _systemCheck.Report;
            }
            else{
                return null;
            }
        }

        /// <summary>
        /// VP レポートの見込み経過時間情報を取得する
        /// </summary>
        /// <returns> 進捗情報</returns>
        internal CommonData.SystemCheckTimeTable GetSystemCheckTimeTable()
        {
            // The component list is wrapped in a new table and cloned while a check runs;
            // otherwise the method returns null.
            if(IsSystemCheckRunning){
                return (CommonData.SystemCheckTimeTable)
                    new CommonData.SystemCheckTimeTable() {
                        Components = _systemCheck.CheckComponents,
                    }.Clone();
            }
            else{
                return null;
            }
        }

        /// <summary>
        /// PDA システムチェック スレッド
        /// </summary>
        private Thread _pdaSystemCheckThread;

        /// <summary>
        /// PDA システムチェック 開始イベント
        /// </summary>
        private AutoResetEvent _pdaSystemCheckStartEvent;

        /// <summary>
        /// PDA システムチェック 取消イベント
        /// </summary>
        private AutoResetEvent _pdaSystemCheckCancelEvent;

        /// <summary>
        /// PDA システムチェック動作中
        /// </summary>
        private bool _pdaSystemCheckRunning;

        /// <summary>
        /// PDA システムチェックが完了した
        /// </summary>
        private bool _pdaSystemCheckCompleted;

        /// <summary>
        /// PDA の検査スレッド処理
        /// </summary>
        private void PdaSystemCheckThreadProc()
        {
            // Follows the same pattern as the check thread: a leftover cancel is drained first,
            // and a start runs the whole self-test.
            WaitHandle[] handles = new WaitHandle[] {
                _pdaSystemCheckCancelEvent,    // 1回目, 0
                _pdaSystemCheckStartEvent,     // 繰り返し, 1
            };

            while(true)
            {
                int which;
                try{
                    which = WaitHandle.WaitAny( handles );
                }
                catch(Exception){
                    break;
                }

                if(which == 1)
                {
                    // Completed is cleared before running is set, so GetVPReport never sees an old
                    // true while this test runs.
                    _pdaSystemCheckCompleted = false;
                    _pdaSystemCheckRunning = true;
                    
                    _pdaSystemCheckCompleted = DoPdaSystemCheck();
                    
                    // Running is cleared only after the result is stored, so GetVPReport reads the
                    // final completed value once it sees the flag drop.
                    _pdaSystemCheckRunning = false;
                }
                else if(which == 0){
                    continue;
                }
            }
        }

        /// <summary>
        /// PDA の検査を実行する
        /// </summary>
        /// <returns>成功の場合は true</returns>
        private bool DoPdaSystemCheck()
        {
            // The current method is read first so it can be written back at the end; if this read
            // fails, no test runs.
            int err = 0;
            PdaMethod_M20A method;

            lock(_pdaDevice){
                err = _pdaCommand.GetMethod( out method );
            }
            if(err != 0){
                return false;
            }

            // 波長精度検査 (スリット 1nm)
            bool aborted = false;

            // Tests run in a fixed order, each only if no earlier one failed or was cancelled:
            // wavelength at 1 nm, energy type 1, wavelength at 2 nm, energy type 3, variable slit,
            // energy type 2, energy type 4.
            if(!DoWavelengthTest( 0 )){
                aborted = true;
            }

            // The cancel event auto-resets, so the first poll that sees it consumes it. A test
            // that consumed it returns false, and that is how the abort reaches this level.
            if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                aborted = true;
            }

            if(!aborted){
                // ランプエネルギー検査
                if(!DoLampEnergyTest( 1 )){
                    aborted = true;
                }
                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    aborted = true;
                }
            }

            if(!aborted){
                // 波長精度検査 (スリット 2nm)
                if(!DoWavelengthTest( 1 )){
                    aborted = true;
                }
                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    aborted = true;
                }
            }

            if(!aborted){
                // ランプエネルギー検査
                if(!DoLampEnergyTest( 3 )){
                    aborted = true;
                }
                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    aborted = true;
                }
            }

            if(!aborted){
                // 可変スリット検査
                if(!DoSlitTest()){
                    aborted = true;
                }
                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    aborted = true;
                }
            }

            if(!aborted){
                // ランプエネルギー検査
                if(!DoLampEnergyTest( 2 )){
                    aborted = true;
                }
                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    aborted = true;
                }
            }

            if(!aborted){
                // ランプエネルギー検査
                if(!DoLampEnergyTest( 4 )){
                    aborted = true;
                }
                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    aborted = true;
                }
            }

            // メソッドを戻す
            lock(_pdaDevice){
                // The saved method is written back whether the tests passed, failed or were
                // cancelled; the result of this write is not checked.
                _pdaCommand.SetMethod( method );
            }

            return (!aborted);
        }

        /// <summary>
        /// 波長精度検査
        /// </summary>
        /// <param name="slit">0: 1nm, 1: 2nm</param>
        /// <returns>成功の場合は true</returns>
        private bool DoWavelengthTest(int slit)
        {
            int err = 0;
            PdaMethod_M20A meth;

            // Slit 0 switches to lamp 1 at slit width 1 and runs checks 1 to 4. Any other value
            // switches to lamp 1 at slit width 2 and runs check 5 only.
            if(slit == 0){
                lock(_pdaDevice){
                    err = _pdaCommand.GetMethod( out meth );
                }
                if(err == 0){
                    meth.LampSwitch = 1;
                    meth.SlitWidth = 1;
                    err = _pdaCommand.SetMethod( meth );
                }

                if(err == 0){
                    // 変更が反映されるまで少し待つ
                    Thread.Sleep( _monitorCycle );
                    // IsReadyForMeasure reads cached status, so this loop ends only when the
                    // monitor thread's refreshed status shows no command and a free option.
                    while(true){
                        if(IsReadyForMeasure)
                            break;
                        Thread.Sleep( 100 );
                    }
                }

                if(err == 0){
                    err = PdaWavelengthCheck( 1 );
                }

                // A cancel between checks returns false at once and skips the remaining checks.
                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    return false;
                }

                if(err == 0){
                    err = PdaWavelengthCheck( 2 );
                }

                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    return false;
                }

                if(err == 0){
                    err = PdaWavelengthCheck( 3 );
                }

                if(_pdaSystemCheckCancelEvent.WaitOne(0, false)){
                    return false;
                }

                if(err == 0){
                    err = PdaWavelengthCheck( 4 );
                }
            }
            else{
                lock(_pdaDevice){
                    err = _pdaCommand.GetMethod( out meth );
                }
                if(err == 0){
                    meth.LampSwitch = 1;
                    meth.SlitWidth = 2;
                    err = _pdaCommand.SetMethod( meth );
                }

                if(err == 0){
                    // 変更が反映されるまで少し待つ
                    Thread.Sleep( _monitorCycle );
                    while(true){
                        if(IsReadyForMeasure)
                            break;
                        Thread.Sleep( 100 );
                    }
                }

                if(err == 0){
                    err = PdaWavelengthCheck( 5 );
                }
            }

            return (err == 0);
        }

        /// <summary>
        /// エネルギー検査
        /// </summary>
        /// <param name="type">検査種別 (1-4)</param>
        /// <returns>成功の場合は true</returns>
        private bool DoLampEnergyTest(int type)
        {
            int err = 0;

            err = PdaLampEnergyCheck( type );

            return (err == 0);
        }

        /// <summary>
        /// 可変スリット検査
        /// </summary>
        /// <returns>成功の場合は true</returns>
        private bool DoSlitTest()
        {
            int err = 0;

            err = PdaVariableSlitCheck();

            return (err == 0);
        }

        /// <summary>
        /// 波長精度検査の判定を行い、結果をデバイスに設定する
        /// </summary>
        /// <param name="type">検査種別 (1-5)</param>
        /// <returns> エラーコード</returns>
        private int PdaWavelengthCheck(int type)
        {
            int result = 0;
            PdaEleToWaveTable pEle = null;

            // Checks 1 to 4 use element table 0 and check 5 uses table 1. Any other type returns
            // the invalid-argument code before measuring.
            switch(type){
                case 1:
                    pEle = _elementTable0;
                    break;

                case 2:
                    pEle = _elementTable0;
                    break;

                case 3:
                    pEle = _elementTable0;
                    break;

                case 4:
                    pEle = _elementTable0;
                    break;

                case 5:
                    pEle = _elementTable1;
                    break;

                default:
                    return ERR_INVALID_ARGUMENT;
            }

            // スペクトル取得
            int[] measuredSample = new int[WAVELENGTH_ELEMENT_MAX];
            // Checks 3 and 4 measure absorbance; checks 1, 2 and 5 measure energy.
            if((type == 3) || (type == 4)){
                result = SingleMeasureAbsorbance( measuredSample );
            }
            else{
                result = SingleMeasureEnergy( measuredSample );
            }
            if(result != 0)
                return result;

            // 判定計算
            PdaWavelengthCheckResult r;
            // The judgement and the send each return at the first nonzero code, so the device gets
            // a result only for a judged measurement.
            result = PDASysChk.JudgeWavelengthAccuracy(
                type,
                measuredSample,
                pEle,
                out r
                );
            if(result != 0)
                return result;

            // 波長精度検査結果をデバイスに設定
            lock(_pdaDevice){
                result = _pdaCommand.SetWavelengthCheckResult( r );
            }

            return result;
        }

        /// <summary>
        /// エネルギー測定
        /// </summary>
        /// <param name="measuredSample">エネルギー測定値 return value</param>
        /// <returns> エラーコード</returns>
        private int SingleMeasureEnergy(
            int[] measuredSample
            )
        {
            double[] energy = new double[WAVELENGTH_ELEMENT_MAX];

            int result = MeasureEnergy( energy );
            if(result != 0)
                return result;

            for(int i = 0; i < WAVELENGTH_ELEMENT_MAX; i++)
            {
                // Adding 0.5 before the cast rounds non-negative values half up: 12.5 becomes 13
                // and 12.4 becomes 12. Small negatives such as -0.7 truncate toward zero and give
                // 0.
                measuredSample[i] = (int)(energy[i] + 0.5);
            }

            return result;
        }

        /// <summary>
        /// シングル測定
        /// </summary>
        /// <param name="measuredSample">測定値 return value(フィルタ入り吸光度)</param>
        /// <returns> エラーコード</returns>
        private int SingleMeasureAbsorbance(
            int[] measuredSample
            )
        {
            double[] sample = new double[WAVELENGTH_ELEMENT_MAX];

            // The sample is measured with shutter state 0, then the filter with shutter state 2;
            // either failure returns its code without computing anything.
            int result = MeasureSample( sample );
            if(result != 0)
                return result;

            double[] filter = new double[WAVELENGTH_ELEMENT_MAX];
            result = MeasureFilter( filter );
            if(result != 0)
                return result;

            // 吸光度出力
            for(int i = 0; i < WAVELENGTH_ELEMENT_MAX; i++)
            {
                // Each element is the filter value minus the sample value, divided by 1000 and
                // rounded. For example, filter 25400 and sample 12000 give 13.4, stored as 13.
                measuredSample[i] = (int)(((filter[i] - sample[i]) / 1000) + 0.5);
            }

            return result;
        }

        /// <summary>
        /// 測定が可能か
        /// </summary>
        private bool IsReadyForMeasure
        {
            get{
                // コマンド実行中ではない
                if(_pdaStatus.ExecCommand1 != 0)
                    return false;

                // オプション その他の理由で使えない
                if(IsOptBusy)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// エネルギー測定
        /// </summary>
        /// <param name="data">波長スロット毎のエネルギー値</param>
        /// <returns> 成功の場合は０</returns>
        private int MeasureEnergy(
            double[]    data
            )
        {
            int err = 0;

            // Each device step is followed by a one-second pause and a wait for readiness before
            // the next exchange, and the loops end only when the monitor thread's status shows
            // ready.
            System.Threading.Thread.Sleep( 1000 );

            // 測定が可能になるまでループする
            while(true){
                if(IsReadyForMeasure)
                    break;
                System.Threading.Thread.Sleep( 100 );
            }

            // ダーク測定
            lock(_pdaDevice){
               // The dark spectrum is taken first and later subtracted from the single spectrum.
               err = _pdaCommand.MeasureDarkSpectrum();
            }
            if(err != 0)
                return err;

            System.Threading.Thread.Sleep( 1000 );

            // 測定が可能になるまでループする
            while(true){
                if(IsReadyForMeasure)
                    break;
                System.Threading.Thread.Sleep( 100 );
            }

            // ダークスペクトル回収
            PdaSpectrum pdaDark = new PdaSpectrum();
            lock(_pdaDevice){
                err = _pdaCommand.GetDarkSpectrum( pdaDark );
            }
            if(err != 0)
                return err;

            lock(_pdaDevice){
                // Shutter state 0 is set before the energy measurement and set again after the
                // result is computed.
                err = _pdaCommand.SetFilterShutterState( 0 );
            }
            if(err != 0)
                return err;

            // エネルギー測定
            lock(_pdaDevice){
                err = _pdaCommand.MeasureEnergySpectrum();
            }
            if(err != 0)
                return err;

            System.Threading.Thread.Sleep( 1000 );

            // 測定が可能になるまでループする
            while(true){
                if(IsReadyForMeasure)
                    break;
                System.Threading.Thread.Sleep( 100 );
            }

            // シングルスペクトル回収
            PdaSpectrum pdaSingle = new PdaSpectrum();
            lock(_pdaDevice){
                err = _pdaCommand.GetSingleSpectrum( pdaSingle );
            }
            if(err != 0)
                return err;

            // (Single)－(Dark)からエネルギー波形算出
            for(int i = 0; i < WAVELENGTH_ELEMENT_MAX; i++){
                // Energy per element is ENERGY_SCALE times (single minus dark). For example,
                // single 1000 and dark 200 give 800 × ENERGY_SCALE, about 122.07.
                data[i] = ENERGY_SCALE * (pdaSingle.Data[i] - pdaDark.Data[i]);
            }

            lock(_pdaDevice){
                // On success, the method returns the code of this final shutter reset.
                err = _pdaCommand.SetFilterShutterState( 0 );
            }

            return err;
        }

        /// <summary>
        /// 吸光度測定
        /// </summary>
        /// <param name="data">波長スロット毎の吸光度値</param>
        /// <param name="filter">フィルタ選択</param>
        /// <returns> 成功の場合は０</returns>
        private int MeasureSample(
            double[]    data,
            int         filter = 0
            )
        {
            // There is no pause before the dark measurement here. filter selects the shutter state
            // used during the absorbance measurement, and shutter 0 is restored at the end.
            int err = 0;

            //	ダーク測定実行
            lock(_pdaDevice){
                err = _pdaCommand.MeasureDarkSpectrum();		// スペクトル測定
            }
            if(err != 0)
                return err;

            System.Threading.Thread.Sleep( 1000 );

            // 測定が可能になるまでループする
            while(true){
                if(IsReadyForMeasure)
                    break;
                System.Threading.Thread.Sleep( 100 );
            }

            // 測定に入る前のスペクトルを記憶する。
            PdaSpectrum spec = new PdaSpectrum();
            lock(_pdaDevice){
                err = _pdaCommand.GetDarkSpectrum( spec );			// スペクトル回収
            }
            if(err != 0)
                return err;

            lock(_pdaDevice){
                err = _pdaCommand.SetFilterShutterState( filter );
            }
            if(err != 0)
                return err;

            lock(_pdaDevice){
                err = _pdaCommand.MeasureAbsorbanceSpectrum();	// 吸光度スペクトル測定
            }
            if(err != 0)
                return err;

            System.Threading.Thread.Sleep( 1000 );

            // 測定が可能になるまでループする
            while(true){
                if(IsReadyForMeasure)
                    break;
                System.Threading.Thread.Sleep( 100 );
            }

            PdaSpectrum single = new PdaSpectrum();
            lock(_pdaDevice){
                err = _pdaCommand.GetSingleSpectrum( single );		// スペクトル回収
            }
            if(err != 0)
                return err;

            // 結果セット
            for(int i = 0; i < WAVELENGTH_ELEMENT_MAX; i++){
                // Only the single spectrum goes to the output.
                data[i] = single.Data[i];
            }

            lock(_pdaDevice){
                err = _pdaCommand.SetFilterShutterState( 0 );
            }

            return err;
        }

        /// <summary>
        /// 吸光度測定(filter)
        /// </summary>
        /// <param name="data">波長スロット毎の吸光度値</param>
        /// <returns> 成功の場合は０</returns>
        private int MeasureFilter(
            double[]    data
            )
        {
            // Runs the same sequence as MeasureSample with shutter state 2.
            return MeasureSample( data, 2 );
        }

        /// <summary>
        /// ランプエネルギー検査の判定処理を行い、結果をデバイスに設定する
        /// </summary>
        /// <param name="type">1-4: ランプとスリット幅の組合せ</param>
        /// <returns> エラーコード</returns>
        private int PdaLampEnergyCheck(
            int type
            )
        {
			int t, slit;
            PdaEleToWaveTable pEle;
            
			// type selects lamp, slit and table: 1 is lamp 1 at slit 1 and 2 is lamp 2 at slit 1,
			// both with table 0; 3 is lamp 1 at slit 2 and 4 is lamp 2 at slit 2, both with table
			// 1. Other types return the invalid-argument code.
			switch(type){
                case 1:
                    t = 1;
                    slit = 1;
                    pEle = _elementTable0;
                    break;

                case 2:
                    t = 2;
                    slit = 1;
                    pEle = _elementTable0;
                    break;

                case 3:
                    t = 1;
                    slit = 2;
                    pEle = _elementTable1;
                    break;

                case 4:
                    t = 2;
                    slit = 2;
                    pEle = _elementTable1;
                    break;

                default:
                    return ERR_INVALID_ARGUMENT;
            }

            int err = 0;
            PdaMethod_M20A meth;

            // The method is switched first; the wait for readiness happens inside MeasureEnergy
            // rather than here.
            lock(_pdaDevice){
                err = _pdaCommand.GetMethod( out meth );
            }
            if(err == 0){
                meth.LampSwitch = t;
                meth.SlitWidth = slit;
                err = _pdaCommand.SetMethod( meth );
            }
            if(err != 0)
                return err;
            
			// エネルギー取得
			int[] measuredSample = new int[WAVELENGTH_ELEMENT_MAX];
            err = SingleMeasureEnergy( measuredSample );
            if(err != 0)
                return err;

			// 判定処理
            PdaLampEnergyCheckResult r;
            // The minimum energies from ChkPar passed here are the same values sent to the device
            // as thresholds 3 and 4 at connect.
            err = PDASysChk.JudgeLampEnergy(
                type,
                measuredSample,
                pEle,
                _systemCheckParameter.MinimumD2LampEnergy,
                _systemCheckParameter.MinimumWLampEnergy,
                out r ); 
            if(err != 0)
                return err;

            // エネルギー検査結果をデバイスへ送信
            lock(_pdaDevice){
                err = _pdaCommand.SetLampEnergyCheckResult( r );
            }

            return err;
        }

        /// <summary>
        /// 可変スリット検査の判定処理を行い、結果をデバイスに送信する
        /// </summary>
        /// <returns> 成功の場合は０</returns>
        private int PdaVariableSlitCheck()
        {
            int err = 0;
            PdaMethod_M20A meth;

            // Measures lamp 1 energy at slit 1 and then at slit 2. For each slit, that slit's
            // exposure time is set to 20 for the measurement and restored afterwards.
            lock(_pdaDevice){
                err = _pdaCommand.GetMethod( out meth );
            }
            if(err == 0){
                meth.LampSwitch = 1;
                meth.SlitWidth = 1;
                err = _pdaCommand.SetMethod( meth );
            }
            if(err != 0)
                return err;

            // スリット 1nm の露光時間を設定
            int prevExposureTime;
            // The previous exposure time is saved so it can be restored after the measurement.
            err = SetD2ExposureTime( 0, 20, out prevExposureTime );
            if(err != 0)
                return err;

            System.Threading.Thread.Sleep( 600 );

            // スリット 1nm の測定
            int[] measuredSample = new int[WAVELENGTH_ELEMENT_MAX];
            err = SingleMeasureEnergy( measuredSample );
            // The exposure time is restored even when the measurement failed, and a 600 ms pause
            // follows a successful restore. A failed restore doesn't change the returned code.
            int ret = SetD2ExposureTime( 0, prevExposureTime );
            if(ret == 0){
                System.Threading.Thread.Sleep( 600 );
            }
            if(err != 0)
                return err;

            if(err == 0){
                meth.SlitWidth = 2;
                err = _pdaCommand.SetMethod( meth );
            }
            if(err != 0)
                return err;

            err = SetD2ExposureTime( 1, 20, out prevExposureTime );
            if(err != 0)
                return err;

            System.Threading.Thread.Sleep( 600 );

            // スリット 2nm の測定
            int[] measuredSample2 = new int[WAVELENGTH_ELEMENT_MAX];
            err = SingleMeasureEnergy( measuredSample2 );
            ret = SetD2ExposureTime( 1, prevExposureTime );
            if(ret == 0){
                System.Threading.Thread.Sleep( 600 );
            }
            if(err != 0)
                return err;

            int r;
            // Both spectra are judged together: the slit 1 spectrum with table 0 and the slit 2
            // spectrum with table 1.
            err = PDASysChk.JudgeVariableSlit(
                measuredSample,
                _elementTable0,
                measuredSample2,
                _elementTable1,
                out r );
            if(err != 0)
                return err;

            // 可変スリット検査結果をデバイスに設定
            lock(_pdaDevice){
                err = _pdaCommand.SetVariableSlitCheckResult( r );
            }

            return err;
        }

        /// <summary>
        /// 指定したスリット幅の露光時間を設定する。設定前の露光時間を返す
        /// </summary>
        /// <param name="slit">0:1nm, 1:2nm</param>
        /// <param name="exposureTime">露光時間 (20-100 ms)</param>
        /// <param name="prevExposureTime">設定前露光時間</param>
        /// <returns>成功の場合は０</returns>
        private int SetD2ExposureTime(
                    int slit,
                int exposureTime,
                out int prevExposureTime
            )
        {
            // prevExposureTime stays 0 unless both the read and the write succeed.
            prevExposureTime = 0;

            int err = 0;
            int prevTime;
            lock(_pdaDevice){
                err = _pdaCommand.GetD2ExposureTime( slit, out prevTime );
            }
            if(err != 0)
                return err;
            
            lock(_pdaDevice){
                err = _pdaCommand.SetD2ExposureTime( slit, exposureTime );
            }
            if(err != 0)
                return err;
            
            prevExposureTime = prevTime;

            return err;
        }

        /// <summary>
        /// 指定したスリット幅の露光時間を設定する。
        /// </summary>
        /// <param name="slit">0:1nm, 1:2nm</param>
        /// <param name="exposureTime">露光時間 (20-100 ms)</param>
        /// <returns>成功の場合は０</returns>
        private int SetD2ExposureTime(
                    int slit,
                    int exposureTime
            )
        {
            int err = 0;

            lock(_pdaDevice){
                err = _pdaCommand.SetD2ExposureTime( slit, exposureTime );
            }

            return err;
        }

        /// <summary>
        /// メソッドの設定後待機時間を見る
        /// </summary>
        /// <returns>残りの待機時間 (ms), 待機不要の場合は負の値</returns>
        private int CheckWaitMethod()
        {
            // Returns the time left in the 800 ms window after the last successful write, or -1
            // once the window has passed. For example, stamp 10000 and now 10300 give 500, while
            // now 11000 clears the stamp and gives -1.
            if(_waitMethod >= 0){
                int currentTime = Environment.TickCount & Int32.MaxValue;
                int diff =
                    (currentTime >= _waitMethod) ?
                    (currentTime - _waitMethod) :
                    (Int32.MaxValue - _waitMethod + currentTime);
                if(diff < 800){
                    return 800 - diff;
                }
                else{
                    // 完了
                    _waitMethod = -1;
                }
            }

            return _waitMethod;
        }

        /// <summary>
        /// CBM 固有： ラン時停止時間セット
        /// </summary>
        public new int CBMStopTime
        {
            set{
                // GetStopTime uses this value for a run when the manual stop time is negative.
                if(_cbmStopTime == value)
                    return;

                _cbmStopTime = value;
            }
            get{
                return _cbmStopTime;
            }
        }

        /// <summary>
        /// システムチェック情報
        /// </summary>
        private class CbmSystemCheck: ICbmSystemCheck
        {
            private PdaConnection_M20A _parent;

            /// <summary>
            /// システムチェックモード
            /// 実行・停止ボタン操作前にセットしておく。
            /// </summary>
            public CommonData.EnumSystemCheckMode Mode {get;set;}

            /// <summary>
            /// システムチェック表示種別
            /// 実行・停止ボタン操作前にセットしておく。
            /// </summary>
            public CommonData.FlagSystemCheckReportType ReportType {get;set;}

            /// <summary>
            /// システムチェックレポート
            /// ボタン操作で結果が得られた段階で詳細情報を結果域に格納しておく。
            /// </summary>
            public CommonData.SystemCheckReportData Report {get;set;}

            /// <summary>
            /// システムチェック結果
            /// 計測対象の装置が判断した結果を記録する
            /// </summary>
            public CommonData.SystemCheckResult Result {get;set;}

            /// <summary>
            /// システムチェック進捗情報
            /// </summary>
            public CommonData.SystemCheckComponent[] CheckComponents {get;set;}

            /// <summary>
            /// 現在のステップ番号
            /// </summary>
            public int CurrentIndex {get;set;}

            /// <summary>
            /// 現在のステップ開始時間
            /// </summary>
            public int CurrentStartTime {get;set;}

            /// <summary>
            /// 標準コンストラクタ
            /// メンバを初期化する。
            /// </summary>
            public CbmSystemCheck( PdaConnection_M20A parent )
            {
                // Defaults to a normal check that shows only wavelength checks; DoSystemCheck
                // overwrites mode and report type on every start.
                _parent = parent;
                Mode = CommonData.EnumSystemCheckMode.Check;
                ReportType = CommonData.FlagSystemCheckReportType.WaveCheck;
                Result = null;
                CheckComponents = null;
                CurrentIndex = 0;
                CurrentStartTime = 0;
            }

            /// <summary>
            /// システムチェック状態プロパティ
            /// </summary>
            public new CommonData.EnumSystemCheckState State
            {
                get{
                    // State, LastResult and LastDateChecked all read through the parent, so they
                    // follow its connection state.
                    return _parent.SystemCheckRunState;
                }
            }

            /// <summary>
            /// 最終システムチェック結果プロパティ
            /// </summary>
            public new string LastResult
            {
                get{
                    return _parent.SystemCheckLastResult;
                }
            }

            /// <summary>
            /// システムチェック実施日プロパティ
            /// </summary>
            public new string LastDateChecked
            {
                get{
                    return _parent.SystemCheckLastDateChecked;
                }
            }

            /// <summary>
            /// システムチェック実行命令
            /// </summary>
            /// <returns>結果</returns>
            public new bool DoSystemCheck(
                CommonData.EnumSystemCheckMode mode,
                CommonData.FlagSystemCheckReportType reportType )
            {
                return _parent.DoSystemCheck( mode, reportType );
            }

            /// <summary>
            /// システムチェック中止命令
            /// </summary>
            public new void CancelSystemCheck()
            {
                _parent.CancelSystemCheck();
            }

            /// <summary>
            /// システムチェックレポート取得命令
            /// </summary>
            public new CommonData.SystemCheckReportData GetResult()
            {
                return _parent.GetSystemCheckReport();
            }

            /// <summary>
            /// システムチェック見込み経過時間取得命令
            /// </summary>
            public new CommonData.SystemCheckTimeTable GetTimeTable()
            {
                return _parent.GetSystemCheckTimeTable();
            }

            /// <summary>
            /// システムチェック進捗情報取得命令
            /// </summary>
            public new CommonData.SystemCheckProgress GetProgress()
            {
                return _parent.GetSystemCheckProgress();
            }
        }

        /// <summary>
        /// システムチェック用定数値を通知する
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int DownloadChkPar()
        {
            // Sends thresholds 1 to 4 in order: the D2 and W lamp change intervals, then the
            // minimum D2 and W energies, and the first failure stops the rest. Each value is cast
            // to uint, so a negative value wraps, for example -1 becomes 4294967295.
            int err = 0;

            lock(
                _pdaDevice ){
                err = _pdaCommand.SetSystemCheckThreshold(
                    1, (uint)_systemCheckParameter.D2LampChangeInterval );
            }
            if(err == 0){
                lock(
                    _pdaDevice ){
                    err = _pdaCommand.SetSystemCheckThreshold(
                        2, (uint)_systemCheckParameter.WLampChangeInterval );
                }
            }
            if(err == 0){
                lock(
                    _pdaDevice ){
                    err = _pdaCommand.SetSystemCheckThreshold(
                        3, (uint)_systemCheckParameter.MinimumD2LampEnergy );
                }
            }
            if(err == 0){
                lock(_pdaDevice){
                    err = _pdaCommand.SetSystemCheckThreshold(
                        4, (uint)_systemCheckParameter.MinimumWLampEnergy );
                }
            }

            return err;
        }

        /// <summary>
        /// モニタスレッド開始
        /// </summary>
        private void StartStatusMonitor()
        {
            // New events are created on every start, so each connect begins with unsignaled
            // events.
            _stopMonitorThreadEvent = new AutoResetEvent( false );
            _monitorTimerEvent = new AutoResetEvent( false );

            _monitorThread =
                new Thread( new ThreadStart( MonitorThreadProc ) );
            _monitorThread.IsBackground = true;
            _monitorThread.Start();
        }

        /// <summary>
        /// モニタースレッド停止
        /// </summary>
        private void StopStatusMonitor()
        {
            // Signals the loop, waits up to one second and then aborts the thread. Exceptions are
            // ignored and the field is cleared, so a second call does nothing.
            if(_monitorThread != null){
                _stopMonitorThreadEvent.Set();
                try{
                    if(!_monitorThread.Join( 1000 )){
                        _monitorThread.Abort();
                    }
                }
                catch(Exception){
                }
                _monitorThread = null;
            }
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread and only wakes the monitor loop.
            _monitorTimerEvent.Set();
        }

        /// <summary>
        /// 通信エラースレッド
        /// </summary>
        private void CommErrorThreadProc()
        {
            while(true){
                try{
                    // An exception from the wait ends the loop.
                    _commErrorThreadEvent.WaitOne();
                }
                catch(Exception){
                    break;
                }

                List<int> reports = new List<int>();
                // The queue is drained under its lock and the handlers run after the lock is
                // released, so a slow handler doesn't block NotifyCommError.
                lock(_commErrorQueue){
                    while(_commErrorQueue.Count > 0){
                        reports.Add( _commErrorQueue.Dequeue() );
                    }
                }

                foreach(int code in reports){
                    if(CommErrorEvent != null){
                        // Handler exceptions are swallowed, so one failing subscriber can't stop
                        // the thread or the codes after it.
                        try{
                            CommErrorEvent( code );
                        }
                        catch(Exception){
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通信エラーを送信する
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void NotifyCommError( int code )
        {
            lock(_commErrorQueue){
                _commErrorQueue.Enqueue( code );
            }
            _commErrorThreadEvent.Set();
        }

        /// <summary>
        /// PDA通信エラー ハンドラ
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void OnDeviceCommError( int code )
        {
            // The link is torn down before subscribers hear of the error, so handlers already see
            // Connected as false.
            Disconnect();
            NotifyCommError( code );
        }

        /// <summary>
        /// システムエラースレッド
        /// </summary>
        private void ErrorThreadProc()
        {
            while(true){
                try{
                    _pdaErrorThreadEvent.WaitOne();
                }
                catch(Exception){
                    break;
                }

                List<PdaErrorQueueItem> reports = new List<PdaErrorQueueItem>();
                // Same drain-then-raise pattern as the communication error thread; codes and
                // errors go out in the order they were queued.
                lock(_pdaErrorQueue){
                    while(_pdaErrorQueue.Count > 0){
                        reports.Add( _pdaErrorQueue.Dequeue() );
                    }
                }

                foreach(PdaErrorQueueItem report in reports){
                    if(ErrorEvent != null){
                        try{
                            ErrorEvent( report.Code, report.Err );
                        }
                        catch(Exception){
                        }
                    }
                }
            }
        }

        /// <summary>
        /// システムエラーを送信する
        /// </summary>
        /// <param name="code">コード番号</param>
        /// <param name="pdaError">エラー内容</param>
        private void NotifyPdaError( int code, PdaErrorInfo pdaError )
        {
            // When CbmError.IsError counts the code as an error and a check is running, the check
            // is aborted before the notice is queued.
            if(CbmError.IsError( code ) && IsSystemCheckRunning){
                AbortSystemCheck();
            }

            PdaErrorQueueItem item = new PdaErrorQueueItem();
            item.Code = code;
            item.Err = pdaError;
            lock(_pdaErrorQueue){
                _pdaErrorQueue.Enqueue( item );
            }
            _pdaErrorThreadEvent.Set();
        }

        /// <summary>
        /// システムエラーを送信する
        /// </summary>
        /// <param name="code">コード番号</param>
        /// <param name="errors">エラー内容</param>
        private void NotifyPdaErrors( int code, PdaErrorInfo[] errors )
        {
            if(CbmError.IsError( code ) && IsSystemCheckRunning){
                AbortSystemCheck();
            }

            // One item is queued per error, all with the same code, and one signal covers the
            // whole batch. errors must not be null.
            foreach(PdaErrorInfo err in errors){
                PdaErrorQueueItem item = new PdaErrorQueueItem();
                item.Code = code;
                item.Err = err;
                lock(_pdaErrorQueue){
                    _pdaErrorQueue.Enqueue( item );
                }
            }
            _pdaErrorThreadEvent.Set();
        }

        /// <summary>
        /// 設定可能メソッドを取得する
        /// </summary>
        /// <returns>メソッド</returns>
        private PdaMethod_M20A GetLastMethod()
        {
            // Prefers the pending method, so successive edits build on each other before the
            // device is re-read; both branches return a clone.
            if(_needsUpdateMethod && _lastMethod != null){
                return (PdaMethod_M20A)_lastMethod.Clone();
            }
            else{
                return (PdaMethod_M20A)_pdaMethod.Clone();
            }
        }

        /// <summary>
        /// 装置のエラー情報を取得する
        /// </summary>
        /// <returns>エラー情報, ない場合は null</returns>
        private PdaErrorInfo[] GetError()
        {
            int err = 0;

            PdaErrorInfo[] errors = null;
            lock(_pdaDevice){
                err = _pdaCommand.GetError( out errors );
            }
            // A failed read, a null array and an empty array all return null.
            if(err != 0 || errors == null || errors.Length == 0){
                return null;
            }

            return errors;
        }

        /// <summary>
        /// データバッファを回収する
        /// </summary>
        private void AcquireBufferData()
        {
            // Takes the _acqData lock that StartDataBuffering and StopDataBuffering also take, so
            // starting or stopping the spectrum monitor can't interleave with a data pull.
            lock(_acqData)
            {
                int dataNum = _pdaStatus.AbsDataNum;
                // With no data left, a prepared run that has seen its stop is completed here: the
                // trace stops, completion is set and a spectrum monitor resume is requested.
                if(dataNum == 0){
                    // ラン中で 分析停止を検出した場合
                    if(_initializedForRun){
                        if(!_analysisCompleted){
                            if(_analysisStopped){
                                _dataBuffer.StopTrace();
                                _analysisCompleted = true;
                                _needsResumeSpectrumMonitor = true;
                            }
                        }
                    }
                    return;
                }

                // Points are pulled at most SPECTRUM_POINT_MAX at a time, so 7 waiting points are
                // read as 3, 3 and 1. A failed or short read ends the pass, and the remaining
                // points wait for the next cycle.
                while(dataNum > 0){
                    int state;
                    int num = dataNum;
                    if(num > SPECTRUM_POINT_MAX){
                        num = SPECTRUM_POINT_MAX;
                    }
                    int count = 0;
                    lock(_pdaDevice){
                        state = _pdaCommand.GetSpectrum( num, _pdaBuffer );
                    }
                    if(state == 0){
                        count = _pdaBuffer.DataNum;
                    }

                    if(state == 0 && (count > 0) && (count == num)){
                       
                        // Points read while neither acquisition nor an analysis is marked are
                        // still taken from the device but not stored.
                        if(_acquisitionRunning || _analysisStarted){
                            _dataBuffer.SetData( _pdaBuffer );
                        }

                        dataNum -= count;
                    }
                    else{
                        break;
                    }
                }

                // Monitor values are refreshed from the buffer after every pass that found data.
                _dataBuffer.UpdateMonitorData();
            }
        }

        /// <summary>
        /// データ送信開始
        /// </summary>
        private void StartSpectrumMonitor()
        {
            // Works only from Stoped: it writes the last method with stop time -1 and starts a
            // device analysis without dark measurement. The state is then set to Running whatever
            // those two calls returned.
            lock(_spectrumMonitor){
                if(_spectrumMonitor.State == EnumSpectrumMonitorStates.Stoped){
                    PdaMethod_M20A meth = GetLastMethod();
                    meth.StopTime = -1;
                    DownloadMethod( meth );
                    StartDataBuffering();
                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Running;
                }
            }
        }

        /// <summary>
        /// データ送信中止
        /// </summary>
        private void StopSpectrumMonitor()
        {
            // The device analysis is stopped only from Running, and any state ends as Stoped.
            lock(_spectrumMonitor){
                if(_spectrumMonitor.State == EnumSpectrumMonitorStates.Running){
                    StopDataBuffering();
                }
                _spectrumMonitor.State = EnumSpectrumMonitorStates.Stoped;
            }
        }

        /// <summary>
        /// データ送信一時停止
        /// </summary>
        private void SuspendSpectrumMonitor()
        {
            // Only Running moves to Suspended. A Stoped monitor stays Stoped, so a later resume
            // does nothing for it.
            lock(_spectrumMonitor){
                if(_spectrumMonitor.State == EnumSpectrumMonitorStates.Running){
                    StopDataBuffering();
                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Suspended;
                }
            }
        }

        /// <summary>
        /// データ送信再開
        /// </summary>
        private void ResumeSpectrumMonitor()
        {
            // Same steps as StartSpectrumMonitor, but only from Suspended.
            lock(_spectrumMonitor){
                if(_spectrumMonitor.State == EnumSpectrumMonitorStates.Suspended){
                    PdaMethod_M20A meth = GetLastMethod();
                    meth.StopTime = -1;
                    DownloadMethod( meth );
                    StartDataBuffering();
                    _spectrumMonitor.State = EnumSpectrumMonitorStates.Running;
                }
            }
        }

        /// <summary>
        /// データ回収を開始する
        /// </summary>
        private void StartDataBuffering()
        {
            // The flag is set only when the analysis started, which lets AcquireBufferData keep
            // incoming points.
            lock(_acqData){
                int err = StartAnalysis( false );
                if(err == 0){
                    _acquisitionRunning = true;
                }
            }
        }

        /// <summary>
        /// データ回収を停止する
        /// </summary>
        private void StopDataBuffering()
        {
            lock(_acqData){
                StopAnalysis();
            }
        }

        /// <summary>
        /// メソッドを比較する
        /// </summary>
        private bool NeedsDownloadMethod( PdaMethod_M20A method )
        {
            // A pending method always counts as different, because the cache doesn't yet show what
            // the device holds.
            if(_needsUpdateMethod)
                return true;

            // Compares against a clone of the cached method. Fields not tested here, such as the
            // stop time, never trigger a download.
            PdaMethod_M20A thisMethod = GetMethod();

            if(thisMethod.SlitWidth != method.SlitWidth)
                return true;

            if(thisMethod.CellTemp != method.CellTemp)
                return true;

            if(thisMethod.LampSwitch != method.LampSwitch)
                return true;

            if(thisMethod.Response != method.Response)
                return true;

            if(thisMethod.SamplingRate != method.SamplingRate)
                return true;

            if(thisMethod.AnalogRefSw != method.AnalogRefSw)
                return true;

            if(thisMethod.AnalogRefWave != method.AnalogRefWave)
                return true;

            if(thisMethod.AnalogRefBand != method.AnalogRefBand)
                return true;

            // Polarity, range, wave center and band are compared only for the first four analog
            // channels.
            for(int i = 0; i < 4; i++) {
                if(thisMethod.AnalogPolarity[i] != method.AnalogPolarity[i])
                    return true;

                if(thisMethod.AnalogRange[i] != method.AnalogRange[i])
                    return true;

                if(thisMethod.AnalogWaveCenter[i] != method.AnalogWaveCenter[i])
                    return true;

                if(thisMethod.AnalogBand[i] != method.AnalogBand[i])
                    return true;
            }

            return false;
        }

        /// <summary>
        /// リモートデバイスの現在時間を設定する
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int SetDateTime()
        {
            int err = 0;

            lock(_pdaDevice){
                // Sends the local time together with its offset.
                err = _pdaCommand.SetDateTime( DateTimeOffset.Now );
            }

            return err;
        }

        /// <summary>
        /// 装置情報を取得する
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int GetInstInfo()
        {
            int err = 0;

            // All three reads share one lock. The serial number is read only after the ROM version
            // read succeeds, and is copied into the PC info whatever GetSerialNumber returned.
            lock(
                _pdaDevice ){
                err = _pdaCommand.GetInstInfo( out _pdaInstInfo );
                if(err == 0){
                    err = _pdaCommand.GetRomVersion( out _romVersion );
                }
                if(err == 0){
                    string serialNum;
                    err = _pdaCommand.GetSerialNumber( out serialNum );
                    _pdaInstInfoPC.SerialNumber = serialNum;
                }
            }

            return err;
        }

        /// <summary>
        /// サーバー情報を作成する
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int GetServerInfo()
        {
            // Makes no device call: it creates a default server info and returns 0, so this step
            // of Connect can't fail.
            _pdaServerInfo = new PdaServerInfo();
            return 0;
        }

        /// <summary>
        /// エレメント－波長共通テーブルを取得する
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int GetElementTable()
        {
            int err = 0;

            PdaEleToWaveTable tbl0 = null;
            PdaEleToWaveTable tbl1 = null;

            // Table 1 is read only if table 0 succeeded. The fields and the data buffer are
            // updated only when both reads succeed, so a failed read keeps the previous tables.
            lock(_pdaDevice){
                err = _pdaCommand.GetEleToWaveTable( 0, out tbl0 );
                if(err == 0){
                    err = _pdaCommand.GetEleToWaveTable( 1, out tbl1 );
                }
            }

            if(err == 0){
                _elementTable0 = tbl0;
                _elementTable1 = tbl1;
                _dataBuffer.SetElementWavelengthTable(
                    _elementTable0,
                    _elementTable1 );
            }

            return err;
        }

        /// <summary>
        /// データバッファリングモードを指定する
        /// </summary>
        /// <param name="mode">モード</param>
        /// <returns>成功の場合は０</returns>
        private int SetBufferingMode(
            int mode
            )
        {
            int err = 0;

            lock(_pdaDevice){
                err = _pdaCommand.SetBufferingMode( mode );
            }

            return err;
        }

        /// <summary>
        /// アナログ出力の割り込みモードを指定する
        /// </summary>
        /// <param name="mode">モード</param>
        /// <returns>成功の場合は０</returns>
        private int SetExMode(
            int mode
            )
        {
            int err = 0;

            lock(_pdaDevice){
                err = _pdaCommand.SetExMode( mode );
            }

            return err;
        }

        /// <summary>
        /// Analysis を開始する
        /// </summary>
        /// <param name="measureDark">ダーク測定する</param>
        /// <returns>成功の場合は０</returns>
        private int StartAnalysis( bool measureDark = true )
        {
            int err = 0;

            lock(_pdaDevice){
                err = _pdaCommand.StartAnalysis( measureDark );
            }
            // A busy reply is retried up to 15 times, 200 ms apart, the same schedule as
            // DownloadMethod.
            if(err == ERR_DEVICE_BUSY){
                int retry = 15;
                int interval = 200;
                for(; retry > 0; retry--){
                    Thread.Sleep( interval );
                    lock(_pdaDevice){
                        err = _pdaCommand.StartAnalysis( measureDark );
                    }
                    if(err != ERR_DEVICE_BUSY)
                        break;
                }
            }

            return err;
        }

        /// <summary>
        /// Analysis を停止する
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int StopAnalysis()
        {
            int err = 0;

            lock(_pdaDevice){
                err = _pdaCommand.StopAnalysis();
            }

            return err;
        }

        /// <summary>
        /// 装置イベントを発生させる設定をする
        /// </summary>
        /// <param name="enable">true:Eventを発生させる</param>
        /// <returns>成功の場合は０</returns>
        private int EnableEventIn( bool enable = true )
        {
            int err = 0;

            // true writes mask 0x00 and false writes mask 0x03.
            int eventMask = enable ? 0x00 : 0x03;

            lock(_pdaDevice){
                err = _pdaCommand.SetEventMask( eventMask );
            }

            return err;
        }

        /// <summary>
        /// システムチェック開始命令
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int StartPdaSystemCheck()
        {
            // Only signals the PDA check thread and always returns 0.
            _pdaSystemCheckStartEvent.Set();
            return 0;
        }

        /// <summary>
        /// システムチェック中止命令
        /// </summary>
        /// <returns>成功の場合は０</returns>
        private int StopPdaSystemCheck()
        {
            // The first cancel poll in the PDA thread's tests consumes this signal; a signal sent
            // while that thread is idle is drained before its next start.
            _pdaSystemCheckCancelEvent.Set();
            return 0;
        }

        /// <summary>
        /// VP レポートを取得する
        /// </summary>
        /// <param name="report">レポートの各行</param>
        /// <returns>成功の場合は０</returns>
        private int GetSystemCheckReport( out string[] report )
        {
            int err = 0;

            List<string> lines = new List<string>();

            // Reads lines until the device returns an empty or null line, or an error. Lines read
            // before an error are still returned along with the error code.
            while(err == 0){
                string line;

                lock(_pdaDevice){
                    err = _pdaCommand.GetSystemCheckReport( out line );
                }
                if(err == 0){
                    if(string.IsNullOrEmpty( line )){
                        break;
                    }
                    lines.Add( line );
                }
            }

            report = lines.ToArray();

            return err;
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">Dispose から呼ばれた場合は true</param>
        protected virtual void Dispose( bool disposing )
        {
            // Dispose and the finalizer both disconnect first and then stop the worker threads;
            // disposing is not consulted.
            Disconnect();
            Terminate();
        }

        /// <summary>
        /// スレッドとイベントを終了する
        /// </summary>
        private void Terminate()
        {
            // The device handler is removed first, so a link error during shutdown no longer calls
            // Disconnect.
            if(_pdaDevice != null){
                _pdaDevice.CommErrorEvent -= new CbmCommErrorEventHandler( OnDeviceCommError );
            }

            // The four worker threads are aborted, each in its own try, so one failure doesn't
            // stop the others. The monitor thread is left to StopStatusMonitor inside Disconnect.
            if(_systemCheckThread != null){
                try{
                    _systemCheckThread.Abort();
                    _systemCheckThread = null;
                }
                catch(Exception){
                }
            }

            if(_commErrorThread != null){
                try{
                    _commErrorThread.Abort();
                    _commErrorThread = null;
                }
                catch(Exception){
                }
            }

            if(_pdaErrorThread != null){
                try{
                    _pdaErrorThread.Abort();
                    _pdaErrorThread = null;
                }
                catch(Exception){
                }
            }

            if(_pdaSystemCheckThread != null){
                try{
                    _pdaSystemCheckThread.Abort();
                    _pdaSystemCheckThread = null;
                }
                catch(Exception){
                }
            }

            // All eight events are disposed after the threads, through a helper that skips null
            // ones, such as the monitor events when Connect never ran.
            FaultTolerantDispose( _stopMonitorThreadEvent );
            FaultTolerantDispose( _monitorTimerEvent );
            FaultTolerantDispose( _systemCheckStartEvent );
            FaultTolerantDispose( _systemCheckCancelEvent );
            FaultTolerantDispose( _commErrorThreadEvent );
            FaultTolerantDispose( _pdaErrorThreadEvent );
            FaultTolerantDispose( _pdaSystemCheckStartEvent );
            FaultTolerantDispose( _pdaSystemCheckCancelEvent );
        }

        /// <summary>
        /// null を許容して破棄する
        /// </summary>
        /// <param name="value">破棄するオブジェクト</param>
        private void FaultTolerantDispose( IDisposable value )
        {
            if(value == null)
                return;

            value.Dispose();
        }
    }
}
