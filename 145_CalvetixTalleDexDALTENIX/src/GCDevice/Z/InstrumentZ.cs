/*
 * Connects to a GC instrument over USB or Ethernet, or pretends to in demo mode, and builds the
 * objects that talk to it. OpenPort only opens the device and creates the shared communication
 * object `_crcomm`. Initialize then builds the monitor, parameter, command, unit and
 * data-acquisition objects on top of it, starts the monitor thread and creates the check managers,
 * so it needs a successful OpenPort first. Events raised by the monitor are relayed to this
 * class's own public events, with some status values remapped on the way. ClosePort tears
 * everything down in a fixed order, and a communication error starts it asynchronously.
 */
using System;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Comn;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using System.Collections.Generic;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.GCDriver;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.TalleDex.DALTENIX.Tools;
using System.Diagnostics;
using System.Text;
using Calvetix.TalleDex.DALTENIX.SystemCheck;
using Calvetix.TalleDex.DALTENIX.AFCLeakCheck;
using System.IO;
using Calvetix.TalleDex.DALTENIX.StartUp;
using System.Net.NetworkInformation;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{	
	/// <summary>
	/// InstrumentZ を操作するインタフェイス。
	/// </summary>
	/// <remarks>
	/// システムで使用する機器パートクラスでは様々なイベントが発生しますが、
	/// その様なイベントから直接システムを操作すると意図しない結果になったり、
	/// 各機器の状態を操作して動作させる機器では、二重定義などが発生します。
	/// その為、システムへのガイダンスが必要なイベントなどは機器パートクラスの
	/// 各関数で処理し、システムへイベントを発生させるようにしています。<br/>
	/// クラインとへの通知が必要なイベントも同様の扱いとします。<br/>
	/// </remarks>
	internal partial class InstrumentZ : IDirectCommand, IGCConnection, IGCZSystemCheckWithEstimatedTime,
						IGCZSystemCheck, IGCZInstrumentAOCOverlap, IGCZAFCLeakCheck, IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
	{
		#region メンバ変数
		/// <summary>
		/// オンライン／オフライン判別フラグ
		/// </summary>
		private bool _onlineFlg;
		/// <summary>
		/// 通信対象の機器ID
		/// </summary>
		private string _systemID;
		/// <summary>
		/// `_device` and `_crcomm` are created together by ConnectDevice. `_crcomm` wraps `_device`
		/// and is passed to the monitor, parameters, command, monitor thread and system check
		/// manager.
		/// </summary>
		private ICDeviceNET _device;
		private ICRComm _crcomm;
		private IDeviceNET _iDeviceNET;
		private IDeviceSettings _iDeviceSetting;
		/// <summary>
		/// Set by OpenPort. ConnectDevice reads it to choose USB or Ethernet settings, and
		/// CommErrorProc logs it.
		/// </summary>
		private HwConf _hwComConf;
		private GCMonit _gcMonit;
		private GCParam _gcParam;
		/// <summary>
		/// The constructor fills this with two false entries, and ConnectDevice appends another
		/// false on each call.
		/// </summary>
		private List<bool> _lineUseflg;
		/// <summary>
		/// Cleared by OpenPort and by ClosePort, and handed to the new GCMonit in Initialize.
		/// </summary>
		private GCZConfig _config = null;
		/// <summary>
		/// Started at the end of Initialize. It is stopped both by Initialize before a rebuild and
		/// by ClosePort.
		/// </summary>
		private GCMonitorThread _monitorThread = null;

		/// <summary>
		/// Created by CreateGCCmd from `_crcomm`, `_gcMonit` and `_gcParam`. ClosePort
		/// uninitializes it but leaves the reference in place.
		/// </summary>
		internal GCCmd _gcCommand = null;

		/// <summary>
		/// GCAD
		/// </summary>
		private GCAD _gcAD = null;

		/// <summary>
		/// True ならデモモード
		/// </summary>
		private bool _isDemoMode = false;

		/// <summary>
		/// True ならオートコンフィグ
		/// </summary>
		private bool _isAutoConfig;

    private GCColumnOven _gcColumnOven = null;

		private SystemCheckManager _systemCheckManager = null;

    private AFCLeakCheckManager _afcLeakCheckManager = null;

		private bool _gcADInAnalysisEventValue;

		private SendStartScheduleThread _sendScheduleThread;

		private bool _setCurrentDateTime;

		private StartUpManager _startUpManager;

		private bool _noInjectionFlg;

		/// <summary>
		/// 通信エラー処理中なら true
		/// </summary>
		private bool _inCommErrorProc;
		#endregion

		#region 機器ごとに保持する変数
		/// <summary>
		/// Passed to `_gcAD.Start` each time StartAD runs.
		/// </summary>
		private DataAcqSettings _dataAcqSettings = new DataAcqSettings();
		private DetNoChromChannelConversionTable _detNoChromChannelConversionTable = new DetNoChromChannelConversionTable();
		private Dictionary<InjNo, GCInjectionPort> _dictInstalledGCInjectionPort = new Dictionary<InjNo, GCInjectionPort>();
		private Dictionary<DetNo, GCDetector> _dictInstalledGCDetector = new Dictionary<DetNo, GCDetector>();
		private Dictionary<HeaterPort, GCHeater> _dictInstalledGCHeater = new Dictionary<HeaterPort, GCHeater>();
		private Dictionary<FlowPort_General, GCAPCFlow> _dictInstalledGCAPC = new Dictionary<FlowPort_General, GCAPCFlow>();
		/// <summary>
		/// AOC
		/// </summary>
		private Dictionary<AOCNo, GCAOC> _dictGCAOC = new Dictionary<AOCNo, GCAOC>();
		/// <summary>
		/// AFT
		/// </summary>
		private Dictionary<AFTNo, GCAFT> _dictInstalledGCAFT = new Dictionary<AFTNo, GCAFT>();
		/// <summary>
		/// GC ステータス管理
		/// </summary>
		private GCZStatusManager _gcStatusManager = new GCZStatusManager();
		/// <summary>
		/// Loaded when the field is initialized and may be null, which is why the constructor
		/// checks it before reading the ad hoc run default.
		/// </summary>
		private IOptionalSettings _optionalSettings = OptionalSettings.Load();
		private ErrorCodeValHolder _errorCodeValHolder = new ErrorCodeValHolder();
		/// <summary>
		/// Stays true unless the optional settings supply another default.
		/// </summary>
		private bool _enableAdhocRun = true;
    #endregion

    #region プロパティ
    /// <summary>
    /// システムの状態を取得する。
    /// </summary>
    public bool IsSystemOn { get { return _gcMonit.IsSystemOn; } }

		/// <summary>
		/// Soft Switch の状態を取得する (true:のSoft Switch ON、false:Soft Switch OFF)。
		/// </summary>
		public bool IsSoftSwitchOn { get { return _gcMonit.IsSwSwitchOn; } }

		/// <summary>
		/// 大気圧を取得する（単位：kPa）
		/// </summary>
		public float MonitAtmPress { get { return _gcMonit.AtmPress; } }

		/// <summary>
		/// GCの状態を取得する。
		/// </summary>
		public GCStatus GCStatus { get { return _gcStatusManager.GCStatus; } set { _gcMonit.GCStatus = value; } }

		/// <summary>
		/// RT を取得する
		/// </summary>
		public float RetensionTime {
			get {
				// Reads the monitor's "RT" value as a float.
				return _gcMonit.GetValue<float>("RT");
			}
		}
		#endregion

		#region イベント
		public event GCStatusChangeEventHandler GCStatusChanged;

		public event GCErrorEventHandler GCError;

		public event CommunicationErrorEventHandler CommunicationError;

		public event DataAcquiredEventHandler DataAcquired;

		/// <summary>
		/// Hart でAdhoc run が行われたときのイベント ... 16-109221322-85170
		/// </summary>
		public event EventHandler StoppedAdhocRun;

		/// <summary>
		/// キャリアガスチェック時にカラムオーブンの温度が規定温度を超えている場合に送出されるイベント。
		/// </summary>
		public event SafetyCheckRequiredEventHandler SafetyCheckRequired;

		/// <summary>
		/// QR コードの読み込みイベント
		/// </summary>
		public event ReadBarcodeEventHandler ReadBarcode;

		/// <summary>
		/// 開始時に開始時刻が無期限となる警告のイベント
		/// </summary>
		public event EventHandler WarningStartTimeInfiniteOnStart;
		#endregion //イベント

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		static InstrumentZ()
		{
			//コマンドパラメータのリソースを読み込み
			CommandParameterIDProvider.LoadFromXML(Command_ParameterID_Resource.Command_ParameterID);
			// Runs once for the type, before any instance exists, so the command and file-name
			// parameter IDs are loaded before any command is built.
			FileNameParameterIDProvider.LoadFromXML(Command_ParameterID_Resource.FileName_ParameterID);
		}

		internal InstrumentZ()
		{
			_onlineFlg = false;
			_systemID = string.Empty;
			_lineUseflg = new List<bool>();
			// Starts the list with exactly two false entries.
			for( int i=0; i < 2; i++ )
				_lineUseflg.Add( false );
			if (_optionalSettings != null)
			{
				_enableAdhocRun = _optionalSettings.EnableAdhocRunDefaultValue;
			}
		}
		#endregion //コンストラクタ

		#region プロパティ
		/// <summary>
		/// オンライン／オフラインプロパティ
		/// </summary>
		internal bool OnlineFlg {
			get { return _onlineFlg; }
			set { _onlineFlg = value; }
		}

		internal bool NoInjectionFlg {
			get { return _noInjectionFlg; }
			set { _noInjectionFlg = value; }
		}
		#endregion //プロパティ

		#region Method
		/// <summary>
		/// Records the system ID and demo flag, builds a new HwConf from the connection type and
		/// target, then connects. Only the device is opened here; the monitor, command and threads
		/// come from Initialize.
		/// </summary>
		public void OpenPort(string systemID, HWConnectType connectType, string target, bool isDemoMode)
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			NCBMLogger.Logger.LogMessage(ELogLevel.Info,
				string.Format("InstrumentZ.OpenPort({0}, {1}, {2}, {3})",
					systemID, connectType.ToString(), target, isDemoMode.ToString()));

			_config = null;
			_systemID = systemID;
			_isDemoMode = isDemoMode;

			_hwComConf = new HwConf();
			_hwComConf.HWType = connectType;
			_hwComConf.Addr = target;

			CRError crcomret = ConnectDevice();
			if (crcomret != CRError.OK)
			{
				NCBMLogger.Logger.LogMessage(ELogLevel.Fatal,
					string.Format("NotConnected @InstrumentZ.OpenPort({0}, {1}, {2}, {3})",
						systemID, connectType.ToString(), target, isDemoMode.ToString()));

				// Any result other than OK, after the fatal log, ends in a plain Exception, so
				// callers cannot tell failure causes apart from this exception.
				throw new Exception("Not Connect");
			}
			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		/// <summary>
		/// 装置と通信可能かどうかを調べる。
		/// </summary>
		/// <returns></returns>
		public bool IsConnect()
		{
			return _onlineFlg;
		}

		/// <summary>
		/// Rebuilds every service object on the current `_crcomm`. The order matters: GCMonit and
		/// GCParam must exist before CreateGCCmd, because GCCmd takes both.
		/// </summary>
		private void Initialize( bool downloadConfig )
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			NCBMLogger.Logger.LogValue(ELogLevel.Info, "downloadConfig", downloadConfig.ToString());
			try
			{
				// A startup manager left over from a previous session is aborted before anything
				// is rebuilt.
				if (_startUpManager != null)
				{
					_startUpManager.Abort();
					_startUpManager = null;
				}
				// GC ステータス管理初期化
				if (_gcStatusManager != null)
				{
					_gcStatusManager.Initialize();
					_gcStatusManager.GCStatusChanged += new GCStatusChangeEventHandler(GCZStatusManager_GCStatusChanged);
				}

        // The old monitor thread is stopped before a new GCMonit replaces the one it polls.
        if (_monitorThread != null)
        {
          _monitorThread.Stop();
          _monitorThread = null;
        }

				NCBMLogger.Logger.LogMessage( ELogLevel.Info, "Create GCMonit" );
				_gcMonit = new GCMonit(IsDemoMode(), _config, _optionalSettings);
				_gcMonit.GCStatusUpdated += GCMonit_GCStatusUpdated;
				_gcMonit.GCErrorOccurred += GCMonit_GCErrorOccurred;
				_gcMonit.CommErrorOccurred += GCMonit_CommErrorOccurred;
				_gcMonit.SafetyCheckRequired += GCMonit_SafetyCheckRequired;
        _gcMonit.ReadBarcode += GCMonit_ReadBarcode;
        _gcMonit.Initialize( _crcomm );

				NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Create GCParam");
				_gcParam = new GCParam(IsDemoMode(), _optionalSettings);
				_gcParam.Initialize(_crcomm);

				// GC生成
				CreateGCCmd();
				// ユニットオブジェクト生成
				CreateUnitObject();
				// 分析データ取得サービス生成
				CreateGCAD();
				SetCurrentDateTime();

				// Marked online before the FILE reset and config download, which use the command
				// object.
				_onlineFlg = true;
				if( !IsDemoMode() )
				{
					long tmpValue = 0;
					_gcCommand.GetValue<long>("FILE", out tmpValue );
					// If the instrument reports a nonzero FILE, for example 3, it is written back
					// as 0. In demo mode the value is not read at all.
					if (0 != tmpValue)
					{
						_gcCommand.SetValue<int>("FILE", 0);		//強制的にFileは0にする
					}
				}

				//接続後にシステムコンフィグファイルをダウンロード(強制接続時はコンフィグレートを不実行)
				if( downloadConfig )
					DownloadConfig();

				// 値取得スレッド開始
				_monitorThread = new GCMonitorThread(_crcomm, _gcMonit, _gcParam, _optionalSettings);
				// Polling starts only after the command object exists and the config download is
				// done.
				_monitorThread.Start();

				// システムチェックマネージャ
				_systemCheckManager = new SystemCheckManager(_crcomm, IsDemoMode(), _gcMonit, _gcParam);

        //AFC leak check Manager
        CreateAFCLeakCheckManager();
			}
			catch (Exception e)
			{
        // On any failure the partial session is torn down, leaving `_onlineFlg` false, and the
        // exception is rethrown to the caller.
        ClosePort();
				Trace.WriteLine("Failed to connect.");
				NCBMLogger.Logger.LogException(ELogLevel.Error, "Exception occured in Initialize", e);
				throw e;
			}
			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		private void GCZStatusManager_GCStatusChanged(GCStatus status)
		{
			// Entering SystemCheck tells the data-acquisition service that the soft switch is off,
			// before listeners hear of the change.
			if (status == GCStatus.SystemCheck && _gcAD != null)
			{
				_gcAD.OnSoftSwitchOff();
			}
			if (GCStatusChanged != null)
			{
				// Relays the manager's current status rather than the handler's argument.
				GCStatusChanged(_gcStatusManager.GCStatus);
			}
		}

		/// <summary>
		/// QR コードの読み込みイベント
		/// </summary>
		private void GCMonit_ReadBarcode(ReadBarcodeEventArgs e)
		{
			if (ReadBarcode != null)
			{
				ReadBarcode(e);
			}
		}

		private void GCMonit_SafetyCheckRequired(SafetyCheckRequiredEventArgs e)
		{
			if (SafetyCheckRequired != null)
			{
				SafetyCheckRequired(e);
			}
		}

		private void GCMonit_CommErrorOccurred(object sender, EventArgs e)
		{
			// Every monitor communication error goes through the single guarded routine below.
			CommErrorProc();
		}

		/// <summary>
		/// 通信エラー処理。ポートを非同期で閉じ、通信エラーを通知する。
		/// </summary>
		private void CommErrorProc()
		{
			// Guards against re-entry while an error is being handled. The flag is cleared in
			// finally, so it only covers the synchronous part; the asynchronous ClosePort may
			// still be running after it clears.
			if (_inCommErrorProc)
			{
				return;
			}
			try
			{
				_inCommErrorProc = true;
				AsyncClosePortCaller closePortCaller = new AsyncClosePortCaller(ClosePort);
				// BeginInvoke runs ClosePort on another thread, so the monitor's error path does
				// not wait for the teardown.
				closePortCaller.BeginInvoke(null, null);
				if (CommunicationError != null)
				{
					CommunicationError(0);
				}

				// Collects diagnostics for the log: the connection settings and, for Ethernet,
				// each Ethernet adapter with its speed and unicast addresses. Any failure while
				// gathering them is swallowed so that logging cannot disturb the error handling.
				try
				{
					StringBuilder strBld = new StringBuilder();
					strBld.AppendLine("CommErrorProc information");
					strBld.AppendLine(string.Format("Connection type: {0}", _hwComConf.HWType));
					strBld.AppendLine(string.Format("Target: {0}", _hwComConf.Addr));
					strBld.AppendLine("------");
					if (_hwComConf.HWType == HWConnectType.HwEthernet)
					{
						foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
						{
							if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
							{
								strBld.AppendLine(string.Format("Name: {0}", nic.Name));
								strBld.AppendLine(string.Format("Speed: {0}", nic.Speed));
								IPInterfaceProperties ipInfo = nic.GetIPProperties();
								if (ipInfo != null)
								{
									foreach (UnicastIPAddressInformation addr in ipInfo.UnicastAddresses)
									{
										strBld.AppendLine(string.Format("Unicast Address : {0}", addr.Address));
									}
								}
								strBld.AppendLine("------");
							}
						}
					}
					NCBMLogger.Logger.LogMessage(ELogLevel.Error, strBld.ToString());
				}
				catch
				{
				}
			}
			finally
			{
				_inCommErrorProc = false;
			}
		}

		private void GCMonit_GCErrorOccurred(object sender, GCErrorOccurredEventArgs e)
		{
			if (GCError != null)
			{
				// The error time is passed on as a UTC file time.
				GCError(e.ErrorCode, e.ErrorValue, e.UtcDateTime.ToFileTimeUtc());
			}

			// Tune File エラーログ集計処理追加のため ... NET16-109221322-84973
			_errorCodeValHolder.Append(e.ErrorCode, e.ErrorValue);
		}

		private void GCMonit_GCStatusUpdated(object sender, GCStatusUpdatedEventArgs e)
		{
			// Prerun and Preparing are recomputed from the data-acquisition state. For example, if
			// the monitor reports Prerun while `_gcAD` is in analysis, the status becomes
			// Preparing; with no `_gcAD`, either value becomes Prerun.
			GCStatus updateStatus = e.GCStatus;

			// INJ が押されたとき。
			if (e.GCStatus == GCStatus.Prerun || e.GCStatus == GCStatus.Preparing)
			{
				// ボスボタンが押されたとき。
				if (_gcAD != null)
				{
					// AD中は、分析中
					if (_gcAD.CurrentlyInAnalysis)
					{
						updateStatus = GCStatus.Preparing;
					}
					// AD中でなければ、分析前
					else
					{
						updateStatus = GCStatus.Prerun;
					}
				}
				// ボスボタンが押されていない(INT が押されて停止しているのなら_gcAD が null になっている)とき。
				else
				{
					updateStatus = GCStatus.Prerun;
				}
			}

			if (_gcStatusManager != null)
			{
				// Pseudo run を実行中ではないかどうかをここで判断する ... NET-16-109221322_85158
				_gcStatusManager.SetGCStatusFromGCMonit(updateStatus, this.IsPseudoRun());
			}

			// Adhoc Run チェック ... 16-109221322-85170
			bool needToCheckdAdhocRun = _gcStatusManager.NeedToCheckAdhocRun;
			// The flag is read and cleared in one step, so each request triggers the ad hoc run
			// check only once.
			_gcStatusManager.NeedToCheckAdhocRun = false;
			// The check runs only on a real instrument, and only when ad hoc runs are disabled.
			if (needToCheckdAdhocRun && !IsDemoMode() && !this.IsEnableAdhocRun())
			{
				//分析が中断された理由を特定する ... A/S, バーコード読込み, 自己診断, 温度 (GCハンドセットの要求仕様書 3章参照)
				int bart = 0;
				_crcomm.Monit<int>("BART", out bart);
				bool stop = false;
				// BART 2 never stops the run and BART 1 always does. For BART 0, the run stops
				// only if BALN is also 0. Any other BART value leaves the run alone.
				if (bart == 2)
				{
					// A/S 実施中ということなので中断対象外
					stop = false;
				}
				else if (bart == 1)
				{
					// バーコードの読み込み中
					stop = true;
					NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "Check AdhocRun : BART == 1");
				}
				else if (bart == 0)
				{
					int baln = 0;
					_crcomm.Monit<int>("BALN", out baln);
					if (baln == 0)
					{
						// 自己診断の分析不可の状態
						stop = true;
						NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "Check AdhocRun : BALN == 0");
					}
				}

				if (stop)
				{
					NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "Stop AdhocRun");
					NCBMLogger.Logger.LogMessage(ELogLevel.Warn, string.Format("GCStatus : {0}", this._gcStatusManager.GCStatus));
					if (_gcAD != null)
					{
						// STOP is sent only while `_gcAD` exists. Without it the stop is just
						// logged and no event is raised.
						_crcomm.Exec("STOP");
						if (StoppedAdhocRun != null)
						{
							NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "Fire StoppedAdhocRun event");
							StoppedAdhocRun(this, new EventArgs());
						}
						else
						{
							NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "StoppedAdhocRun event is null");
						}
					}
					else
					{
						NCBMLogger.Logger.LogMessage(ELogLevel.Warn, "Stop AdhocRun (_gcAD == null)");
					}
				}
			}
		}

    /// <summary>
    /// Each teardown step has its own try/catch, so a failing step is logged and the later steps
    /// still run. The steps run in order: abort startup, abort the schedule thread and unsubscribe
    /// from it, stop acquisition, uninitialize the command, stop the monitor thread, and close the
    /// device. Because each step checks for null, calling this again is harmless.
    /// </summary>
    public void ClosePort()
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

			try
			{
				// Automatic Recovery 実行中にエラーが発生したとき、Automatic Recovery 処理を
				// 中断して切断する。中断処理で StandBy になったあと、Error になるので、
				// 待機時間中に BART などを使って、接続先の状態を取得してくる。
				// 切断したあとなので、新たに接続して状態を取得することになる。
				// 切断したあと、新しい状態を取得しないようにするため、中断を先に行う。
				if (_startUpManager != null)
				{
					_startUpManager.Abort();
					_startUpManager = null;
				}
			}
			catch(Exception e)
			{
				NCBMLogger.Logger.LogException(ELogLevel.Warn, "Exception in ClosePort()", e);
			}

			try
			{
				// ClosePort 中に EstimatedTimeEnd が呼ばれないように中断する ... NET16-109221322-85230
				if (_sendScheduleThread != null)
				{
					_sendScheduleThread.Abort();
					_sendScheduleThread.WarningStartTimeInfinite -= new EventHandler(SendScheduleThread_WarningStartTimeInfinite);
					_sendScheduleThread = null;
				}
			}
			catch (Exception e)
			{
				NCBMLogger.Logger.LogException(ELogLevel.Warn, "Exception in ClosePort()", e);
			}

			try
			{
				// AD中に切断した場合の対策
				StopAD();
			}
			catch (Exception e)
			{
				NCBMLogger.Logger.LogException(ELogLevel.Warn, "Exception in ClosePort()", e);
			}

			try
			{
				if (_gcCommand != null)
				{
					_gcCommand.Uninitialize();
				}
			}
			catch (Exception e)
			{
				NCBMLogger.Logger.LogException(ELogLevel.Warn, "Exception in ClosePort()", e);
			}

			try
			{
				// 内部ファイルを閉じておく関係もあるので、GCMonitorThread.Stop()を先にしとく
				if (_monitorThread != null)
				{
					_monitorThread.Stop();
				}
			}
			catch (Exception e)
			{
				NCBMLogger.Logger.LogException(ELogLevel.Warn, "Exception in ClosePort()", e);
			}

			try
			{
				if (_device != null)
				{
					_device.Close();
					_device = null;
				}
			}
			catch (Exception e)
			{
				NCBMLogger.Logger.LogException(ELogLevel.Warn, "Exception in ClosePort()", e);
			}
			finally
			{
				// The config is dropped even when closing the device throws.
				_config = null;
			}

			// Set offline unconditionally, whatever failed above.
			_onlineFlg = false;

			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		private void CreateGCCmd()
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			// Needs `_crcomm`, `_gcMonit` and `_gcParam` to be set already, so it is only valid
			// inside Initialize after those are built.
			_gcCommand = new GCCmd(_systemID, _crcomm, _gcMonit, IsDemoMode(), _gcParam);
			_gcCommand.Initialize();
			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		private CRError ConnectDevice()
		{
			// Each call creates a new device and communication wrapper, replacing any earlier ones
			// without closing them here.
			_device = new CDeviceNET(_systemID);
			_crcomm = new CCRCommNET(_device);

			_lineUseflg.Add(false);

			IDeviceSettingsFactory idevfactory = new IDeviceSettingsFactory();
			// Any type other than HwUSB gets Ethernet settings built from the same address.
			if (HWConnectType.HwUSB == _hwComConf.HWType)
				_iDeviceSetting = idevfactory.CreateUSBSettings( _hwComConf.Addr );
			else
				_iDeviceSetting = idevfactory.CreateEthernetSettings( _hwComConf.Addr );

			_iDeviceNET = new GCZProtocol();
			CRError crcomret = CRError.OK;
			// Demo mode never opens the device and always reports OK, so OpenPort succeeds without
			// hardware.
			if (IsDemoMode())
			{
				crcomret = CRError.OK;
			}
			else
			{
				// 装置へ接続開始
				crcomret = _device.Open(_iDeviceNET, _iDeviceSetting);				// 接続準備
			}
			
			// Only an OK result marks the instance online.
			_onlineFlg = (crcomret == CRError.OK) ? true : false;
			return crcomret;
		}
		#endregion //Method

		#region 分析データ取得関連
		/// <summary>
		/// 分析データの取得を開始します。
		/// </summary>
		public void StartAD()
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			// AD サービス起動
			if (_gcAD == null)
				CreateGCAD();

			if (null != _gcAD)
			{
				_gcAD.Start(_dataAcqSettings);
			}
			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}

		/// <summary>
		/// Stops any running acquisition, then releases the service. ReleaseGCAD runs even when
		/// `_gcAD` is null, so a later StartAD creates a new service.
		/// </summary>
		public void StopAD()
		{
			NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
			if (null != _gcAD)
				_gcAD.Stop();
			ReleaseGCAD();
			NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
		}
		#endregion
	}	// End class
}	// End Namespace
