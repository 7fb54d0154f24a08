/*
 * An autosampler method-editing panel that turns XML device configuration and method settings into
 * control state and back. SetConfigSettings deserializes the configuration into _configData, which
 * sets the header text, the temperature panel's model and the command list. SetMethodSettings
 * deserializes the method into _data and, when no configuration was set, falls back to the
 * configuration XML embedded in the method; it then pushes the values into the autosampler check
 * box and the temperature-settings child control. GetMethodSettings validates, copies the control
 * values back into _data, embeds the serialized configuration and returns the serialized method.
 * Dirty and error notifications from the temperature panel are passed on through this panel's own
 * events and error bar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	/// <summary>
	/// 簡易メソッドフォーム
	/// </summary>
	public class SimpleMethodUI : MethodBaseUI, IUCUIMethodModifyState, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCUIMethodModifyStateEvents, IUCIFBase, IUCInterfaceAccessProvider, IUCResourcesProvider
	{
		/// <summary>リソースプロシージャー</summary>
		private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
		/// <summary>リソース</summary>
		private MethodUIResources _resources = new MethodUIResources();

		/// <summary>デバイス設定データ</summary>
		private ConfigData _configData = null;
		/// <summary>メソッドデータ</summary>
		private MethodData _data = null;
		/// <summary>読み取り専用ステータス</summary>
		private bool _isReadOnly = false;

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimpleMethodUI() : base()
		{
			//設計呼び出し
			InitializeComponent();
			
			//ヘルプIDの設定
			_helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Autosampler;

			//リソースの設定
			_resourceProcedure.SetMethodUIResource(_resources);

			return;
		}
		#endregion

		#region デバイス設定初期化
		/// <summary>
		/// デバイス設定初期化
		/// </summary>
		/// <param name="xmlConfigSettings">デバイス設定</param>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			//機種の取得
			MemoryStream sr = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings));
			// The XML string is turned into UTF-16 bytes in a memory stream so the shared
			// ConfigData serializer can read it.
			XmlSerializer serializer = ConfigData.Serializer;
			try
			{
				// The assignment only happens on success, so a failed parse leaves the previous
				// _configData in place.
				_configData = (ConfigData)serializer.Deserialize(sr);
			}
			catch (System.InvalidOperationException ex)
			{
				// XmlSerializer reports malformed or mismatched XML as InvalidOperationException.
				// The error is logged, then rethrown through ExceptionHelper with the original
				// exception passed along, before the header or command list are touched.
				this.NotifyLogEntry("error configuration XML", "error configuration XML");
				throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
			}

			// ヘッダー部表示名の設定
			this.HeaderText = _configData.ModelName;
			this.HeaderSubText = this.GetInjectionTypeText();
			// Replaces the designer default model (SIL30AC) with the configured one.
			_temperatureSettingsUI.Model = _configData.Model;

			// Commandリストの作成
			_resourceProcedure.CreateCommandList(_configData);

			return;
		}

		/// <summary>
		/// 注入タイプのテキスト取得
		/// </summary>
		/// <returns>注入タイプのテキスト</returns>
		private string GetInjectionTypeText()
		{
			// The result stays empty when the model is in the SIL20A family or the injection type
			// matches neither case.
			string rtnText = String.Empty;
			// IsSIL20A is true for SIL20AC and SIL20A. Those models show no injection-type
			// subtext.
			if (IsSIL20A() == false)
			{
				switch (this._configData.InjectionType)
				{
					case ConfigData.EnumInjectionType.Direct:
						rtnText = Properties.Resources.InjectionType_Direct;
						break;

					case ConfigData.EnumInjectionType.Loop:
						rtnText = Properties.Resources.InjectionType_Loop;
						break;
				}
			}
			else
			{
				rtnText = "";
			}
			return rtnText;
		}
		#endregion

		#region メソッド設定初期化
		/// <summary>
		/// メソッド設定初期化
		/// </summary>
		/// <param name="xmlMethodSettings">メソッド設定</param>
		public void SetMethodSettings(string xmlMethodSettings)
		{
			//設定値を格納
			MemoryStream sr = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlMethodSettings));
			XmlSerializer serializer = MethodData.Serializer;
			try
			{
				_data = (MethodData)serializer.Deserialize(sr);
			}
			catch (System.InvalidOperationException ex)
			{
				this.NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
				throw ExceptionHelper.CreateArgumentException(MethodBaseUI.InvalidMethodLogMessageLocalized, ex, true);
			}

			// Configurationがない場合、SetPropertiesを利用して設定する
			if (_configData == null)
			{
				// No configuration was set beforehand and the method carries none, so nothing can
				// be recovered.
				if (String.IsNullOrEmpty(_data.ConfigurationXml))
				{
					this.NotifyLogEntry("Configuration is not setting in method settings xml.",
						"Configuration is not setting in method settings xml.");
					throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
				}

				try
				{
					// A failure here that is not an UCFatalException propagates to the caller. An
					// UCFatalException leaves _configData null, so the check below reports the
					// missing configuration.
					SetConfigSettings(_data.ConfigurationXml);
				}
				catch (UCFatalException)
				{
					// Deserialization may already have assigned _configData before a later step
					// threw. Clearing it forces the fatal report below.
					_configData = null;
				}
			}

			// Configuration設定
			if (_configData == null)
			{
				// Reached only when neither SetConfigSettings nor the embedded configuration
				// produced a ConfigData.
				this.NotifyLogEntry("Configuration is not setting",
					"Configuration is not setting");
				throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
			}

			//設定値をUIに反映
			UpdateUI();
			return;
		}
		#endregion

		#region メソッド設定取得
		/// <summary>
		/// メソッド設定取得
		/// </summary>
		/// <param name="xmlMethodSettings">メソッド設定</param>
		public void GetMethodSettings(out string xmlMethodSettings)
		{
			// Allows saving before any method was loaded. The default values are overwritten by
			// the control values in GetMethodData.
			if (_data == null)
			{
				_data = new MethodData();
			}

			//入力チェック
			if (!ValidateMethodSettings())
			{
				// On a failed validation, _data is left unchanged and no XML is produced.
				throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
			}

			//設定値をメソッドデータに格納
			GetMethodData();

			//機種の取得
			xmlMethodSettings = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);
			// The variable first holds the configuration XML, which is stored in the method so
			// SetMethodSettings can recover it later. It is then overwritten with the method XML
			// below.
			_data.ConfigurationXml = xmlMethodSettings;

			XmlSerializer serializer = MethodData.Serializer;

			StringWriter writer = new StringWriter();
			// A StringWriter reports UTF-16 as its encoding, so the written declaration matches
			// the Encoding.Unicode bytes that SetMethodSettings reads.
			serializer.Serialize(writer, _data);
			xmlMethodSettings = writer.ToString();
			return;
		}

		/// <summary>
		/// メソッド設定入力チェック
		/// </summary>
		/// <returns>エラー結果（true=エラーなし）</returns>
		public bool ValidateMethodSettings()
		{
			bool result = true;

			// Because && short-circuits, checks added later would be skipped once one fails. The
			// temperature panel is the only check here.
			result = result && _temperatureSettingsUI.ValidateData();

			return result;
		}
		#endregion

		#region ヘルプ表示
		/// <summary>
		/// ヘルプ表示
		/// </summary>
		public void ShowHelp()
		{
			base.ShowHelpDialog();
			return;
		}
		#endregion

		#region ActivateTab
		/// <summary>
		/// タブを表示する
		/// </summary>
		/// <param name="deviceType">機種</param>
		/// <param name="data">通信ドライバからのデータ</param>
		public void ActivateTab(int deviceType, int data)
		{
			// 処理なし
			return;
		}
		#endregion

		#region DriverRequest
		/// <summary>ドライバリクエストイベント</summary>
		public event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// ドライバリクエスト処理
		/// </summary>
		/// <param name="identifiers">ドライバのインターフェース名</param>
		/// <param name="driverRequestList">ドライバリクエストの配列</param>
		private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
		{
			if (this.DriverRequest != null)
			{
				// Handlers get the array by ref and may replace the local reference.
				this.DriverRequest(identifiers, ref driverRequestList);
			}
		}
		#endregion

		#region LogEntry
		/// <summary>ログ発行イベント</summary>
		public event LogEntryEventHandler LogEntry;
		#endregion

		#region Trace管理
		/// <summary>
		/// 変更前トレースデータ更新イベント
		/// </summary>
		public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

		/// <summary>
		/// 変更前トレースデータ更新イベント処理呼び出し
		/// </summary>
		/// <param name="traceNumber">トレース番号</param>
		/// <param name="time">X軸の値の配列</param>
		/// <param name="data">Y軸の値の配列</param>
		private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
		{
			if (this.UpdateExpectedTrace != null)
			{
				try
				{
					// Exceptions from trace subscribers are logged as warnings and swallowed, so
					// they never reach the caller.
					this.UpdateExpectedTrace(traceNumber, time, data);
				}
				catch (Exception ex)
				{
					DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, ex.Message);
				}
			}
		}
		#endregion

		#region IUCUIMethodModifyState
		#region IsDirty
		/// <summary>
		/// Dirty状態か
		/// </summary>
		/// <returns>Dirty状態（true=Dirty）</returns>
		public bool IsDirty()
		{
			// Dirty when the check box differs from the loaded _data or the temperature panel
			// reports changes. This reads _data, so method settings must have been loaded or saved
			// first.
			bool result = (_data.UseAutosampler != _ultraCheckAutosampler.Checked);
			result = result || _temperatureSettingsUI.IsDirty;

			return result;
		}
		#endregion

		#region SetReadOnlyMode
		/// <summary>
		/// 読み込み専用モードの設定
		/// </summary>
		/// <param name="readOnly">読み取りのみ（true=読み取りのみ）</param>
		public void SetReadOnlyMode(bool readOnly)
		{
			// Read by the check box's ValidateCheckState handler to block changes. The temperature
			// panel applies read-only mode itself.
			_isReadOnly = readOnly;
			this._temperatureSettingsUI.SetReadOnlyMode(readOnly);
			return;
		}
		#endregion

		#region DirtyEvent
		/// <summary>ダーティイベント</summary>
		public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;
		#endregion
		#endregion

		#region IUCUIResourcesProvider
		/// <summary>
		/// リソースを取得する
		/// </summary>
		/// <param name="identifier">リソース識別名</param>
		/// <param name="resources">リソースの内容</param>
		public void GetResourceInterface(string identifier, out IUCResources resources)
		{
			// Only this identifier is answered. Any other identifier yields null.
			if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
			{
				resources = _resources;
				return;
			}

			resources = null;
			return;
		}
		#endregion

		#region UI表示設定
		/// <summary>
		/// UI表示設定
		/// </summary>
		private void UpdateUI()
		{
			// Assigning a different value raises CheckedValueChanged, which sets the temperature
			// panel's Enabled state to match.
			this._ultraCheckAutosampler.Checked = this._data.UseAutosampler;
			this.UpdateGeneralPanel();

			// The validation result is discarded here; only the temperature panel's own handling
			// of the check takes effect.
			this.ValidateMethodSettings();
		}

		/// <summary>
		/// 一般
		/// </summary>
		private void UpdateGeneralPanel()
		{
			// The five temperature fields are copied into a fresh transfer object for the child
			// control.
			TemperatureSettingsUI.TemperatureSettingsData data = new TemperatureSettingsUI.TemperatureSettingsData();
			data.CoolerTemperature = this._data.CoolerTemperature;
			data.CoolerTemperature_IsUsed = this._data.CoolerTemperature_IsUsed;
			data.RackL_UseTemperatureControl = this._data.RackL_UseTemperatureControl;
			data.RackM_UseTemperatureControl = this._data.RackM_UseTemperatureControl;
			data.RackR_UseTemperatureControl = this._data.RackR_UseTemperatureControl;
			this._temperatureSettingsUI.UpdateUI(data);
		}

		#endregion

		#region メソッドデータ取得

		/// <summary>
		/// メソッドデータ取得
		/// </summary>
		/// <returns>エラーの有無</returns>
		private bool GetMethodData()
		{
			// Returns true whatever GetDataGeneralPanel reports.
			this._data.UseAutosampler = this._ultraCheckAutosampler.Checked;
			this.GetDataGeneralPanel();
			return true;
		}

		/// <summary>
		/// 一般
		/// </summary>
		/// <returns>エラーの有無</returns>
		private bool GetDataGeneralPanel()
		{
			TemperatureSettingsUI.TemperatureSettingsData data = null;
			this._temperatureSettingsUI.GetData(out data);
			// A null result leaves every temperature field in _data unchanged.
			if (data == null)
			{
				return false;
			}
			this._data.CoolerTemperature_IsUsed = data.CoolerTemperature_IsUsed;
			// The cooler temperature is copied only while it is in use. For example, if 4 was
			// loaded and the box is then cleared, 4 stays in _data and is saved.
			if (this._data.CoolerTemperature_IsUsed)
			{
				this._data.CoolerTemperature = data.CoolerTemperature;
			}
			this._data.RackL_UseTemperatureControl = data.RackL_UseTemperatureControl;
			this._data.RackM_UseTemperatureControl = data.RackM_UseTemperatureControl;
			this._data.RackR_UseTemperatureControl = data.RackR_UseTemperatureControl;
			return true;
		}
		#endregion

		#region イベント
		#region ユーザー操作

		/// <summary>
		/// オートサンプラーのチェック値が変更
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void _ultraCheckAutosampler_CheckedValueChanged(object sender, System.EventArgs e)
		{
			// The temperature settings can be edited only while the autosampler box is checked.
			this._temperatureSettingsUI.Enabled = this._ultraCheckAutosampler.Checked;
		}

		#endregion

		#region エラー情報イベント

		/// <summary>
		/// エラー情報
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
		{
			// Forwards the child's error to the base panel's error display.
			this.AddErrorMessage(sender, e);

			return;
		}
		#endregion 

		#region ダーティ発生イベント

		/// <summary>
		/// ユーザインターフェース画面からダーティ発生イベント
		/// </summary>
		private void UserControlUI_DirtyEvent()
		{
			// Relays the temperature panel's dirty notification to this panel's subscribers.
			if (this.DirtyEvent != null)
			{
				this.DirtyEvent();
			}
		}
		#endregion ダーティ発生イベント
		#region ValidateCheckState
		/// <summary>
		/// CheckEditorの値チェック
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">イベント</param>
		private void _ultraCheckAutosampler_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
		{
			// In read-only mode, the new state is reset to the current one, so a click on a
			// checked box leaves it checked.
			if ((sender is Infragistics.Win.UltraWinEditors.UltraCheckEditor) &&
				(this._isReadOnly == true))
			{
				e.NewCheckState = ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).CheckState;
			}
		}
		#endregion
		#endregion

		#region その他
		#region [private]ログ出力

		/// <summary>
		/// ログ発行処理
		/// </summary>
		/// <param name="localizedMessage">表示言語のメッセージ</param>
		/// <param name="enMessage">英語メッセージ</param>
		private void NotifyLogEntry(string localizedMessage, string enMessage)
		{
			// for logging
			DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
			// ログ発行
			if (this.LogEntry != null)
			{
				// DriverLogger always receives the English text at Error level. Subscribers
				// receive both versions.
				this.LogEntry(localizedMessage, enMessage);
			}
		}
		#endregion

		#region [private]isSIL30A
		/// <summary>
		/// isSIL30A?
		/// </summary>
		/// <returns>true/false</returns>
		private bool IsSIL30A()
		{
			// True only for SIL30AC and SIL30ACMP. It reads _configData, so configuration must be
			// set first.
			if ((_configData.Model == EnumSamplerType.SIL30AC) ||
				(_configData.Model == EnumSamplerType.SIL30ACMP))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion

		#region [private]isSIL20A
		/// <summary>
		/// isSIL20A?
		/// </summary>
		/// <returns>true/false</returns>
		private bool IsSIL20A()
		{
			// True only for SIL20AC and SIL20A. It dereferences _configData, so configuration must
			// be set first.
			if ((this._configData.Model == EnumSamplerType.SIL20AC) ||
				(this._configData.Model == EnumSamplerType.SIL20A))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion
		#endregion

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>必要なデザイナー変数</summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>オートサンプラー使用チェック</summary>
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAutosampler;
		/// <summary>温度設定UI</summary>
		private TemperatureSettingsUI _temperatureSettingsUI;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
			this._ultraCheckAutosampler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._temperatureSettingsUI = new TemperatureSettingsUI();
			this._ultraPanelMain.ClientArea.SuspendLayout();
			this._ultraPanelMain.SuspendLayout();
			this._ultraPanelAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutosampler)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraPictureDeviceIcon
			// 
			this._ultraPictureDeviceIcon.Image = Properties.Resources.icon_autosampler;
			// 
			// _ultraPanelMain
			// 
			this._ultraPanelMain.ClientArea.Controls.Add(this._temperatureSettingsUI);
			this._ultraPanelMain.ClientArea.Controls.Add(this._ultraCheckAutosampler);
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
			// _ultraCheckAutosampler
			// 
			this._ultraCheckAutosampler.Checked = true;
			this._ultraCheckAutosampler.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._ultraCheckAutosampler, "_ultraCheckAutosampler");
			this._ultraCheckAutosampler.Name = "_ultraCheckAutosampler";
			this._ultraCheckAutosampler.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckAutosampler_ValidateCheckState);
			this._ultraCheckAutosampler.CheckedValueChanged += new System.EventHandler(this._ultraCheckAutosampler_CheckedValueChanged);
			// 
			// _temperatureSettingsUI
			// 
			resources.ApplyResources(this._temperatureSettingsUI, "_temperatureSettingsUI");
			this._temperatureSettingsUI.IsDirty = false;
			this._temperatureSettingsUI.Model = EnumSamplerType.SIL30AC;
			this._temperatureSettingsUI.Name = "_temperatureSettingsUI";
			this._temperatureSettingsUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
			this._temperatureSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
			// 
			// SimpleMethodUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.HeaderIcon = Properties.Resources.icon_autosampler;
			this.HeaderText = "SIL-30AC";
			this.IsVisibleTimeProgram = false;
			this.Name = "SimpleMethodUI";
			this.VisibleErrorBar = true;
			this._ultraPanelMain.ClientArea.ResumeLayout(false);
			this._ultraPanelMain.ClientArea.PerformLayout();
			this._ultraPanelMain.ResumeLayout(false);
			this._ultraPanelAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutosampler)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>表示状態</summary>
	internal enum EnumActionCommand
	{
		/// <summary>無効</summary>
		None,
		/// <summary>リンス</summary>
		Rinse,
		/// <summary>パージ</summary>
		Purge
	}
}
