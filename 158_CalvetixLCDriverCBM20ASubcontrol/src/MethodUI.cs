/*
 * A method editing panel for a sub-controller, shown as a WinForms user control with up to four
 * valve position editors, a degassing unit mode combo, a solenoid valve position editor and a time
 * program. SetConfigSettings and SetMethodSettings parse configuration and method XML into
 * _configData and _data, each calling the other when its counterpart is missing, and both end in
 * UpdateUI, which copies the data into the controls. GetMethodSettings runs the reverse path: it
 * validates, reads the controls back into _data, embeds the serialized configuration and returns
 * method XML. Which XML classes are used, and which panels are shown, depends on whether the model
 * is OptionBoxVp or OptionBoxVpB. Edits made through the popups or the combo raise DirtyEvent
 * unless the shared cancel flag is set during programmatic loads.
 */
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
	/// <summary>
	/// MethodUIクラスです。
	/// </summary>
	public class MethodUI : Calvetix.LCDriver.CBM20A.CommonUI.MethodBaseUI, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCIFBase, IUCUIMethodModifyState, IUCUIMethodModifyStateEvents, IUCInterfaceAccessProvider, IUCResourcesProvider
	{
		/// <summary>
		/// デグサーモード OFF
		/// </summary>
		private static readonly int DEGASSING_UNIT_OFF = 0;

		/// <summary>
		/// デグサーモード Purge
		/// </summary>
		private static readonly int DEGASSING_UNIT_PURGE = 1;

		/// <summary>
		/// デグサーモード Operate
		/// </summary>
		private static readonly int DEGASSING_UNIT_OPERATE = 2;

		/// <summary>
		/// TimeProgram用リソースエラーベースインデックス
		/// </summary>
		private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;
		
		/// <summary>
		/// パネル間の間隔
		/// </summary>
		private static readonly int PADDING_PANEL = 4;
		
		/// <summary>
		/// Config情報保持用領域
		/// </summary>
		private ConfigData _configData = null;
		
		/// <summary>
		/// Working method data. It stays null until a method parse succeeds, and SetConfigSettings
		/// reads null as "load the default method". UpdateUI and GetMethodSettings read it and
		/// write to it.
		/// </summary>
		private MethodData _data = null;

		/// <summary>
		/// Set by SetReadOnlyMode. The editor button handlers check it before they open any popup.
		/// </summary>
		private bool _isReadOnly;

		/// <summary>
		/// 更新通知ハンドラを持っているかどうか
		/// </summary>
		private bool _hasUpdateExpectedTraceHandler = false;

		#region UI関連メンバー

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Valve B
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveB;

		/// <summary>
		/// Valve A
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveA;

		/// <summary>
		/// Valve D
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveD;

		/// <summary>
		/// Valve C
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveC;

		/// <summary>
		/// Valve Mode
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel _ultraLabelValveUnitName;

		private System.Windows.Forms.ErrorProvider _errorProvider;

		/// <summary>
		/// A single popup host shared by all five editor buttons. Each open replaces its
		/// PopupControl, and the Closed handler works out which editor to update from the type of
		/// that control.
		/// </summary>
		private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;

		/// <summary>
		/// Its items are keyed by the DEGASSING_UNIT_* integers, so Value holds the mode number
		/// that is stored in _data.DegassingUnitMode.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboDegassingUnit;

		/// <summary>
		/// The position boxes are read-only in the designer. Their text is an integer set either by
		/// UpdateValvePanel or by the popup Closed handler, and GetValvePosition parses it back.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonD;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonC;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonB;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonA;

		/// <summary>
		/// Holds the solenoid valve position in form text. For FCV15AL the XML form is converted on
		/// load and on save.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveMode;
		
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDegassingUnit;

		/// <summary>
		/// The valve, solenoid and degassing group boxes are stacked vertically by PlaceValvePanel
		/// and SetConfigSettings.
		/// </summary>
		private UltraGroupBox _ultraGroupBoxvalve;

		private UltraGroupBox _ultraGroupBoxSolenoidValve;

		private UltraGroupBox _ultraGroupBoxDegassingUnit;
		
		#endregion

		/// <summary>
		/// Delegates to the main constructor with a fixed system type string.
		/// </summary>
		public MethodUI() : this("CalvetixLC") { }
		
		/// <summary>
		/// Builds the command list and the module keys from the configuration. SetConfigSettings
		/// later reads them to fill the time program.
		/// </summary>
		private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

		private MethodUIResources _resources = new MethodUIResources();
		
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="systemType">システムタイプ</param>
		public MethodUI(string systemType)
		{
			// Set before InitializeComponent so the value is in place before any designer-driven
			// code runs.
			_systemType = systemType;
			
			// This call is required by the Win Form Designer.
			InitializeComponent();

			_helpID = UIHelpProcedure.EnumHelpID.UC_Method_SubController;
			
			// This must follow InitializeComponent, because the combo does not exist before then.
			// It fills the three-mode item list that UpdateDegassingUnitPanel restores whenever a
			// degassing unit is installed.
			CreateDegasCombo();
			// リソースの登録
			_resourceProcedure.SetMethodUIResource(_resources);
			
			// 時系列設定
			_timeProgramUI.Procedure       = new TimeProgramUIProcedure();
			_timeProgramUI.CommandModule   = TimeProgramConstant.EnumModule.Unknown;
			// The command module stays Unknown until SetConfigSettings knows the model and sets
			// Subcon or SubconB.
			_timeProgramUI.FormErrorBaseIndex = MethodUI.TIME_PROGRAM_ERROR_BASE_INDEX;
		}

		/// <summary>
		/// デサーモードのコンボを作成
		/// </summary>
		private void CreateDegasCombo()
		{
			// Clears the list first, so repeated calls from UpdateDegassingUnitPanel never
			// duplicate the entries.
			this._ultraComboDegassingUnit.Items.Clear();
			this._ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OFF, Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.DegassingUnit_Off);
			this._ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_PURGE, Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.DegassingUnit_Purge);
			this._ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OPERATE, Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.DegassingUnit_Operate);
		}
		
		#region ISetting メンバ

		/// <summary>
		/// この関数はデータの設定を行います。
		/// </summary>
		/// <param name="xmlConfigSettings">XML 設定データ</param>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			// Reads the XML root name first, to choose which serializer applies. Malformed XML
			// throws from XmlDocument.Load here, before any parse branch runs.
			EnumSubControllerType modelType = CheckModelTypeInConfigXml(xmlConfigSettings);
			if (modelType == EnumSubControllerType.OptionBoxVpB)
			{
				//バージョン違いのため、B用のコンフィグを読むかチェック
				object oConfigDataB = null;
				// A configuration of the B model is parsed into ConfigDataB and then wrapped into
				// a ConfigData, so the rest of the class works with one type. If parsing fails,
				// the failure is logged and the method returns with the previous _configData left
				// unchanged.
				if (!XmlUtil.TryParse(xmlConfigSettings, ConfigDataB.Serializer, out oConfigDataB)
					|| oConfigDataB as ConfigDataB == null)
				{
					NotifyLogEntry("error configuration XML", "error configuration XML");
					return;
				}

				// Always a new ConfigData, filled through SetConfigDataB. GetMethodSettings
				// converts it back through GetConfigDataB.
				_configData = new ConfigData();
				_configData.SetConfigDataB(oConfigDataB as ConfigDataB);
			}
			//今までのXMLを受け付ける
			else if(modelType == EnumSubControllerType.OptionBoxVp)
			{
				//データ変換
				object o = null;
				bool parsed = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out o);
				if (!parsed || o as ConfigData == null)
				{
					NotifyLogEntry("error configuration XML", "error configuration XML");
					return;
				}
				_configData = o as ConfigData;
			}
			else
			{
				//データ変換
				object o = null;
				bool parsed = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out o);
				if (!parsed || o as ConfigData == null)
				{
					NotifyLogEntry("error configuration XML", "error configuration XML");
					return;
				}
				_configData = o as ConfigData;
			}

			// The header shows the configured model name, and the sub-text is cleared.
			HeaderText = _configData.ModelName;
			HeaderSubText = "";

			//●送液構成によってソレノイドバルブパネルを移動させる
			//送液設定がSubconBのときは削除
			if (_configData.Model == EnumSubControllerType.OptionBoxVpB)
			{
				// The B model has no degassing unit or solenoid valve, so both group boxes are
				// hidden. PlaceValvePanel then places the valve box at the degassing box's top.
				_ultraGroupBoxDegassingUnit.Hide();
				_ultraGroupBoxSolenoidValve.Hide();
			}
			//送液設定がSubControllerのときはソレノイド関係を表示
			if(_configData.Model == EnumSubControllerType.OptionBoxVp)
			{
				// VALVEパネルの位置はソレノイドの位置から下に表示する
				this._ultraGroupBoxvalve.Top = this._ultraGroupBoxSolenoidValve.Top + this._ultraGroupBoxSolenoidValve.Height + this._ultraGroupBoxSolenoidValve.Margin.Bottom;
			}
			else
			{
				// This position is provisional. PlaceValvePanel recomputes it the next time
				// UpdateUI runs.
				this._ultraGroupBoxvalve.Top = this._ultraGroupBoxDegassingUnit.Top;
			}

			// The command list must be built before KeyValueTimeProgramCommand and the module keys
			// are read below.
			_resourceProcedure.CreateCommandList(_configData);

			// Starts at Subcon, so a model of Unknown keeps the Subcon module.
			TimeProgramConstant.EnumModule timeProgramModule = TimeProgramConstant.EnumModule.Subcon;
			switch (_configData.Model)
			{
				case EnumSubControllerType.OptionBoxVp:
					timeProgramModule = TimeProgramConstant.EnumModule.Subcon;
					break;
				case EnumSubControllerType.OptionBoxVpB:
					timeProgramModule = TimeProgramConstant.EnumModule.SubconB;
					break;
				case EnumSubControllerType.Unknown:
					break;
			}

			// The module is passed to the time program control before any commands are added to
			// it.
			_timeProgramUI.CommandModule = timeProgramModule;

			// With no time program commands for this configuration, the time program area is
			// hidden and no commands are added.
			if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null ||
				_resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
			{
				IsVisibleTimeProgram = false;
			}
			else
			{
				IsVisibleTimeProgram = true;
				// Registers the commands under the module type, port number and name taken from
				// the resource procedure, along with the shared resources object.
				_timeProgramUI.AddTimeProgramCommandCollection(
											_resourceProcedure.KeyValueModuleType.Value,
											_resourceProcedure.KeyValueModulePortNo.Value,
											_resourceProcedure.KeyValueModuleName.Value,
											_resources);
			}

			//●SetMethodSettingsがもし呼ばれていなければ、デフォルトのメソッドを流し込む
			if (_data == null)
			{
				// This is the first-configuration path. It builds a default method from the
				// matching process interface and loads it through SetMethodSettings, which also
				// refreshes the UI.
				try
				{
					// If the model is neither Vp nor VpB, the string stays empty.
					// SetMethodSettings then logs the model as invalid and returns, and _data
					// stays null.
					string xmlMethodSettigns = "";
					if (_configData.Model == EnumSubControllerType.OptionBoxVp)
					{
						SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out xmlMethodSettigns);
					}
					else if (_configData.Model == EnumSubControllerType.OptionBoxVpB)
					{
						SetDefaultMethodSetting(new SubconbProcessIF(), xmlConfigSettings, out xmlMethodSettigns);
					}
				
					// _configData is already set here, so SetMethodSettings takes the model from
					// it and does not call back into SetConfigSettings.
					SetMethodSettings(xmlMethodSettigns);
				}
				catch (Exception ex)
				{
					// Any failure while the default method is built or loaded is rethrown as an
					// argument exception, with the original exception as the inner cause.
					throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
				}
			}
			//すでにメソッドを受け取り、デフォルトコンフィグを持っているときは、コンフィグを更新してからメソッド更新
			else
			{
				// A method is already loaded, so only the controls are refreshed against the new
				// configuration.
				UpdateUI();
			}
		}

		/// <summary>
		/// この関数はデータの設定を行います。
		/// </summary>
		/// <param name="xmlMethodSettings">XML メソッド情報</param>
		public void SetMethodSettings(string xmlMethodSettings)
		{
			//SetMethodSettingsを呼ばれた時点でメソッドのコンフィグが作成されていなければ
			//メソッドからモデル名 メソッド解析用のモデルタイプを取得
			EnumSubControllerType modelType = EnumSubControllerType.OptionBoxVp;
			
			// With no configuration yet, the model is guessed from the method XML's root name.
			// Otherwise the configuration's model decides which serializer is used.
			if(_configData == null)
			{
				modelType = CheckModelTypeInMethodXml(xmlMethodSettings);
			}
			else
			{
				//もしコンフィグをすでに持っているなら、コンフィグからモデルタイプを取得する
				modelType = _configData.Model;
			}

			//ValveB(SubconB)のときはB用のDataオブジェクトとして受け取る
			if (modelType == EnumSubControllerType.OptionBoxVpB)
			{
				try
				{
					// Both XML or serializer errors and a result of the wrong type are logged and
					// end the call, leaving any earlier _data in place.
					object oMethodDataB = null;
					if (!XmlUtil.TryParse(xmlMethodSettings, MethodDataB.Serializer, out oMethodDataB)
						|| oMethodDataB as MethodDataB == null)
					{
						NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
						return;
					}

					MethodDataB data = oMethodDataB as MethodDataB;
					
					// B data is copied field by field into a fresh MethodData, so the UI and
					// GetMethodSettings can handle both models the same way.
					_data = new MethodData();
					_data.ConfigurationXml = data.ConfigurationXml;
					_data.Model = data.Model;
					_data.ValveA_Position = data.ValveA_Position;
					_data.ValveB_Position = data.ValveB_Position;
					_data.ValveC_Position = data.ValveC_Position;
					_data.ValveD_Position = data.ValveD_Position;
					_data.TimeProgram = data.TimeProgram;
					//ソレノイドは無いので、初期化する
					this._data.DegassingUnitMode = 0;
					// The solenoid position is reset to the text for no solenoid valve. It is not
					// part of the B method XML, and GetMethodSettings does not write it back for
					// the B model.
					this._data.SolenoidValve_Position = ValveType.GetSolenoidValveText(EnumSolenoidValveModel.None);
				}
				catch (System.Xml.XmlException)
				{
					NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
					return;
				}
				catch (InvalidOperationException)
				{
					NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
					return;
				}
			}
			else if(modelType == EnumSubControllerType.OptionBoxVp)
			{
				object oMethodData = null;
				// Unlike the B branch, _data is overwritten before the check, so a failed parse
				// leaves _data null.
				bool parsed = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out oMethodData);
				_data = oMethodData as MethodData;
				if (!parsed || _data == null)
				{
					NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
					return;
				}
			}
			else
			{
				// Any model other than Vp or VpB is rejected with a log entry and no exception.
				NotifyLogEntry("method (model type) is invalid", "method is invalid");
				return;
			}

			//configがnullでないとき（メソッドのivalidチェックで来る）は、UIの更新を行わない
			if(_configData == null)
			{
				//Method(_data)からConfig(_configData)を更新し、UIの更新を行うが、
				//UIの更新にconfigの値が必要なので、
				//configが無い時はSetConfigSettingsを呼ぶ
				if (string.IsNullOrEmpty(_data.ConfigurationXml))
				{
					// A method loaded without a prior configuration must carry its configuration
					// XML. GetMethodSettings writes it into ConfigurationXml for exactly this
					// path.
					NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
					throw ExceptionHelper.CreateUCFatalException(
						"Configuration is not setting in method settings xml.",
						true);
				}
				
				try
				{
					// This re-enters SetConfigSettings with _data already set, so that call ends
					// with UpdateUI rather than loading a default method.
					SetConfigSettings(_data.ConfigurationXml);
				}
				catch (UCFatalException)
				{
					// A fatal error during configuration is turned into a null _configData. The
					// check below then throws its own fatal exception.
					_configData = null;
				}
			}
			
			// UpdateUI dereferences _configData throughout, so a missing configuration ends the
			// call here.
			if (_configData == null)
			{
				NotifyLogEntry("Configuration is not setting",
										"Configuration is not setting");
				throw ExceptionHelper.CreateUCFatalException(
					"Configuration is not setting",
					true);
			}
			
			// Suppresses DirtyEvent while the controls are loaded programmatically. Otherwise the
			// combo's ValueChanged would mark a freshly loaded method as changed.
			_fireDirtyEventCanceled = true;
			try
			{
				UpdateUI();
			}
			finally
			{
				// Runs in finally, so a freshly loaded method always starts clean and suppression
				// never stays on after an exception.
				_isDirtyFlag = false;
				_fireDirtyEventCanceled = false;
			}
		}
		
		/// <summary>
		/// この関数はデータの取得を行います。
		/// </summary>
		/// <param name="xmlMethodSettings">XML メソッド情報</param>
		public void GetMethodSettings(out string xmlMethodSettings)
		{
			// An empty MethodData lets GetMethodData write into it even if no method was ever
			// loaded.
			if (_data == null)
			{
				_data = new MethodData();
			}
			
			//チェック処理をはさむ---------------
			if (ValidateMethodSettings() == false)
			{
				// Invalid time program data stops the export before any control values are copied
				// into _data.
				throw ExceptionHelper.CreateDataException(
					"ValidateMethodSettings is failed",
					true);
			}
			//----------------------------------

			//wrok用のDataにフォームの中身を入れ込む
			GetMethodData();

			//フィールドに変更無のフラグをセット
			_isDirtyFlag = false;

			//コンフィグのセット
			if(_configData.Model == EnumSubControllerType.OptionBoxVpB)
			{
				ConfigDataB configDataB = null;
				_configData.GetConfigDataB(out configDataB);
				// The configuration is embedded in the method XML. A B model is serialized in its
				// own ConfigDataB form, so the XML root names stay as CheckModelTypeInConfigXml
				// expects them.
				_data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigDataB.Serializer, configDataB);
			}
			else
			{
				_data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);
			}

			//SubconBのときはB種用のDataとして出力する
			if (_configData.Model == EnumSubControllerType.OptionBoxVpB)
			{
				// For the B model, only the model, configuration, four valve positions and time
				// program go into the output. The degassing mode and the solenoid position are not
				// written.
				MethodDataB dataB = new MethodDataB();
				dataB.Model = _data.Model;
				dataB.ConfigurationXml = _data.ConfigurationXml;
				dataB.ValveA_Position = _data.ValveA_Position;
				dataB.ValveB_Position = _data.ValveB_Position;
				dataB.ValveC_Position = _data.ValveC_Position;
				dataB.ValveD_Position = _data.ValveD_Position;
				dataB.TimeProgram = _data.TimeProgram;
				xmlMethodSettings = XmlUtil.GetSerializedString(MethodDataB.Serializer, dataB);
			}
			else if(_configData.Model == EnumSubControllerType.OptionBoxVp)
			{
				// The Vp model serializes the whole MethodData, including the degassing and
				// solenoid fields.
				xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
			}
			else
			{
				xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
			}

		}
		
		/// <summary>
		/// この関数は設定データのチェック処理を行います。
		/// </summary>
		/// <returns>false:設定できない、true:設定できる</returns>
		public bool ValidateMethodSettings()
		{
			// Time program validation may touch controls, so dirty notifications are muted
			// meanwhile. The finally block restores them even if validation throws.
			_fireDirtyEventCanceled = true;
			bool validate = true;
			try
			{
				//時系列のチェック
				if(_timeProgramUI.ValidateData(true) == false)
				{
					// Only the time program is checked. The valve, degassing and solenoid controls
					// are limited to popup or list choices.
					validate = false;
				}
			}
			finally
			{
				// Cleared unconditionally, so any caller that had already set the flag also finds
				// it cleared after validation.
				_fireDirtyEventCanceled = false;
			}

			return validate;
		}
		
		/// <summary>
		/// ヘルプ
		/// </summary>
		public void ShowHelp()
		{
			this.ShowHelpDialog();
		}
		#endregion

		#region IExtensionUI メンバ

		/// <summary>
		/// 指定したデバイス(ポンプ,オートサンプラー等)のタブをアクティブにする。
		/// </summary>
		/// <param name="deviceType">デバイスタイプ</param>
		/// <param name="data">デバイスによって異なる補足情報</param>
		public void ActivateTab(int deviceType, int data)
		{
			// DataViewでは未使用
		}
		#endregion

		#region IUCInterfaceAccessProvider メンバ

		/// <summary>
		/// IUCDriverRequestインターフェイスを取得したら発生するイベント
		/// </summary>
		public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// IUCLogMessageインターフェイスを取得したら発生するイベント
		/// </summary>
		public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

		/// <summary>
		/// IUCTraceDataLinkageインターフェイスを取得したら発生するイベント
		/// </summary>
		public event Calvetix.UniversalControl.Types.UpdateExpectedTraceEventHandler UpdateExpectedTrace;

		/// <summary>
		/// IUCDriverRequestインターフェイスのDriverRequestイベント発生処理
		/// </summary>
		/// <param name="identifiers">資源を要求するドライバの識別子</param>
		/// <param name="driverRequestList">要求された資源分のアイテムを持つIUCDriverRequestの配列</param>
		private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
		{
			// The event passes the array by reference, so handlers can replace driverRequestList,
			// and the caller sees the replacement.
			if (DriverRequest != null)
			{
				DriverRequest(identifiers, ref driverRequestList);
			}
		}
				
		/// <summary>
		/// IUCLogMessageインターフェイスのLogEntryイベント発生処理
		/// </summary>
		/// <param name="strLogMessage">情報ログ用メッセージ(ローカライズ文字列)</param>
		/// <param name="strENErrorMessage">出力エラー用メッセージ(英語固定)</param>
		private void FireLogEntry(string strLogMessage, string strENErrorMessage)
		{
			// Raising with no subscribers does nothing. NotifyLogEntry still writes to the driver
			// log in that case.
			if (LogEntry != null)
			{
				LogEntry(strLogMessage, strENErrorMessage);
			}
		}
		
		/// <summary>
		/// 通知イベントの登録確認
		/// </summary>
		private bool HasUpdateExpectedTraceHandler
		{
			get
			{
				// The cached flag is refreshed on every read, so it follows subscribers that are
				// added or removed later.
				CheckUpdateExpectedTraceHander();
				return _hasUpdateExpectedTraceHandler;
			}
		}

		/// <summary>
		/// 通知イベントの登録確認
		/// </summary>
		private void CheckUpdateExpectedTraceHander()
		{
			_hasUpdateExpectedTraceHandler = false;
			if (UpdateExpectedTrace != null)
			{
				_hasUpdateExpectedTraceHandler = true;
			}
		}

		/// <summary>
		/// UpdateExpectedTraceイベントの発火ラッパー
		/// </summary>
		/// <param name="nTraceNumber">トレースの識別子</param>
		/// <param name="dTime">軸情報</param>
		/// <param name="dData">データの配列</param>
		private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
		{
			if (UpdateExpectedTrace != null)
			{
				// Exceptions thrown by trace subscribers are written to the driver log instead of
				// propagating to the caller.
				try
				{
					UpdateExpectedTrace(nTraceNumber, dTime, dData);
				}
				catch (Exception ex)
				{
					Logger.DriverLogger.LogMessage(Logger.DriverLogger.LogLevel.Error, ex.Message);
				}
			}
		}
		#endregion

		#region IUCUIMethodBaseEvents メンバ

		/// <summary>
		/// この関数はプロパティーの変更ステータスの取得を行います
		/// </summary>
		/// <returns>true:変更あり,false:変更なし</returns>
		public bool IsDirty()
		{
			// Set by FireDirtyEvent and cleared by SetMethodSettings, ValidateMethodSettings'
			// callers and GetMethodSettings.
			return _isDirtyFlag;
		}
		#endregion

		#region IUCUIMethodModifyState メンバー

		/// <summary>
		/// この関数は、UIモードを操作有効/無効を設定します
		/// </summary>
		/// <param name="readOnly">true:無効,false:有効</param>
		public void SetReadOnlyMode(bool readOnly)
		{
			// The text editors are read-only by design. Read-only mode is enforced for them
			// through _isReadOnly checks in the button handlers, and for the combo through its
			// ReadOnly property.
			this._isReadOnly = readOnly;

			//●SubControllerModel関係
			this._ultraComboDegassingUnit.ReadOnly = readOnly;
			//●時間プログラム
			this._timeProgramUI.SetReadOnlyMode(readOnly);
		}

		/// <summary>
		/// Raised by FireDirtyEvent after _isDirtyFlag is set, unless suppression is on.
		/// </summary>
		public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

		/// <summary>
		/// DirtyEventイベントの発火
		/// </summary>
		private void FireDirtyEvent()
		{
			// While suppressed, neither the flag nor the event changes, so programmatic loads
			// leave IsDirty as it was.
			if (_fireDirtyEventCanceled)
			{
				return;
			}

			_isDirtyFlag = true;
			if (DirtyEvent != null)
			{
				DirtyEvent();
			}
		}
		#endregion

		#region IUCResourcesProvider メンバー

		/// <summary>
		/// この関数は、リソースインタフェースの取得を行います
		/// </summary>
		/// <param name="identifier">ドライバ識別子</param>
		/// <param name="resources">リソースインタフェース</param>
		public void GetResourceInterface(string identifier, out IUCResources resources)
		{
			// Only the resource-properties identifier is served. Any other identifier yields null.
			if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
			{
				resources = this._resources;
				return;
			}

			resources = null;
		}
		#endregion

		#region private メソッド


		/// <summary>
		/// フォームデータの更新
		/// </summary>
		private void UpdateUI()
		{
			//もしポップアップを開いていたら、閉じる
			if (_ultraPopupControlContainer.IsDisplayed)
			{
				// The popup is closed before the controls are reloaded. Closing raises the Closed
				// handler, which writes its value into the editor and marks the method dirty
				// before the reload overwrites it.
				_ultraPopupControlContainer.Close();
			}

			//●バルブ
			UpdateValvePanel();

			//●脱気ユニット
			UpdateDegassingUnitPanel();

			//●ソレノイドバルブ
			UpdateSolenoidValvePanel();

			//●時間プログラム
			UpdateTimeProgramPanel();

			//バルブパネルの位置合わせ
			PlaceValvePanel();

			//●個別チェック（チェックが必要な表示などがあるコントロールが表示されたとき）
			ValidateMethodSettings();
		}

        /// <summary>
		/// バルブパネルの位置合わせ
		/// </summary>
		private void PlaceValvePanel()
		{
            // Without a solenoid panel, the valve box takes the degassing box's top. That box is
            // hidden for the B model.
            int top = this._ultraGroupBoxDegassingUnit.Top;

			//ソレノイドパネルがあるときはソレノイドパネルの下に表示する
			if (_configData.Model == EnumSubControllerType.OptionBoxVp)
			{
				// For Vp, the next box starts below the degassing box with a 4-pixel gap. For
				// example, with Top 10 and Height 50, the solenoid box goes to 64.
				top = this._ultraGroupBoxDegassingUnit.Top + this._ultraGroupBoxDegassingUnit.Height + PADDING_PANEL;
			}

			if (_configData.Model == EnumSubControllerType.OptionBoxVp)
			{
				// VALVEパネルの位置は脱気パネルから下に表示する
				this._ultraGroupBoxSolenoidValve.Top = top;
				// Continuing that example, a solenoid box of height 40 at 64 places the valve box
				// at 108.
				top = this._ultraGroupBoxSolenoidValve.Top + this._ultraGroupBoxSolenoidValve.Height + PADDING_PANEL;
			}

			this._ultraGroupBoxvalve.Top = top;
		}
		/// <summary>
		/// バルブパネルのロード
		/// </summary>
		private void UpdateValvePanel()
		{
			// The overload is chosen from the declared type of each valve config, either
			// two-position or six-position. Each call shows either the model name and position or
			// the None name with a disabled, empty position.
			SetValveText(this._ultraTextValveA,
						this._ultraTextValvePositonA,
						_configData.ValveA_Installed, _configData.ValveAConfig, _data.ValveA_Position);

			SetValveText(this._ultraTextValveB,
						this._ultraTextValvePositonB,
						_configData.ValveB_Installed, _configData.ValveBConfig, _data.ValveB_Position);

			SetValveText(this._ultraTextValveC,
						this._ultraTextValvePositonC,
						_configData.ValveC_Installed, _configData.ValveCConfig, _data.ValveC_Position);

			SetValveText(this._ultraTextValveD,
						this._ultraTextValvePositonD,
						_configData.ValveD_Installed, _configData.ValveDConfig, _data.ValveD_Position);
		}

		/// <summary>
		/// 脱気ユニットパネルのロード
		/// </summary>
		private void UpdateDegassingUnitPanel()
		{
			// A unit is shown only if it is both installed and of a model other than None.
			if(_configData.DegassingUnit_Installed == true && _configData.DegassingUnit_Model != DegassingUnitData.EnumDegassingUnitType.None)
			{
				// The full mode list is rebuilt, because the else branch may earlier have replaced
				// it with a single blank entry.
				CreateDegasCombo();
				this._ultraComboDegassingUnit.Enabled = true;
				this._ultraTextDegassingUnit.Text = ConfigData.GetDegassingUnitName(_configData.DegassingUnit_Model);
				// Setting Value raises ValueChanged and so FireDirtyEvent. Callers that load data
				// suppress this.
				this._ultraComboDegassingUnit.Value = _data.DegassingUnitMode;
			}
			else
			{
				this._ultraTextDegassingUnit.Text = ConfigData.GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType.None);
				// With no unit, the combo holds one blank item valued OFF and is disabled, so
				// GetDataDegassingUnitPanel still reads 0.
				this._ultraComboDegassingUnit.Items.Clear();
				this._ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OFF, " ");
				this._ultraComboDegassingUnit.Value = DEGASSING_UNIT_OFF;
				this._ultraComboDegassingUnit.Enabled = false;
			}
		}

		/// <summary>
		/// ソレノイドバルブパネルのロード
		/// </summary>
		private void UpdateSolenoidValvePanel()
		{
			string modelName = string.Empty;
			string modelData = string.Empty;
			// Requires an installed solenoid valve with a config whose model is not None.
			// Otherwise the name label shows the two-position None name and the text is cleared.
			if(_configData.SolenoidValve_Installed == true && _configData.SolenoidValveConfig != null && _configData.SolenoidValveConfig.Model != EnumSubconSolenoidValveModel.None)
			{
				this._ultraTextValveMode.Enabled = true;

				modelName = ValveType.GetSubControllerSolenoidValveName(_configData.SolenoidValveConfig.Model);

				if (_configData.SolenoidValveConfig.Model == EnumSubconSolenoidValveModel.FCV15AL)
				{
					// FCV15AL stores its position in XML form, and it is converted to form text
					// for display. If conversion yields nothing, the converted form of "A" is
					// used.
					modelData = CBM20A.CommonUI.FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText(_data.SolenoidValve_Position);
					if (string.IsNullOrEmpty(modelData))
					{
						// Other models store their text unchanged. An empty position defaults to
						// "A-A-A" for FCV11AL and to "A" for the rest.
						modelData = CBM20A.CommonUI.FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText("A");
					}
				}
				else
				{
					modelData = _data.SolenoidValve_Position;
					if (string.IsNullOrEmpty(modelData))
					{
						if (_configData.SolenoidValveConfig.Model == EnumSubconSolenoidValveModel.FCV11AL)
						{
							modelData = "A-A-A";
						}
						else
						{
							modelData = "A";
						}
					}
				}
			}
			else
			{
				modelName = ValveType.GetTwoPosValveName(Enum2posValveModel.None);
				modelData = string.Empty;
				this._ultraTextValveMode.Enabled = false;
			}

			this._ultraLabelValveUnitName.Text = modelName;
			this._ultraTextValveMode.Text = modelData;
		}

		/// <summary>
		/// バルブの値をセットする(2本)
		/// </summary>
		/// <param name="ultraValveName">バルブ名ラベル</param>
		/// <param name="ultraValvePosition">バルブポジションテキスト</param>
		/// <param name="isInstalled">取り付けされているかどうか</param>
		/// <param name="valveConfig">バルブの構成情報</param>
		/// <param name="position">ポジション</param>
		private void SetValveText(UltraTextEditor ultraValveName, UltraTextEditor ultraValvePosition, bool isInstalled, TwoPositionValveUnitData valveConfig, int position)
		{
			string valveName = string.Empty;
			string valvePosition = string.Empty;

			// The position is enabled only when the valve is installed, has a config, and its
			// model is not None. Otherwise the box is disabled and left empty, so GetValvePosition
			// later returns its default.
			if (isInstalled && valveConfig != null && valveConfig.Model != Enum2posValveModel.None)
			{
				ultraValvePosition.Enabled = true;
				valveName = ValveType.GetTwoPosValveName(valveConfig.Model);
				// Shows the stored integer as plain text. For example, 2 becomes "2".
				valvePosition = string.Format("{0}", position); 
			}
			else
			{
				valveName = ValveType.GetTwoPosValveName(Enum2posValveModel.None);
				valvePosition = string.Empty;
				ultraValvePosition.Enabled = false;
			}

			ultraValveName.Text = valveName;
			ultraValvePosition.Text = valvePosition;
		}

		/// <summary>
		/// バルブの値をセットする(6本)
		/// </summary>
		/// <param name="ultraValveName">バルブ名ラベル</param>
		/// <param name="ultraValvePosition">バルブポジションテキスト</param>
		/// <param name="isInstalled">取り付けされているかどうか</param>
		/// <param name="valveConfig">バルブの構成情報</param>
		/// <param name="position">ポジション</param>
		private void SetValveText(UltraTextEditor ultraValveName, UltraTextEditor ultraValvePosition, bool isInstalled, SixPositionValveUnitData valveConfig, int position)
		{
			string valveName = string.Empty;
			string valvePosition = string.Empty;

			// Same rule as the two-position overload, using the six-position model names.
			if (isInstalled && valveConfig != null && valveConfig.Model != Enum6posValveModel.None)
			{
				valveName = ValveType.GetSixPosValveName(valveConfig.Model);
				valvePosition = string.Format("{0}", position); ;
				ultraValvePosition.Enabled = true;
			}
			else
			{
				valveName = ValveType.GetSixPosValveName(Enum6posValveModel.None);
				valvePosition = string.Empty;
				ultraValvePosition.Enabled = false;
			}

			ultraValveName.Text = valveName;
			ultraValvePosition.Text = valvePosition;
		}

		/// <summary>
		/// 時間プログラムパネルのロード
		/// </summary>
		private void UpdateTimeProgramPanel()
		{
			// The time program is passed inside a wrapper object, which UpdateUI on the time
			// program control expects.
			TimeProgramUI.TimeProramUIData timeProgramUIData = new TimeProgramUI.TimeProramUIData();
			timeProgramUIData.TimeProgram = _data.TimeProgram;
			_timeProgramUI.UpdateUI(timeProgramUIData);
        }

		private bool GetMethodData()
		{
			//もしポップアップを開いていたら、閉じる
			if (_ultraPopupControlContainer.IsDisplayed)
			{
				// Closing the popup first commits any pending popup value into its text box before
				// the values are read.
				_ultraPopupControlContainer.Close();
			}

			//●バルブ
			GetDataValvePanel();

			//●脱気ユニット
			GetDataDegassingUnitPanel();

			//●ソレノイドバルブ
			if(_configData.Model == EnumSubControllerType.OptionBoxVp)
			{
				// Only the Vp model has a solenoid panel, so for VpB _data keeps the placeholder
				// text that SetMethodSettings set.
				GetDataSolenoidValvePanel();
			}
			//●時間プログラム
			GetDataTimeProgramPanel();

			// Always returns true. GetMethodSettings does not use the result.
			return true;
		}

        /// <summary>
        /// バルブのデータを_dataに取得
        /// </summary>
        private void GetDataValvePanel()
		{
			// An empty or non-numeric position falls back to ValvePositionL for A and B and to
			// ValvePositionOff for C and D, which matches the defaults the editor buttons use.
			_data.ValveA_Position = GetValvePosition(_ultraTextValvePositonA, (int)EnumValveType.ValvePositionL);
			_data.ValveB_Position = GetValvePosition(_ultraTextValvePositonB, (int)EnumValveType.ValvePositionL);
			_data.ValveC_Position = GetValvePosition(_ultraTextValvePositonC, (int)EnumValveType.ValvePositionOff);
			_data.ValveD_Position = GetValvePosition(_ultraTextValvePositonD, (int)EnumValveType.ValvePositionOff);
		}

        /// <summary>
        /// 脱気ユニットのデータを_dataに取得
        /// </summary>
        private void GetDataDegassingUnitPanel()
		{
			// Reads the integer key of the selected combo item. UpdateDegassingUnitPanel makes
			// sure an item is selected.
			_data.DegassingUnitMode = (int)this._ultraComboDegassingUnit.Value;
		}

        /// <summary>
        /// ソレノイドバルブのデータを取得
        /// </summary>
        private void GetDataSolenoidValvePanel()
		{
			// FCV15AL form text is converted back to its XML form, the reverse of the conversion
			// in UpdateSolenoidValvePanel.
			if (_configData.SolenoidValveConfig.Model == EnumSubconSolenoidValveModel.FCV15AL)
			{
				_data.SolenoidValve_Position = CBM20A.CommonUI.FCV15_ValveSettingPopUpUI.ConvertFormTextToXmlText(this._ultraTextValveMode.Text);
            }
			else
			{
				_data.SolenoidValve_Position = this._ultraTextValveMode.Text;
			}

			// A null result is normalized to an empty string before serialization.
			if(string.IsNullOrEmpty(_data.SolenoidValve_Position))
			{
				_data.SolenoidValve_Position = "";
			}

		}

        /// <summary>
        /// 時系列のデータを取得
        /// </summary>
        private void GetDataTimeProgramPanel()
		{
			TimeProgramUI.TimeProramUIData timeProgramUIData = null;
			// The true argument is passed to GetData on the time program control in the same way
			// ValidateData(true) is passed in ValidateMethodSettings.
			_timeProgramUI.GetData(out timeProgramUIData, true);
			_data.TimeProgram = timeProgramUIData.TimeProgram;
		}

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>成功時true失敗時false</returns>
        private bool ValidateData()
		{
			//もしポップアップを開いていたら、閉じる
			if (_ultraPopupControlContainer.IsDisplayed)
			{
				_ultraPopupControlContainer.Close();
			}

			// Besides closing an open popup, this check always passes.
			return true;
        }

		private int GetValvePosition(UltraTextEditor valveText, int defaultPosition = (int)EnumValveType.ValvePositionL)
		{
			int position = 0;
            // TryParse sets position to 0 on failure, so the default must be assigned afterwards.
            // For example, "" becomes defaultPosition and "5" becomes 5.
            if (!int.TryParse(valveText.Text, out position))
			{
				position = defaultPosition;
			}
			return position;
		}
		#endregion

		/// <summary>
		/// 数値エディタではないコントロールのエラー表示をセットします
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="message"></param>
		protected override void SetErrorProvider(Control sender, string message)
		{
			//数値エディタ(CalvetixNumericEditor)か、それ以外かで、エラー表示の方法に違いがある
			if (!(sender is CommonUI.CalvetixNumericEditor))
			{
				// Numeric editors show their error through their own ErrorText. Every other
				// control uses the shared ErrorProvider.
				this._errorProvider.SetError(sender, message);
			}
			else
			{
				((CommonUI.CalvetixNumericEditor)sender).ErrorText = message;
			}

			//エラー情報
			LCBaseUI.CommonEvent.AddErrorInformationEventArgs errorMessage = new LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);
			// The control's TabIndex identifies the message source in the error panel.
			errorMessage.SenderID = sender.TabIndex;
			errorMessage.Message = message;
			AddErrorEvent(sender, errorMessage);
		}

		private CommonUI.IValvePopupControlContainer CreateValveUI(Enum2posValveModel model)
		{
			CommonUI.IValvePopupControlContainer IUI = null;
			// FCV12AH and FCV32AH share one popup. None, and any model not listed, return null, so
			// the button click does nothing.
			switch (model)
			{
				case Enum2posValveModel.None:
					IUI = null;
					break;
				case Enum2posValveModel.FCV12AH:
				case Enum2posValveModel.FCV32AH:
					IUI = new CommonUI.FCV12_ValveSettingPopUpUI();
					break;
			}


			// Only a popup that is a Control gets the application style. A null result skips
			// styling.
			Control control = IUI as Control;
			if (control != null)
			{
				AppStyleProcedure.SetStyle(control);
			}

			return IUI;
		}

		private CommonUI.IValvePopupControlContainer CreateValveUI(Enum6posValveModel model)
		{
			CommonUI.IValvePopupControlContainer IUI = null;

			// FCV13AL and FCV14AH share the FCV14 popup. Other models yield null.
			switch (model)
			{
				case Enum6posValveModel.None:
					break;
				case Enum6posValveModel.FCV13AL:
				case Enum6posValveModel.FCV14AH:
					IUI = new CommonUI.FCV14_ValveSettingPopUpUI();
					break;
			}


			Control control = IUI as Control;
			if (control != null)
			{
				AppStyleProcedure.SetStyle(control);
			}

			return IUI;
		}

		private CommonUI.ISolenoidValvePopupControlContainer CreateValveUI(EnumSubconSolenoidValveModel model)
		{
			CommonUI.ISolenoidValvePopupControlContainer IUI = null;
			// FCV10AL and FCV10ALvp share one popup, and so do FCV11AL and FCV11ALS. FCV15AL has
			// its own. None gives null.
			switch (model)
			{
				case EnumSubconSolenoidValveModel.FCV10AL:
					IUI = new CommonUI.FCV10_ValveSettingPopUpUI();
					break;
				case EnumSubconSolenoidValveModel.FCV10ALvp:
					IUI = new CommonUI.FCV10_ValveSettingPopUpUI();
					break;
				case EnumSubconSolenoidValveModel.FCV11AL:
					IUI = new CommonUI.FCV11_ValveSettingPopUpUI();
					break;
				case EnumSubconSolenoidValveModel.FCV11ALS:
					IUI = new CommonUI.FCV11_ValveSettingPopUpUI();
					break;
				case EnumSubconSolenoidValveModel.FCV15AL:
					IUI = new CommonUI.FCV15_ValveSettingPopUpUI();
					break;
				case EnumSubconSolenoidValveModel.None:
					break;
			}

			Control control = IUI as Control;
			if (control != null)
			{
				AppStyleProcedure.SetStyle(control);
			}

			return IUI;
		}

		/// <summary>
		/// サブコントローラのソレノイドバルブ種別を共通の種別に変換
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		private CommonData.EnumSolenoidValveModel ConvertValveType(EnumSubconSolenoidValveModel model)
		{
			// FCV10AL is the fallback for any value the switch does not list.
			CommonData.EnumSolenoidValveModel result = CommonData.EnumSolenoidValveModel.FCV10AL;
			switch (model)
			{
				case EnumSubconSolenoidValveModel.None:
					result = CommonData.EnumSolenoidValveModel.None;
					break;
				case EnumSubconSolenoidValveModel.FCV10AL:
					result = CommonData.EnumSolenoidValveModel.FCV10AL;
					break;
				case EnumSubconSolenoidValveModel.FCV10ALvp:
					result = CommonData.EnumSolenoidValveModel.FCV10ALvp;
					break;
				case EnumSubconSolenoidValveModel.FCV11AL:
					result = CommonData.EnumSolenoidValveModel.FCV11AL;
					break;
				case EnumSubconSolenoidValveModel.FCV11ALS:
					result = CommonData.EnumSolenoidValveModel.FCV11ALS;
					break;
				case EnumSubconSolenoidValveModel.FCV15AL:
					result = CommonData.EnumSolenoidValveModel.FCV15AL;
					break;
			}
			
			return  result;
		}

		/// <summary>
		/// 設定XMLの送液構成のデータから、Ver.を特定<para/>
		/// XMLファイルがError:は、エラー
		/// </summary>
		/// <param name="xmlConfigSettings"></param>
		/// <returns></returns>
		private EnumSubControllerType CheckModelTypeInConfigXml(string xmlConfigSettings)
		{
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			// Clearing the resolver stops XmlDocument from resolving external DTDs or entities
			// while it loads.
			xmlDocument.XmlResolver = null;
			// The string is encoded as UTF-16 bytes, from which XmlDocument detects the encoding
			// when it loads.
			MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
			xmlDocument.Load(stream);

			//もしシリアライズしたプロパティの構成が変わった場合は、以下の条件文を適切な形において
			//バージョン違いを区別できるように別のクラスでXmlSerializerを作る
			EnumSubControllerType modelType = EnumSubControllerType.OptionBoxVp;

			// The code expects the first node to be the XML declaration, so its next sibling is
			// the root element. A root named SubconBConfig selects the B model, and any other name
			// selects OptionBoxVp.
			if (xmlDocument.FirstChild.NextSibling.Name == "SubconBConfig")
			{
				modelType = EnumSubControllerType.OptionBoxVpB;
			}

			return modelType;
		}


		/// <summary>
		/// メソッドXMLファイルから、送液構成のモデル名を取得
		/// </summary>
		/// <param name="xmlMethodSettings"></param>
		/// <returns></returns>
		private EnumSubControllerType CheckModelTypeInMethodXml(string xmlMethodSettings)
		{
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = null;
			MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
			xmlDocument.Load(stream);

			//もしシリアライズしたプロパティの構成が変わった場合は、以下の条件文を適切な形において
			//バージョン違いを区別できるように別のクラスでXmlSerializerを作る
			EnumSubControllerType modelType = EnumSubControllerType.OptionBoxVp;

			// Same test for method XML: a SubconBMethod root selects the B model, and anything
			// else selects OptionBoxVp.
			if (xmlDocument.FirstChild.NextSibling.Name == "SubconBMethod")
			{
				modelType = EnumSubControllerType.OptionBoxVpB;
			}

			return modelType;
		}
		#region 処理系

		/// <summary>
		/// アドバンスパネルにあるエラーパネルに表示するメッセージを作成します
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddErrorEvent(object sender, LCBaseUI.CommonEvent.AddErrorInformationEventArgs e)
		{
			// Passes the error on to the base class's message list for the error panel.
			this.AddErrorMessage(sender, e);
		}
		#endregion

		#region イベント処理


		/// <summary>
		/// The common sink for the time program's DirtyEvent, combo changes, numeric changes and
		/// popup closes. FireDirtyEvent decides whether to act.
		/// </summary>
		private void UserControlUI_DirtyEvent()
		{
			FireDirtyEvent();
		}

		/// <summary>
		/// Also fires on programmatic Value changes. Loads avoid marking the method dirty by
		/// setting _fireDirtyEventCanceled.
		/// </summary>
		private void _ultraCombo_ValueChanged(object sender, EventArgs e)
		{
			UserControlUI_DirtyEvent();
		}

		/// <summary>
		/// CalvetixNumericのvalueChangedをハンドル<para/>
		/// うまくキーダウンできないので、UCF内で独自に作りました。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Numeric_valueChanged(object sender, EventArgs e)
		{
			//変更をお知らせする
			UserControlUI_DirtyEvent();
		}

		//数値入力
		private void Numeric_Leave(object sender, EventArgs e)
		{
			CommonUI.CalvetixNumericEditor numericEditor = sender as CommonUI.CalvetixNumericEditor;
			if (numericEditor != null)
			{
				// Checks the editor's value against MethodData's MIN_SYRINGE_SPEED and
				// MAX_SYRINGE_SPEED bounds.
				ValidateNumeric(numericEditor,
								MethodData.MIN_SYRINGE_SPEED,
								MethodData.MAX_SYRINGE_SPEED);
			}
		}

		private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
		{
			// Every close of a valve popup marks the method dirty, whether or not the position was
			// changed.
			CommonUI.IValvePopupControlContainer valvePopupControlContainer = _ultraPopupControlContainer.PopupControl as CommonUI.IValvePopupControlContainer;
			if (valvePopupControlContainer != null)
			{
				//●データのセットが行われたので、フラグをOnにする
				UserControlUI_DirtyEvent();

				// FCV12 popups belong to A when IsValveL is true and to B otherwise. FCV14 popups
				// belong to C when true and to D otherwise. The editor buttons set IsValveL on
				// that basis.
				int position =  valvePopupControlContainer.GetData();
				if (valvePopupControlContainer is CommonUI.FCV12_ValveSettingPopUpUI)
				{
					if (valvePopupControlContainer.IsValveL)
					{
						_ultraTextValvePositonA.Text = position.ToString();
					}
					else
					{
						_ultraTextValvePositonB.Text = position.ToString();
					}
				}
				else if (valvePopupControlContainer is CommonUI.FCV14_ValveSettingPopUpUI)
				{
					if (valvePopupControlContainer.IsValveL)
					{
						_ultraTextValvePositonC.Text = position.ToString();
					}
					else
					{
						_ultraTextValvePositonD.Text = position.ToString();
					}
				}
			}

			// A solenoid popup writes its text back unchanged. GetDataSolenoidValvePanel converts
			// it later, if needed.
			CommonUI.ISolenoidValvePopupControlContainer solenoidValvePopupControlContainer = _ultraPopupControlContainer.PopupControl as CommonUI.ISolenoidValvePopupControlContainer;
			if (solenoidValvePopupControlContainer != null)
			{
				//●データのセットが行われたので、フラグをOnにする
				UserControlUI_DirtyEvent();

				string data = solenoidValvePopupControlContainer.GetData();
				_ultraTextValveMode.Text = data;
			}
		}

		private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
		{
			Infragistics.Win.Misc.UltraPopupControlContainer container = sender as Infragistics.Win.Misc.UltraPopupControlContainer;
			if (container != null)
			{
				// Focus is moved into the popup when it opens, so keyboard input reaches it and
				// not the text box behind it.
				if (container.PopupControl.ContainsFocus == false)
				{
					container.PopupControl.Focus();
				}
			}
		}

		/// <summary>
		/// ポジション変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraTextValvePositonA_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// The position boxes are always read-only, so this guard is what blocks edits in
			// read-only mode.
			if (_isReadOnly)
				return;

			if (_configData.ValveA_Installed && _configData.ValveAConfig != null)
			{
				// The popup is chosen from the configured model. Models without a popup, or a
				// valve that is not installed, make the click do nothing.
				CommonUI.IValvePopupControlContainer IUI = CreateValveUI(_configData.ValveAConfig.Model);
				if (IUI != null && IUI is Control)
				{
					// A and C set IsValveL to true, and B and D set it to false. The Closed
					// handler uses this to route the result back to the right box.
					IUI.IsValveL = true;
					// The popup opens at the position currently shown. An empty box starts at the
					// same default that GetDataValvePanel would save.
					IUI.UpdateUI(GetValvePosition(_ultraTextValvePositonA, (int)EnumValveType.ValvePositionL));
					_ultraPopupControlContainer.PopupControl = (Control)IUI;
					_ultraPopupControlContainer.Show();
				}
			}
		}
		private void _ultraTextValvePositonB_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (_isReadOnly)
				return;

			if (_configData.ValveB_Installed && _configData.ValveBConfig != null)
			{
				CommonUI.IValvePopupControlContainer IUI = CreateValveUI(_configData.ValveBConfig.Model);
				if (IUI != null && IUI is Control)
				{
					// Same as the A button except that IsValveL is false, so the result goes to B.
					IUI.IsValveL = false;
					IUI.UpdateUI(GetValvePosition(_ultraTextValvePositonB, (int)EnumValveType.ValvePositionL));
					_ultraPopupControlContainer.PopupControl = (Control)IUI;
					_ultraPopupControlContainer.Show();
				}
			}
		}

		private void _ultraTextValvePositonC_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (_isReadOnly)
				return;

			if (_configData.ValveC_Installed && _configData.ValveCConfig != null)
			{
				CommonUI.IValvePopupControlContainer IUI = CreateValveUI(_configData.ValveCConfig.Model);
				if (IUI != null && IUI is Control)
				{
					IUI.IsValveL = true;
					// C and D use the six-position popups and default to ValvePositionOff.
					IUI.UpdateUI(GetValvePosition(_ultraTextValvePositonC, (int)EnumValveType.ValvePositionOff));
					_ultraPopupControlContainer.PopupControl = (Control)IUI;
					_ultraPopupControlContainer.Show();
				}
			}
		}

		private void _ultraTextValvePositonD_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (_isReadOnly)
				return;

			if (_configData.ValveD_Installed && _configData.ValveDConfig != null)
			{
				CommonUI.IValvePopupControlContainer IUI = CreateValveUI(_configData.ValveDConfig.Model);
				if (IUI != null && IUI is Control)
				{
					IUI.IsValveL = false;
					IUI.UpdateUI(GetValvePosition(_ultraTextValvePositonD, (int)EnumValveType.ValvePositionOff));
					_ultraPopupControlContainer.PopupControl = (Control)IUI;
					_ultraPopupControlContainer.Show();
				}
			}
		}

		private void _ultraTextValveMode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (_isReadOnly)
				return;

			if (_configData.SolenoidValve_Installed && _configData.SolenoidValveConfig != null)
			{
				CommonUI.ISolenoidValvePopupControlContainer IUI = CreateValveUI(_configData.SolenoidValveConfig.Model);
				if (IUI != null && IUI is Control)
				{
					// The popup is told the common valve type and given the current text, so it
					// can show the stored pattern.
					IUI.ValveType = ConvertValveType(_configData.SolenoidValveConfig.Model);
					IUI.UpdateUI(_ultraTextValveMode.Text);
					_ultraPopupControlContainer.PopupControl = (Control)IUI;
					_ultraPopupControlContainer.Show();
				}
			}
		}

		#endregion

		#region Log関連

		/// <summary>
		/// ログを出力処理。LogLevelは、Err固定
		/// </summary>
		/// <param name="localizedMessage"></param>
		/// <param name="enMessage"></param>
		private void NotifyLogEntry(string localizedMessage, string enMessage)
		{
			// The English text always goes to the driver log at Error level. The localized text
			// only reaches LogEntry subscribers.
			Logger.DriverLogger.LogMessage(Logger.DriverLogger.LogLevel.Error, enMessage);
			FireLogEntry(localizedMessage, enMessage);
		}
		#endregion Log関連

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing. The base class always runs its
			// own cleanup.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Misc.UltraLabel _ultraLabelValveD;
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelValveC;
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelValveB;
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelValveA;
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton2 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton3 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton4 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton5 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			this._ultraTextValvePositonD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextValvePositonC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextValveD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextValvePositonB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextValveC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextValvePositonA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextValveB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextValveA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTextDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraComboDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._ultraTextValveMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraLabelValveUnitName = new Infragistics.Win.Misc.UltraLabel();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this._ultraGroupBoxDegassingUnit = new Infragistics.Win.Misc.UltraGroupBox();
			this._ultraGroupBoxSolenoidValve = new Infragistics.Win.Misc.UltraGroupBox();
			this._ultraGroupBoxvalve = new Infragistics.Win.Misc.UltraGroupBox();
			_ultraLabelValveD = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelValveC = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelValveB = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelValveA = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPanelMain.ClientArea.SuspendLayout();
			this._ultraPanelMain.SuspendLayout();
			this._ultraPanelAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxDegassingUnit)).BeginInit();
			this._ultraGroupBoxDegassingUnit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxSolenoidValve)).BeginInit();
			this._ultraGroupBoxSolenoidValve.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxvalve)).BeginInit();
			this._ultraGroupBoxvalve.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ultraPictureDeviceIcon
			// 
			this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.icon_subcon;
			// 
			// _ultraPanelMain.ClientArea
			// 
			this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxvalve);
			this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxSolenoidValve);
			this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxDegassingUnit);
			resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
			// 
			// _ultraPanelAdvanced
			// 
			resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
			// 
			// _ultraExpandableTimeProgramUI
			// 
			this._ultraExpandableTimeProgramUI.Expanded = false;
			resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
			// 
			// _timeProgramUI
			// 
			this._timeProgramUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
			// 
			// _ultraLabelValveD
			// 
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance5, "appearance5");
			_ultraLabelValveD.Appearance = appearance5;
			resources.ApplyResources(_ultraLabelValveD, "_ultraLabelValveD");
			_ultraLabelValveD.Name = "_ultraLabelValveD";
			// 
			// _ultraLabelValveC
			// 
			appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance4, "appearance4");
			_ultraLabelValveC.Appearance = appearance4;
			resources.ApplyResources(_ultraLabelValveC, "_ultraLabelValveC");
			_ultraLabelValveC.Name = "_ultraLabelValveC";
			// 
			// _ultraLabelValveB
			// 
			appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance3, "appearance3");
			_ultraLabelValveB.Appearance = appearance3;
			resources.ApplyResources(_ultraLabelValveB, "_ultraLabelValveB");
			_ultraLabelValveB.Name = "_ultraLabelValveB";
			// 
			// _ultraLabelValveA
			// 
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance2, "appearance2");
			_ultraLabelValveA.Appearance = appearance2;
			resources.ApplyResources(_ultraLabelValveA, "_ultraLabelValveA");
			_ultraLabelValveA.Name = "_ultraLabelValveA";
			// 
			// _ultraTextValvePositonD
			// 
			this._ultraTextValvePositonD.ButtonsRight.Add(dropDownEditorButton1);
			resources.ApplyResources(this._ultraTextValvePositonD, "_ultraTextValvePositonD");
			this._ultraTextValvePositonD.Name = "_ultraTextValvePositonD";
			this._ultraTextValvePositonD.ReadOnly = true;
			this._ultraTextValvePositonD.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonD_EditorButtonClick);
			// 
			// _ultraTextValvePositonC
			// 
			this._ultraTextValvePositonC.ButtonsRight.Add(dropDownEditorButton2);
			resources.ApplyResources(this._ultraTextValvePositonC, "_ultraTextValvePositonC");
			this._ultraTextValvePositonC.Name = "_ultraTextValvePositonC";
			this._ultraTextValvePositonC.ReadOnly = true;
			this._ultraTextValvePositonC.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonC_EditorButtonClick);
			// 
			// _ultraTextValveD
			// 
			resources.ApplyResources(this._ultraTextValveD, "_ultraTextValveD");
			this._ultraTextValveD.Name = "_ultraTextValveD";
			this._ultraTextValveD.ReadOnly = true;
			this._ultraTextValveD.TabStop = false;
			// 
			// _ultraTextValvePositonB
			// 
			this._ultraTextValvePositonB.ButtonsRight.Add(dropDownEditorButton3);
			resources.ApplyResources(this._ultraTextValvePositonB, "_ultraTextValvePositonB");
			this._ultraTextValvePositonB.Name = "_ultraTextValvePositonB";
			this._ultraTextValvePositonB.ReadOnly = true;
			this._ultraTextValvePositonB.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonB_EditorButtonClick);
			// 
			// _ultraTextValveC
			// 
			resources.ApplyResources(this._ultraTextValveC, "_ultraTextValveC");
			this._ultraTextValveC.Name = "_ultraTextValveC";
			this._ultraTextValveC.ReadOnly = true;
			this._ultraTextValveC.TabStop = false;
			// 
			// _ultraTextValvePositonA
			// 
			this._ultraTextValvePositonA.ButtonsRight.Add(dropDownEditorButton4);
			resources.ApplyResources(this._ultraTextValvePositonA, "_ultraTextValvePositonA");
			this._ultraTextValvePositonA.Name = "_ultraTextValvePositonA";
			this._ultraTextValvePositonA.ReadOnly = true;
			this._ultraTextValvePositonA.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonA_EditorButtonClick);
			// 
			// _ultraTextValveB
			// 
			resources.ApplyResources(this._ultraTextValveB, "_ultraTextValveB");
			this._ultraTextValveB.Name = "_ultraTextValveB";
			this._ultraTextValveB.ReadOnly = true;
			this._ultraTextValveB.TabStop = false;
			// 
			// _ultraTextValveA
			// 
			resources.ApplyResources(this._ultraTextValveA, "_ultraTextValveA");
			this._ultraTextValveA.Name = "_ultraTextValveA";
			this._ultraTextValveA.ReadOnly = true;
			this._ultraTextValveA.TabStop = false;
			// 
			// _ultraTextDegassingUnit
			// 
			resources.ApplyResources(this._ultraTextDegassingUnit, "_ultraTextDegassingUnit");
			this._ultraTextDegassingUnit.Name = "_ultraTextDegassingUnit";
			this._ultraTextDegassingUnit.ReadOnly = true;
			this._ultraTextDegassingUnit.TabStop = false;
			// 
			// _ultraComboDegassingUnit
			// 
			this._ultraComboDegassingUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ultraComboDegassingUnit, "_ultraComboDegassingUnit");
			this._ultraComboDegassingUnit.Name = "_ultraComboDegassingUnit";
			this._ultraComboDegassingUnit.ValueChanged += new System.EventHandler(this._ultraCombo_ValueChanged);
			// 
			// _ultraTextValveMode
			// 
			this._ultraTextValveMode.ButtonsRight.Add(dropDownEditorButton5);
			resources.ApplyResources(this._ultraTextValveMode, "_ultraTextValveMode");
			this._ultraTextValveMode.Name = "_ultraTextValveMode";
			this._ultraTextValveMode.ReadOnly = true;
			this._ultraTextValveMode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValveMode_EditorButtonClick);
			// 
			// _ultraLabelValveUnitName
			// 
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance6, "appearance7");
			this._ultraLabelValveUnitName.Appearance = appearance6;
			resources.ApplyResources(this._ultraLabelValveUnitName, "_ultraLabelValveUnitName");
			this._ultraLabelValveUnitName.Name = "_ultraLabelValveUnitName";
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// _ultraPopupControlContainer
			// 
			this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
			this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
			// 
			// _ultraGroupBoxDegassingUnit
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupBoxDegassingUnit.Appearance = appearance1;
			this._ultraGroupBoxDegassingUnit.Controls.Add(this._ultraTextDegassingUnit);
			this._ultraGroupBoxDegassingUnit.Controls.Add(this._ultraComboDegassingUnit);
			this._ultraGroupBoxDegassingUnit.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupBoxDegassingUnit, "_ultraGroupBoxDegassingUnit");
			this._ultraGroupBoxDegassingUnit.Name = "_ultraGroupBoxDegassingUnit";
			// 
			// _ultraGroupBoxSolenoidValve
			// 
			appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupBoxSolenoidValve.Appearance = appearance7;
			this._ultraGroupBoxSolenoidValve.Controls.Add(this._ultraTextValveMode);
			this._ultraGroupBoxSolenoidValve.Controls.Add(this._ultraLabelValveUnitName);
			this._ultraGroupBoxSolenoidValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupBoxSolenoidValve, "_ultraGroupBoxSolenoidValve");
			this._ultraGroupBoxSolenoidValve.Name = "_ultraGroupBoxSolenoidValve";
			// 
			// _ultraGroupBoxvalve
			// 
			appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupBoxvalve.Appearance = appearance8;
			this._ultraGroupBoxvalve.Controls.Add(this._ultraTextValvePositonD);
			this._ultraGroupBoxvalve.Controls.Add(_ultraLabelValveA);
			this._ultraGroupBoxvalve.Controls.Add(this._ultraTextValvePositonC);
			this._ultraGroupBoxvalve.Controls.Add(this._ultraTextValveA);
			this._ultraGroupBoxvalve.Controls.Add(this._ultraTextValveD);
			this._ultraGroupBoxvalve.Controls.Add(this._ultraTextValveB);
			this._ultraGroupBoxvalve.Controls.Add(this._ultraTextValvePositonB);
			this._ultraGroupBoxvalve.Controls.Add(_ultraLabelValveB);
			this._ultraGroupBoxvalve.Controls.Add(this._ultraTextValveC);
			this._ultraGroupBoxvalve.Controls.Add(_ultraLabelValveC);
			this._ultraGroupBoxvalve.Controls.Add(_ultraLabelValveD);
			this._ultraGroupBoxvalve.Controls.Add(this._ultraTextValvePositonA);
			this._ultraGroupBoxvalve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupBoxvalve, "_ultraGroupBoxvalve");
			this._ultraGroupBoxvalve.Name = "_ultraGroupBoxvalve";
			// 
			// MethodUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources.icon_subcon;
			this.Name = "MethodUI";
			this.VisibleErrorBar = true;
			this._ultraPanelMain.ClientArea.ResumeLayout(false);
			this._ultraPanelMain.ResumeLayout(false);
			this._ultraPanelAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxDegassingUnit)).EndInit();
			this._ultraGroupBoxDegassingUnit.ResumeLayout(false);
			this._ultraGroupBoxDegassingUnit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxSolenoidValve)).EndInit();
			this._ultraGroupBoxSolenoidValve.ResumeLayout(false);
			this._ultraGroupBoxSolenoidValve.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxvalve)).EndInit();
			this._ultraGroupBoxvalve.ResumeLayout(false);
			this._ultraGroupBoxvalve.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

	}
}
