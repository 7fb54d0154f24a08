/*
 * Connects a host control framework to a UV detector reached over a CBM connection. The base class
 * holds the config, method and status data and their property managers, and the constructor hands
 * these to resource objects. Config and method changes reload property descriptions and trace
 * info. Method downloads and single property writes go to the device as LCPAR parameter lists.
 * Chromatogram, auxiliary and monitor traces are read from CBM buffers picked through fixed index
 * tables. SetCbm must run before most device calls, because it registers the module, subscribes to
 * error and monitor events and sets up monitor buffering.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.UVD.Resources;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;

using MessageString = Calvetix.LCDriver.CommonData.Resources.MessageString;

namespace Calvetix.LCDriver.LC2030.UVD
{
	/// <summary>
	///     ユーザーコントロールとアプリケーションのインターフェイスを実装したクラス。
	/// </summary>
	public class ControlIF :
	UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager,
	StatusPropertyManager>, ICbmModule
	{
		/// <summary>
		/// Maps chromatogram trace numbers 1 and 2 to data buffers 0 and 1. GetDataBufferIndex
		/// subtracts one, so any trace number outside 1 to 2 throws IndexOutOfRangeException.
		/// </summary>
		private static readonly int[] BUFFERTABLE_A = { 0, 1 };

		/// <summary>
		/// Maps monitor trace numbers 1, 2 and 3, in that order, to the MDBufMon indexes listed
		/// here. Any other trace number falls outside the array.
		/// </summary>
		private static readonly int[] MONITORTABLE_A = { MDBufMon.INDEX_MONITOR_DET1_CH1, MDBufMon.INDEX_MONITOR_DET1_CH2,
															MDBufMon.INDEX_MONITOR_ACELLT };

		#region Const

		/// <summary>
		/// IsInRange treats these bounds as inclusive. So 370 is D2, 371 is VIS-SHORT, and a value
		/// such as 370.5 or 705 lies in neither range.
		/// </summary>
		private static readonly double D2_MIN_WAVELENGTH = 190;
		private static readonly double D2_MAX_WAVELENGTH = 370;
		private static readonly double VIS_SHORT_MIN_WAVELENGTH = 371;
		private static readonly double VIS_SHORT_MAX_WAVELENGTH = 700;

		/// <summary>
		/// These are the replacement wavelengths that GetAdjustedWavelengthDual hands back when the
		/// other channel has to be moved into a compatible range.
		/// </summary>
		private static readonly double D2_DEFAULT = 254;
		private static readonly double VIS_SHORT_DEFAULT = 500;

		/// <summary>
		/// OutputAuditLog compares the description ID with this value to choose the lamp-specific
		/// audit path. It is also the key for looking up named lamp state strings.
		/// </summary>
		private static readonly String LAMP_ID = "Lamp";

		#endregion

		#region メンバ変数

		/// <summary>
		/// Supplies the "DESC_" description strings for lamp audit entries. It is passed along
		/// wherever an audit log is written.
		/// </summary>
		private readonly ResourceManager _resourceManager = Resources.NamedStrings.ResourceManager;

		private ConfigResources _configResources;

		private MethodResources _methodResources;

		private StatusResources _statusResources;

		private ResourceRequestHandler _resourceRequestHandler;

		private ActionRequestHandler _actionRequestHandler;

		private TraceRunInfo _traceInfo;

		private ICbmConnection _cbm;

		private MethodParams _methodParams;

		private StatusParams _statusParams;

		/// <summary>
		/// Holds the configuration number returned by ConnectModule in SetCbm, and stays -1 until
		/// then. OnDownloadMethod passes it to SetProgram.
		/// </summary>
		private int _cnfNo = -1;

		#endregion

		/// <summary>
		/// Cbm参照を取得します。
		/// </summary>
		internal ICbmConnection CbmConnection
		{
			// Stays null until SetCbm has run, and Dispose sets it back to null.
			get { return _cbm; }
		}

		#region コンストラクタ

		/// <summary>
		///     Initializes a new instance of the <see cref="ControlIF" /> class.
		/// </summary>
		public ControlIF()
		{
			// Each resource object shares the base class's property manager for its data kind.
			// That way descriptions reloaded later are seen by the resources without rewiring.
			_configResources = new ConfigResources();
			_configResources.PropertyManager = _configManager;

			_methodResources = new MethodResources();
			_methodResources.PropertyManager = _methodManager;
			// Any edit made through the method resource goes through CheckSetMethodProperty and
			// SetMethodProperty, the same path that direct control uses.
			_methodResources.CheckSetValueHandle = CheckSetMethodProperty;
			_methodResources.SetValueHandle = SetMethodProperty;

			_statusResources = new StatusResources();
			_statusResources.PropertyManager = _statusManager;
			_statusResources.DataSource = _statusData;

			// Get and set property requests arriving through OnDoRequestResponse are handed to
			// these two delegates.
			_resourceRequestHandler = new ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);
			// The action handler receives this instance so that its actions can call back into the
			// control.
			_actionRequestHandler = new ActionRequestHandler(this);

			_traceInfo = new TraceRunInfo();

			_methodParams = new MethodParams();
			_statusParams = new StatusParams();
		}

		#endregion


		#region オーバーライドしたメソッド


		#region Initialize

		/// <summary>
		/// オフラインになったディバイスをオンラインに戻す処理を行います。
		/// </summary>
		protected override void OnInitializeDevice()
		{
			// Reads into _methodData first, because OnMethodDataChanged then rebuilds the
			// descriptions and trace info from _methodData. Swapping the two calls would refresh
			// from stale values.
			UploadMethodData();
			OnMethodDataChanged();
		}

		#endregion

		#region ConfigData

		/// <summary>
		/// コンフィグデータ変更時の処理
		/// </summary>
		/// <param name="data">モデル名の情報のみセットされている</param>
		protected override void OnSetConfigData(ConfigData data)
		{
			// The description is reloaded only when none is loaded yet or when the model has
			// changed. Setting the same model again keeps the existing description.
			if (!_configManager.DescriptionLoaded || data.Model != _configManager.Model)
			{
				// Setup管理側の設定が無い場合と、計算機側と指定モデルが異なる場合
				_configManager.Model = data.Model;
				// ここで部品選択によるプロパティ情報の書き換えを行う
				_configManager.LoadPropertyDescription();
			}

			// The parameter tables are reset on every config set, whether or not the description
			// was reloaded.
			_methodParams.Initialize();
			_statusParams.Initialize();
		}

		/// <summary>
		/// コンフィグデータ変更通知。
		/// </summary>
		protected override void OnConfigDataChanged()
		{
			// The config resource starts exposing _configData only after the base class has stored
			// it, which is why this assignment sits in the changed notification.
			_configResources.DataSource = _configData;

			// プロパティマネージャー変更
			_methodManager.Model = _configData.Model;
			_methodManager.RecycleValveInstalled = _configData.RecycleValveInstalled;
			// Config can arrive before any method data. In that case the lamp and wavelength mode
			// keep whatever values the manager already held.
			if (_methodData != null)
			{
				_methodManager.Lamp = _methodData.LampValue;
				_methodManager.WavelengthMode = _methodData.WavelengthMode;
			}

			// Config changes do a full LoadPropertyDescription, while method changes only call
			// UpdatePropertyDescription.
			_methodManager.LoadPropertyDescription();

			// ステータスプロパティマネージャー変更
			_statusManager.LoadPropertyDescription();

			_traceInfo.Config = _configData;
			_traceInfo.NotifyConfigChange();
			// Monitor buffering is registered again after trace info has seen the new config,
			// since the monitor trace count comes from it. Before SetCbm this does nothing.
			SetupMonitorTrace();
		}

		#endregion

		#region MethodData

		/// <summary>
		/// メソッドデータ変更時の処理
		/// </summary>
		protected override void OnMethodDataChanged()
		{
			// Expects _methodData to be set. The lamp and mode are copied to the manager before
			// its descriptions are updated, so lamp- and mode-dependent properties follow the new
			// method.
			_methodResources.DataSource = _methodData;

			_methodManager.Lamp = _methodData.LampValue;
			_methodManager.WavelengthMode = _methodData.WavelengthMode;
			_methodManager.UpdatePropertyDescription();

			_traceInfo.Method = _methodData;
			_traceInfo.NotifyMethodChange();

			// データ取込の反映を行う
			_statusData.DataAcquisition = _methodData.DataAcquisition;
		}

		/// <summary>
		/// メソッドの削除ボタンで選択されている部品を削除したときの処理。
		/// </summary>
		/// <param name="id"></param>
		protected override void OnNotfyMethodPropertyChanged(string id)
		{
			// Refreshes only the description of the property with this ID, not the whole set.
			_methodManager.UpdatePropertyDescription(id);
		}

		/// <summary>
		/// メソッド送信処理
		/// </summary>
		/// <param name="data"></param>
		/// <param name="newMethod">追加インジェクションによるメソッド送信かどうか</param>
		/// <returns></returns>
		protected override bool OnDownloadMethod(MethodData data, bool newMethod)
		{
			// 追加モードでは波長、ランプ状態の変更を禁止する
			if (_cbm.EnableOverlapInjection)
			{
				// When overlap injection is enabled, only a download flagged as a new method goes
				// ahead. Otherwise the method returns false before anything reaches the device.
				if (!newMethod)
				{
					return false;
				}
			}

			// Auto zero is set on channel 0 only.
			_cbm.EnableAutoZero(0, data.AutoZero);

			// All method parameters are built from the incoming data and sent as one batch. The
			// same list is then written into _methodData, so the local copy follows what was sent
			// rather than the whole incoming object.
			List<LCPAR> pars = _methodParams.GetLCParams(data);
			_cbm.SetParameters(pars);
			_methodParams.SetLCParams(_methodData, pars);

			// The time program is sent only when present. A null program leaves both the device
			// program and _methodData.TimeProgram unchanged.
			if (data.TimeProgram != null)
			{ 
				LPRG program = LPRGHelper.CreateProgram(data.TimeProgram);
				_cbm.SetProgram(_cnfNo, program);
				_methodData.TimeProgram = data.TimeProgram;
			}

			// These fields are copied without any device command. OnReadyForRun and
			// AcquisitionStopTime later read the sampling period and stop settings from
			// _methodData.
			_methodData.AutoZero = data.AutoZero;

			_methodData.DataAcquisition = data.DataAcquisition;
			_methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
			_methodData.AcquisitionStopTime = data.AcquisitionStopTime;

			_methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
			_methodData.SamplingPeriod = data.SamplingPeriod;

			return true;
		}

		#endregion

		#region Run

		/// <summary>
		/// ランの開始と同時に行われる処理。
		/// </summary>
		protected override void OnReadyForRun()
		{
			// Each chromatogram trace gets a buffer with its acquire flag, the sampling period and
			// a stop time converted from minutes to CBM cmin. For example, a 30 min stop time
			// becomes MIN2CMIN(30).
			for (int traceNumber = 1; traceNumber <= _traceInfo.NumChromTraces; traceNumber++)
			{
				_cbm.SetupBuffering(GetDataBufferIndex(traceNumber),
									_traceInfo.GetChromTraceAcquire(traceNumber),
									_methodData.SamplingPeriod,
									UnitConverter.MIN2CMIN(AcquisitionStopTime));
			}

			// Status logging is switched on for each auxiliary trace. Every trace number maps to
			// the same log index, 6.
			for (int traceNumber = 1; traceNumber <= _traceInfo.NumAuxTraces; traceNumber++)
			{
				_cbm.SetupStatusLog(GetStatusLogIndex(traceNumber), true);
			}
		}
		#endregion

		#region Request/Response

		/// <summary>
		/// Request/Response応答処理
		/// </summary>
		/// <param name="xmlRequest">XML形式のリクエスト</param>
		/// <returns>XML形式のレスポンス</returns>
		/// <exception cref="ArgumentException">xmlRequestがXML形式でなかった場合</exception>
		protected override String OnDoRequestResponse(String xmlRequest)
		{
			// The request XML is checked with CanDeserialize before it is deserialized. Text whose
			// root does not match ControlRequest throws ArgumentException, and nothing is
			// dispatched.
			XmlSerializer ser = ControlRequest.Serializer;
			// 受けとったデータがXML形式かチェックします。
			if (!ser.CanDeserialize(XmlReader.Create(new StringReader(xmlRequest))))
			{
				throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
			}
			// Command is compared with enum member names as strings. Any command other than
			// GetProperty, SetProperty or SetWavelength is handed to ExecuteAction unchanged.
			ControlRequest request = ser.Deserialize(new StringReader(xmlRequest)) as ControlRequest;

			// 処理により、返答が異なるため、Actionの判定を行う
			if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
			{
				return _resourceRequestHandler.GetPropertyAction(request.Data);
			}
			else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
			{
				return _resourceRequestHandler.SetPropertyAction(request.Data);
			}
			else if (request.Command == EnumActionCommand.SetWavelength.ToString())
			{
				// For SetWavelength, Data carries a second XML document. It is validated and
				// deserialized the same way as the outer request before the handler sees it.
				if (String.IsNullOrEmpty(request.Data))
				{
					throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
				}
				XmlSerializer serWL = SetWavelengthRequest.Serializer;
				// 受けとったデータがXML形式かチェックします。
				if (!serWL.CanDeserialize(XmlReader.Create(new StringReader(request.Data))))
				{
					throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
				}
				SetWavelengthRequest wavelengthRequest = serWL.Deserialize(new StringReader(request.Data)) as SetWavelengthRequest;

				return _actionRequestHandler.SetWavelength(wavelengthRequest);
			}
			else
			{
				return _actionRequestHandler.ExecuteAction(request.Command);
			}
		}

		#endregion

		#region Read Native Data

		/// <summary>
		/// クロマトグラムトレースの数。
		/// </summary>
		protected override int NumChromTraces
		{
			get { return _traceInfo.NumChromTraces; }
		}

		/// <summary>
		/// クロマトグラム（センサ出力）トレースデータの読み込み
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <param name="time">分析開始からの経過時間の配列</param>
		/// <param name="chromData">トレースデータの配列</param>
		/// <param name="endOfData">全データの最終ブロックかどうかを表す値</param>
		protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
		{
			// When acquisition is off for the trace, empty arrays are returned with endOfData set
			// to true, so the caller stops reading at once.
			if (_traceInfo.GetChromTraceAcquire(traceNumber))
			{
				_cbm.GetDataBuffer(GetDataBufferIndex(traceNumber))
					.GetTraceData(out time, out chromData, out endOfData);
			}
			else
			{
				time = new double[] { };
				chromData = new double[] { };
				endOfData = true;
			}
		}

		/// <summary>
		/// 指定されたトレースのバッファインデックスを取得
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <returns>バッファインデックス</returns>
		private int GetDataBufferIndex(int traceNumber)
		{
			return BUFFERTABLE_A[traceNumber - 1];
		}

		/// <summary>
		/// 補助信号トレースの数。
		/// </summary>
		protected override int NumAuxTraces
		{
			get { return _traceInfo.NumAuxTraces; }
		}

		/// <summary>
		/// 補助トレースデータの読み込み
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <param name="time">分析開始からの経過時間の配列</param>
		/// <param name="data">補助信号トレースの配列</param>
		/// <param name="endOfData">全データの最終ブロックかどうかを表す値</param>
		protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
		{
			// Auxiliary data comes from the status log buffer, not from the chromatogram data
			// buffers.
			_cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
		}

		/// <summary>
		/// 指定されたトレースのバッファインデックスを取得
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <returns>バッファインデックス</returns>
		private int GetStatusLogIndex(int traceNumber)
		{
			// 波長としか利用できないので固定値にしている
			return 6;
		}

		#endregion

		#region Monitor Trace

		/// <summary>
		/// モニタートレースの数。
		/// </summary>
		protected override int NumMonitorTraces
		{
			get { return _traceInfo.NumMonitorTraces; }
		}

		/// <summary>
		/// 計算機画面に表示するモニター情報を取得
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <returns>モニター情報</returns>
		protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
		{
			// Monitor trace names are refreshed from the current status data on every call.
			// traceNumber is 1-based.
			_traceInfo.UpdateMonitorTraceName(_statusData);
			return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
		}

		/// <summary>
		/// モニタートレースの読み込み
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <param name="time">時間軸データ</param>
		/// <param name="monitorData">トレースデータ</param>
		/// <param name="containsStart">分析が開始されているかどうか</param>
		/// <param name="startIndex">トレースの開始時間</param>
		protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
		{
			// In demo no CBM link is handed to the module: it has no monitor data then (empty traces).
			if (_cbm == null) { time = new double[0]; monitorData = new double[0]; containsStart = false; startIndex = 0; return; }
			// Also returns containsStart and startIndex, which mark where the run started inside
			// the returned block.
			_cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber))
						.GetTraceData(out time, out monitorData, out containsStart, out startIndex);
		}

		/// <summary>
		/// 指定されたトレースのバッファインデックスを取得
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <returns>バッファインデックス</returns>
		private int GetMonitorTraceIndex(int traceNumber)
		{
			return MONITORTABLE_A[traceNumber - 1];
		}

		/// <summary>
		/// モニタートレースの設定処理。モニター接続できてから実施する
		/// </summary>
		private void SetupMonitorTrace()
		{
			// Called from both OnConfigDataChanged and SetCbm. Whichever runs second has both the
			// config and the connection, and sets up the buffers.
			if (_cbm == null)
			{
				return;
			}

			for (int traceNumber = 1; traceNumber <= _traceInfo.NumMonitorTraces; traceNumber++)
			{
				_cbm.SetupMonitorBuffering(GetMonitorTraceIndex(traceNumber), true);
			}
		}

		#endregion

		/// <summary>
		/// システムストップタイム変更時の処理。
		/// </summary>
		protected override void OnSystemStopTimeChanged()
		{
			// When the method stop time setting is on, the system stop time is shown as it is and
			// the CBM stop time is left alone.
			if (OptionalSettings.Settings.MethodStopTimeEnabled)
			{
				_traceInfo.StopTime = SystemStopTime;
				return;
			}

			//メソッドの打ち切り時間が無限の場合
			if (Math.Abs(SystemStopTime - 0) < LC_Constant.DoubleEpsilon)
			{
				// A system stop time of zero means unlimited. The stop time then becomes the last
				// time program entry plus DEFAULT_SYSTEMSTOPTIME; for example, a last entry at 10
				// min gives 10 + DEFAULT_SYSTEMSTOPTIME.
				double stopTime = GetUpdatingStopTime();
				// The comparison is made in cmin against the CBM's current stop time. A shorter
				// value only changes the displayed stop time, so along this path the CBM stop time
				// can grow but never shrink.
				if (UnitConverter.MIN2CMIN(stopTime) < _cbm.StopTime)
				{
					_traceInfo.StopTime = stopTime;
					return;
				}

				// 長い方で表示可能とする
				_cbm.StopTime = UnitConverter.MIN2CMIN(stopTime); // CBM上では[min]->[cmin]
				_traceInfo.StopTime = stopTime;
				return;
			}

			_traceInfo.StopTime = SystemStopTime;
		}

		/// <summary>
		/// 計算機側の打ち切り時間を加味した更新されるべき時間を取得する
		/// </summary>
		/// <returns>メソッドのStopTimeの値か、タイムプログラムの最終時間に0.1min（6秒）を加味した値を返す</returns>
		private double GetUpdatingStopTime()
		{
			// With no time program, or an empty one, only the default is returned.
			if (_methodData.TimeProgram == null || _methodData.TimeProgram.Count == 0)
			{
				return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
			}

			// Uses the time of the final entry in the list as stored.
			return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
		}

		/// <summary>
		/// コンフィグデータリソースの取得。
		/// </summary>
		protected override IUCResources ConfigResources
		{
			get { return _configResources; }
		}

		/// <summary>
		/// メソッドデータリソースの取得。
		/// </summary>
		protected override IUCResources MethodResources
		{
			get { return _methodResources; }
		}

		/// <summary>
		/// ステータスリソースの取得。
		/// </summary>
		protected override IUCResources StatusResources
		{
			get { return _statusResources; }
		}

		#region ICbmModule メンバ

		/// <summary>
		/// Cbm参照を設定します。
		/// </summary>
		/// <param name="cbm">Cbm参照</param>
		public void SetCbm(ICbmConnection cbm)
		{
			// Registers as the UV component on the new connection. A negative number throws before
			// any field changes, so a previous connection stays stored and subscribed.
			_cnfNo = cbm.ConnectModule(EnumComponentID.UV, 0, new string[] { String.Empty });
			if (_cnfNo < 0)
			{
				throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence,
					MessageString.IllegalConfig, true);
			}

			// Handlers are removed from the old connection first, so calling SetCbm again does not
			// leave two subscriptions.
			if (_cbm != null)
			{
				_cbm.CbmCommErrorEvent -= OnCbmCommError;
				_cbm.MonitorDataReceived -= UpdateStatusData;
			}

			_cbm = cbm;
			_cbm.CbmCommErrorEvent += OnCbmCommError;
			_cbm.MonitorDataReceived += UpdateStatusData;

			// Writes values taken from _configData, so config data must already be present when
			// SetCbm is called.
			SetSystemCheckParameters();

			SetupMonitorTrace();
		}

		/// <summary>
		/// CBMがシスコンかを返します。
		/// </summary>
		public bool IsSyscon
		{
			// Always false for this module.
			get { return false; }
		}

		/// <summary>
		/// IPアドレスを取得する
		/// </summary>
		public String Address
		{
			get
			{
				// Returns null until both the config data and its connection info exist.
				// SubAddress and ConnectionType follow the same rule.
				return _configData != null && _configData.ConnectionInfo != null
				? _configData.ConnectionInfo.Address
				: null;
			}
		}

		/// <summary>
		/// サブアドレスを取得する
		/// </summary>
		public String SubAddress
		{
			get
			{
				return _configData != null && _configData.ConnectionInfo != null
					? _configData.ConnectionInfo.SubAddress
					: null;
			}
		}

		/// <summary>
		/// 接続状態を取得する
		/// </summary>
		public String ConnectionType
		{
			get
			{
				return _configData != null && _configData.ConnectionInfo != null
				? _configData.ConnectionInfo.Type
				: null;
			}
		}

		/// <summary>
		/// デモモードかどうかを返します。
		/// </summary>
		public bool DemoMode
		{
			// UVはデモモードを利用できない
			get { return false; }
		}

		#endregion

		#endregion

		#region 非公開メソッド

		/// <summary>
		/// Every communication error takes the device offline, whatever the code.
		/// </summary>
		private void OnCbmCommError(int code)
		{
			OfflineDevice();
		}

		/// <summary>
		/// メソッド送信
		/// </summary>
		private void UploadMethodData()
		{
			// Hands _methodData and the connection to _methodParams. OnInitializeDevice calls this
			// before refreshing descriptions.
			_methodParams.UpdateValues(_methodData, _cbm);
		}

		/// <summary>
		/// ステータス送受信
		/// </summary>
		private void UpdateStatusData()
		{
			// ディバイスの接続状態が初期化通知前だと、UCControlComponentでの通知エラーとなる
			if (!DeviceInitialized)
			{
				// Monitor updates that arrive before initialization are dropped entirely. No state
				// or status data changes until DeviceInitialized is true.
				return;
			}

			// Any monitor data that arrives marks the device online and ready.
			DeviceConnectionState = EDeviceConnectionStates.eOnline;
			DeviceReadyState = EDeviceReadyStates.eReady;

			// For example, if STATUS1 has the RUN bit set and the ERROR bit clear, the result is
			// eRRun with eNoError.
			uint value = _cbm.Mon.STATUS1;
			// Error and run state come from single bits of STATUS1.
			DeviceErrorState = ((value & LMON.STATUS1_ERROR) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
			DeviceRunState = ((value & LMON.STATUS1_RUN) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

			// Status parameters are copied first, then the four flags are read straight from the
			// connection.
			_statusParams.UpdateValues(_statusData, _cbm);
			_statusData.IsBusy = _cbm.IsBusy;
			_statusData.IsReady = _cbm.IsReady;
			_statusData.IsError = _cbm.IsError;
			_statusData.KeyLock = _cbm.KeyLock;
		}

		/// <summary>
		/// システムチェックのゲイン調整の検査項目に必要なパラメータのセットを行う
		/// </summary>
		private void SetSystemCheckParameters()
		{
			// Both config values are cast to uint for the check parameter block.
			_cbm.ChkPar.ASPDD2OT = (uint)_configData.SystemCheck_D2LampChangeInterval;
			_cbm.ChkPar.ASPDD2LE = (uint)_configData.SystemCheck_MinimumD2LampEnergy;
		}

		/// <summary>
		/// 分析停止時刻を取得する。
		/// </summary>
		private double AcquisitionStopTime
		{
			// Uses the method's own acquisition stop time when it is enabled, and the system stop
			// time otherwise.
			get { return _methodData.UseAcquisitionStopTime ? _methodData.AcquisitionStopTime : SystemStopTime; }
		}

		#region プロパティアクセス

		/// <summary>
		/// メソッドプロパティのチェックと設定を行う。
		/// </summary>
		/// <param name="value">リソース値</param>
		/// <returns></returns>
		private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
		{
			// Every check request coming from the method resource is refused with AccessDenied.
			return UCResourceResult.AccessDenied;
		}

		/// <summary>
		/// 直接制御プロパティを設定する。
		/// </summary>
		/// <param name="resourceID">リソースID</param>
		/// <param name="value">リソース値</param>
		private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
		{
			// LCConductorによるアクションが実行中の場合 (in demo no CBM link is handed to the module)
			if (_cbm != null && _cbm.IsBusy)
			{
				// A busy connection refuses the write before the resource ID is even looked at.
				// With no connection this check is skipped, and SetMethodProperty later returns
				// Unavailable.
				return UCResourceResult.AccessDenied;
			}

			// Only the Method resource can be written through direct control.
			if (resourceID != UCResourcesConst.Method)
			{
				value = null;
				return UCResourceResult.Unavailable;
			}

			return SetMethodProperty(value);
		}

		/// <summary>
		/// メソッドリソースの設定
		/// </summary>
		/// <param name="value">プロパティImpl</param>
		/// <returns>設定結果</returns>
		private IUCResourceResult SetMethodProperty(IUCKeyValue value)
		{
			#region 設定可能かのチェック

			// Only the six IDs listed in CheckDirectControlProperty get past this check.
			// Connection and key lock are tested after it.
			IUCResourceResult result = CheckDirectControlProperty(value.ID);
			if (result.ResourceResult != EResourceResult.OK)
			{
				return result;
			}

			if (_cbm == null || _cbm.Connected == false)
			{
				return UCResourceResult.Unavailable;
			}

			// Keylockチェック
			if (_cbm.KeyLock)
			{
				return UCResourceResult.AccessDenied;
			}

			#endregion

			// The change is applied to a clone, so a rejected SetValue leaves _methodData
			// untouched. _methodData is only updated by SetMethodParam after the device has been
			// sent the parameter, and oldValue is read from the clone before the change for the
			// audit log.
			MethodData data = (MethodData)_methodData.Clone();
			IUCKeyValue oldValue;
			IUCKeyIdentification description = _methodManager.GetDescription(value.ID);
			_methodManager.GetValue(data, value.ID, out oldValue);

			// データ設定
			IUCResourceResult setResult = _methodManager.SetValue(data, value);
			if (setResult.ResourceResult != EResourceResult.OK)
			{
				return setResult;
			}
			/*
			 * ランプが変化して現在の波長が1つ目、または3つ目で指定できない波長の場合、計算機側で強制的にデフォルト値に設定
			 * 波長モードが3Dから2Dに変化で、1つ目の波長が、3つ目で指定できない波長の場合、計算機側で強制的にデフォルト値に設定
			 */
			switch (value.ID)
			{
				// The lamp, mode and wavelength handlers send the parameters and write the audit
				// log themselves, so they return directly and skip the logging below.
				case UCResourcesConst.MethodUV.Lamp:
					return SetLampPropertyWithAdjustWavelength(oldValue, value, data);
				case UCResourcesConst.MethodUV.WavelengthMode:
					return SetModePropertyWithAdjustWavelength(oldValue, value, data);
				case UCResourcesConst.MethodUV.Wavelength1:
				case UCResourcesConst.MethodUV.Wavelength2:
					return SetWavelengthPropertyWithAdjustWavelength(oldValue, value, data);
				default:
					// Other accepted IDs, such as the temperature settings, are sent as a single
					// parameter.
					IUCResourceResult ret = SetMethodParam(value.ID, data);
					if (ret != UCResourceResult.OK)
					{
						return ret;
					}
					break;
			}

			// An audit entry is written only when NeedsOutoputAuditLog allows it, that is, when
			// connected and ready for run.
			if (NeedsOutoputAuditLog(value.ID))
			{
				OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value, _resourceManager);
			}

			return UCResourceResult.OK;
		}

		/// <summary>
		/// 直接制御プロパティを取得する。
		/// </summary>
		/// <param name="resourceID">リソースID</param>
		/// <param name="propertyID">プロパティID</param>
		/// <param name="value">リソース値</param>
		private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
		{
			// Values are read from _methodData, not from the device, so they reflect the last
			// successful send or download.
			if (resourceID != UCResourcesConst.Method)
			{
				value = null;
				return UCResourceResult.Unavailable;
			}

			IUCResourceResult result = CheckDirectControlProperty(propertyID);
			if (result.ResourceResult != EResourceResult.OK)
			{
				value = null;
				return result;
			}

			return _methodManager.GetValue(_methodData, propertyID, out value);
		}

		/// <summary>
		/// 直接制御に存在するプロパティかチェックする
		/// </summary>
		/// <param name="id">ID</param>
		/// <returns></returns>
		private IUCResourceResult CheckDirectControlProperty(string id)
		{
			// This whitelist governs both reading and writing through direct control.
			if (id == UCResourcesConst.MethodUV.WavelengthMode ||
				id == UCResourcesConst.MethodUV.Wavelength1 ||
				id == UCResourcesConst.MethodUV.Wavelength2 ||
				id == UCResourcesConst.MethodUV.UseTemperatureControl ||
				id == UCResourcesConst.MethodUV.CellTemperature ||
				id == UCResourcesConst.MethodUV.Lamp)	// ハードウェアスイッチで変更可能だが、UVMonitorでStatusデータの値を設定しているためここでオーケーを返す
			{
				return UCResourceResult.OK;
			}

			return UCResourceResult.Unavailable;
		}

		/// <summary>
		/// Lampプロパティの波長を指定可能波長に自動調整し、計算機側に設定を行います
		/// </summary>
		/// <param name="oldValue">変更する前のIUCKeyValue</param>
		/// <param name="value">変更後のIUCKeyValue</param>
		/// <param name="data">変更後のMethodData</param>
		/// <returns></returns>
		private IUCResourceResult SetLampPropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
		{
			// Captures the mode and both wavelengths before sending. The lamp is sent and logged
			// first, and only then is wavelength 2 checked and moved if needed.
			IUCKeyIdentification description = _methodManager.GetDescription(value.ID);
			int mode = data.WavelengthMode;
			double wavelength1 = data.Wavelength1;
			double wavelength2 = data.Wavelength2;
			string oldLamp = (oldValue as IUCKeyValueString).Value;
			string newLamp = (value as IUCKeyValueString).Value;

			IUCResourceResult ret = SetMethodParam(value.ID, data);
			if (ret != UCResourceResult.OK)
			{
				return ret;
			}
			if (NeedsOutoputAuditLog(value.ID))
			{
				OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value, _resourceManager);
			}

			// 指定HW3Dの場合にHW3Dで指定できない波長を指定した場合、Wavelength2をデフォルト値に変更する
			if (NeedsAdjustWavelength2ByChangingLamp(data.LampValue, mode, wavelength1, wavelength2))
			{
				// For example, with the lamp at 1, wavelength 1 at 254 and wavelength 2 at 500,
				// the check returns true. 254 is not VIS-SHORT, so wavelength 2 becomes
				// D2_DEFAULT, 254, and both channels are now in the D2 range.
				KeyValueDouble valueWavelength2 = new KeyValueDouble();
				valueWavelength2.ID = UCResourcesConst.MethodUV.Wavelength2;
				valueWavelength2.Value = GetAdjustedWavelengthDual(mode, data.LampValue, wavelength1);
				IUCResourceResult result = _methodManager.SetValue(data, valueWavelength2);
				if (result.ResourceResult != EResourceResult.OK)
				{
					return result;
				}
				ret = SetMethodParam(valueWavelength2.ID, data);
				if (ret != UCResourceResult.OK)
				{
					return ret;
				}
			}

			return UCResourceResult.OK;
		}

		/// <summary>
		/// Returns true whenever the lamp is not 0 and the two wavelengths fall in different
		/// ranges, or wavelength 1 is in neither range. For example, 400 and 650 are both VIS-SHORT
		/// and give false.
		/// </summary>
		private bool NeedsAdjustWavelength2ByChangingLamp(int lamp, int mode, double wavelength1, double wavelength2)
		{
			// ランプOFFの場合は自動調整しない
			if (lamp == 0)
			{
				return false;
			}

			// Wavelength1がD2の範囲（D2:190～370）の場合は自動調整はしない
			if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
			{
				// Wavelength2がD2の範囲の場合は、自動調整はしない
				if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
				{
					return false;
				}

				// 指定HW3Dで指定できない波長を指定した場合、Wavelength2をデフォルト値に変更する
				return true;
			}

			// Wavelength1がVIS-SHORTの範囲（VIS-SHORT:371～700）の場合は、自動調整はしない
			if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
			{
				// Wavelength2がVIS-SHORTの範囲の場合は、自動調整はしない
				if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
				{
					return false;
				}

				// 指定HW3Dで指定できない波長を指定した場合、Wavelength2をデフォルト値に変更する
				return true;
			}

			return true;
		}

		/// <summary>
		/// WavelengthModeプロパティの波長を指定可能波長に自動調整し、計算機側に設定を行います
		/// </summary>
		/// <param name="oldValue">変更する前のIUCKeyValue</param>
		/// <param name="value">変更後のIUCKeyValue</param>
		/// <param name="data">変更後のMethodData</param>
		/// <returns></returns>
		private IUCResourceResult SetModePropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
		{
			// Wavelength 2 is adjusted and sent before the new mode is sent, and the audit log is
			// written last. The mode change is logged but the forced wavelength is not.
			IUCKeyIdentification description = _methodManager.GetDescription(value.ID);
			int lamp = data.LampValue;
			double wavelength1 = data.Wavelength1;
			double wavelength2 = data.Wavelength2;
			int oldMode = ((IUCKeyValueInt)oldValue).Value;
			int newMode = ((IUCKeyValueInt)value).Value;

			// HW3DからHW2DへWavelengthModeが変化する場合にワースト波長を指定していると、強制的にWavelength2をデフォルト値に変更する
			if (NeedsAdjustByChangingMode(oldMode, newMode, lamp, wavelength1, wavelength2))
			{
				KeyValueDouble valueWavelength2 = new KeyValueDouble();
				valueWavelength2.ID = UCResourcesConst.MethodUV.Wavelength2;
				valueWavelength2.Value = GetAdjustedWavelengthDual(newMode, lamp, wavelength1);
				IUCResourceResult result = _methodManager.SetValue(data, valueWavelength2);
				if (result.ResourceResult != EResourceResult.OK)
				{
					return result;
				}
				IUCResourceResult ret = SetMethodParam(valueWavelength2.ID, data);
				if (ret != UCResourceResult.OK)
				{
					return ret;
				}
			}
			IUCResourceResult setValueResult = SetMethodParam(value.ID, data);
			if (setValueResult != UCResourceResult.OK)
			{
				return setValueResult;
			}
			if (NeedsOutoputAuditLog(value.ID))
			{
				OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value, _resourceManager);
			}
			return UCResourceResult.OK;
		}

		/// <summary>
		/// 波長モード変更により、波長自動調整が必要化。Lamp=1のとき、Mode=1から2に変化した場合。
		/// 最悪波長を指定していた場合
		/// </summary>
		/// <param name="oldMode"></param>
		/// <param name="newMode"></param>
		/// <param name="lamp"></param>
		/// <param name="wavelength1"></param>
		/// <param name="wavelength2"></param>
		private bool NeedsAdjustByChangingMode(int oldMode, int newMode, int lamp, double wavelength1, double wavelength2)
		{
			// Mode=1(HW 3D)からMode=2(SW 2D)へ変化する場合以外
			if (!(oldMode == 1 && newMode == 2))
			{
				// Any other transition, including 2 to 1 or no change, never adjusts. For example,
				// going from 1 to 2 with the lamp at 1, wavelength 1 at 600 and wavelength 2 at
				// 300 gives true, and wavelength 2 becomes 500.
				return false;
			}

			// ランプOFFの場合は自動調整しない
			if (lamp == 0)
			{
				return false;
			}

			// Wavelength1がD2の範囲（D2:190～370）の場合は自動調整はしない
			if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
			{
				// Wavelength2がD2の範囲の場合は、自動調整はしない
				if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
				{
					return false;
				}

				// 指定HW3Dで指定できない波長を指定した場合、Wavelength2をデフォルト値に変更する
				return true;
			}

			// Wavelength1がVIS-SHORTの範囲（VIS-SHORT:371～700）の場合は、自動調整はしない
			if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
			{
				// Wavelength2がVIS-SHORTの範囲の場合は、自動調整はしない
				if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
				{
					return false;
				}

				// 指定HW3Dで指定できない波長を指定した場合、Wavelength2をデフォルト値に変更する
				return true;
			}

			// Reached when wavelength 1 is in neither range, for example 705. The other wavelength
			// is then always replaced.
			return true;
		}

		/// <summary>
		/// Wavelengthプロパティの波長を指定可能波長に自動調整し、計算機側に設定を行います
		/// </summary>
		/// <param name="oldValue">変更する前のIUCKeyValue</param>
		/// <param name="value">変更後のIUCKeyValue</param>
		/// <param name="data">変更後のMethodData</param>
		/// <returns></returns>
		private IUCResourceResult SetWavelengthPropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
		{
			// The new value is already in data from SetMethodProperty's SetValue. So only the
			// other channel's wavelength is read from data, and it is the one that may be
			// overwritten.
			IUCKeyIdentification description = _methodManager.GetDescription(value.ID);
			int lamp = data.LampValue;
			int mode = data.WavelengthMode;
			double newWavelength = ((IUCKeyValueDouble)value).Value;

			// 指定できない波長を指定したときは強制的にもう一方の波長をデフォルト値に変更する
			double otherWavelength = (value.ID == UCResourcesConst.MethodUV.Wavelength1)
				? data.Wavelength2 : data.Wavelength1;
			// For example, in mode 2 with the lamp at 1, setting Wavelength1 to 550 while
			// Wavelength2 is 250 gives true. Wavelength2 is sent as 500 first, and then
			// Wavelength1 is sent as 550.
			if (NeedsAdjustByChangingWavelength(newWavelength, mode, lamp, otherWavelength))
			{
				KeyValueDouble valueWavelength = new KeyValueDouble();
				valueWavelength.ID = (value.ID == UCResourcesConst.MethodUV.Wavelength1)
					? UCResourcesConst.MethodUV.Wavelength2 : UCResourcesConst.MethodUV.Wavelength1;
				valueWavelength.Value = GetAdjustedWavelengthDual(mode, lamp, newWavelength);
				IUCResourceResult result = _methodManager.SetValue(data, valueWavelength);
				if (result.ResourceResult != EResourceResult.OK)
				{
					return result;
				}
				IUCResourceResult ret = SetMethodParam(valueWavelength.ID, data);
				if (ret != UCResourceResult.OK)
				{
					return ret;
				}
			}
			IUCResourceResult wavelengthResult = SetMethodParam(value.ID, data);
			if (wavelengthResult != UCResourceResult.OK)
			{
				return wavelengthResult;
			}
			if (NeedsOutoputAuditLog(value.ID))
			{
				OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value, _resourceManager);
			}
			return UCResourceResult.OK;
		}

		/// <summary>
		/// 波長変更により波長自動調整が必要。
		/// ユーザーが再設定しようとした波長ともう一方の波長が同じ範囲で設定不可能の場合、
		/// 設定を組み替える
		/// </summary>
		/// <param name="newWavelength"></param>
		/// <param name="mode"></param>
		/// <param name="lamp"></param>
		/// <param name="wavelength1"></param>
		private bool NeedsAdjustByChangingWavelength(double newWavelength, int mode, int lamp, double wavelength1)
		{
			// ランプOFFの場合は自動調整しない
			if (lamp == 0)
			{
				// The wavelength1 parameter here holds the other channel's wavelength. Unlike the
				// lamp and mode checks, a new wavelength outside both ranges returns false.
				return false;
			}

			// Mode=1(HW 3D)の場合は自動調整しない
			if (mode == 1)
			{
				return false;
			}

			// 変更後の波長がD2の場合
			if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, newWavelength))
			{
				if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
				{
					// もう一方の波長がD2の範囲の場合は、自動調整しない
					return false;
				}
				return true;
			}

			// 変更後の波長がVIS-SHORTの場合(371～700)
			if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, newWavelength))
			{
				// もう一方の波長がVIS-SHORTの範囲の場合は、自動調整しない
				if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
				{
					return false;
				}
				return true;
			}
			// どちらの範囲にも入らない波長なので、調整は不要
			return false;
		}

		/// <summary>
		/// 強制的に波長を設定可能な値に変更するロジック
		/// </summary>
		/// <param name="mode">波長モード</param>
		/// <param name="lamp">ランプ装着状態</param>
		/// <param name="wavelength">変更前の波長</param>
		/// <returns>強制的に変更した波長</returns>
		private double GetAdjustedWavelengthDual(int mode, int lamp, double wavelength)
		{
			// Lamp=1の場合はVIS-SHORTの範囲ならVIS_SHORT_DEFAULT、それ以外はD2
			if (lamp == 1)
			{
				// Only a lamp value of 1 can lead to VIS_SHORT_DEFAULT. Any other lamp value, or a
				// wavelength outside 371 to 700, gives D2_DEFAULT.
				if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength))
				{
					return VIS_SHORT_DEFAULT;
				}

				return D2_DEFAULT;
			}

			// それ以外は強制的にD2を指定する
			return D2_DEFAULT;
		}

		/// <summary>
		/// 波長がデバイスの設定可能範囲内の波長かチェック。
		/// </summary>
		/// <param name="min">設定可能範囲の最小値</param>
		/// <param name="max">設定可能範囲の最大値</param>
		/// <param name="wavelength"></param>
		private bool IsInRange(double min, double max, double wavelength)
		{
			// Both bounds are inclusive. With min 190 and max 370, the value 190 passes while
			// 189.9 and 370.1 fail.
			if (wavelength < min)
			{
				return false;
			}
			if (max < wavelength)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// LC2030で設定可能なパラメータ
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		private IUCResourceResult SetMethodParam(string ID, MethodData data)
		{
			// A null parameter means the ID has no device mapping. Nothing is sent and Unavailable
			// is returned.
			LCPAR par = _methodParams.GetLCParam(ID, data);
			if (par == null)
			{
				return UCResourceResult.Unavailable;
			}
			List<LCPAR> pars = new List<LCPAR>();
			pars.Add(par);
			// Goes out as a one-element list, and after sending, the same parameter is written
			// into _methodData. Assumes a connection exists.
			_cbm.SetParameters(pars);
			_methodParams.SetLCParams(_methodData, pars);
			return UCResourceResult.OK;
		}

		protected override void OutputAuditLog(string instrumentLabel, string enInstrumentLabel, IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue, ResourceManager resourceManager)
		{
			// Lamp changes are logged with named state strings rather than raw values. Other
			// properties go to the base implementation with this class's _resourceManager.
			if (description.ID == LAMP_ID)
			{
				OutputLampAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue);
			}
			else
			{
				base.OutputAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue, _resourceManager);
			}
		}

		private void OutputLampAuditLog(string instrumentLabel, string enInstrumentLabel, IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue)
		{
			// The two helpers differ only in the last flag. The Jp helper passes false and the En
			// helper passes true, and each turns the raw lamp values into state names.
			NamedValueResoucreHelper helperJp = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, null, false);
			NamedValueResoucreHelper helperEn = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, null, true);

			IUCKeyValueString oldValueString = oldValue as IUCKeyValueString;
			IUCKeyValueString newValueString = newValue as IUCKeyValueString;

			string oldStateStringJp = helperJp.GetStringValue(LAMP_ID, oldValueString.Value);
			string newStateStringJp = helperJp.GetStringValue(LAMP_ID, newValueString.Value);
			string oldStateStringEn = helperEn.GetStringValue(LAMP_ID, oldValueString.Value);
			string newStateStringEn = helperEn.GetStringValue(LAMP_ID, newValueString.Value);

			// The description uses the current UI culture for the Jp text and the invariant
			// culture for the En text.
			string descriptionJp = _resourceManager.GetString("DESC_" + description.ID);
			string descriptionEn = _resourceManager.GetString("DESC_" + description.ID, CultureInfo.InvariantCulture);

			AddAuditLog(instrumentLabel, enInstrumentLabel, descriptionJp, descriptionEn,
				oldStateStringJp, newStateStringJp, oldStateStringEn, newStateStringEn);
		}

		/// <summary>
		/// Audit entries need a connected CBM and a system that is ready for run. Changes made in
		/// any other state go unlogged.
		/// </summary>
		private bool NeedsOutoputAuditLog(string id)
		{
			// CBM未接続
			if (_cbm.Connected == false)
			{
				return false;
			}

			// 分析可能状態の場合
			if (_statusData.SystemIsReadyForRun)
			{
				return true;
			}

			return false;
		}

		#region Zero調整

		/// <summary>
		/// ゼロ調整コマンドを実行
		/// </summary>
		internal bool DetZero()
		{
			// Zero adjust runs on channel 0. The activity log entry is added only when the device
			// accepts the command.
			if (_cbm.DetZero(0))
			{
				AddActivityLogWithLabel(ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), UCResourcesConst.ActivityLog.InstrumentZeroAdjust);
				return true;
			}
			return false;
		}

		private string GetLabel()
		{
			// Returns the UV component name in the current culture. GetEnLabel reads the same key
			// with the invariant culture.
			return Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
		}
		
		private string GetEnLabel()
		{
			return Calvetix.LCDriver.CommonData.Resources.ComponentName.ResourceManager.GetString("UV", CultureInfo.InvariantCulture);
		}

		#endregion

		/// <summary>
		/// コンフィグデータのシリアライザー取得
		/// </summary>
		/// <returns>シリアライザー</returns>
		protected override XmlSerializer GetConfigDataSerializer()
		{
			// The base class uses these serializers for the config, method and status data
			// respectively.
			return ConfigData.Serializer;
		}

		/// <summary>
		/// メソッドデータのシリアライザー取得
		/// </summary>
		/// <returns>シリアライザー</returns>
		protected override XmlSerializer GetMethodDataSerializer()
		{
			return MethodData.Serializer;
		}

		/// <summary>
		/// ステータスデータのシリアライザー取得
		/// </summary>
		/// <returns>シリアライザー</returns>
		protected override XmlSerializer GetStatusDataSerializer()
		{
			return StatusData.Serializer;
		}

		/// <summary>
		/// 波長の設定。ActionRequestHandleクラスから呼び出す。。
		/// </summary>
		/// <param name="wavelengthRequest">設定する波長のリクエストクラス</param>
		/// <returns>設定結果</returns>
		internal IUCResourceResult SetWavelength(SetWavelengthRequest wavelengthRequest)
		{
			// プロパティ変更要求
			KeyValueDouble valueAdGain = new KeyValueDouble();
			// The channel number forms the property ID, so channel 2 gives "Wavelength2". A
			// channel with no matching ID is refused as Unavailable, and the call goes straight to
			// SetMethodProperty, so SetDirectControlProperty's busy and resource checks are not
			// part of this path.
			valueAdGain.ID = string.Format("Wavelength{0}", wavelengthRequest.ChannelNumber);
			valueAdGain.Value = wavelengthRequest.Wavelength;
			return SetMethodProperty(valueAdGain);
		}

		protected override void Dispose(bool disposing)
		{
			// Unsubscribes and drops the connection, so later error or monitor events no longer
			// reach this instance. The base class is disposed after that.
			if (_cbm != null)
			{
				_cbm.CbmCommErrorEvent -= OnCbmCommError;
				_cbm.MonitorDataReceived -= UpdateStatusData;
				_cbm = null;
			}

			base.Dispose(disposing);
		}

		#endregion

		#endregion
	}
}
