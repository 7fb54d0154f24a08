/*
 * Drives a PDA detector module through two PdaConnection_M20A objects. OnSetConfigData picks
 * _belraRo for SPDM30A or _m20A for SPDM20A, stores the choice in _calvetixPda and passes it to
 * SetPda, which moves the ErrorEvent subscription onto that connection. Error events are turned
 * into log codes with localized and invariant-culture messages and forwarded through
 * NotifyControlError. Request-response XML is deserialized into a ControlRequest and sent either
 * to the system check handler or to a configuration probe that tries _belraRo before _m20A. System
 * check state is copied into _statusData on each UpdateStatusData, and Dispose disconnects both
 * child connections and drops the error subscription.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using System.Collections.Generic;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.Types;

using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CBM20A.CbmNet;

namespace Calvetix.LCDriver.CBM20A.PDA {
	/////////////////////////////////////////////
	#region ◆ CalvetixPDAControlIF ◆
	/// <summary>
	/// Driver Interface, CalvetixPDAControlIF.
	/// </summary>
	public class CalvetixPDAControlIF : ControlIF, LCBase.ISystemCheckResultService {
		// モジュールへのアクセスオブジェクト
		private ICalvetixPdaConnection _calvetixPda = null;

		// 子デバイスオブジェクト
		private PdaConnection_M20A _belraRo;
		/// <summary>
		/// Connection used when the configured model is SPDM20A; _belraRo serves SPDM30A and is
		/// also the first target probed in GetInfoFromPdaDevice.
		/// </summary>
		private PdaConnection_M20A _m20A;
		
		/// <summary>
		/// Answers the "SystemCheck" identifier in GetResources and GetDirectControlProperty, and
		/// supplies CheckMode, ReportType and the software name and version.
		/// </summary>
		private LCBase.SystemCheckResources _systemCheckResources;
		/// <summary>
		/// Receives the DoSystemCheck, CancelSystemCheck and GetPDAName requests dispatched from
		/// OnDoRequestResponse.
		/// </summary>
		private ActionRequestHandlerSystemCheck _systemCheckRequestHandler;
		
		// コンストラクタ
		public CalvetixPDAControlIF() : base() {
			
			// Both connections exist from construction so configuration and probing can use them,
			// while _calvetixPda stays null until a configuration selects one.
			_belraRo = new PdaConnection_M20A();
            _m20A = new PdaConnection_M20A();
			// Both helpers take this instance, which a field initializer cannot reference, so they
			// are built in the constructor body.
			_systemCheckResources = new LCBase.SystemCheckResources(this);
			_systemCheckRequestHandler = new ActionRequestHandlerSystemCheck(this);
		}
		
		// ■ メソッド 

		// モジュールオブジェクトセット時処理 
		protected override void OnSetPda(IPdaConnection pda) {
			
			// 保持しているイベントの登録を解除する
			if (null != _pda) {
				// Unsubscribing from the previous connection first keeps a replaced connection
				// from still raising errors into this driver.
				_pda.ErrorEvent -= this.OnPdaError;
			}
			
			base.OnSetPda(pda);
			
			// The subscription is made on _pda after the base call, so it targets whatever the
			// base implementation leaves in _pda.
			_pda.ErrorEvent += this.OnPdaError;
		}

		// エラーイベントハンドラ
		private void OnPdaError(int code, PdaErrorInfo error) {
			
			// For any code not handled below these stay at zero and empty strings, and are still
			// passed to NotifyControlError.
			ELogErrorCodes eec = (ELogErrorCodes)0;
			string eMsg = string.Empty;
			string eENMsg = string.Empty;
			// Code 11 is mapped through GetLogError and also stored as _statusData.ErrorDetail;
			// codes -1 to -4 mark system check start, abnormal end, normal end and forced stop,
			// and are logged as information with the localized text plus an invariant-culture copy
			// for eENMsg.
			switch (code) {
					// ログ詳細エラー種別あり( CBMエラーログ / システムエラー )
				case 11 :
					GetLogError(error, out eec, out eMsg, out eENMsg);
					_statusData.ErrorDetail = this.CreateErrorDetail(error);
					break;
					// システムチェック開始ライン
				case -1 :
					eec = ELogErrorCodes.eLogInformationMessage;
					eMsg = MessageString.SYSTEMCHECK_Started;
					eENMsg = MessageString.ResourceManager.GetString("SYSTEMCHECK_Started", CultureInfo.InvariantCulture);
					break;
					// システムチェック異常終了ライン
				case -2 :
					eec = ELogErrorCodes.eLogInformationMessage;
					eMsg = MessageString.SYSTEMCHECK_AbortError;
					eENMsg = MessageString.ResourceManager.GetString("SYSTEMCHECK_AbortError", CultureInfo.InvariantCulture);
					break;
					// システムチェック正常終了ライン
				case -3 :
					eec = ELogErrorCodes.eLogInformationMessage;
					eMsg = MessageString.SYSTEMCHECK_Finished;
					eENMsg = MessageString.ResourceManager.GetString("SYSTEMCHECK_Finished", CultureInfo.InvariantCulture);
					break;
					// システムチェック強制終了ライン
				case -4 :
					eec = ELogErrorCodes.eLogInformationMessage;
					eMsg = MessageString.SYSTEMCHECK_Stopped;
					eENMsg = MessageString.ResourceManager.GetString("SYSTEMCHECK_Stopped", CultureInfo.InvariantCulture);
					break;
			}
			
            // エラーを送信する
			NotifyControlError(eec, eMsg, eENMsg);
			// A second notification follows the first: a warning is repeated as information, and
			// every other code is repeated as a warning while SystemIsReadyForRun is true. For
			// example, code -1 while ready sends an information entry and then a warning entry
			// with the same text.
			switch (eec) {
				case ELogErrorCodes.eLogWarningMessage :
					NotifyControlError(ELogErrorCodes.eLogInformationMessage, eMsg, eENMsg);
					break;
				default :
					if (true == _statusData.SystemIsReadyForRun) {
						NotifyControlError(ELogErrorCodes.eLogWarningMessage, eMsg, eENMsg);
					}
					break;
			}
		}

		// ◆ LCエラーログ詳細情報取得
		private bool GetLogError(PdaErrorInfo error, out ELogErrorCodes errorCode, out string errorMessage,  out string ENerrorMessage) {
			
			ErrorDetailData.ErrorModuleType mType = ErrorDetailData.ErrorModuleType.PDA;	// 表示用モジュール種別
			ushort cbmErrorCode = error.Code;
			
			// 戻り値
			errorCode = (ELogErrorCodes)0;
			errorMessage = string.Empty;
			ENerrorMessage = string.Empty;
			
            // CBMPDAエラー種別判定
			switch (CbmError.GetErrorType((int)cbmErrorCode)) {
				case 0 :
					errorCode = ELogErrorCodes.eUnknown;
					break;
				case 1 :
				case 2 :
					errorCode = ELogErrorCodes.eLogAndAbortSequence;
					break;
				default :
					break;
			}

			// エラーメッセージ取得
			CbmError.GetErrorMessage((int)cbmErrorCode, mType, out errorMessage, out ENerrorMessage);
			
			// The return value is always true, so it does not distinguish a mapped type from an
			// unmapped one.
			return true;
		}

        // ◆ LCエラーログ詳細情報取得
		private ErrorDetailData CreateErrorDetail(PdaErrorInfo error) {
			ErrorDetailData info = new ErrorDetailData();
			try {
				ErrorDetailData.ErrorModuleType mType = ErrorDetailData.ErrorModuleType.PDA;	// 表示用モジュール種別
				info.ModuleType = mType;
				// An ArgumentException during these assignments makes the method return null,
				// which then becomes the ErrorDetail.
				info.ErrorCode = (int)error.Code;
			}
			catch (ArgumentException) {
				return null;
			}
			return info;
		}
		
		// ◆ コンフィグレーション情報セット前チェック処理
		protected override bool OnValidateConfigData(ConfigData configData) {

			// Every configuration is accepted without checks.
			return true;
		}

		// ◆ モジュール情報設定処理
		protected override void OnSetConnectionInfo() {
			
			// With no configuration yet, a stand-alone SPDM30A configuration is built from
			// _address and applied through the same path as a normal one, then the method data is
			// reset to its defaults.
			if (null == _configData) {
				DriverLogger.LogMessage(DriverLogger.LogLevel.Info, "_configData == null");
				ConfigData config = new ConfigData();
				// 一時的なデモモードのコンフィグレーション情報を生成する
				config.Model = EnumPDAType.SPDM30A;			// calvetixPDAのみをサポート
				config.ConnectionInfo.Address = _address;
				config.HasDeviceConfig = true;
                config.DemoMode = false;
                config.IsStandAlone = true;

                try {
                    //コンフィグレーション情報をセット
					_configData = config;
					
					// メソッドデータ 初期化
					_methodData = new MethodData();
					_methodData.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();

					// OnSetConfigData selects _belraRo for SPDM30A and calls SetPda before the
					// config-changed and method-changed notifications; an exception anywhere in
					// the block is swallowed, leaving _configData set even if later steps did not
					// complete.
					OnSetConfigData(config);
					OnConfigDataChanged();
					
					// メソッドのデフォルトプロパティをセット
					_methodManager.SetDefaultPropertyValue(_methodData);
					
					OnMethodDataChanged();

				}
				catch (Exception ){
				}
			}
			else {
				// With an existing configuration only its address is refreshed; the selected
				// connection keeps the Address it received in OnSetConfigData.
				_configData.ConnectionInfo.Address = _address;
			}
		}
		
		/// <summary>
		/// Connects at start-up unless there is no device configuration or demo mode is on; a
		/// failed Connect throws a LogAndAbortSequence control exception before the base
		/// initialization runs.
		/// </summary>
		protected override void OnInitializeDevice() {

			// モジュールコンフィグレーション未設定の時は何もしない
			if (false == _configData.HasDeviceConfig) {
				return;
			}

			// コンフィグレーション情報がデモボードならばデモモードとみなす
			if (true == _configData.DemoMode) {
				return;
			}
			
			// 起動時に接続する
			if (false == _calvetixPda.Connect()) {
				throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, MessageString.PDA_FailToConnect, true);
			}
			base.OnInitializeDevice();
		}

		// ◆ モジュールの終了処理 override
		protected override void OnTerminateDevice() {
			
			// スタンドアロンでなければ何もしない
			if (!_configData.IsStandAlone) {
				// A configuration that is not stand-alone never disconnects here.
				return;
			}

			if (null != _calvetixPda && _calvetixPda.Connected) {
				_calvetixPda.Disconnect();
			}
		}
		
		// ◆ コンフィグレーションデータをセットする
		protected override void OnSetConfigData(ConfigData data) {
			
			// Only stand-alone configs pick a connection. An unknown model clears _calvetixPda, and
			// SetPda is then skipped.
			if (data.IsStandAlone) {
				switch (data.Model) {
					case EnumPDAType.SPDM30A:	//  3Dモデル名
						_belraRo.Address = data.ConnectionInfo.Address;
						_calvetixPda = _belraRo;
						break;
					case EnumPDAType.SPDM20A:	//  UVモデル名
						_m20A.Address = data.ConnectionInfo.Address;
						_calvetixPda = _m20A;
						break;
					default:
						_calvetixPda = null;
						break;
				}
				if (null != _calvetixPda) {
					SetPda(_calvetixPda);
				}
			}

			// 親クラスの実装呼び出し
			base.OnSetConfigData(data);
		}
		
		/// <summary>
		/// Returns _systemCheckResources for "SystemCheck", null for a null or empty identifier,
		/// and leaves every other identifier to the base class.
		/// </summary>
		protected override UniversalControl.ResourceInterfaces.IUCResources GetResources(string identifier) {
			// 識別文字列が空
			if (string.IsNullOrEmpty(identifier)) {
				return null;
			}
			// システムチェック
			if (identifier == "SystemCheck") {
				return _systemCheckResources;
			}
			// 基本プロパティ
			return base.GetResources(identifier);
		}
		
		// ◆　実行中断処理
		protected override void OnAbortRun() {
			// Does nothing while no connection has been set.
			if (null == _pda) {
				return;
			}
			_pda.AbortRun();
		}
		
		// ◆ ステータスデータを更新する
		protected override void UpdateStatusData() {
			// 親クラスのステータス取得
			base.UpdateStatusData();
			
			// システムチェック情報
			_statusData.SystemCheckRunState = _pda.SystemCheck.State;
			// Base status is filled first; these system check reads use _pda directly, so a
			// connection must already be set.
			_statusData.SystemCheckLastResult = _pda.SystemCheck.LastResult;
			_statusData.SystemCheckLastDateChecked = _pda.SystemCheck.LastDateChecked;
			_statusData.SystemCheckTimeTable = _pda.SystemCheck.GetTimeTable();
			_statusData.SystemCheckProgress = _pda.SystemCheck.GetProgress();
		}
		
		#region ◆ 独自実装 ◆

		// ◆ Direct制御依頼
		protected override void OnDoDirectControl(string xmlDirectInfo) {
		}
		
		// ◆ Request-Response制御依頼
		// 戻り値：制御に引き渡すためのデータのXMLシリアライズテキストを返す。
		protected override string OnDoRequestResponse(string xmlRequest) {
			// CanDeserialize is checked first so XML whose root is not a ControlRequest raises the
			// InvalidRequestXml argument exception.
			XmlSerializer xsRequest = ControlRequest.Serializer;
			XmlReader xrRequest = XmlReader.Create(new StringReader(xmlRequest));
			if (!xsRequest.CanDeserialize(xrRequest)) {
				throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
			}

			ControlRequest request = xsRequest.Deserialize(xrRequest) as ControlRequest;

			// ホームビュー情報
			if (request.Command == EnumActionCommand.GetPpaConfigration.ToString()) {
				// For this command, request.Data holds the IP address to probe.
				return GetInfoFromPdaDevice(request.Data);
			}
			
			// システムチェック実行
			else if (request.Command == EnumActionCommand.DoSystemCheck.ToString()) {
				// Empty data asks for a non-interactive check built from the current CheckMode and
				// ReportType resources, which is allowed only when the optional setting enables
				// it; otherwise it is rejected as invalid request XML.
				if (string.IsNullOrEmpty(request.Data)) {
					// オプション設定チェック
					if (OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled) {
						// CreateSystemChceckRequest returns null if either resource read fails,
						// and that value is passed to DoSystemCheck as it is.
						SystemCheckRequest scRequest = CreateSystemChceckRequest();
						return _systemCheckRequestHandler.DoSystemCheck(scRequest);
					}
					else {
						throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
					}
				}
				else {
					// Non-empty data must itself be a serialized SystemCheckRequest, validated the
					// same way as the outer request.
					XmlSerializer xsSCRequest = SystemCheckRequest.Serializer;
					XmlReader xrSCRequest = XmlReader.Create(new StringReader(request.Data));
					if (!xsSCRequest.CanDeserialize(xrSCRequest)) {
						throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
					}
					SystemCheckRequest scRequest = xsSCRequest.Deserialize(xrSCRequest) as SystemCheckRequest;
					return _systemCheckRequestHandler.DoSystemCheck(scRequest);
				}
			}
			
			// システムチェック中断
			else if (request.Command == EnumActionCommand.CancelSystemCheck.ToString()) {
				return _systemCheckRequestHandler.CancelSystemCheck();
			}
			
			// PDA名取得
			else if (request.Command == EnumActionCommand.GetPDAName.ToString()) {
				return _systemCheckRequestHandler.GetPDAName();
			}

			// Any other command goes to the base class with the original XML.
			return base.OnDoRequestResponse(xmlRequest);
		}
		
		/// <summary>
		/// Reads CheckMode as a string and ReportType as an int from _systemCheckResources; if
		/// either read is not OK the result is null.
		/// </summary>
		private SystemCheckRequest CreateSystemChceckRequest() {
			SystemCheckRequest request = new SystemCheckRequest();
			UniversalControl.KeyValueInterfaces.IUCKeyValue kvResult;
			
			if (_systemCheckResources.GetResourceProperty("CheckMode", out kvResult).ResourceResult != UniversalControl.ResourceInterfaces.EResourceResult.OK) {
				return null;
			}
			request.CheckMode = ((UniversalControl.KeyValueInterfaces.IUCKeyValueString)kvResult).Value;

			if (_systemCheckResources.GetResourceProperty("ReportType", out kvResult).ResourceResult != UniversalControl.ResourceInterfaces.EResourceResult.OK) {
				return null;
			}
			request.ReportType = ((UniversalControl.KeyValueInterfaces.IUCKeyValueInt)kvResult).Value;

			return request;
		}
		#endregion 独自実装

		// ◆ SystemName取得処理
		internal bool GetSystemName(out string systemName) {
			// When disconnected the name is empty and false is returned; otherwise the connected
			// server's name is returned.
			if (!_calvetixPda.Connected) {
				systemName = string.Empty;
				return false;
			}

			systemName = _calvetixPda.ServerInfo.ServerName;
			return true;
		}
		
		// ◆ IDirectControlDriver メンバ
		// モジュールIFからのDirect制御（プロパティ取得） override
		protected override UniversalControl.ResourceInterfaces.IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out UniversalControl.KeyValueInterfaces.IUCKeyValue value) {
			// システムチェック
			if (resourceID == "SystemCheck") {
				// SystemCheck properties are answered here, under the same identifier that
				// GetResources uses.
				return _systemCheckResources.GetResourceProperty(propertyID, out value);
			}
			return base.GetDirectControlProperty(resourceID, propertyID, out value);
		}
		
		// ◆ Initializedプロパティ取得処理
		public bool Initialized() {
			// True once a configuration has selected a connection, whether or not that connection
			// is open.
			return (null != _calvetixPda);
		}
		
		// ◆ システムチェック結果情報取得
		public SystemCheckReportData GetSystemCheckResult() {
			// 結果が未確定の時はnullとする
			SystemCheckReportData result = _calvetixPda.SystemCheck.GetResult();
			// A null result, which means the check result is not settled, is returned as it is;
			// otherwise the summary gets the software name and version from the resources.
			if (null != result) {
				result.CheckSummary.SoftwareName = _systemCheckResources.SoftwareName;
				result.CheckSummary.SoftwareVersion = _systemCheckResources.SoftwareVersion;
			}
			return result;
		}
		
		// ◆ RequestResponse コマンド "GetPpaConfigration"の結果情報取得
		private string GetInfoFromPdaDevice(string ipAddress) {
			// Any open session on _belraRo is closed before probing, since the probe reuses the
			// object that may be the active SPDM30A connection.
			if (_belraRo.Connected) {
				_belraRo.Disconnect();
			}

			// 3Dタイプの取得
			if (!_belraRo.GetInfoFromDevice(ipAddress)) {
                // When the SPDM30A probe fails, the same address is tried with _m20A.
                return GetInfoFromPdaDevice_M20A(ipAddress);
            }

			// IP Address から取得できない場合はメッセージを"" , ResultData.Resultを EnumResult.Error　にする
			if (null == _belraRo.InstInfo || null == _belraRo.InstInfoPC || null == _belraRo.ServerInfo) {
				return CreateReturnedRequestResuponseResult("", Properties.Resources.ErrorMessage_FailedToGetConfiguration);
			}
			
			// masterServerでない場合はメッセージを"" , ResultData.Resultを EnumResult.Error　にする
			if (_belraRo.ServerInfo.ServerName != _belraRo.ServerInfo.MasterName) {
				return CreateReturnedRequestResuponseResult("", Properties.Resources.ErrorMessage_PdaSetMasterServer);
			}

			string modelName = _belraRo.InstInfo.ProductIdLC;
			string romVersion = _belraRo.RomVersion;
			string serialNo = _belraRo.InstInfoPC.SerialNumber;
			// Unit ID is always empty, and the serialized ConfigData is wrapped as a successful
			// result.
			string strConfig =
					CreateConfigurationInfo(
									ipAddress,
									EnumComponentID.PDA,
									EnumPDAType.SPDM30A,
                                    modelName,
									romVersion,
									serialNo,
									""); // UnitID
			return CreateReturnedRequestResuponseResult(strConfig); // messageをセットしない　かつ　ResultDataのResultを success にする
		}

		// ◆ RequestResponse コマンド "GetPpaConfigration"の結果情報取得(m30Aが取得できなかった時、m20A の情報の取得を行う)
		private string GetInfoFromPdaDevice_M20A(string ipAddress) {
			if (_m20A.Connected) {
				_m20A.Disconnect();
			}

			// UVタイプの取得
			if (!_m20A.GetInfoFromDevice(ipAddress)) {
                // Here a failed read and missing info both end with the same
                // FailedToGetConfiguration message, with no further fallback.
                return CreateReturnedRequestResuponseResult("", Properties.Resources.ErrorMessage_FailedToGetConfiguration);
            }

			// IP Address から取得できない場合はメッセージを"" , ResultData.Resultを EnumResult.Error　にする
			if (null == _m20A.InstInfo || null == _m20A.InstInfoPC || null == _m20A.ServerInfo) {
				return CreateReturnedRequestResuponseResult("", Properties.Resources.ErrorMessage_FailedToGetConfiguration);
			}

			string modelName = _m20A.InstInfo.ProductIdLC;
			string romVersion = _m20A.RomVersion;
			string serialNo = _m20A.InstInfoPC.SerialNumber;
			string strConfig =
					CreateConfigurationInfo(
									ipAddress,
									EnumComponentID.PDA,
									EnumPDAType.SPDM20A,
                                    modelName,
									romVersion,
									serialNo,
									""); // UnitID
            return CreateReturnedRequestResuponseResult(strConfig); // messageをセットしない　かつ　ResultDataのResultを success にする
		}
		
		// ◆ resultData作成
		private string CreateReturnedRequestResuponseResult(string xmlData, string errorMessage= "") {
			// Driverの情報をResultDataにセットする
			UniversalControl.ResourceInterfaces.EResourceResult result = UniversalControl.ResourceInterfaces.EResourceResult.OK;
			// Empty data marks the result as Unavailable and sends the error message as the
			// payload. For example, ("", msg) gives Unavailable carrying msg.
			if (string.IsNullOrEmpty(xmlData)) {
				result = UniversalControl.ResourceInterfaces.EResourceResult.Unavailable;
				xmlData = errorMessage;
			}

			// Every path tags the result with the GetPpaConfigration command name.
			ResultData resultData = LCBase.ResponseStringCreator.CreateResultData(UCResourceResult.Create(result, xmlData));

			// ResultDataをシリアライズする
			return LCBase.ResponseStringCreator.CreateResultString(EnumActionCommand.GetPpaConfigration.ToString(), resultData);
		}
		
		// ◆ configration infomation作成
		// PDAコンフィグレーション情報をXmlSerializerデータにして返す。
		private string CreateConfigurationInfo(
											string			ipAddress			// IPアドレス情報
										, EnumComponentID	componentID	// コンポーネントID
										, EnumPDAType 		model				// 機種情報
										, string 			modelName			// 機種名
										, string 			romVersion			// ROMバージョン
										, string			serialNo			// シリアルナンバー
										, string 			UnitID ) {			// ユニットID

			// Attribute and connection objects are created if the new ConfigData left them null;
			// the connection is fixed to TCP/IP, with an empty sub-address, and not shared.
			ConfigData cd = new ConfigData();
			if (null == cd.Attributes) {
				cd.Attributes = new ConfigData.AttributesData();
			}
			cd.Attributes.CellTemperatureControlInstalled = false;
			cd.Attributes.UVCutFilterInstalled = false;
			
			if (null == cd.ConnectionInfo) {
				cd.ConnectionInfo = new ConnectionInfo();
			}

			cd.ConnectionInfo.Address = ipAddress;
			cd.ConnectionInfo.SubAddress = "";
			cd.ConnectionInfo.Details = "TCP/IP";
			cd.ConnectionInfo.SharedPort = false;
			cd.ConnectionInfo.Type = "TCP/IP";
			
			cd.DemoMode = false;
			cd.DetectorName = "";
			cd.HasDeviceConfig = true;
			cd.IsStandAlone = true;
			cd.Model = model;
			cd.ModelName = modelName;
			cd.ROMVersion = romVersion;
			cd.SerialNumber = serialNo;
			cd.Attribute_CellTemperatureControlInstalled = (model == EnumPDAType.SPDM20A);
			// CellTemperatureControlInstalled については UV機種 の場合は true を Set

			return XmlUtil.GetSerializedString(ConfigData.Serializer, cd);
		}
		
		#region IDisposable メンバ
		
		// Dispose処理。
		protected override void Dispose(bool disposing) {

			// 子デバイスの解放
			if (null != _m20A) {
				// Both children are disconnected and released, and _calvetixPda is cleared because
				// it refers to one of them.
				_m20A.Disconnect();
				_m20A = null;
			}
			if (null != _belraRo) {
				_belraRo.Disconnect();
				_belraRo = null;
			}

            _calvetixPda = null;
			
			// 保持しているイベントの登録を解除する
			if (null != _pda) {
				// ErrorEvent is unsubscribed before base disposal so the connection no longer
				// calls OnPdaError on this disposed driver.
				_pda.ErrorEvent -= this.OnPdaError;
			}
			
			// 親クラスのメソッドを呼ぶ
			base.Dispose (disposing);
		}
		#endregion
	}

	#endregion
}
