/*
 * Implements the control interface for an LC system controller module. It plugs config, method and
 * status data into the base control framework, pushes method parameters, time programs, stop time
 * and auto-purge settings to a connection object, and turns that connection's monitor and error
 * events into status data and log notifications. SetCbm must run before most members are used,
 * because they dereference _cbm; it registers the module, subscribes four event handlers and
 * writes environment parameters, and Dispose unsubscribes them. Method edits and downloads go
 * through MethodParams into LCPAR lists sent with SetParameters, and are then mirrored into
 * _methodData. XML requests enter through OnDoRequestResponse and are dispatched to the resource
 * and action handlers, while the key lock gates manual actions and method edits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.Logger;
using System.Diagnostics;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
	/// <summary>
	/// CBM-20A System Controller のコントロールインターフェイス
	/// </summary>
	[CLSCompliant(false)]
	public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>,
		ICbmModule, ISystemCheckResultService, IUCControlDeviceActivityState
	{
		//--- フィールド定義 ---
		private const int IDX_MON_SILST = 19;
		/// <summary>
		/// Index into the monitor buffer: UpdateStatusData reads a 32-bit status word here with
		/// GetUI4, and reads a single byte at IDX_MON_SILST with GetUI1.
		/// </summary>
		private const int IDX_MON_STATUS1 = 587;

		/// <summary>
		/// Resource views over config, method and status data, wired to their property managers in
		/// the constructor and returned by the ConfigResources, MethodResources and StatusResources
		/// overrides.
		/// </summary>
		private ConfigResources _configResources;
		private MethodResources _methodResources;
		private StatusResources _statusResources;

		/// <summary>
		/// Named resources returned by GetResources for the "SystemCheck" and "OptionalSettings"
		/// identifiers.
		/// </summary>
		private SystemCheckResources _systemCheckResources;
		private OptionalSettingsResources _optionalSettingsResources;

		/// <summary>
		/// The resource handler turns GetProperty and SetProperty requests into calls on the two
		/// direct-control delegates below, and the action handler runs the remaining request
		/// commands against this instance.
		/// </summary>
		private ResourceRequestHandler _resourceRequestHandler;
		private ActionRequestHandler _actionRequestHandler;

		/// <summary>
		/// Null until SetCbm is called at login and reset to null by Dispose, so members that touch
		/// it directly need SetCbm to have run first.
		/// </summary>
		private ICbmConnection_CBM20A _cbm;

		/// <summary>
		/// MethodParams converts between MethodData and LCPAR lists in both directions, and
		/// StatusParams copies monitor values into StatusData.
		/// </summary>
		private MethodParams _methodParams;
		private StatusParams _statusParams;

		/// <summary>
		/// Captured in PrepareRun and read in PrepareInjection, so a preview run never locks the
		/// instrument keys.
		/// </summary>
		private bool _previewRun;
		/// <summary>
		/// Module number returned by ConnectModule in SetCbm and passed to SetProgram; -1 means no
		/// module has been registered yet.
		/// </summary>
		private int _cnfNo;

		/// <summary>
		/// Holds the value read back from the connection after a write, not the value that was
		/// requested.
		/// </summary>
		private bool _overrideWaitCto;

		#region
		/// <summary>
		/// Exposes the connection through its base interface; the manual action methods read
		/// KeyLock through it.
		/// </summary>
		internal ICbmConnection CbmConnection
		{
			get { return _cbm; }
		}

		/// <summary>
		/// True only when a connection exists and StUseFlag(1) reports false; stop time writes are
		/// skipped when this is false.
		/// </summary>
		private bool IsMaster
		{
			get
			{
				if (_cbm == null)
					return false;
				if (_cbm.StUseFlag(1) == false)
					return true;
				else
					return false;
			}
		}
		#endregion

		//--- リソースガイダンスマネージャー ---
		private System.Resources.ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

		//--- コンストラクタ ---
		public ControlIF()
		{
			// Each resource object shares this instance's property manager, so property
			// descriptions loaded later by the manager are visible through the resources.
			_configResources = new ConfigResources();
			_configResources.PropertyManager = _configManager;

			_methodResources = new MethodResources();
			_methodResources.PropertyManager = _methodManager;
			// Method property writes are routed back into this class, so every write is checked
			// for a matching LCPAR and then sent to the instrument rather than only stored.
			_methodResources.CheckSetValueHandle = CheckSetMethodProperty;
			_methodResources.SetValueHandle = SetMethodProperty;

			_statusResources = new StatusResources();
			_statusResources.PropertyManager = _statusManager;
			// Status resources read straight from _statusData, which UpdateStatusData refreshes on
			// each monitor event.
			_statusResources.DataSource = _statusData;

			_systemCheckResources = new SystemCheckResources(this);
			_optionalSettingsResources = new OptionalSettingsResources(this);

			// Direct-control get and set requests are bound to SetDirectControlProperty and
			// GetDirectControlProperty.
			_resourceRequestHandler = new ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);
			_actionRequestHandler = new ActionRequestHandler(this);

			_methodParams = new MethodParams();
			_statusParams = new StatusParams();

			_previewRun = false;
			// -1 marks that no module number has been assigned yet.
			this._cnfNo = -1;
		}

		#region UCControlIFBase

		/// <summary>
		/// A config is accepted only when it carries device configuration.
		/// </summary>
		protected override bool OnValidateConfigData(ConfigData configData)
		{
			return configData.HasDeviceConfig;
		}

		protected override void OnSetConfigData(ConfigData data)
		{
			// Model and pressure unit must be set before LoadPropertyDescription so the
			// descriptions match them; the parameter tables are then reset for the new config.
			_configManager.Model = data.Model;
			_configManager.PressureUnitType = data.PressureUnitType;
			_configManager.LoadPropertyDescription();

			_methodParams.Initialize();
			_statusParams.Initialize();
		}

		protected override void OnConfigDataChanged()
		{
			#region
			// Keeps the connection's pressure unit in step when the config changes after login;
			// SetCbm sets it as well when the connection is first attached.
			if (this._cbm != null)
			{
				this._cbm.PressureUnit = this._configData.PressureUnitType;
			}
			#endregion

			// The method manager filters its property descriptions by model, pump mode, installed
			// devices, injection type and oven presence, so all of these are assigned before
			// LoadPropertyDescription.
			_configResources.DataSource = _configData;
			_methodManager.Model = _configData.Model;
			_methodManager.PumpOperationMode = _configData.PumpOperationMode;
			_methodManager.InstalledDevice = _configData.InstalledDevice;
			_methodManager.IsSamplerInjectionTypeDirect = _configData.Attribute_AutosamplerIsDirectInjection;
			_methodManager.IsIntalledOven = _configData.Attribute_ContainOven;
			_methodManager.LoadPropertyDescription();

			_statusManager.LoadPropertyDescription();
		}

		protected override void OnMethodDataChanged()
		{
			_methodResources.DataSource = _methodData;

			// In demo mode with a connection attached, any method change immediately reports
			// ready-for-run.
			if (DemoMode && _cbm != null)
			{
				OnReadyForRun();
			}
		}

		protected override bool CanDownloadMethod()
		{
			// Demo mode allows downloads regardless of the base class checks.
			if (DemoMode)
				return true;
			return base.CanDownloadMethod();
		}

		#region
		/// <summary>Methodをダウンロードする</summary>
		/// <param name="newMethod">新規メソッドのダウンロードのときはtrue、それ以外はfalse。</param>
		/// <returns>ダウンロード成功したときはtrue。</returns>
		protected override bool OnDownloadMethod(MethodData data, bool newMethod)
		{
			#region
			// While overlap injection is enabled, which the sequence pre-phase turns on, only
			// new-method downloads go through; any other download returns false before anything is
			// sent.
			if (_cbm.EnableOverlapInjection && newMethod == false)
				return false;
			#endregion

			// The parameter list is built from the incoming data, sent to the instrument, and then
			// written into _methodData, so the current method mirrors what was sent.
			List<LCPAR> lParams = _methodParams.GetLCParams(data);
			_cbm.SetParameters(lParams);				// Set LCPAR
			_methodParams.SetLCParams(_methodData, lParams);

			SetAutoPurgeParam(data);

			if (data.TimeProgram != null)
			{
				// The time program is first built with the method stop time as a limit; when the
				// method stop time option is off it is rebuilt without that limit.
				LPRG lPrg = LPRGHelper.CreateProgram(data.TimeProgram, UnitConverter.MIN2CMIN(data.StopTime));
				#region
				// STOP TIME機能が無効なら、時刻変更リミットは使用しない
				if (OptionalSettings.Settings.MethodStopTimeEnabled == false)
					lPrg = LPRGHelper.CreateProgram(data.TimeProgram);
				#endregion

				// Sent under the module number obtained in SetCbm, so SetCbm must have succeeded
				// before any download.
				this._cbm.SetProgram(_cnfNo, lPrg);			// Set time program
				_methodData.TimeProgram = data.TimeProgram;
			}

			#region
			// With the method stop time option on, only the master writes the stop time; with it
			// off, OnSystemStopTimeChanged handles stop time instead.
			if (OptionalSettings.Settings.MethodStopTimeEnabled)
			{
				if(IsMaster)
					this._cbm.StopTime = UnitConverter.MIN2CMIN(data.StopTime);
			}
			#endregion

			// Stored even when it was not sent, so GetUpdatingStopTime and later reads see the
			// downloaded value.
			_methodData.StopTime = data.StopTime;

			return true;
		}

		/// <summary>
		/// Copies the warm-up flows for all four lines, the wait time and the post-purge oven and
		/// pump states into the connection's auto-purge method, creating a new method object when
		/// none exists. The object is assigned back at the end so the setter always receives it.
		/// </summary>
		private void SetAutoPurgeParam(MethodData data)
		{
			_cbm.AutoPurge.ExecuteBeforeRun = data.ExecuteAutoPurge;

			AutoPurgeMethodData amd = _cbm.AutoPurge.Method;
			if (amd == null)
				amd = new AutoPurgeMethodData();

			amd.Flow = data.WarmUpFlow;
			amd.FlowB = data.WarmUpFlowB;
			amd.FlowC = data.WarmUpFlowC;
			amd.FlowD = data.WarmUpFlowD;
			amd.WaitTime = data.WarmUpWaitTime;
			amd.OvenOnAfterPurge = data.OvenTurnOnAfterPurge;
			amd.PumpOnAfterPurge = data.ReccoveryPumpState;

			_cbm.AutoPurge.Method = amd;
		}
		#endregion
		#region
		protected override void OnEndAcquisition()
		{
			// During a sequence the lock is kept and released by OnEndSequenceRun instead.
			if (SequenceRunning == false)
				_cbm.KeyLock = false;
		}
		#endregion

		#region
		/// <summary>
		/// 解析準備の前に呼ばれる。
		/// </summary>
		protected override void PrepareRun(IUCInitializeDeviceFlags flags)
		{
			// Remembers whether the coming run is a preview for PrepareInjection.
			_previewRun = flags.Preview;
		}
		#endregion
		#region
		/// <summary>
		/// 注入コマンド実行の前に呼ばれる。
		/// </summary>
		protected override void PrepareInjection()
		{
			// Locks the keys for a single non-preview run; sequence runs are locked in
			// InitializeForPreSequencePhase.
			if (SequenceRunning == false && _previewRun == false)
				_cbm.KeyLock = true;
		}
		#endregion
		#region
		protected override bool IsWaitingStatus()
		{
			// The instrument counts as waiting whenever the monitor's wait count is positive.
			if (_cbm.Mon.WaitCount > 0)
				return true;
			return false;
		}
		#endregion
		#region
		/// <summary>
		/// Ignored when the method stop time option is on, since OnDownloadMethod writes the stop
		/// time then. A zero system stop time means the value is derived from the method, and it
		/// can only extend the instrument's stop time: if the derived value is below the current
		/// one the method returns without writing. Any other value is the operator's choice and is
		/// written by the master without comparison.
		/// </summary>
		protected override void OnSystemStopTimeChanged()
		{
			//STOP TIME拡張機能使用時は何もしない
			if (OptionalSettings.Settings.MethodStopTimeEnabled)
				return;

			// Uses an epsilon comparison so a stop time that is zero up to floating-point error
			// takes the derived-from-method branch.
			if (Math.Abs(SystemStopTime - 0.0d) < LC_Constant.DoubleEpsilon)
			{
				//[STOP TIME]をメソッドより設定する場合
				double stopTime = GetUpdatingStopTime();
				// Example: a last time program entry at 5 gives 5 plus the default; if the
				// instrument already holds a larger converted value, it stays as it is.
				if (UnitConverter.MIN2CMIN(stopTime) < _cbm.StopTime)
					return;
				//動作中にキーオペは許可しないのでマスターとかは考えなくてよい?
				_cbm.StopTime = UnitConverter.MIN2CMIN(stopTime);
			}
			else
			{
				//[STOP TIME]をオペレータが選択した場合(KEORI_GUISETの設定が有効の場合)
				//メソッドからのMethod Download時にストップタイム更新を送信するためインスタンスの確認は必要だが、
				//送信されたストップタイムの値(SystemStopTime)が変更されているか否かをチェックする必要はない
				if (IsMaster)
					this._cbm.StopTime = UnitConverter.MIN2CMIN(SystemStopTime);
			}
		}

		/// <summary>
		/// Returns the default stop time alone when the time program is null or empty; otherwise it
		/// returns the time of the final entry plus that default. It uses the final entry in list
		/// order, not the largest time.
		/// </summary>
		private double GetUpdatingStopTime()
		{
			if (_methodData.TimeProgram == null || _methodData.TimeProgram.Count == 0)
				return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
			return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
		}
		#endregion

		#region リソースガイダンス.Identifier
		protected override IUCResources GetResources(string identifier)
		{
			// Null or empty identifiers return null; the two named identifiers map to local
			// resources, and all others go to the base class.
			if (string.IsNullOrEmpty(identifier))
				return null;
			if (identifier == "SystemCheck")
				return _systemCheckResources;
			if (identifier == "OptionalSettings")
				return _optionalSettingsResources;

			return base.GetResources(identifier);
		}
		#endregion

		// リソースのプロパティを返す
		#region
		protected override IUCResources ConfigResources
		{
			get { return _configResources; }
		}

		protected override IUCResources MethodResources
		{
			get { return _methodResources; }
		}

		protected override IUCResources StatusResources
		{
			get { return _statusResources; }
		}
		#endregion

		#region シーケンスラン
		/// <summary>シーケンスラン前処理</summary>
		protected override void InitializeForPreSequencePhase()
		{
			// Before a sequence, lock the keys, enable overlap injection and flag sequence
			// control; OnEndSequenceRun undoes all three in the same order.
			this._cbm.KeyLock = true;													// 内部キーのロック
			this._cbm.EnableOverlapInjection = true;									// オーバーラップインジェクションの有効化
			this._cbm.SequenceRunning = true;											// シーケンスシステム制御下である事を通知する
		}

		/// <summary>シーケンスラン後処理のシーケンス・システムの待機完了チェック</summary>
		protected override bool IsInitializedForPostSequencePhase()
		{
			// The post-sequence phase is complete only once the connection stops reporting busy.
			if (this._cbm.IsBusy) { return false; }
			else { return true; }
		}

		/// <summary>シーケンスランの終了時処理</summary>
		protected override void OnEndSequenceRun()
		{
			#region
			this._cbm.KeyLock = false;													// 内部キーのロック解除
			this._cbm.EnableOverlapInjection = false;									// オーバーラップインジェクションの無効化
			this._cbm.SequenceRunning = false;											// シーケンスシステム制御下でない事を通知する
			#endregion
		}
		#endregion
		#endregion
		#region
		protected override void OnDoDirectControl(string xmlDirectInfo)
		{
			// Direct control XML is accepted and ignored; direct property access goes through
			// OnDoRequestResponse instead.
			return;
		}

		/// <summary>
		/// Parses the request XML and dispatches on its Command string, compared against enum
		/// names. Unparseable XML throws an argument exception; property get and set go to the
		/// resource handler, named actions go to the action handler, and CancelAutoPurge and
		/// DoSystemCheck parse a second XML payload from Data.
		/// </summary>
		protected override string OnDoRequestResponse(string xmlRequest)
		{
			//RequestXML のデシリアライズ
			XmlSerializer rSerializer = ControlRequest.Serializer;
			XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
			if (rSerializer.CanDeserialize(reader) == false)
				throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
			// The result is cast with as, so a deserialized object of another type becomes null.
			ControlRequest request = rSerializer.Deserialize(reader) as ControlRequest;

			if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
				return _resourceRequestHandler.GetPropertyAction(request.Data);
			if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
				return _resourceRequestHandler.SetPropertyAction(request.Data);

			if (request.Command == EnumActionCommand.DoAutoPurge.ToString())
				return _actionRequestHandler.DoAutoPurge();
			if (request.Command == EnumActionCommand.CancelAutoPurge.ToString())
			{
				// CancelAutoPurge always needs a payload; an empty Data throws.
				if (string.IsNullOrEmpty(request.Data))
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				//Data のデシリアライズ
				XmlSerializer serializer = CancelAutoPurgeRequest.Serializer;
				XmlReader dataReader = XmlReader.Create(new StringReader(request.Data));
				if (serializer.CanDeserialize(dataReader) == false)
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				CancelAutoPurgeRequest data = serializer.Deserialize(dataReader) as CancelAutoPurgeRequest;
				return _actionRequestHandler.CancelAutoPurge(data);
			}
			if (request.Command == EnumActionCommand.DoSystemCheck.ToString())
			{
				// An empty payload is accepted only when non-interactive system checks are
				// enabled; the request is then built from the SystemCheck resource's current
				// values, and otherwise it throws.
				if (string.IsNullOrEmpty(request.Data) == true)
				{
					if (OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled == true)
					{
						var req = CreateSystemChceckRequest();
						return _actionRequestHandler.DoSystemCheck(req);
					}
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				// Data のデシリアライズ
				XmlSerializer serializer = SystemCheckRequest.Serializer;
				XmlReader dataReader = XmlReader.Create(new StringReader(request.Data));
				if (serializer.CanDeserialize(dataReader) == false)
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				SystemCheckRequest data = serializer.Deserialize(dataReader) as SystemCheckRequest;
				return _actionRequestHandler.DoSystemCheck(data);
			}
			if (request.Command == EnumActionCommand.CancelSystemCheck.ToString())
				return _actionRequestHandler.CancelSystemCheck();

			if (request.Command == EnumActionCommand.GetCBMName.ToString())
				return _actionRequestHandler.GetCBMName();
			// LCControlIFではない
			return _actionRequestHandler.ExecuteAction(request.Command);
		}

		/// <summary>
		/// Reads CheckMode as a string and ReportType as an int from the system check resource,
		/// returning null as soon as either read does not return OK.
		/// </summary>
		private SystemCheckRequest CreateSystemChceckRequest()
		{
			SystemCheckRequest rtn = new SystemCheckRequest();
			IUCKeyValue keyValue = null;
			if(_systemCheckResources.GetResourceProperty("CheckMode",out keyValue).ResourceResult != EResourceResult.OK)
				return null;
			rtn.CheckMode = ((IUCKeyValueString)keyValue).Value;
			if (_systemCheckResources.GetResourceProperty("ReportType", out keyValue).ResourceResult != EResourceResult.OK)
				return null;
			rtn.ReportType = ((IUCKeyValueInt)keyValue).Value;
			return rtn;
		}

		/// <summary>CbmConnectionを設定する：Loginで呼ばれる</summary>
		public void SetCbm(ICbmConnection cbm)
		{
			// Registers the module first; a negative number throws with the abort-sequence action
			// before _cbm is touched, so a previously attached connection stays in place.
			_cnfNo = cbm.ConnectModule(EnumComponentID.SYSCON, 0, new string[1] { _configData.UnitID });
			if (_cnfNo < 0)
				throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, CommonData.Resources.MessageString.IllegalConfig, true);
			// Handlers are removed from the old connection before replacing it, so a repeated
			// login does not leave duplicate handlers on it.
			if (_cbm != null)
			{
				_cbm.CbmCommErrorEvent -= OnCbmCommError;
				_cbm.CbmErrorEvent -= OnCbmError;
				_cbm.CbmKeyOperationEvent -= OnCbmKeyOperation;
				_cbm.MonitorDataReceived -= UpdateStatusData;
			}
			// The explicit cast throws if the connection does not implement the module-specific
			// interface.
			_cbm = (ICbmConnection_CBM20A)cbm;
			_cbm.CbmCommErrorEvent += OnCbmCommError;
			_cbm.CbmErrorEvent += OnCbmError;
			_cbm.CbmKeyOperationEvent += OnCbmKeyOperation;
			_cbm.MonitorDataReceived += UpdateStatusData;
			// The pressure unit and environment parameters need both _cbm and _configData, so they
			// are written only after the swap.
			this._cbm.PressureUnit = this._configData.PressureUnitType;					// 圧力単位の設定
			SetEnvPar();
		}

		/// <summary>
		/// Syscon配下かどうかを判別。必ずtrueを返す。
		/// </summary>
		public bool IsSyscon
		{
			get { return true; }
		}

		/// <summary>CBMのドライバにソケット通信で接続する先のIPアドレスを返す。</summary>
		public string Address
		{
			get
			{
				// Null when no config or connection info is present; SubAddress and ConnectionType
				// follow the same rule.
				if (_configData != null && _configData.ConnectionInfo != null)
					return _configData.ConnectionInfo.Address;
				return null;
			}
		}

		/// <summary>CBMのドライバにソケット通信で接続する先のサブIPアドレスを返す。</summary>
		public string SubAddress
		{
			get
			{
				if (_configData != null && _configData.ConnectionInfo != null)
					return _configData.ConnectionInfo.SubAddress;
				return null;
			}
		}

		/// <summary>CBM_NET.Driverへの接続タイプを返す。</summary>
		public string ConnectionType
		{
			get
			{
				if (_configData != null && _configData.ConnectionInfo != null)
					return _configData.ConnectionInfo.Type;
				return null;
			}
		}

		/// <summary>開発用デモモードを返す。</summary>
		public bool DemoMode
		{
			get
			{
				// Demo mode is off until config data is set.
				if (_configData == null)
					return false;
				return _configData.DemoMode;
			}
		}

		//--- Cbmイベント ---
		private void OnCbmCommError(int code)
		{
			// A communication error is logged in the current culture and the invariant culture
			// with the abort-sequence action, and the device is then taken offline.
			string errorMessage = CommonData.Resources.MessageString.NoConnect;
			string ENerrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("NoConnect", CultureInfo.InvariantCulture);
			NotifyControlError(ELogErrorCodes.eLogAndAbortSequence, errorMessage, ENerrorMessage);

			OfflineDevice();
		}

		/// <summary>
		/// Maps the connection's event code to a log action and messages. Code 0 is an instrument
		/// error resolved by GetLogError, which also fills ErrorDetail; 1 and 2 are remote and
		/// local notices logged as audit trail entries. Codes 3 to 10 abort the sequence, except 6
		/// and 7, which abort only the current run, and negative codes are information messages for
		/// system check and auto-purge progress. An unlisted code keeps the default log code and
		/// empty messages and is still notified.
		/// </summary>
		private void OnCbmError(int code, ICbmErrorInfo error)
		{
			ELogErrorCodes eLogErrorCode = default(ELogErrorCodes);
			string logErrorMessage = string.Empty;
			string enLogErrorMessage = string.Empty;
			switch (code)
			{
				case 0:
					GetLogError(error, out eLogErrorCode, out logErrorMessage, out enLogErrorMessage);

					_statusData.ErrorDetail = CreateErrorDetail(error);
					break;
				case 2:
					eLogErrorCode = ELogErrorCodes.eLogDataAuditTrailEntry;
					logErrorMessage = CommonData.Resources.MessageString.InstIsLocal;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("InstIsLocal", CultureInfo.InvariantCulture);
					break;
				case 1:
					eLogErrorCode = ELogErrorCodes.eLogDataAuditTrailEntry;
					logErrorMessage = CommonData.Resources.MessageString.InstIsRemote;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("InstIsRemote", CultureInfo.InvariantCulture);
					break;
				case 3:
					eLogErrorCode = ELogErrorCodes.eLogAndAbortSequence;
					logErrorMessage = CommonData.Resources.MessageString.OptLinkError;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("OptLinkError", CultureInfo.InvariantCulture);
					break;
				case 4:
					eLogErrorCode = ELogErrorCodes.eLogAndAbortSequence;
					logErrorMessage = CommonData.Resources.MessageString.UnconfiguredUnit;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("UnconfiguredUnit", CultureInfo.InvariantCulture);
					break;
				case 9:
					eLogErrorCode = ELogErrorCodes.eLogAndAbortSequence;
					logErrorMessage = CommonData.Resources.MessageString.UnconfiguredUnit_PDA;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("UnconfiguredUnit_PDA", CultureInfo.InvariantCulture);
					break;
				case 5:
					eLogErrorCode = ELogErrorCodes.eLogAndAbortSequence;
					logErrorMessage = CommonData.Resources.MessageString.UnitNotPresent;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("UnitNotPresent", CultureInfo.InvariantCulture);
					break;
				case 10:
					eLogErrorCode = ELogErrorCodes.eLogAndAbortSequence;
					logErrorMessage = CommonData.Resources.MessageString.UnitNotPresent_PDA;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("UnitNotPresent_PDA", CultureInfo.InvariantCulture);
					break;
				case 6:
					eLogErrorCode = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
					logErrorMessage = CommonData.Resources.MessageString.ProgramOverStopTime;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("ProgramOverStopTime", CultureInfo.InvariantCulture);
					break;
				case 7:
					eLogErrorCode = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
					logErrorMessage = CommonData.Resources.MessageString.MonitorTraceDataPurged;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("MonitorTraceDataPurged", CultureInfo.InvariantCulture);
					break;
				case 8:
					eLogErrorCode = ELogErrorCodes.eLogAndAbortSequence;
					logErrorMessage = CommonData.Resources.MessageString.SIL_RackMismatch;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("SIL_RackMismatch", CultureInfo.InvariantCulture);
					break;

				case -1:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.SYSTEMCHECK_Started;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("SYSTEMCHECK_Started", CultureInfo.InvariantCulture);
					break;
				case -2:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.SYSTEMCHECK_AbortError;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("SYSTEMCHECK_AbortError", CultureInfo.InvariantCulture);
					break;
				case -3:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.SYSTEMCHECK_Finished;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("SYSTEMCHECK_Finished", CultureInfo.InvariantCulture);
					break;
				case -4:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.SYSTEMCHECK_Stopped;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("SYSTEMCHECK_Stopped", CultureInfo.InvariantCulture);
					break;
				case -5:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_Started;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_Started", CultureInfo.InvariantCulture);
					break;
				case -6:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_AbortError;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_AbortError", CultureInfo.InvariantCulture);
					break;
				case -7:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_Finished;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_Finished", CultureInfo.InvariantCulture);
					break;
				case -8:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_CanceledAll;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_CanceledAll", CultureInfo.InvariantCulture);
					break;
				case -9:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_Canceled1st;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_Canceled1st", CultureInfo.InvariantCulture);
					break;
				case -10:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_Canceled2nd;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_Canceled2nd", CultureInfo.InvariantCulture);
					break;
				case -11:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_Canceled3rd;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_Canceled3rd", CultureInfo.InvariantCulture);
					break;
				case -12:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_Canceled4th;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_Canceled4th", CultureInfo.InvariantCulture);
					break;
				case -13:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_CanceledSampler;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_CanceledSampler", CultureInfo.InvariantCulture);
					break;
				case -14:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_SkippedML;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_SkippedML", CultureInfo.InvariantCulture);
					break;
				case -15:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_SkippedPort1R0;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R0", CultureInfo.InvariantCulture);
					break;
				case -16:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_SkippedPort1R1;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R1", CultureInfo.InvariantCulture);
					break;
				case -17:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_SkippedPort1R2;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R2", CultureInfo.InvariantCulture);
					break;
				case -18:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_SkippedPort2R1;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort2R1", CultureInfo.InvariantCulture);
					break;
				case -19:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_SkippedPort2R2;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort2R2", CultureInfo.InvariantCulture);
					break;
				case -20:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_SkippedPort3R0;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort3R0", CultureInfo.InvariantCulture);
					break;
				case -21:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_CanceledInitConc;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_CanceledInitConc", CultureInfo.InvariantCulture);
					break;
				case -22:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_CanceledWarmUp;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_CanceledWarmUp", CultureInfo.InvariantCulture);
					break;
				case -23:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_CanceledRID_A_AutoPurge;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_CanceledRID_A_AutoPurge", CultureInfo.InvariantCulture);
					break;
				case -24:
					eLogErrorCode = ELogErrorCodes.eLogInformationMessage;
					logErrorMessage = CommonData.Resources.MessageString.AUTOPURGE_CanceledRID_B_AutoPurge;
					enLogErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("AUTOPURGE_CanceledRID_B_AutoPurge", CultureInfo.InvariantCulture);
					break;
				default:
					break;
			}
			// Every mapped event is also logged a second time: non-audit entries are repeated as
			// an audit trail entry when the system is ready for run, and audit trail entries are
			// repeated as an information message. Example: code 3 while ready gives an
			// abort-sequence entry followed by an audit entry, and code 1 gives an audit entry
			// followed by an information message.
			NotifyControlError(eLogErrorCode, logErrorMessage, enLogErrorMessage);


			if (eLogErrorCode != ELogErrorCodes.eLogDataAuditTrailEntry)
			{
				if (_statusData.SystemIsReadyForRun)
				{
					NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, logErrorMessage, enLogErrorMessage);	// Is Ready for Run
					return;
				}
			}
			else
			{
				NotifyControlError(ELogErrorCodes.eLogInformationMessage, logErrorMessage, enLogErrorMessage);
			}
		}


		/// <summary>エラー詳細情報を取得する。</summary>
		private ErrorDetailData CreateErrorDetail(ICbmErrorInfo error)
		{
			// Returns null instead of a partial record when the unit lookup or the field copy
			// throws ArgumentException.
			ErrorDetailData errorDetail = new ErrorDetailData();
			try
			{
				ErrorDetailData.ErrorModuleType errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
				EnumModulePort errorPort = default(EnumModulePort);
				GetErrorUnit(error, out errorUnit, out errorPort);
				errorDetail.ModuleType = errorUnit;
				errorDetail.Port = errorPort;
				errorDetail.ErrorCode = (int)error.Code;
				errorDetail.ErrorModuleID = error.ID;
			}
			catch (ArgumentException)
			{
				return null;
			}
			return errorDetail;
		}

		#region 二次元配列対応

		private static void GetErrorUnit(ICbmErrorInfo error, out ErrorDetailData.ErrorModuleType errorUnit, out EnumModulePort port)
		{
			// The module type depends on both the module ID and the port. A port value that is not
			// a defined EnumModulePort member falls back to the enum default instead of being cast
			// as is.
			errorUnit = LCID.GetErrorModuleType((int)error.ID, (int)error.Port);

			port = default(EnumModulePort);
			if (Enum.IsDefined(typeof(EnumModulePort), (int) error.Port))
			{
				port = (EnumModulePort) error.Port;
			}
		}
		#endregion

		private void OnCbmKeyOperation(LCEvent keyOp)
		{
			// Key operations are always audit trail entries, with the operation's description
			// appended in parentheses to both the localized and the invariant message.
			ELogErrorCodes errorCode = ELogErrorCodes.eLogDataAuditTrailEntry;
			string errorMessage = CommonData.Resources.MessageString.KeyOperation;
			string enErrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("KeyOperation", CultureInfo.InvariantCulture);
			string mesgStr1, mesgStr2;
			CbmKeyOperation.GetLogMessage(keyOp, out mesgStr1, out mesgStr2);
			errorMessage = string.Format("{0} ({1})", errorMessage, mesgStr1);
			enErrorMessage = string.Format("{0} ({1})", enErrorMessage, mesgStr2);
			NotifyControlError(errorCode, errorMessage, enErrorMessage);
		}

		private bool GetLogError(ICbmErrorInfo error, out ELogErrorCodes errorCode, out string errorMessage, out string ENerrorMessage)
		{
			ErrorDetailData.ErrorModuleType errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
			EnumModulePort errorPort = default(EnumModulePort);

			GetErrorUnit(error, out errorUnit, out errorPort);

			ushort code = error.Code;

			// 判定
			errorCode = default(ELogErrorCodes);
			errorMessage = string.Empty;
			ENerrorMessage = string.Empty;
			// Code 145 is mapped directly to the no-vial message with current-run abort, before
			// the general error type lookup.
			if (code == 145)
			{
				errorCode = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
				errorMessage = CommonData.Resources.MessageString.SIL_NoVial;
				ENerrorMessage = CommonData.Resources.MessageString.ResourceManager.GetString("SIL_NoVial", CultureInfo.InvariantCulture);
				return true;
			}
			// Error type 0 aborts only the current run, types 1 and 2 abort the sequence, and any
			// other type keeps the default log code; the message text always comes from CbmError,
			// and the method always returns true.
			switch (CbmError.GetErrorType(code))
			{
				case 0:
					errorCode = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
					break;
				case 1:
				case 2:
					errorCode = ELogErrorCodes.eLogAndAbortSequence;
					break;
				default:
					break;
			}
			CbmError.GetErrorMessage(code, errorUnit, out errorMessage, out ENerrorMessage);
			return true;
		}
		#endregion

		#region
		/// <summary>モニタリングスレッドのデータ受信イベントの処理を行う</summary>
		private void UpdateStatusData()
		{
			// Monitor events that arrive before device initialization are ignored; after that,
			// each event also marks the device online.
			if (DeviceInitialized == false) { return; }

			DeviceConnectionState = EDeviceConnectionStates.eOnline;
			DeviceReadyState = _cbm.IsReady ? EDeviceReadyStates.eReady : EDeviceReadyStates.eNotReady;

			uint status = _cbm.Mon.GetUI4(IDX_MON_STATUS1);
			byte silst = _cbm.Mon.GetUI1(IDX_MON_SILST);
			// Bit 0x40 of the status word sets the error state and bit 0x04 sets the run state,
			// each independently: a word of 0x44 reports both error and run, while 0x40 alone
			// reports error and idle.
			DeviceErrorState = ((status & 0x40u) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
			EDeviceRunStates deviceState = ((status & 0x04u) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;
			DeviceRunState = deviceState;

			// Parameter values are copied first, then connection flags, then system check and
			// auto-purge state, so one event refreshes the whole of _statusData.
			_statusParams.UpdateValues(_statusData, _cbm);
			//SYSTEM CHECKステータスの更新
			_statusData.NotReadyStatus = _cbm.NotReadyStatus;
			_statusData.ErrorStatus = _cbm.ErrorStatus;
			_statusData.IsBusy = _cbm.IsBusy;
			_statusData.IsReady = _cbm.IsReady;
			_statusData.IsError = _cbm.IsError;
			_statusData.KeyLock = _cbm.KeyLock;
			_statusData.Activate = _cbm.ActOn;
			_statusData.PumpOn = _cbm.PumpOn;
			_statusData.OvenOn = _cbm.OvenOn;

			_statusData.SystemCheckRunState = _cbm.SystemCheck.State;
			_statusData.SystemCheckLastResult = _cbm.SystemCheck.LastResult;
			_statusData.SystemCheckLastDateChecked = _cbm.SystemCheck.LastDateChecked;
			_statusData.SystemCheckTimeTable = _cbm.SystemCheck.GetTimeTable();
			_statusData.SystemCheckProgress = _cbm.SystemCheck.GetProgress();

			_statusData.AutoPurgeRunState = _cbm.AutoPurge.State;
			_statusData.AutoPurgeMethod = _cbm.AutoPurge.Method;
			_statusData.AutoPurgeStatus = _cbm.AutoPurge.Status;
		}
		#endregion

		#region Resources
		private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
		{
			// Write checks only confirm that an LCPAR exists for the property; range checks are
			// left to the manager's SetValue.
			return CheckMethodPropertyAvailable(value.ID);
		}

		/// <summary>指定されたプロパティがどのパーツのどのプロパティに対応するかを返す。</summary>
		/// <param name="id">プロパティのID</param>
		/// <returns>結果。指定されたプロパティが対応するパーツのパラメータが存在しない場合はUnavailableを返す。</returns>
		private IUCResourceResult CheckMethodPropertyAvailable(string id)
		{
			// A property counts as available only if MethodParams can build an LCPAR for it from
			// the current method data.
			if (_methodParams.GetLCParam(id, _methodData) == null)
				return UCResourceResult.Unavailable;
			else
				return UCResourceResult.OK;
		}

		private IUCResourceResult SetMethodProperty(IUCKeyValue value)
		{
			// Writes fail with Unavailable when disconnected and AccessDenied while keys are
			// locked, before any data is touched.
			if (_cbm.Connected == false)
				return UCResourceResult.Unavailable;
			if (_cbm.KeyLock == true)
				return UCResourceResult.AccessDenied;

			// Works on a clone, so _methodData changes only through SetLCParams after the
			// parameter has been sent; the previous value is captured from the clone before the
			// write for the audit log.
			MethodData clone = (MethodData)_methodData.Clone();
			IUCKeyValue preValue;
			IUCKeyIdentification identification = _methodManager.GetDescription(value.ID);
			_methodManager.GetValue(clone, value.ID, out preValue);

			IUCResourceResult result;
			result = _methodManager.SetValue(clone, value);
			if (result.ResourceResult != EResourceResult.OK)
				return result;

			LCPAR lPar = _methodParams.GetLCParam(value.ID, clone);
			if (lPar == null)
				return UCResourceResult.Unavailable;

			// Only the single parameter for the written property is sent, not the whole method.
			List<LCPAR> parList = new List<LCPAR>();
			parList.Add(lPar);

			_cbm.SetParameters(parList);						// Set LCPAR
			_methodParams.SetLCParams(_methodData, parList);

			if (NeedsOutoputAuditLog(value.ID))
			{
				// Write audit trail log
				OutputAuditLog(GetLabel(), GetEnLabel(), identification, preValue, value, _resourceManger);
			}
			return UCResourceResult.OK;
		}

		private bool NeedsOutoputAuditLog(string id)
		{
			// Audit entries are written only while connected and while the system reports ready
			// for run.
			if (_cbm.Connected == false)
				return false;
			// 次の機能でMethodパラメータの値が変更されても判断する
			// ・Method download
			// ・Maintenance（ユーザーインターフェース）による値の変更
			// ・Hold
			// ・StopTime extender
			if (_statusData.SystemIsReadyForRun)
				return true;

			return false;
		}

		/// <summary>
		/// Starts from a clone of the current environment so fields not set here are sent back
		/// unchanged. Booleans become 1 or 0, except FastLC, which becomes 2 when on and 1 when
		/// off, and the system pressure limit is converted from the configured unit to MPa before
		/// sending.
		/// </summary>
		private void SetEnvPar()
		{
			//シリアルナンバー情報(変更不可)を転送し、必要事項を上書きして転送する。
			LENV l = _cbm.Env.Clone();
			l.Relay1 = (byte)_configData.Relay1;
			l.Relay2 = (byte)_configData.Relay2;
			l.Relay3 = (byte)_configData.Relay3;
			l.Relay4 = (byte)_configData.Relay4;
			l.Sprot = (byte)(_configData.SystemProtectionEnabled ? 1 : 0);
			l.ExtS = (byte)_configData.FireStartRelayOn;
			l.PdErr = (byte)(_configData.TurnOffRelaysOnError ? 1 : 0);
			l.FastLC = (byte)(_configData.FastLC ? 2 : 1);
			l.SpMxfl = (byte)_configData.SystemPMaxMode;
			l.SpMxml = (float)(UnitConverter.ConvertPressureUnit(_configData.SystemPMaxValue, _configData.PressureUnitType,
				EnumPressureUnit.Unit_MPa, false, 0.0d));
			_cbm.SetEnvPar(l);
		}

		#region ダイレクトコントロール特有実装
		/// <summary>
		/// The resource ID is not used; the availability check runs here and again inside
		/// SetMethodProperty before the value is sent.
		/// </summary>
		private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
		{
			//ダイレクトコントロールはサポートする値が方法ファイル依存のため、以前は成否判定なしで全てtransferしていたが、
			//メソッドチェック時にサポート外の場合は無視するように変更したので同じようになる
			IUCResourceResult result = CheckMethodPropertyAvailable(value.ID);
			if (result.ResourceResult != EResourceResult.OK)
				return result;
			return SetMethodProperty(value);
		}

		/// <summary>
		/// Only the "SystemCheck" and "method" resources are readable; any other ID yields a null
		/// value and Unavailable.
		/// </summary>
		private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
		{
			if (resourceID == "SystemCheck")
				return _systemCheckResources.GetResourceProperty(propertyID, out value);
			if (resourceID == "method")
				return GetMethodProperty(propertyID, out value);
			value = null;
			return UCResourceResult.Unavailable;
		}

		private IUCResourceResult GetMethodProperty(string propertyID, out IUCKeyValue value)
		{
			// Unavailable properties return null with the check's result instead of reading the
			// manager.
			IUCResourceResult result = CheckMethodPropertyAvailable(propertyID);
			if (result.ResourceResult != EResourceResult.OK)
			{
				value = null;
				return result;
			}

			return _methodManager.GetValue(_methodData, propertyID, out value);
		}
		#endregion
		#endregion

		#region Action
		internal bool ClearError()
		{
			return _cbm.ClearError();
		}

		/// <summary>
		/// These toggles return false without writing or logging while keys are locked; otherwise
		/// they set the flag on the connection and add an activity log entry.
		/// </summary>
		internal bool ActOn()
		{
			if (CbmConnection.KeyLock)
				return false;
			_cbm.ActOn = true;
			AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentActivated");
			return true;
		}

		internal bool ActOff()
		{
			if (CbmConnection.KeyLock)
				return false;
			_cbm.ActOn = false;
			AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentDeactivated");
			return true;
		}

		internal bool LCStop()
		{
			// Stop, Connect and Disconnect ignore the key lock and add a log entry only when the
			// connection call succeeds.
			if (_cbm.LCStop())
			{
				AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentLCStop");
				return true;
			}
			return false;
		}

		internal bool OvenOn()
		{
			if (CbmConnection.KeyLock)
				return false;
			_cbm.OvenOn = true;
			AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentOvenOn");
			return true;
		}

		internal bool OvenOff()
		{
			if (CbmConnection.KeyLock)
				return false;
			_cbm.OvenOn = false;
			AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentOvenOff");
			return true;
		}

		internal bool PumpOn()
		{
			if (CbmConnection.KeyLock)
				return false;
			_cbm.PumpOn = true;
			AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentPumpOn");
			return true;
		}

		internal bool PumpOff()
		{
			if (CbmConnection.KeyLock)
				return false;
			_cbm.PumpOn = false;
			AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentPumpOff");
			return true;
		}

		internal bool Connect()
		{
			if (_cbm.ConnectInstrument())
			{
				AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentConnected");
				return true;
			}
			return false;
		}

		internal bool Disconnect()
		{
			if (_cbm.DisconnectInstrument())
			{
				AddActivityLog(Resources.ActivityLog.ResourceManager, "InstrumentDisconnected");
				return true;
			}
			return false;
		}

		internal bool GetSystemName(out string systemName, out string pdaName)
		{
			// Both names are empty and the result is false when disconnected; otherwise the system
			// name comes from the monitor data and the PDA name from the connection.
			if (_cbm.Connected == false)
			{
				systemName = string.Empty;
				pdaName = string.Empty;
				return false;
			}
			systemName = _cbm.Mon.SYSTEM_NAME;
			pdaName = _cbm.PdaServerName;
			return true;
		}
		#endregion

		#region Auditlog Label
		private string GetLabel()
		{
			// Audit entries carry the component name in the current culture here and in the
			// invariant culture from GetEnLabel.
			return CommonData.Resources.ComponentName.SYSCON;
		}

		private string GetEnLabel()
		{
			return CommonData.Resources.ComponentName.ResourceManager.GetString("SYSCON", CultureInfo.InvariantCulture);
		}
		#endregion

		#region
		protected override XmlSerializer GetConfigDataSerializer()
		{
			return ConfigData.Serializer;
		}

		protected override XmlSerializer GetMethodDataSerializer()
		{
			return MethodData.Serializer;
		}

		protected override XmlSerializer GetStatusDataSerializer()
		{
			return StatusData.Serializer;
		}
		#endregion

		#region
		public bool Initialized()
		{
			// True from a successful SetCbm until Dispose clears the connection.
			return _cbm != null;
		}
		#endregion

		#region
		public SystemCheckReportData GetSystemCheckResult()
		{
			// A returned report is stamped with the software name and version from the system
			// check resources; a null report is passed through unchanged.
			var data = _cbm.SystemCheck.GetResult();
			if(data != null)
			{
				data.CheckSummary.SoftwareName = _systemCheckResources.SoftwareName;
				data.CheckSummary.SoftwareVersion = _systemCheckResources.SoftwareVersion;
			}
			return data;
		}
		#endregion

		#region
		/// <summary>
		/// Unlike ActOn and ActOff, this ignores the key lock and writes no activity log; states
		/// other than active and inactive change nothing, and without a connection it returns at
		/// once.
		/// </summary>
		public void SetDeviceActivityState(ERCDeviceActivityState eState)
		{
			if (_cbm == null)
				return;

			if (eState == ERCDeviceActivityState.eActive)
			{
				_cbm.ActOn = true;
				return;
			}
			else if (eState == ERCDeviceActivityState.eInactive)
			{
				_cbm.ActOn = false;
				return;
			}
		}
		#endregion

		#region
		protected override void Dispose(bool disposing)
		{
			// Removes the same four handlers SetCbm added, then drops the connection so
			// Initialized reports false.
			if (_cbm != null)
			{
				_cbm.CbmCommErrorEvent -= OnCbmCommError;
				_cbm.CbmErrorEvent -= OnCbmError;
				_cbm.CbmKeyOperationEvent -= OnCbmKeyOperation;
				_cbm.MonitorDataReceived -= UpdateStatusData;
				_cbm = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region
        /// <summary>
        /// The setter stores what the connection reports after the write. Example: setting true
        /// with no connection leaves the getter returning false.
        /// </summary>
        internal bool OverrideWaitCto
        {
            get { return _overrideWaitCto; }
            set
            {
                _overrideWaitCto = SetOverrideWaitCto(value);
            }
        }

        private bool SetOverrideWaitCto(bool value)
        {
            if (_cbm == null)
                return false;

            _cbm.OverrideWaitCto = value;
            return _cbm.OverrideWaitCto;
        }
		#endregion

	}
}
