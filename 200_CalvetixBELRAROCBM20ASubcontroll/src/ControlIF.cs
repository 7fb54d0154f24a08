/*
 * Connects a subcontroller module to the control framework. It exposes the base class's config,
 * method and status data as resource objects. It also turns method edits into device parameters
 * sent over the module connection. SetCbm must run before method downloads or property sets,
 * because it obtains the connection number and hooks the error and monitor events; until then
 * OnDownloadMethod returns false. Method values go from MethodData through MethodParams to LCPAR
 * lists sent with SetParameters, and are then written back into _methodData. Monitor events drive
 * UpdateStatusData, which maps a status word onto the device state and fills _statusData for the
 * status resources and the audit-log check.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using LPRG = Calvetix.LCDriver.CbmNet.LPRG;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// メインフレームに制御を返すインターフェース
	/// </summary>
	public class ControlIF 
		: RCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>
		, CbmNet.ICbmModule
	{
		#region プライベート定数・列挙体定義
		/// <summary>
		/// Active-Flowon-Flowoff（バリエーション：AフローON（11））の列挙値
		/// <remarks>Pmp2モジュールが未接続で値が取れてこないとき、バリエーションのステータスはAフローON（11）が出てきます。</remarks>
		/// </summary>
		const int IDX_MON_STATUS1 = 587;

		#endregion プライベート定数・列挙体定義

		#region プライベートフィールド
		/// <summary>
		/// ＩＦリソース
		/// </summary>
		ConfigResources _configResources;

		/// <summary>
		/// メソッドリソース
		/// </summary>
		MethodResources _methodResources;

		/// <summary>
		/// 状態リソース
		/// </summary>
		StatusResources _statusResources;
		
		/// <summary>
		/// リソースリクエストハンドラ
		/// </summary>
		LCBase.ResourceRequestHandler _resourceRequestHandler;

		/// <summary>
		/// 通信クラスインスタンス
		/// </summary>
		CbmNet.ICbmConnection _cbm;

		/// <summary>
		/// メソッドパラメータマネージャー
		/// </summary>
		MethodParams _methodParams;

		/// <summary>
		/// 状態パラメータマネージャー
		/// </summary>
		StatusParams _statusParams;

		/// <summary>
		/// 接続番号
		/// </summary>
		int _cnfNo;

		#endregion プライベートフィールド

		//------------------------------------------------------------------------------------------

		#region コンストラクタ
		/// <summary>
		/// インスタンスを初期化します
		/// </summary>
		public ControlIF()
			: base()
		{
			//リソースインスタンスを生成し初期化
			_configResources = new ConfigResources();
			// Config resources read values through the base class's config manager;
			// OnConfigDataChanged swaps their data source to the current _configData.
			_configResources.PropertyManager = _configManager;

			_methodResources = new MethodResources();
			_methodResources.PropertyManager = _methodManager;
			// Method-resource edits are checked by CheckSetMethodProperty and applied by
			// SetMethodProperty, which also sends the changed parameter to the device.
			_methodResources.CheckSetValueHandle = new RCResourcesCheckSetValueDelegate(this.CheckSetMethodProperty);
			_methodResources.SetValueHandle = new RCResourcesSetValueDelegate(this.SetMethodProperty);


			_statusResources = new StatusResources();
			_statusResources.PropertyManager = _statusManager;
			// Status resources read straight from _statusData, which UpdateStatusData refreshes on
			// each monitor event.
			_statusResources.DataSource = this._statusData;

			//ダイレクトコントロールで使用するデリゲートを登録
			_resourceRequestHandler = new Calvetix.BELRARO.CBM20A.LCBase.ResourceRequestHandler(
				new LCBase.RCDirectControlSetValueDelegate(this.SetDirectControlProperty),
				new LCBase.RCDirectControlGetValueDelegate(this.GetDirectControlProperty)
			);

			//メソッドパラメータをを生成
			_methodParams = new MethodParams();

			// ステータス用メソッドパラメータを生成
			_statusParams = new StatusParams();

			// Stays negative until SetCbm gets a valid number from ConnectModule; OnDownloadMethod
			// passes it to SetProgram.
			_cnfNo = -1;
		}
		#endregion コンストラクタ

		//------------------------------------------------------------------------------------------

		#region RCControlIFBaseメンバオーバーライド
		/// <summary>
		/// コンフィグデータの妥当性チェックを行います。
		/// <remarks>
		/// コンフィグが適切な場合は 「true」、それ以外は「false」が返されます。
		/// </remarks>
		/// </summary>
		/// <param name="configData"></param>
		/// <returns></returns>
		protected override bool OnValidateConfigData(ConfigData configData)
		{
			// Only the presence of a device configuration is checked; no other config field is
			// validated here.
			return configData.HasDeviceConfig;
		}

		///<summary>
		/// コンフィグデータが変更された際に呼ばれます。
		/// </summary>
		protected override void OnSetConfigData(ConfigData data)
		{
			// モデルが変更されていればヘッダーファイルを再読み込みする
			if (!_configManager.DescriptionLoaded || data.Model != _configManager.Model)
			{
				// The description is reloaded only when none is loaded yet or the model differs,
				// so setting the same model again skips the reload.
				_configManager.Model = data.Model;

				_configManager.LoadPropertyDescription();
			}

			// Both parameter managers take the solenoid valve model before Initialize;
			// MethodParams uses it to convert the flow-path position between its string form and
			// the device value.
			_methodParams.SVModel = _configData.SolenoidValve_Model;
			_methodParams.Initialize();

			_statusParams.SVModel = _configData.SolenoidValve_Model;        // ステータスのパラメータ生成に使用
			_statusParams.Initialize();
		}

		///<summary>
		/// コンフィグデータが変更された際に呼ばれます。
		/// </summary>
		protected override void OnConfigDataChanged()
		{
			//データソースを差し替え
			_configResources.DataSource = _configData;

			// The models must be set before LoadPropertyDescription, because the method manager
			// loads the solenoid valve and degassing description tables only when the matching
			// model is not None.
			_methodManager.SolenoidValveModel = _configData.SolenoidValve_Model;
			_methodManager.DegassingUnitModel = _configData.DegassingUnit_Model;
			_methodManager.LoadPropertyDescription();
			_statusManager.LoadPropertyDescription();
		}

		/// <summary>
		/// メソッドデータが変更された際に呼ばれます
		/// </summary>
		protected override void OnMethodDataChanged()
		{
			//データソースを差し替え
			_methodResources.DataSource = _methodData;

			//オフラインでReadyForRunイベントを発する
			if (DemoMode && _cbm != null)
			{
				// Runs only in demo mode with a connection attached; otherwise a method change
				// just swaps the data source.
				OnReadyForRun();
			}
		}

		/// <summary>
		/// メソッドのダウンロードが可能かどうか調べます
		/// <remarks>可能であればtrue、不可能であればfalseを返却します</remarks>
		/// </summary>
		/// <returns></returns>
		protected override bool CanDownloadMethod()
		{
			//デモモード時は制限なしに可能
			if (DemoMode)
			{
				// Demo mode skips the base class's download check entirely.
				return true;
			}

			return base.CanDownloadMethod();
		}

		/// <summary>
		/// メソッドの設定を行います。
		/// <remarks>
		/// メソッドのダウンロードが失敗した場合は「false」が返されます。
		/// </remarks>
		/// </summary>
		/// <returns>メソッドが設定された場合は「true」、それ以外は「false」が返されます。</returns>
		protected override bool OnDownloadMethod(MethodData data, bool newMethod)
		{
			// Overlap injection中のメソッドの送信はできない。
			if (_cbm == null || (_cbm.EnableOverlapInjection && !newMethod))
			{
				// Returns false when SetCbm has not run, or when overlap injection is on and the
				// method is not new; a new method may still be sent during overlap injection.
				return false;
			}

			//paramにデータを代入
			List<LCPAR> parameters = _methodParams.GetLCParams(data);
			_cbm.SetParameters(parameters);
			//ステータス(シリアライズ用データ保持用)に格納
			_methodParams.SetLCParams(_methodData, parameters); 

			// A null TimeProgram leaves the device program and _methodData.TimeProgram untouched.
			// Otherwise the program is converted for the configured flow channel valve and sent
			// under the connection number.
			if (data.TimeProgram != null)
			{
				LPRG lprg = LPRGHelper.CreateSubconAProgram(data.TimeProgram, this._configData.FlowChannelValve);
				_cbm.SetProgram(_cnfNo, lprg);
				_methodData.TimeProgram = data.TimeProgram;
			}

			return true;
		}

		/// <summary>
		/// ランの開始要求を行っていいかを判別し、
		/// できる場合はランを開始するための準備をします
		/// </summary>
		protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
		{
			// Always allows the run; no device preparation is done.
			return true;
		}

		/// <summary>
		/// 状態取得のスレッド処理を開始します
		/// </summary>
		protected override void OnStartRun()
		{
		}


		///<summary>
		/// Ready for Runとなった際に呼び出されます。
		/// </summary>
		protected override void OnReadyForRun()
		{
			// ここで取得する必要はない。
		}

		/// <summary>
		/// ダイレクトコントロールを実施します
		/// </summary>
		protected override void OnDoDirectControl(string xmlDirectInfo)
		{
			// 実装しない。
		}

		/// <summary>
		/// コントロールリクエストのレスポンスを返します
		/// </summary>
		protected override string OnDoRequestResponse(string xmlRequest)
		{
			//シリアライザを取得
			System.Xml.Serialization.XmlSerializer serializer = CommonData.ControlRequest.Serializer;

			//デシリアライザ可能かどうか調べる
			System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlRequest));
			// The request must deserialize as a ControlRequest; anything else raises an argument
			// exception with the invalid-request message.
			if (!serializer.CanDeserialize(reader))
			{
				throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
			}

			// Deserialization reads from its own StringReader, so the reader used for the check
			// above plays no part.
			CommonData.ControlRequest request =
				serializer.Deserialize(new System.IO.StringReader(xmlRequest)) as CommonData.ControlRequest;

			// Commands are matched against the enum member names as strings. GetProperty and
			// SetProperty go to the resource request handler, which was built with this class's
			// direct-control get and set delegates.
			if (request.Command == Calvetix.BELRARO.CBM20A.CommonData.EnumCommonActionCommand.GetProperty.ToString())
			{
				return _resourceRequestHandler.GetPropertyAction(request.Data);
			}
			else if (request.Command == Calvetix.BELRARO.CBM20A.CommonData.EnumCommonActionCommand.SetProperty.ToString())
			{
				return _resourceRequestHandler.SetPropertyAction(request.Data);
			}
			else
			{
				// Any other command gets an UnknownID result, echoed back with the command text.
				CommonData.ResultData resurt = ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID);
				return ResponseStringCreator.CreateResultString(request.Command, resurt);
			}
		}


		#region プロパティ
		/// <summary>
		/// コンフィグリソースを取得します
		/// </summary>
		protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources ConfigResources
		{
			get { return _configResources; }
		}

		/// <summary>
		/// メソッドリソースを取得します
		/// </summary>
		protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources MethodResources
		{
			get { return _methodResources; }
		}

		/// <summary>
		/// 状態リソースを取得します
		/// </summary>
		protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources StatusResources
		{
			get { return _statusResources; }
		}
		#endregion プロパティ
		#endregion RCControlIFBaseメンバオーバーライド

		//------------------------------------------------------------------------------------------

		#region ICbmModuleメンバ

		/// <summary>
		/// 通信マネージャから接続情報と通信オブジェクトを受取ります
		/// </summary>
		/// <param name="cbm"></param>
		public void SetCbm(CbmNet.ICbmConnection cbm)
		{
			// Connects this module by its component type and unit ID. A negative number is treated
			// as failure and aborts with an illegal-config error before any handler is hooked.
			_cnfNo = cbm.ConnectModule(_configData.Type, 0, new string[]{this._configData.UnitID} );
			if (_cnfNo < 0)
			{
				throw ExceptionHelper.CreateRCControlException(Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndAbortSequence, CommonData.Resources.MessageString.IllegalConfig, true); 
			}

			// The connection and both event handlers are stored only after a valid number is
			// obtained, so a failed SetCbm leaves _cbm as it was.
			_cbm = cbm;
			_cbm.CbmCommErrorEvent += new CbmNet.CbmCommErrorEventHandler(OnCbmCommError);
			_cbm.MonitorDataReceived += new CbmNet.MonitorDataReceivedEventHandler(UpdateStatusData);
		}

		/// <summary>
		///コントローラ一体型であればtrue
		/// </summary>
		public bool IsSyscon
		{
			get { return false; }
		}

		/// <summary>
		/// 接続アドレスを取得します
		/// </summary>
		public string Address
		{
			get
			{
				// Each connection getter returns null when either the config or its connection
				// info is missing.
				if (_configData != null && _configData.ConnectionInfo != null)
				{
					return _configData.ConnectionInfo.Address;
				}

				return null;
			}
		}

		/// <summary>
		/// サブアドレスを取得します
		/// </summary>
		public string SubAddress
		{
			get
			{
				if (_configData != null && _configData.ConnectionInfo != null)
				{
					return _configData.ConnectionInfo.SubAddress;
				}

				return null;
			}
		}

		/// <summary>
		/// 接続通信方式を取得します
		/// </summary>
		public string ConnectionType
		{
			get
			{
				if (_configData != null && _configData.ConnectionInfo != null)
				{
					return _configData.ConnectionInfo.Type;
				}

				return null;
			}
		}

		/// <summary>
		/// デモモードを取得します
		/// </summary>
		public bool DemoMode
		{
			get 
			{
				// Without config data the module reports that it is not in demo mode.
				if (this._configData == null)
				{
					return false;
				}
			
				return this._configData.DemoMode; 
			}
		}

		#endregion ICbmModuleメンバ

		//------------------------------------------------------------------------------------------

		#region イベントハンドラ

		/// <summary>
		/// 通信タイムアウトした際に呼び出されます。
		/// </summary>
		/// <param name="code"></param>
		private void OnCbmCommError(int code)
		{
			// The error code is ignored; any communication error takes the device offline.
			this.OfflineDevice();
		}

		/// <summary>
		/// モニタリングデータ更新
		/// </summary>
		private void UpdateStatusData()
		{
			// Monitor data is ignored until the base class reports that the device is initialized.
			if (!(this.DeviceInitialized))
			{
				return;
			}

			// モニタデータ表示
			//オフラインの時もオンライン扱いになる。
			this.DeviceConnectionState = Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
			this.DeviceReadyState = Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady;

			// Bit 0x40 of this status word sets the error state and bit 0x04 sets the run state.
			// For example, 0x44 gives error and running, while 0x00 gives no error and idle.
			uint _status1 = _cbm.Mon.GetUI4(IDX_MON_STATUS1);

			// Error Statusを更新
			this.DeviceErrorState = ((_status1 & 0x00000040) != 0) ? Calvetix.UniversalControl.Types.EDeviceErrorStates.eError : Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError;

			// Run Statusを更新
			this.DeviceRunState = ((_status1 & 0x00000004) != 0) ? Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun : Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle;

			// The remaining status values and the key lock flag are copied into _statusData for
			// the status resources.
			this._statusParams.UpdateValues(this._statusData, this._cbm);
			this._statusData.KeyLock = this._cbm.KeyLock;
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult
			CheckSetMethodProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
		{
			// Only the key ID decides the result; the value itself is not inspected here.
			return CheckMethodPropertyAvailable(value.ID);
		}

		/// <summary>
		///  各キーが利用可能か、不可能か調べる
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult
			CheckMethodPropertyAvailable(string id)
		{
			// A key counts as available only when MethodParams can map it to a device parameter
			// for the current method data.
			if (_methodParams.GetLCParam(id, _methodData) == null)
			{
				return RCResourceResult.Unavailable;
			}

			return RCResourceResult.OK;
		}

		/// <summary>
		/// 各キーを設定する
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult
			SetMethodProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
		{
			// A disconnected module gives Unavailable and a key lock on the device gives
			// AccessDenied; in both cases no data changes.
			if (!_cbm.Connected)
			{
				return RCResourceResult.Unavailable;
			}

			if (_cbm.KeyLock)
			{
				return RCResourceResult.AccessDenied;
			}

			// The edit is made on a clone, so _methodData changes only after the manager accepts
			// the value and the parameter is sent. The description and old value are captured
			// first for the audit log.
			MethodData method = (MethodData)this._methodData.Clone();
			Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue oldValue;
			Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification desc =
				_methodManager.GetDescription(value.ID);
			_methodManager.GetValue(method, value.ID, out oldValue);
			Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult result =
				_methodManager.SetValue(method, value);

			// If the manager rejects the value, its result is returned as is and the device is not
			// touched.
			if (result.ResourceResult != RCResourceResult.OK.ResourceResult)
			{
				return result;
			}

			// Only the one changed key is converted from the edited clone and sent, then written
			// back into _methodData.
			LCPAR pars = _methodParams.GetLCParam(value.ID, method);
			if (pars == null)
			{
				return RCResourceResult.Unavailable;
			}

			List<LCPAR> re = new List<LCPAR>();
			re.Add(pars);
			this._cbm.SetParameters(re);

			//ステータス(シリアライズ用データ保持用)に格納
			this._methodParams.SetLCParams(this._methodData, re);

			//必要であれば監査ログに記録
			if (NeedsOutoputAuditLog(value.ID))
			{
				// Audit entries carry both the localized label and the invariant-culture label of
				// the component.
				string labelJP = GetLabel();
				string labelEn = GetEnLabel();
				OutputAuditLog(labelJP, labelEn, desc, oldValue, value);
			}

			return RCResourceResult.OK;
		}

		/// <summary>
		/// 監査ログを取る必要があるか、調べます
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private bool NeedsOutoputAuditLog(string id)
		{
			//モジュールが未接続であれば監査ログは取らない
			if (!_cbm.Connected)
			{
				// Auditing happens only while connected and ready for run; edits at other times
				// are not logged.
				return false;
			}

			//Readyであれば監査ログをとる
			if (_statusData.SystemIsReadyForRun)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// 各キーをダイレクトコントロールで設定する
		/// </summary>
		/// <param name="resourceID"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult
			SetDirectControlProperty(string resourceID, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
		{
			// The availability check runs against the current method data before the full set
			// path, whose result is returned unchanged.
			Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult re = this.CheckMethodPropertyAvailable(value.ID);
			if (re.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
			{
				return re;
			}

			re = this.SetMethodProperty(value);
			return re;
		}

		/// <summary>
		/// 各キーをダイレクトコントロールで取得する
		/// </summary>
		/// <param name="resourceID"></param>
		/// <param name="propertyID"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult
			GetDirectControlProperty(string resourceID, string propertyID, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
		{
			//リソースのメソッドか調べます
			if (resourceID != "method")
			{
				// Only the method resource is served, and any other resource ID yields Unavailable
				// with a null value. Available keys are read from the stored method data, not from
				// the device.
				value = null;
				return RCResourceResult.Unavailable;
			}

			//キーが利用できるか調べます
			Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult availability = this.CheckMethodPropertyAvailable(propertyID);
			if (availability.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
			{
				value = null;
				return availability;
			}

			//値をデータから取得します
			return this._methodManager.GetValue(this._methodData, propertyID, out value);
		}

		 /// <summary>
		/// 監査ログのラベルを取得
		/// </summary>
		/// <returns></returns>
		private string GetLabel()
		{
			return Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SUBCON;

		}
		/// <summary>
		/// 監査ログの英字ラベルを取得
		/// </summary>
		/// <returns></returns>
		private string GetEnLabel()
		{
			// Looks up the same SUBCON key with the invariant culture, giving the neutral resource
			// text instead of the localized text from GetLabel.
			return Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.ResourceManager.GetString("SUBCON", System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion イベントハンドラ

		//------------------------------------------------------------------------------------------

		#region メソッド

		/// <summary>
		/// コンフィグリソース用のシリアライザを取得します
		/// </summary>
		/// <returns></returns>
		protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
		{
			// Each serializer getter returns the shared static serializer of its data type.
			return ConfigData.Serializer;
		}

		/// <summary>
		/// メソッドリソース用のシリアライザを取得します
		/// </summary>
		/// <returns></returns>
		protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
		{
			return MethodData.Serializer;
		}

		/// <summary>
		/// 状態リソース用のシリアライザを取得します
		/// </summary>
		/// <returns></returns>
		protected override System.Xml.Serialization.XmlSerializer GetStatusDataSerializer()
		{
			return StatusData.Serializer;
		}

		#endregion メソッド
	}
}
