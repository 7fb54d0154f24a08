/*
 * Connects to a CBM-20A LC system controller. It keeps the controller's latest status blocks
 * (chiefly LMON) and turns their bit masks into states such as busy, ready, error, sleep, pump on
 * and oven on. Most control members check Connected and KeyLock, then send a text command through
 * _cbmCommand or write a file through _cbmFile. Each such exchange holds a lock on _cbmDevice, so
 * only one runs at a time. Parameter setters store tables, pre-programs and buffering choices in
 * fields, and some download them at once when the device is open. Thread, event and queue fields
 * hold state shared by the monitor, system check, auto purge, shutdown, error and key-operation
 * workers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    /// CBM接続クラス
    /// </summary>
    public partial class CbmConnection : ICbmConnection_CBM20A
    {
        const int FLOWPROGRAM_START_INDEX = 100;			// 流量プログラム開始インデックス
        const int MINSTOPTIME = 1;							// STOP時間最小値
        const int MINACQUISITIONTIME = 3;					// 分析時間最小値
        /// <summary>
        /// 60 * 1000 evaluates to 60000, and the trailing note marks it as one minute, so the unit
        /// is milliseconds.
        /// </summary>
        const int PREVIEW_STOPTIME = 60 * 1000;				// プレビュー終了時間(1min)

        /// <summary>
        /// Each STATUS1 constant is a single bit of _lmon.STATUS1, so a state is present when
        /// (STATUS1 &amp; mask) == mask. IsBusy, IsReady and IsError repeat some of these bits as
        /// literal masks, so a changed bit must be updated in both places.
        /// </summary>
        const UInt32 STATUS1_READY = 0x00000001;			// 諸元設定状態
        const UInt32 STATUS1_CTONOTREADY = 0x00000002;		// CTO不完全状態
        const UInt32 STATUS1_RUN = 0x00000004;				// 分析実施状態
        const UInt32 STATUS1_PAUSE = 0x00000008;			// 一時停止状態
        const UInt32 STATUS1_HOLD = 0x00000020;				// ホールド状態
        const UInt32 STATUS1_ERROR = 0x00000040;			// エラー停止状態
        const UInt32 STATUS1_ACTIVATE = 0x00000100;		    // アクチベート状態
        const UInt32 STATUS1_PURGE = 0x00000800;				// Purge動作中
        const UInt32 STATUS1_WAITCTO = 0x00004000;				// CTOバルブ切替え待ち
        const UInt32 STATUS1_SLEEP = 0x00008000;			// スリープ状態
        const UInt32 STATUS1_WARNING = 0x00010000;			// ワーニング表示状態
        const UInt32 STATUS1_PUMPAON = 0x00040000;			// ポンプA電源ON状態(下位8bit状態)
        const UInt32 STATUS1_PUMPBON = 0x00080000;			// ポンプB電源ON状態(下位8bit状態)
        const UInt32 STATUS1_PUMPCON = 0x00100000;			// ポンプC電源ON状態(下位8bit状態)
        const UInt32 STATUS1_PUMPDON = 0x00200000;			// ポンプD電源ON状態(下位8bit状態)
        const UInt32 STATUS1_CTOAON = 0x04000000;			// COT A電源ON状態
        const UInt32 STATUS1_CTOBON = 0x08000000;			// COT B電源ON状態
        const UInt32 STATUS1_CTOCON = 0x10000000;			// COT C電源ON状態
        const UInt32 STATUS1_CTODON = 0x20000000;			// COT D電源ON状態

        /// <summary>
        /// These single-bit masks apply to _lmon.STATUS2. PumpOn tests STATUS2_PUMPON (0x20) and
        /// OvenOn tests STATUS2_OVENON (0x40).
        /// </summary>
        const UInt32 STATUS2_PPURGING_A = 0x00000001;		// デフォルトPurging(A)
        const UInt32 STATUS2_PPURGING_B = 0x00000002;		// デフォルトPurging(B)
        const UInt32 STATUS2_PPURGING_C = 0x00000004;		// デフォルトPurging(C)
        const UInt32 STATUS2_PPURGING_D = 0x00000008;		// デフォルトPurging(D)
        const UInt32 STATUS2_PUMPON = 0x00000020;			// ポンプ動作中
        const UInt32 STATUS2_OVENON = 0x00000040;			// オーブン動作中
        const UInt32 STATUS2_IPURGING_R0 = 0x08000000;		// イニシャルPurging(R0)
        const UInt32 STATUS2_IPURGING_R1 = 0x10000000;		// イニシャルPurging(R1)
        const UInt32 STATUS2_IPURGING_R2 = 0x20000000;		// イニシャルPurging(R2)
        const UInt32 STATUS2_IPURGING_RNS = 0x40000000;		// イニシャルPurging(RNS)
        const UInt32 STATUS2_IPURGING_INJ = 0x80000000;		// イニシャルPurging(INJ)

        const UInt32 STATUS3_INITCONC = 0x00000080;			// イニシャルコンデショニング中(安全液状態)

        /// <summary>
        /// IsReady tests the literal 0x00080070 against STATUS4, which is WAITCOOLER 0x10 +
        /// WAITCELLA 0x20 + WAITCELLB 0x40 + WAITRID 0x80000. Any of these bits set blocks the
        /// ready state.
        /// </summary>
        const UInt32 STATUS4_WAITCOOLER = 0x00000010;		// 冷却待ち
        const UInt32 STATUS4_WAITCELLA = 0x00000020;		// Ch-A TwinTempセル温度移行待ち
        const UInt32 STATUS4_WAITCELLB = 0x00000040;		// Ch-B TwinTempセル温度移行待ち
        const UInt32 STATUS4_LOGEVENT = 0x00001000;			// Event Log表示中
        const UInt32 STATUS4_WAITRID = 0x00080000;			// RID Waitコマンド待ち

        /// <summary>
        /// Both detectors' bubble purge bits share the single _lmon.RIDSTATUS word. RIDPurge reads
        /// the purge bit of the chosen port to decide whether to send the flow or the close
        /// command.
        /// </summary>
        const UInt32 RIDSTATUS_DETAPURGE = 0x00000001;		// Det. A: Bubble Purge実行中
        const UInt32 RIDSTATUS_DETBPURGE = 0x00000002;		// Det. B: Bubble Purge実行中
        const UInt32 RIDSTATUS_DETARECYCLEVALVE = 0x00000004;// Det. A: Recycle Valve Close/Flow
        const UInt32 RIDSTATUS_DETBRECYCLEVALVE = 0x00000008;// Det. B: Recycle Valve Close/Flow

        /// <summary>
        /// These masks apply to _lmon.RIDASTATUS. RIDAutoPurge reads RIDASTATUS_DETAAUTOPURGE
        /// (0x80) to toggle detector A's automatic purge.
        /// </summary>
        const UInt32 RIDASTATUS_DETAFATALERROR = 0x00000001;// Det. A: 致命的なエラー
        const UInt32 RIDASTATUS_DETAALARMERROR = 0x00000002;// Det. A: 警告エラー
        const UInt32 RIDASTATUS_DETASEEKINGHOME = 0x00000004;// Det. A: ホームロック中
        const UInt32 RIDASTATUS_DETABALANCE = 0x00000008;	// Det. A: Round Balance
        const UInt32 RIDASTATUS_DETABUSY1 = 0x00000020;		// Det. A: Purge処理中(通常)
        const UInt32 RIDASTATUS_DETABUSY2 = 0x00000040;		// Det. A: Purge/Balance処理中(特殊)
        const UInt32 RIDASTATUS_DETAAUTOPURGE = 0x00000080;	// Det. A: 自動Bubble Purge中
        const UInt32 RIDASTATUS_DETALOSEBALANCE = 0x00002000;// Det. A: バランス破綻エラー

        /// <summary>
        /// These mirror the detector A layout bit for bit but apply to _lmon.RIDBSTATUS.
        /// RIDAutoPurge uses RIDBSTATUS_DETBAUTOPURGE for port 1.
        /// </summary>
        const UInt32 RIDBSTATUS_DETBFATALERROR = 0x00000001;// Det. B: 致命的なエラー
        const UInt32 RIDBSTATUS_DETBALARMERROR = 0x00000002;// Det. B: 警告エラー
        const UInt32 RIDBSTATUS_DETBSEEKINGHOME = 0x00000004;// Det. B: ホームロック中
        const UInt32 RIDBSTATUS_DETBBALANCE = 0x00000008;	// Det. B: Round Balance
        const UInt32 RIDBSTATUS_DETBBUSY1 = 0x00000020;		// Det. B: Purge処理中(通常)
        const UInt32 RIDBSTATUS_DETBBUSY2 = 0x00000040;		// Det. B: Purge/Balance処理中(特殊)
        const UInt32 RIDBSTATUS_DETBAUTOPURGE = 0x00000080;	// Det. B: 自動Bubble Purge中
        const UInt32 RIDBSTATUS_DETBLOSEBALANCE = 0x00002000;// Det. B: バランス破綻エラー

        /// <summary>
        /// These are bits of _lmon.SILST. IsBusy tests RINSE as 0x8 and INJECT, TRANSMIT and STOP
        /// as (1&lt;&lt;1)|(1&lt;&lt;2)|(1&lt;&lt;6) = 0x46, which are the same bits as these
        /// constants.
        /// </summary>
        const UInt32 SILST_INSTALLED = 0x00000001;			// Installed状態
        const UInt32 SILST_INJECT = 0x00000002;				// 分析中
        const UInt32 SILST_TRANSMIT = 0x00000004;			// トランスミット中
        const UInt32 SILST_RINSE = 0x00000008;				// 洗浄液駆動中
        const UInt32 SILST_ERROR = 0x00000020;				// Error状態
        const UInt32 SILST_STOP = 0x00000040;				// STOP状態
        const UInt32 SILST_STOPREQ = 0x00000080;			// STOP要求中

        const int IDX_LOCALTBL = 405;	// LTBLのImportRate位置
        /// <summary>
        /// WaitRack reads one byte at these LMON positions through GetUI1. Rack number 1 reads
        /// 1193, rack 2 reads 1194 and rack 3 reads 1195.
        /// </summary>
        const int IDX_LRACKID = 1193;	// LMONのLRACKID位置
        const int IDX_MRACKID = 1194;	// LMONのMRACKID位置
        const int IDX_RRACKID = 1195;	// LMONのRRACKID位置

        #region Connection

        /// <summary>
        /// Connection状態
        /// </summary>
        bool _connected = false;

        /// <summary>
        /// コネクション解除処理用ローカルハッシュテーブル
        /// </summary>
        int[] _localTable = null;

        /// <summary>
        /// キーロック中
        /// </summary>
        bool _keyLock = false;

        /// <summary>
        /// エラー状態
        /// </summary>
        int _errorStatus;

        /// <summary>
        /// 非RDY状態
        /// </summary>
        int _notReadyStatus;
        #endregion

        #region Members

        //----------------------------------------------------------------------
		// Connection
        //----------------------------------------------------------------------
        string _address;								// LCサーバアドレス
        WSAProtNET _wsaProt;								// WSAProt
        /// <summary>
        /// Every command and file exchange in this class locks on _cbmDevice. It must be assigned
        /// before KeyLock is set or any command method runs, because lock on a null reference
        /// throws ArgumentNullException.
        /// </summary>
        CBMDevice _cbmDevice;							// Deviceクラス
        CBMCommand _cbmCommand;							// Commandクラス
        CBMFile _cbmFile;								// Fileクラス

        //----------------------------------------------------------------------
		// Data Status
        //----------------------------------------------------------------------
		LENV _lenv;										// 諸元設定
		LCNF _lcnf;										// コンポーネント構成設定
        CbmAuxConfig _auxCnf;               // 機器拡張設定クラス
		/// <summary>
		/// Nearly every state property decodes this block without taking the _cbmDevice lock. Their
		/// answers therefore reflect whatever values _lmon holds at the moment of the call.
		/// </summary>
		LMON _lmon;										// 状態
        LPAR _lpar;                                     // パラメータ
        List<ProgramPair> _prgList;                     // プログラムリスト
		LTBL _ltbl;										// インジェクションバルブ切替えテーブル
		/// <summary>
		/// SetPreProg copies exactly 20 entries into this array, so it must already be allocated
		/// with at least 20 slots.
		/// </summary>
		LPRP[] _lprp;									// プレプログラム
		LERR _lerr;										// ERR内容
		LCHK _lchk;										// ユーザーパラメータ
		LRCK _lrck;										// ラック構成
		LELU _lelu;										// 溶媒配置
		LVPR[] _lvpr;									// ポンププログラム
		LPIF _lpif;										// 外部信号
		LFRC _lfrc;										// フラクションコレクタ設定

        //----------------------------------------------------------------------
		// Acquisition
        //----------------------------------------------------------------------
		AcqData _acqData = new AcqData();				// 測定データ管理クラス
		LBUF[] _lbuf = new LBUF[8];						// データバッファ状態
		LBufSt _lbufSt = new LBufSt();					// データバッファ状態ExtractionTable
		int _lbufLvl = -1;								// データバッファ状態ExtractionTableレベル

        //----------------------------------------------------------------------
		// DataBuffer
        //----------------------------------------------------------------------
		ADBuf[] _dataBuffer = new ADBuf[7];				// データバッファ
		/// <summary>
		/// SetupStatusLog enables entries in this status log buffer and copies its combined BufUse
		/// flag into _bufUse[6]. Slot 6 of the per-channel arrays therefore belongs to the status
		/// log.
		/// </summary>
		ADBufSt _stLogBuffer = new ADBufSt();			// データバッファ

        //----------------------------------------------------------------------
		// Monitor
        //----------------------------------------------------------------------
		MDBufMon _monitorDataBuffer = new MDBufMon();	// データバッファ

        //----------------------------------------------------------------------
        // 機器制御
        //----------------------------------------------------------------------
        bool[] _bufUse = new bool[7];					    // データバッファ使用フラグ
		/// <summary>
		/// _bufUse, _smpRate and _acqEndTime are parallel arrays indexed by channel 0 to 6.
		/// SetupBuffering writes all three at the same index, and any chNo outside 0 to 6 throws
		/// IndexOutOfRangeException.
		/// </summary>
		int[] _smpRate = new int[7];						// サンプリング周期
		int[] _acqEndTime = new int[7];						// 記録停止時間
		int _stopTime;										// STOP時間

		EnumSolventDeliveryMode _pumpMode;					// ポンプモード
		EnumPressureUnit _pressureUnit;						// 圧力単位	KPa->(MPa, bar, psi)

		/// <summary>
		/// SetEnvPar stores the caller's LENV object here as given. The object is not copied.
		/// </summary>
		LENV _envPar;										// Env
		LTBL _silPar;										// LTBL
		/// <summary>
		/// SetSilTbl and SetOvlTbl replace these references directly. _silPar, by contrast, is
		/// edited in place and downloaded at once by SetSilPar and SetOvlPar.
		/// </summary>
		SilTbl _silTbl;										// silTbl
		SilTbl _ovlTbl;										// overlapTbl

		/// <summary>
		/// These four flags are plain get/set properties with no side effects.
		/// _enableOverlapInjection also feeds InjectionOverlapped together with
		/// _overlapTableDownloaded.
		/// </summary>
		bool _syncInj;										// 同期インジェクション
		bool _useSIL;										// Silの使用
		bool _useFRC;										// Fractionコレクタの使用
		bool _enableOverlapInjection;						// ENABLE overlap injection

		bool _autoZero1;									// 自動ゼロ合わせ1
        bool _autoZero2;                                    // 自動ゼロ合わせ2
        //[2012/10/02 Add Start]CTOバルブ切換え仕様追加
        // CTOバルブを切り換えたかを保持する
        // COM5のコールバックでFlagを立てコネクション側のポーリング中にCTOバルブ切換えを行う
        bool[] _ctoSel = new bool[4];
        //[2012/10/02 Add End]CTOバルブ切換え仕様追加

        //----------------------------------------------------------------------
		// スレッド
        //----------------------------------------------------------------------
		Thread _monitorThread;								// ポーリングスレッド
		/// <summary>
		/// AutoResetEvent releases one waiting thread per Set and then resets itself. A Set with no
		/// waiter stays signalled until the next wait.
		/// </summary>
		AutoResetEvent _stopMonitorThreadEvent;				// モニタ終了イベント
		AutoResetEvent _monitorTimerEvent;					// モニタタイマ用イベント
		int _monitorCycle = 1000;							// モニタ周期
		bool _monitorThreadRunning = false;
		bool _acquisitionRunning = false;
		bool[] _bufRunning = new bool[7];

		//----------------------------------------------------------------------
		// 状態フラグ
        //----------------------------------------------------------------------
		bool _needsUpdateLENV = false;
		bool _needsUpdateLPAR = false;
		bool _needsUpdateLPRG = false;
		bool _needsUpdateLTBL = false;

        //----------------------------------------------------------------------
		// Wait Rack
        //----------------------------------------------------------------------
        int _waitRackNo = -1;                               // Wait Rack 0:Init, 1:L, 2:M, 3:R
        /// <summary>
        /// A value of -1 in _waitRackNo means no wait is set, and WaitRack then returns false. A
        /// value of -1 in _waitRackCode means any inserted rack kind is accepted.
        /// </summary>
        int _waitRackCode = -1;
        //----------------------------------------------------------------------
		// オーバーラップインジェクション管理
        //----------------------------------------------------------------------
		int _injectionID = 0;								// INJECTION_IDの記録
		/// <summary>
		/// 65535 marks that no overlap ID is held. IsBusy counts an injection or SIL activity as
		/// busy only at this value, and SetSilPar calls CancelOverlap when the value differs.
		/// </summary>
		int _overlapID = 65535;								// OverlapID
		bool _overlapTableDownloaded = false;				// 待機位置切換えテーブルのdownload

		SilTbl _nextSilTbl = null;							// 待機位置切換えテーブル

		bool _previewRun;									// プレビューフラグ

		//----------------------------------------------------------------------
		// システムチェック管理
        //----------------------------------------------------------------------
		Thread _systemCheckThread = null;						// タスクスレッド
		/// <summary>
		/// Both system check events start unsignalled, so a worker waiting on them blocks until the
		/// first Set.
		/// </summary>
		AutoResetEvent _systemCheckStartEvent = new AutoResetEvent(false);		// システムチェック開始イベント
		AutoResetEvent _systemCheckCancelEvent = new AutoResetEvent(false);		// システムチェック停止イベント
		CbmSystemCheck _systemCheck = null;				// システムチェック
		EnumSystemCheckState _systemCheckRunState;			// システムチェック状態
		bool _systemCheckRunning = false;					// システムチェック中フラグ
		string _systemCheckLastResult;						// 最終チェック結果
        string _systemCheckLastDateChecked;					// 最終チェック日時

		//----------------------------------------------------------------------
		// 自動パージ管理
        //----------------------------------------------------------------------
		Thread _autoPurgeThread = null;						// 自動パージスレッド
		AutoResetEvent _autoPurgeStartEvent = new AutoResetEvent(false);		// 自動パージ開始イベント
		AutoResetEvent _autoPurgeCancelEvent = new AutoResetEvent(false);		// 自動パージ停止イベント
		Queue<int> _autoPurgeCancelQueue = new Queue<int>();		// 自動パージキューイベント
		CbmAutoPurge _autoPurge = null;						// 自動パージ

        //----------------------------------------------------------------------
        // Shutdown管理
        //----------------------------------------------------------------------
        Thread _shutdownThread = null;						// シャットダウンスレッド
        /// <summary>
        /// Shutdown only sets this event when connected. Whoever waits on it carries out the actual
        /// shutdown work.
        /// </summary>
        AutoResetEvent _shutdownEvent = new AutoResetEvent(false);				// シャットダウンイベント

        //----------------------------------------------------------------------
        // 通信エラー管理
        //----------------------------------------------------------------------
        Thread _commErrorThread = null;						// 通信エラースレッド
        AutoResetEvent _commErrorThreadEvent = new AutoResetEvent(false);							// 通信エラー処理用開始イベント
		Queue<int> _commErrorQueue = new Queue<int>();					// 通信エラーキュー

        //----------------------------------------------------------------------
        // エラー管理
        //----------------------------------------------------------------------
        Thread _cbmErrorThread = null;						// エラースレッド
		AutoResetEvent _cbmErrorThreadEvent = new AutoResetEvent(false);					// エラー処理用開始イベント
		Queue<CbmErrorQueueItem> _cbmErrorQueue = new Queue<CbmErrorQueueItem>();			// エラーキュー

        //----------------------------------------------------------------------
        // CBM端末キー操作管理
        //----------------------------------------------------------------------
        Thread _cbmKeyOperationThread = null;           	// CBM端末キー操作スレッド
        AutoResetEvent _cbmKeyOperationThreadEvent = new AutoResetEvent(false);                  // CBM端末キー操作処理用開始イベント
		Queue<LCEvent> _cbmKeyOperationQueue = new Queue<LCEvent>();        // CBM端末キー操作キュー

        //----------------------------------------------------------------------
        // ユニット情報関連
        //----------------------------------------------------------------------
        ComponentConfig _componentConfig;                      // Analogインスタンス群
		bool[] _installed_Analog;							// Analog ボードの有無

        //----------------------------------------------------------------------
        // その他のデバイス
        //----------------------------------------------------------------------
        IPdaConnection _pda = null;								// PDA

		//----------------------------------------------------------------------
		// その他フラグ
        //----------------------------------------------------------------------
		bool _powerOffAfterShutDown = false;					// シャットダウン後の電源OFFフラグ
		bool _sequenceRunning = false;							// シーケンス連続測定モード

		/// <summary>
		/// While this flag is true, IsBusy returns true before any status bit is examined.
		/// </summary>
		bool _shuttingDown = false;								// シャットダウン中

		bool _overrideWaitCto;									// CTO待ちをスキップ
        #endregion

        #region Properties

        /// <summary>
        /// ポンプの圧力モード
        /// </summary>
        public EnumSolventDeliveryMode SlvMod
		{
			get { return _pumpMode; }
			set { _pumpMode = value; }
		}

		/// <summary>
		/// 圧力単位
		/// </summary>
		public EnumPressureUnit PressureUnit
		{
			get
			{
				return this._pressureUnit;
			}
			set
			{
				this._pressureUnit = value;
				// The unit is copied into _lbufSt so that the buffer status table carries the same
				// unit as the connection. Listeners are then told of the change.
				_lbufSt.PressureUnit = this._pressureUnit;
				// The null check avoids a NullReferenceException when no handler is attached to
				// the event.
				if (PressureUnitChanged != null)
				{
					PressureUnitChanged(this._pressureUnit);
				}
			}
		}

		public bool SyncInj
		{
			get { return this._syncInj; }
			set { this._syncInj = value; }
		}

		public bool UseSIL
		{
			get { return this._useSIL; }
			set { this._useSIL = value; }
		}

		public bool UseFRC
		{
			get { return this._useFRC; }
			set { this._useFRC = value; }
		}

		public bool EnableOverlapInjection
		{
			get { return this._enableOverlapInjection; }
			set { this._enableOverlapInjection = value; }
		}
		public int StopTime
		{
			get
			{
				return this._stopTime;
			}
			set
			{
				// An unchanged value returns early, so OnStopTimeChanged and the PDA update run
				// only on a real change.
				if (this._stopTime == value)
				{
					return;
				}
				this._stopTime = value;
				this.OnStopTimeChanged();
			}
		}
        private void OnStopTimeChanged()
        {
            if (this._pda == null)
            {
                return;
            }
            // The PDA receives the stop time multiplied by 60, so a StopTime of 5 is sent as 300.
            // Nothing is sent when no PDA is attached.
            this._pda.CBMStopTime = this._stopTime * 60;
        }

        /// <summary>
        /// CBMとの通信状態
        /// </summary>
		public bool Connected
		{
			get
			{
				// Nearly every state property and command returns false or does nothing while this
				// flag is false, so it gates all device traffic.
				return this._connected;
			}
		}

        /// <summary>
        /// エラー状態
        /// </summary>
		public int ErrorStatus
		{
            get
            {
                return _errorStatus;
            }
		}

        /// <summary>
        /// 非RDY状態
        /// </summary>
		public int NotReadyStatus
		{
            get
            {
                return _notReadyStatus;
            }
		}

        /// <summary>
        /// ビジー状態かどうか
        /// </summary>
		public bool IsBusy
		{
			get
			{
				// The checks run in a fixed order: disconnected, then shutdown, system check, auto
				// purge, injection, LC status bits and SIL status bits. The first check that
				// matches decides the result.
				if (!this.Connected)
				{
					return false;
				}

                // シャットダウン中はビジー
                if (_shuttingDown)
                    return true;

                //システムチェック中はビジー
                if (this.IsSystemCheckRunning)
					return true;

                // 自動パージ中はビジー
                if (this.IsAutoPurgeRunning)
					return true;

                // An injection in progress makes the connection busy only while no overlap ID is
                // held. With an overlap ID held, INJECT == 1 alone does not block.
                if (this._lmon.INJECT == 1 && this._overlapID == 65535)
				{
					return true;
				}

                // システムインジケータ
                // 2: Run
                // 3: Pause
                // 5: Hold
                // 11: Purge
                const UInt32 LCSTATUS1_MASK = 
                    (1u << 2) + (1u << 3) + (1u << 5) + (1u << 11);
                // The mask adds bits 2, 3, 5 and 11, giving 4 + 8 + 32 + 2048 = 0x82C. These are
                // the STATUS1_RUN, PAUSE, HOLD and PURGE bits, and any one of them being set means
                // busy.
                if ((_lmon.STATUS1 & LCSTATUS1_MASK) != 0)
                {
                    return true;
                }

                // オート制御用の装置が使用されているときはSIL STATUSも状態に含める
                if (_lenv.Ainj == 1)
				{
					// RINSE
					if ((_lmon.SILST & 0x00000008) == 0x00000008)
					{
						// SIL bits are examined only when _lenv.Ainj is 1. In that case rinsing
						// (bit 0x8) counts as busy whether or not an overlap ID is held.
						return true;
					}
					// INJECT, TRANSMIT, STOP
					if ((_lmon.SILST & ((1 << 1) | (1 << 2) | (1 << 6))) != 0 && this._overlapID == 65535)
					{
						// The mask 0x46 covers inject, transmit and STOP. As with INJECT above,
						// these bits count only when _overlapID is 65535.
						return true;
					}
                }

                // Being connected with none of the conditions above matching means the connection
                // is idle.
                return false;
			}
		}

        /// <summary>
        /// レディー状態かどうか
        /// </summary>
		public bool IsReady
		{
			get
			{
				// Readiness requires, in order: connected, no error bit, not busy, a zero
				// _errorStatus, a zero _notReadyStatus, and finally the LMON bit test below.
				if (!this.Connected)
				{
					return false;
				}

				if (this.IsError)
				{
					return false;
				}

				if (this.IsBusy)
				{
					return false;
				}

                // ErrorStatus and NotReadyStatus are plain integer fields, and any nonzero value
                // blocks readiness independently of the LMON bits.
                if (this.ErrorStatus != 0)
                {
                    return false;
                }
                if (this.NotReadyStatus != 0)
				{
					return false;
				}

				// Ready, STATUS1_READY
				// CtoNotReady, STATUS1_CTONOTREADY
				// Activate, STATUS1_ACTIVATE
				// WaitCTO, STATUS1_WAITCTO
				// WaitCooler, WaitCellA, WaitCellB, WaitRID (STATUS4)
				if ((_lmon.STATUS1 & 0x00004103) == 0x00000101 && (_lmon.STATUS4 & 0x00080070) == 0)
				{
					// STATUS1 & 0x4103 keeps READY 0x1, CTONOTREADY 0x2, ACTIVATE 0x100 and
					// WAITCTO 0x4000. Requiring exactly 0x101 means ready and activated with the
					// other two bits clear. For example, STATUS1 = 0x4101 masks to 0x4101, so the
					// controller is not ready while it waits for the CTO valve.
					return true;
				}

				return false;
			}
		}

        /// <summary>
        /// エラー状態かどうか
        /// </summary>
		public bool IsError
		{
			get
			{
				if (!this.Connected)
				{
					return false;
				}

				// Error, STATUS1_ERROR
				if ((_lmon.STATUS1 & 0x00000040) == 0x00000040)
				{
					// 0x40 is the STATUS1_ERROR bit. While disconnected, IsError reports false
					// rather than true.
					return true;
				}

				return false;
			}
		}

        /// <summary>
        /// キーロック設定
        /// </summary>
		public bool KeyLock
		{
			get
			{
				return this._keyLock;
			}
			set
			{
                // 排他制御
                lock (_cbmDevice)
                {
                    // Locking sends "KEYLOK 4" and unlocking sends "KEYLOK -4", under the device
                    // lock. The setter does not check Connected.
                    if (value)
					{
						_cbmCommand.Exec("KEYLOK 4");
					}
					else
					{
						_cbmCommand.Exec("KEYLOK -4");
					}
				}
                // The local flag and the PDA's SystemKeyLock are updated after the lock is
                // released. Exec's return code does not decide whether they change.
                this._keyLock = value;
                if (_pda != null)
                {
                    _pda.SystemKeyLock = _keyLock;
                }
			}
		}

        //[2012/09/24 Add Start]ラック挿入待ち対応
        /// <summary>
        /// ラック挿入待ち
        /// </summary>
        public bool WaitRack
        {
            get
            {
                if (!Connected)
                {
                    return false;
                }
                // A negative rack number means no wait was requested, so nothing is examined.
                if (_waitRackNo < 0)
                {   // 指定なし
                    return false;
                }
                // 0xfc is the default, so a rack number other than 1, 2 or 3 (for example 0)
                // leaves rackCode at 0xfc and reports waiting.
                int rackCode = 0xfc;
                switch (_waitRackNo)
                {
                    case 1:
                        // For rack 1 the code is the byte at LMON index 1193. Racks 2 and 3 read
                        // 1194 and 1195.
                        rackCode = _lmon.GetUI1(IDX_LRACKID);
                        break;
                    case 2:
                        rackCode = _lmon.GetUI1(IDX_MRACKID);
                        break;
                    case 3:
                        rackCode = _lmon.GetUI1(IDX_RRACKID);
                        break;
                }
                // A position byte of 0xfc means no rack is present yet, so the property reports
                // that it is still waiting.
                if (rackCode == 0xfc)
                {   // 待ち状態
                    return true;
                }
                // When no rack kind was requested, any inserted rack ends the wait.
                if (_waitRackCode < 0)
                {   // 種別指定なし
                    return false;
                }
                // For example, with _waitRackCode 0x12 and position byte 0x12, the wait ends and
                // the property returns false.
                if (rackCode == _waitRackCode)
                {   // 正常動作
                    return false;
                }
                // ラック挿入種別違いでエラー
                NotifyCbmError(6, null);
                // A rack of the wrong kind (byte 0x13 against a required 0x12) calls
                // NotifyCbmError with code 6 on every read of this property, and keeps reporting
                // waiting.
                return true;
            }
        }
        //[2012/09/24 Add End]ラック挿入待ち対応

        // オーバーラップインジェクションが動作するか
		public bool InjectionOverlapped
		{
			get
			{
				// Overlap only takes effect when it is both enabled and the standby switching
				// table has been downloaded.
				if(this._enableOverlapInjection && this._overlapTableDownloaded)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// コンポーネント構成設定
		/// </summary>
		public LCNF Cnf
		{
			get { return _lcnf; }
		}

		/// <summary>
		/// コンポーネント状態設定
		/// </summary>
		public LcnfSt StInf(int cnfNo)
		{
            // Configuration numbers map to component slots but are not contiguous: ovens B to D
            // use 43 to 45, detectors use 5 and 6, and the ordering units use 12 and 13. Any other
            // number returns null.
            switch (cnfNo)
            {
                case 0:  // [0] システムコントローラ
                    return _componentConfig.Syscon.DevCnf;
                case 1:  // [1] ポンプA
                    return _componentConfig.Pump(0).DevCnf;
                case 2:  // [2] ポンプB
                    return _componentConfig.Pump(1).DevCnf;
                case 3:  // [3] ポンプC
                    return _componentConfig.Pump(2).DevCnf;
                case 4:  // [4] ポンプD
                    return _componentConfig.Pump(3).DevCnf;
                case 9:  // [9] オートサンプラ
                    return _componentConfig.Sampler.DevCnf;
                case 10: // [10] オーブンA
                    return _componentConfig.Oven(0).DevCnf;
                case 43: // [43] オーブンB
                    return _componentConfig.Oven(1).DevCnf;
                case 44: // [44] オーブンC
                    return _componentConfig.Oven(2).DevCnf;
                case 45: // [45] オーブンD
                    return _componentConfig.Oven(3).DevCnf;
                case 5:  // [5] 検出器A
                    return _componentConfig.Detector(0).DevCnf;
                case 6:  // [6] 検出器B
                    return _componentConfig.Detector(1).DevCnf;
                case 12: // [12] オーダリングユニット
                    return _componentConfig.Subcon(0).DevCnf;
                case 13: // [13] オーダリングユニット
                    return _componentConfig.Subcon(1).DevCnf;
                default:
                    return null;
            }
        }

		public bool StUseFlag(int cnfNo)
		{
            // This switch uses the same number-to-component mapping as StInf and returns false for
            // unmapped numbers. The two switches must be kept in step when a component is added.
            switch (cnfNo)
            {
                case 0:  // [0] システムコントローラ
                    return _componentConfig.Syscon.UseFlag;
                case 1:  // [1] ポンプA
                    return _componentConfig.Pump(0).UseFlag;
                case 2:  // [2] ポンプB
                    return _componentConfig.Pump(1).UseFlag;
                case 3:  // [3] ポンプC
                    return _componentConfig.Pump(2).UseFlag;
                case 4:  // [4] ポンプD
                    return _componentConfig.Pump(3).UseFlag;
                case 9:  // [9] オートサンプラ
                    return _componentConfig.Sampler.UseFlag;
                case 10: // [10] オーブンA
                    return _componentConfig.Oven(0).UseFlag;
                case 43: // [43] オーブンB
                    return _componentConfig.Oven(1).UseFlag;
                case 44: // [44] オーブンC
                    return _componentConfig.Oven(2).UseFlag;
                case 45: // [45] オーブンD
                    return _componentConfig.Oven(3).UseFlag;
                case 5:  // [5] 検出器A
                    return _componentConfig.Detector(0).UseFlag;
                case 6:  // [6] 検出器B
                    return _componentConfig.Detector(1).UseFlag;
                case 12: // [12] オーダリングユニット
                    return _componentConfig.Subcon(0).UseFlag;
                case 13: // [13] オーダリングユニット
                    return _componentConfig.Subcon(1).UseFlag;
                default:
                    return false;
            }
        }

		public ICbmAuxConfig AuxConfig
		{
			get { return _auxCnf; }
		}

		public string PdaServerName
		{
			get
			{
				if (this._pda != null)
				{
					// The PDA's ServerInfo is read only when a PDA is attached. Otherwise an empty
					// string is returned.
					return this._pda.ServerInfo.ServerName;
				}
				else
				{
					return String.Empty;
				}
			}
		}

		/// <summary>
		/// 諸元設定状態
		/// </summary>
		public LENV Env
		{
			get { return _lenv; }
		}
		/// <summary>
		/// 状態
		/// </summary>
		public LMON Mon
		{
			get { return _lmon; }
		}
		/// <summary>
		/// ポンプパラメータ
		/// </summary>
		public LPAR Par
		{
			get { return _lpar; }
		}
		/// <summary>
		/// 試料導入装置セットアップテーブル
		/// </summary>
		public LTBL SilPar
		{
			get { return _silPar; }
		}
		/// <summary>
		/// ユーザーチェック
		/// </summary>
		public LCHK ChkPar
		{
			get { return _lchk; }
		}
		/// <summary>
		/// ラック構成情報
		/// </summary>
		public LRCK Rck
		{
			get { return _lrck; }
		}
		/// <summary>
		/// 溶媒配置
		/// </summary>
		public LELU Elu
		{
			get { return _lelu; }
		}

		/// <summary>
		/// システムチェッククラス
		/// </summary>
		public ICbmSystemCheck SystemCheck
		{
			get {
				return _systemCheck;
			}
		}

		/// <summary>
		/// 自動パージクラス
		/// </summary>
		public ICbmAutoPurge AutoPurge
		{
			get {
				return _autoPurge;
			}
		}

		#region CBM Control

		/// <summary>
		/// スリープ状態
		/// </summary>
		public bool Sleep
		{
			get
			{
				if (!this.Connected)
				{
					return false;
				}

                // The sleep state comes from STATUS1 bit 0x8000, so a change requested through the
                // setter shows here only once _lmon holds newer status.
                if ((_lmon.STATUS1 & STATUS1_SLEEP) == STATUS1_SLEEP)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (!this.Connected)
				{
					return;
				}
                // 排他制御
                lock (_cbmDevice)
                {
                    if (value)
					{
						// A value of true sends "SLEEP 0", which puts the controller to sleep.
						// False sends "SLEEP 1" in the else branch below.
						_cbmCommand.Exec("SLEEP 0");
					}
					else
					{
    					_cbmCommand.Exec("SLEEP 1");
					}
				}
			}
		}

		/// <summary>
		/// 電源ON状態
		/// </summary>
		public bool PowerOn
		{
			get
			{
				if (!this.Connected)
				{
					return false;
				}
				else
				{
					// Power-on is reported as the connection state alone, without reading any
					// status bit.
					return true;
				}
				// ClrPumpON時間ステータスのビットを代表として使用しない
				// ※DCの場合にPumpA～Dのみを見るのは間違い
			}
			// The setter ignores the assigned value and sends nothing.
			set
			{
				// ON/OFF Commandがないので未対応
			}
		}

		/// <summary>
		/// Active状態
		/// </summary>
		public bool ActOn
		{
			get
			{
				if (!this.Connected)
				{
					return false;
				}

                // A sleeping controller is never reported as active, even when the ACTIVATE bit is
                // set.
                if (this.Sleep)
                {
                    return false;
                }
                // Activate状態
                if ((_lmon.STATUS1 & STATUS1_ACTIVATE) == 0)
				{
					return false;
				}

				// 機器接続状態
				if (_componentConfig.IsPumpUsed && !this.PumpOn)
				{
					// When pumps are in use, the activated state also needs STATUS2_PUMPON. The
					// same rule applies to ovens through OvenOn on the next check.
					return false;
				}

				if (this.IsOvenUsed && !this.OvenOn)
				{
					return false;
				}

				return true;
			}
			set
			{
				if (!this.Connected)
				{
					return;
				}

				if (this.KeyLock)
				{
					return;
				}
				// The request goes to SetActOn only when connected and not key-locked. Otherwise
				// the assignment is silently dropped.
				this.SetActOn(value);
			}
		}

		/// <summary>
		/// Pump状態
		/// </summary>
		public bool PumpOn
		{
			get
			{
				if (!this.Connected)
				{
					return false;
				}

				// 待機圧力OFF状態
				if ((_lmon.STATUS2 & STATUS2_PUMPON) == 0)
				{
					// The pump counts as on when STATUS2 bit 0x20 is set.
					return false;
				}

				return true;
			}
			set
			{
				if (!this.Connected)
				{
					return;
				}

				if (this.KeyLock)
				{
					return;
				}

				// As with ActOn, the request is dropped while disconnected or key-locked before
				// SetPumpOn is called.
				this.SetPumpOn(value);
			}
		}

		/// <summary>
		/// オーブン状態
		/// </summary>
		public bool OvenOn
		{
			get
			{
				if (!this.Connected)
				{
					return false;
				}

                // Each status word is read once into a local, so all checks below compare values
                // from the same read.
                UInt32 lmonStatus1 = _lmon.STATUS1;
                UInt32 lmonStatus2 = _lmon.STATUS2;
                UInt32 stepStatus1on = 0;

                // オーブン電源ONステップエラーチェック
				for (int iIndex = 0; iIndex < 4; iIndex++)
				{
                    // For every online oven 0 to 3 whose LPAR target (looked up by OVENTCODES) is
                    // nonzero, that oven's bit from OVENONMASKS is added to stepStatus1on.
                    if (_componentConfig.Oven(iIndex).IsOnline)
                    {
                        // プログラム目標値が0以外であるか
                        if (_lpar.GetValue(OVENTCODES[iIndex]) != 0)
                        {
                            stepStatus1on |= OVENONMASKS[iIndex];
                        }
                    }
				}

                // When no online oven has a nonzero target, ovens are reported off.
                if (stepStatus1on == 0)
                {
                    return false;
                }

                // 温度制御ONか
                if ((lmonStatus2 & STATUS2_OVENON) == 0)
				{
					// Temperature control must be on, which is STATUS2 bit 0x40.
					return false;
				}

				// COT電源ONか
                // 全COTの電源状態をチェック
                if ((lmonStatus1 & stepStatus1on) != stepStatus1on)
                {
					// Every collected power bit must be set in STATUS1. For example, with ovens 0
					// and 1 qualifying but only oven 0's bit present, the AND differs from the
					// mask and the result is false.
					return false;
				}

				return true;
			}
			set
			{
				if (!this.Connected)
				{
					return;
				}

				if (this.KeyLock)
				{
					return;
				}

				// The request is dropped while disconnected or key-locked, otherwise SetOvenOn is
				// called.
				this.SetOvenOn(value);
			}
		}

		/// <summary>
		/// シャットダウン後の電源OFF
		/// </summary>
		public bool PowerOffAfterShutDown
		{
			get
			{
				return this._powerOffAfterShutDown;
			}
			set
			{
				this._powerOffAfterShutDown = value;
			}
		}

		/// <summary>
		/// シーケンス矩形測定モード
		/// </summary>
		public bool SequenceRunning
		{
			get
			{
				return this._sequenceRunning;
			}
			set
			{
				this._sequenceRunning = value;
			}
		}

		/// <summary>
		/// CTO待ち抑制フラグ
		/// </summary>
		public bool OverrideWaitCto
		{
			get { return _overrideWaitCto; }
			set { _overrideWaitCto = value; }
		}

		#endregion
		#endregion

		#region Method
		#region CBM Control

		/// <summary>
		/// シャットダウン
		/// </summary>
		public bool Shutdown()
		{
			if (!this.Connected)
			{
				return false;
			}

            // Returning true means only that the shutdown event was signalled, not that the
            // shutdown has finished.
            _shutdownEvent.Set();

            return true;
		}


		/// <summary>
		/// エラークリア
		/// </summary>
		public bool ClearError()
		{
			// rc starts at 0, so when disconnected no command is sent and the method still returns
			// true.
			int rc = 0;
			if (Connected)
			{
                // 排他制御
                lock (_cbmDevice)
                {
                    rc = _cbmCommand.Exec("ERRCD");
                }
            }
            // The stored error contents and the LMON wait count are reset whether or not the
            // command was sent.
            _lerr = null;
			// LCStop also sets WaitCount to 2 after its command.
			this._lmon.WaitCount = 2;

			return rc == 0;
		}

		/// <summary>
		/// 洗浄液駆動
		/// </summary>
		public bool Rinse()
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.KeyLock)
			{
				return false;
			}

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                rc = _cbmCommand.Exec("RINSE");
            }

            return  rc == 0;
		}

		/// <summary>
		/// パージライン切替
		/// </summary>
		public bool Purge()
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.KeyLock)
			{
				return false;
			}

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                // "SIL.APG" is sent as given. The method does not check IsBusy, only Connected and
                // KeyLock.
                rc = _cbmCommand.Exec("SIL.APG");
            }

            return rc == 0;
		}

		/// <summary>
		/// LC Stop
		/// </summary>
		public bool LCStop()
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.KeyLock)
			{
				return false;
			}

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                rc = _cbmCommand.Exec("STOP");
            }
			// WaitCount is set after the lock is released and whatever STOP returned.
			this._lmon.WaitCount = 2;

			return rc == 0;
		}

		/// <summary>
		/// Det Zero合わせ
		/// </summary>
		public bool DetZero(int port)
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.KeyLock)
			{
				return false;
			}

			string cmd = String.Empty;
			// Ch-A/B zeroポートチェック
			switch (port)
			{
				// Only ports 0 (Ch-A) and 1 (Ch-B) map to a command. Any other port returns false
				// before the lock is taken.
				case 0:	// Ch-A
					cmd = "AZERO";
					break;
				case 1:	// Ch-B
					cmd = "BZERO";
					break;
				default:
					return false;
			}

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                // The chosen zero command runs under the device lock, and a return code of 0 means
                // success.
                rc = _cbmCommand.Exec(cmd);
            }

            return rc == 0;
		}

		/// <summary>
		/// AD Zero
		/// </summary>
		public bool ADZero(int port)
		{
			if (!this.Connected)
			{
				return false;
			}

			if(this.KeyLock)
			{
				return false;
			}

			string cmd = String.Empty;
			// Ch-A/B zeroポートチェック
			switch (port)
			{
				case 0:	// Ch-A
					// ADZero selects the output channel as a parameter of OPZERO (1 or 2), not by
					// a separate command name.
					cmd = "OPZERO=1";
					break;
				case 1:	// Ch-B
					cmd = "OPZERO=2";
					break;
				default:
					return false;
			}

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                rc = _cbmCommand.Exec(cmd);
            }

            return rc == 0;
		}

		/// <summary>
		/// AD Free
		/// </summary>
		public bool ADFree(int port)
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.KeyLock)
			{
				return false;
			}

			string cmd = String.Empty;
			// Ch-A/B FREEポートチェック
			switch (port)
			{
				case 0:	// Ch-A
					// ADFree uses the same port-to-parameter scheme as ADZero, with OPFREE=1 or
					// OPFREE=2.
					cmd = "OPFREE=1";
					break;
				case 1:	// Ch-B
					cmd = "OPFREE=2";
					break;
				default:
					return false;
			}

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                rc = _cbmCommand.Exec(cmd);
            }

            return rc == 0;
		}

		/// <summary>
		/// RID Balance
		/// </summary>
		public bool Balance(int port)
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.KeyLock)
			{
				return false;
			}

			string cmd = String.Empty;
			// Ch-A/B balanceポートチェック
			switch (port)
			{
				case 0:	// Ch-A
					// Balance maps port 0 to ABALANC and port 1 to BBALANC, the same port
					// numbering as DetZero.
					cmd = "ABALANC";
					break;
				case 1:	// Ch-B
					cmd = "BBALANC";
					break;
				default:
					return false;
			}

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                rc = _cbmCommand.Exec(cmd);
            }

            return rc == 0;
		}

		/// <summary>
		/// RID Bubble Purge
		/// </summary>
		public bool RIDPurge(int port)
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.KeyLock)
			{
				return false;
			}

			// Rows are ports 0 and 1. Column 0 starts flow and column 1 closes the recycle valve.
			string[,] cmds = new string[,]{
				{"AR.FLOW", "AR.CLOS"},
				{"BR.FLOW", "BR.CLOS"}};

			// Both entries read the same RIDSTATUS word because both detectors' purge bits live
			// there.
			UInt32[] status = new UInt32[]{
				_lmon.RIDSTATUS,
				_lmon.RIDSTATUS};

			UInt32[] checkStatus = new UInt32[]{
				RIDSTATUS_DETAPURGE,
				RIDSTATUS_DETBPURGE};

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                // This toggles the purge. For port 0 with RIDSTATUS 0x1, the purge bit is set and
                // "AR.CLOS" is sent; with the bit clear, "AR.FLOW" is sent. A port other than 0 or
                // 1 throws IndexOutOfRangeException.
                rc = _cbmCommand.Exec(cmds[port, (status[port] & checkStatus[port]) != checkStatus[port] ? 0 : 1]);
            }

            return rc == 0;
		}

		/// <summary>
		/// RID自動Bubble Purge
		/// </summary>
		public bool RIDAutoPurge(int port)
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.KeyLock)
			{
				return false;
			}

			// Port 0 reads RIDASTATUS and port 1 reads RIDBSTATUS, the per-detector status words.
			UInt32[] status = new UInt32[]{
				this._lmon.RIDASTATUS,
				this._lmon.RIDBSTATUS};

			UInt32[] val = new UInt32[]{
				(UInt32)RIDASTATUS_DETAAUTOPURGE,
				(UInt32)RIDBSTATUS_DETBAUTOPURGE};

			string[] cmds = new string[]{
				"ARIDPRG",
				"BRIDPRG"};

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                // When the auto purge bit is clear the setting 1 is sent, otherwise 0, so the call
                // toggles the mode. For example, port 1 with RIDBSTATUS 0x80 sends BRIDPRG 0.
                rc = _cbmCommand.Set(cmds[port], (status[port] & val[port]) != val[port] ? 1f : 0f);
            }

            return rc == 0;
		}

		/// <summary>
		/// RID自動Bubble Purge時間設定
		/// </summary>
		public bool SetRIDAutoPurgeTime(int port, int time)
		{
			if (!this.Connected)
			{
				return false;
			}

			string[] cmds = new string[]{
				"ARIDPTM",
				"BRIDPTM"};

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                // The time is sent as a float under the ARIDPTM or BRIDPTM name for port 0 or 1.
                // Unlike the other RID commands, there is no KeyLock check.
                rc = _cbmCommand.Set(cmds[port], (float)time);
            }

            return rc == 0;
		}

        //[2012/03/01 Add Start]Offline
        /// <summary>
        /// 装置との接続
        /// </summary>
        public bool ConnectInstrument()
        {
            // This always returns true without talking to the device.
            return true;
        }

        /// <summary>
        /// 装置との接続の切断
        /// </summary>
        public bool DisconnectInstrument()
        {
            // Disconnecting is refused only while the key lock is set.
            if (this.KeyLock)
            {
                return false;
            }

            return true;
        }
        //[2012/03/01 Add End]Offline

		/// <summary>
		/// ラック情報ダウンロード
		/// </summary>
		public bool SetRckInf(List<RckDef> rackdefList)
		{
			if (!this.Connected)
			{
				return false;
			}

			// Rack files are written only when the controller is idle, because IsBusy reports run,
			// injection or SIL activity.
			if (this.IsBusy)
			{
				return false;
			}

			int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                // The file is opened for writing and written while the device lock is held, so no
                // command can interleave with the transfer.
                rc = _cbmFile.Open("lrck.", 'W');
                if (rc == 0)
                {
                    byte[] file = LRCK.CreateFile(rackdefList);
                    int written;
                    rc = _cbmFile.Write(file, 0, file.Length, out written);
                    // Close runs only when Open succeeded, and it runs after Write regardless of
                    // Write's result.
                    _cbmFile.Close();
                }
            }

            // The rack data is read back only after a successful write. The byte count in written
            // is not used, and success depends on rc alone.
            if (rc == 0)
			{
				// ラック情報更新
				this.UploadRckInf();
			}

            return rc == 0;
		}

		/// <summary>
		/// 溶媒セットアップ情報ダウンロード
		/// </summary>
		public bool SetEluCnf(LELU eluCnf)
		{
			if (!this.Connected)
			{
				return false;
			}

			if (this.IsBusy)
			{
				return false;
			}

            int rc = 0;
            // 排他制御
            lock (_cbmDevice)
            {
                // The same open, write and close sequence as SetRckInf, but the bytes come from
                // the LELU object's own serialisation.
                rc = _cbmFile.Open("lelu.", 'W');
                if (rc == 0)
                {
                    byte[] file = eluCnf.ToByteArray();
                    int written;
                    rc = _cbmFile.Write(file, 0, file.Length, out written);
                    _cbmFile.Close();
                }
            }

            // On success the solvent layout is read back from the controller.
            if (rc == 0)
			{
				// 溶媒アップロード
				this.UploadEluCnf();
			}

            return rc == 0;
		}

		#endregion

		public ITraceDataBuffer GetDataBuffer(int chNo)
		{
			// chNo indexes the 7-entry buffer array directly, so it must be 0 to 6.
			return this._dataBuffer[chNo];
		}
        public ITraceDataBuffer GetStLogBuffer(int index)
        {
            return this._stLogBuffer.GetADBuf(index);
        }
        /// <summary>
		/// 監視データバッファ情報取得
		/// </summary>
		public IMonitorTraceDataBuffer GetMonitorDataBuffer(int index)
		{
			// The index is handed straight to the monitor buffer collection.
			return this._monitorDataBuffer.GetMDBuf(index);
		}

		#region Set environment method

		/// <summary>
		/// 環境設定設定
		/// </summary>
		public void SetEnvPar(LENV envPar)
		{
			// The reference is only stored here. No command is sent.
			this._envPar = envPar;
		}

		/// <summary>
		/// サンプラーテーブル設定
		/// </summary>
		public void SetSilPar(List<SilPar> paramList)
		{
			// Without an open device, neither the overlap cancel nor the table update happens.
			if (!this._cbmDevice.Opened)
			{
				return;
			}

			// Any overlap in progress is cancelled before the sampler table changes.
			if (this._overlapID != 65535)
			{
				// overlapキャンセル
				this.CancelOverlap();
			}

			// Each parameter is applied to the shared _silPar table, and the table is then
			// downloaded once after the loop.
			foreach (SilPar param in paramList)
			{
				this._silPar.SetSilPar(param);
			}

			// An empty list still downloads the table unchanged.
			this.DownloadSilPar();
		}

		/// <summary>
		/// 注入パラメータ設定
		/// </summary>
		public void SetSilTbl(SilTbl silTbl)
		{
			// The table is stored by reference with no download.
			this._silTbl = silTbl;
		}

		/// <summary>
		/// USE_NEXTS時のテーブル設定
		/// </summary>
		public void SetOvlPar(List<SilPar> paramList)
		{
			// This works like SetSilPar, but an overlap in progress is not cancelled before the
			// table changes.
			if (!this._cbmDevice.Opened)
			{
				return;
			}

			foreach (SilPar param in paramList)
			{
				this._silPar.SetSilPar(param);
			}

			this.DownloadSilPar();
		}

		/// <summary>
		/// USE_NEXTS時の注入パラメータ設定
		/// </summary>
		public void SetOvlTbl(SilTbl ovlTbl)
		{
			this._ovlTbl = ovlTbl;
		}

		/// <summary>
		/// プレプログラム設定
		/// </summary>
		public void SetPreProg(LPRP[] program)
		{
			// Exactly 20 entries are copied. A program shorter than 20 throws
			// IndexOutOfRangeException partway through, leaving earlier slots already replaced.
			for( int iIndex = 0; iIndex < 20; iIndex++)
			{
				this._lprp[iIndex] = program[iIndex];
			}
		}

		//[2012/09/24 Add Start]ラック挿入待ち対応
        /// <summary>
        /// ラック挿入待ち設定
        /// </summary>
        public void SetWaitRack(int rackNo, int rackCode)
        {
            // Any earlier wait is cleared before the new rack number and code are stored.
            ClearWaitRack();                    // 解除
            _waitRackNo = rackNo;               // 設定
            _waitRackCode = rackCode;
            // WaitRack is evaluated immediately, so a wrong rack kind already raises error 6 here.
            // A rack position still empty (0xfc) starts the wait.
            if (WaitRack)
            {                                   // ラック挿入待ちなら動作
                StartWaitRack();
            }
        }
        //[2012/09/24 Add End]ラック挿入待ち対応

		/// <summary>
		/// FRCパラメータ設定
		/// </summary>
		public void SetFrcPar(LFRC frcPar)
		{
			// The parameters are always stored, but downloaded only when the device is open.
			this._lfrc = frcPar;
			if (this._cbmDevice.Opened)
			{
				this.DownloadFrcPar();
			}
		}

		/// <summary>
		/// ゼロ合わせ設定
		/// </summary>
		public void EnableAutoZero(int port, bool enable = true)
		{
			// Port 0 sets the first flag and port 1 the second. Other ports are ignored.
			if (port == 0)
			{
				this._autoZero1 = enable;
			}
			else if (port == 1)
			{
				this._autoZero2 = enable;
			}
		}

		public void SetupBuffering(int chNo, bool bufUse, int smpRate, int endTime)
		{
			// Nothing is validated, and a chNo outside 0 to 6 throws on the first assignment.
			this._bufUse[chNo] = bufUse;
			this._smpRate[chNo] = smpRate;
			this._acqEndTime[chNo] = endTime;
		}

        public void SetupStatusLog(int index, bool bufUse)
        {
            this._stLogBuffer.EnableADBuf(index, bufUse);
            // _bufUse[6] reflects whether any status log entry is enabled after this change.
            this._bufUse[6] = this._stLogBuffer.BufUse;
        }
        public void SetupMonitorBuffering(int index, bool bufUse)
		{
			// Monitor buffering is toggled per index and does not touch the _bufUse flags.
			this._monitorDataBuffer.EnableMDBuf(index, bufUse);
		}

		#endregion

        /// <summary>
        /// These three events use the same public event pattern as the ones below, and raising any
        /// of them with no subscriber needs a null check first.
        /// </summary>
        public event CbmCommErrorEventHandler CbmCommErrorEvent;
        public event CbmErrorEventHandler CbmErrorEvent;
        public event CbmKeyOperationEventHandler CbmKeyOperationEvent;

        #region イベント
        /// <summary>
		/// 圧力単位変更イベント
		/// </summary>
		public event PressureUnitChangedEventHandler PressureUnitChanged;

		/// <summary>
		/// バッファーデータ取得通知イベント
		/// </summary>
		public event BufferDataReceivedEventHandler BufferDataReceived;

		/// <summary>
		/// モニタデータ取得通知イベント
		/// </summary>
		public event MonitorDataReceivedEventHandler MonitorDataReceived;

        /// <summary>
        /// メソッド転送通知イベント
        /// </summary>
        public event MethodDataReceivedEventHandler MethodDataReceived;

        #endregion

        #endregion
    }
}
