/*
 * A configuration panel for one detector module that loads its settings from XML, shows them in
 * editor controls, tracks whether the user changed them, and writes them back to XML. The host
 * calls SetConfigSettings, which parses into the shared _data object and pushes its values into
 * the controls through UpdateUI. Edits raise DirtyEvent. GetConfigSettings validates, copies the
 * control values back into _data through GetConfigData, and serializes it. SetReadOnlyMode sets a
 * flag that the checkbox handlers use to refuse changes, and the system check button edits
 * _data.SystemCheckConfig through a separate dialog.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID {
	public partial class ConfigUI : DetectorConfigBaseUI, IUCUIConfigBase, IUCUIConfigModifyState {
		/// <summary>
		/// Set only by SetReadOnlyMode. The two ValidateCheckState handlers use it to cancel
		/// checkbox toggles, and the system check dialog receives it.
		/// </summary>
		bool _isReadOnly = false;
		/// <summary>
		/// Set by every edit handler and by a system check dialog that reports changes. It is
		/// cleared only at the end of UpdateUI.
		/// </summary>
		bool _isDirty = false;

		/// <summary>
		/// Starts as an empty ConfigData so members can read it before any settings arrive.
		/// SetConfigSettings replaces it whole, and GetConfigData updates it from the controls.
		/// </summary>
		private ConfigData _data = new ConfigData();

		//Designer用デフォルトコンストラクタ
		public ConfigUI() : this("CalvetixLC") {
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigUI(string systemType) {
			// Kept for the help lookup in ShowHelp and for the system check dialog.
			this._systemType = systemType;
			InitializeComponent();
			this.AdjustSize();
		}

		#region IUCUIConfigBase メンバ

		/// <summary>
		/// Config情報を設定
		/// </summary>
		/// <param name="xmlConfigSettings"></param>
		public void SetConfigSettings(string xmlConfigSettings) {
			object varData;
			// Rejects text that does not parse, and text that parses to some other type. Both
			// cases are logged and thrown, and _data and the controls stay as they were.
			if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out varData) || !(varData is ConfigData)) {
				NotifyLogEntry("error configuration XML", "error configuration XML");
				throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
			}

			// UpdateUI runs after the swap, so the controls show the new values and the panel
			// counts as unmodified.
			this._data = (ConfigData)varData;
			this.UpdateUI();
		}

		/// <summary>
		/// Config情報を取得
		/// </summary>
		/// <param name="xmlConfigSettings"></param>
		public void GetConfigSettings(out string xmlConfigSettings) {
			// Without device config nothing is read from the controls and the caller gets a data
			// exception instead of XML.
			if (!ValidateConfigSettings()) {
				throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
			}

			// Control values are copied into _data before serializing, so the XML includes unsaved
			// edits. _data keeps them even if the caller discards the string.
			GetConfigData();
			xmlConfigSettings = XmlUtil.GetSerializedString(ConfigData.Serializer, this._data);
		}

		/// <summary>
		/// Unitとの通信情報を設定
		/// </summary>
		/// <param name="connectionInfo"></param>
		public void SetConnectionInfo(IUCConnectionInfo connectionInfo) {
			// Builds a new ConnectionInfo from the interface's properties. It does not touch the
			// controls or the dirty state.
			this._data.ConnectionInfo = new ConnectionInfo() {
				Address = connectionInfo.Address,
				Details = connectionInfo.Details,
				SharedPort = connectionInfo.SharedPort,
				SubAddress = connectionInfo.SubAddress,
				Type = connectionInfo.Type
			};
		}

		/// <summary>
		/// Unitとの通信情報を取得
		/// </summary>
		/// <param name="connectionInfo"></param>
		public void GetConnectionInfo(out IUCConnectionInfo connectionInfo) {
			// Stays null when no connection info is stored, for example before SetConnectionInfo
			// or after loading XML without it.
			connectionInfo = null;
			if (this._data != null && this._data.ConnectionInfo != null) {
				UCConnectionInfo info = new UCConnectionInfo();
				info.Address = this._data.ConnectionInfo.Address;
				info.Details = this._data.ConnectionInfo.Details;
				info.SharedPort = this._data.ConnectionInfo.SharedPort;
				info.SubAddress = this._data.ConnectionInfo.SubAddress;
				info.Type = this._data.ConnectionInfo.Type;
				connectionInfo = info;
			}
		}

		/// <summary>
		/// ヘルプを表示
		/// </summary>
		public void ShowHelp() {
			base.ShowHelp(this);
		}

		/// <summary>
		/// Config情報の妥当性をチェック
		/// </summary>
		/// <returns></returns>
		public bool ValidateConfigSettings() {
			// Having device config is the only criterion checked.
			return this._data.HasDeviceConfig;
		}

		#region ログメッセージイベント

		/// <summary>
		/// Driverへのメッセージを通知
		/// </summary>
		public event DriverRequestEventHandler DriverRequest;
		/// <summary>
		/// ログメッセージを通知
		/// </summary>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// Driverへのメッセージを通知
		/// </summary>
		/// <param name="identifiers"></param>
		/// <param name="driverRequestList"></param>
		private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList) {
			if (this.DriverRequest != null) {
				this.DriverRequest(identifiers, ref driverRequestList);
			}
		}

		/// <summary>
		/// ログメッセージを通知
		/// </summary>
		/// <param name="strLogMessage"></param>
		/// <param name="strENErrorMessage"></param>
		private void FireLogEntry(string strLogMessage, string strENErrorMessage) {
			if (this.LogEntry != null) {
				this.LogEntry(strLogMessage, strENErrorMessage);
			}
		}

		#endregion

		#endregion

		#region IUCUIConfigModifyState メンバ

		/// <summary>
		/// Dirtyかどうかを取得
		/// </summary>
		/// <returns></returns>
		public bool IsDirty() {
			// The flag catches any edit event. The two comparisons also report a difference
			// between the control values and the stored values.
			if (_isDirty) {
				return true;
			}
			if (this._ultraTextUnitID.Text != this._data.UnitID) {
				return true;
			}
			if (this._ultraCheckUseRecycleValve.Checked != this._data.UseRecycleValve) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// UIを編集不能に設定
		/// </summary>
		/// <param name="readOnly"></param>
		public void SetReadOnlyMode(bool readOnly) {
			this._isReadOnly = readOnly;
			// Only the unit ID text box is set read-only here. The checkboxes are held by their
			// ValidateCheckState handlers, and UpdateUI sets the serial number box's read-only
			// state.
			this._ultraTextUnitID.ReadOnly = this._isReadOnly;
		}

		/// <summary>
		/// UIでの編集内容の修正を通知
		/// </summary>
		public event DirtyEventHandler DirtyEvent;
		/// <summary>
		/// UIでの編集内容の修正を通知
		/// </summary>
		private void FireDirtyEvent() {
			if (this.DirtyEvent != null) {
				this.DirtyEvent();
			}
		}

		#endregion

		#region "内部処理"

		/// <summary>
		/// UI更新
		/// </summary>
		private void UpdateUI() {
			UpdateUI(this._data.HasDeviceConfig);
			this._ultraTextModel.Text = this._data.ModelName;
			this._ultraTextPort.Text = this._data.ModulePortName;
			this._ultraTextSerialNumber.Text = this._data.SerialNumber;
			// The serial number is editable only while the stored one is empty. With "" it stays
			// editable, and GetConfigData then copies the typed text back. Once a number is stored
			// it is locked and never overwritten.
			this._ultraTextSerialNumber.ReadOnly = !string.IsNullOrEmpty(this._data.SerialNumber);
			this._ultraTextRomVersion.Text = this._data.ROMVersion;
			this._ultraTextUnitID.Text = this._data.UnitID;
			this._ultraCheckUseRecycleValve.Checked = this._data.UseRecycleValve;
			this._ultraCheckUseFlowSelectionBlock.Checked = this._data.UseFlowSelectionBlock;

			this.ValidateConfigSettings();
			// Any change handlers raised by the assignments above set _isDirty. Clearing it last
			// makes freshly loaded settings count as unmodified.
			this._isDirty = false;
		}

		/// <summary>
		/// フォームからデータを取得
		/// </summary>
		private void GetConfigData() {
			this._data.UnitID = (this._ultraTextUnitID.Text);
			this._data.UseRecycleValve = this._ultraCheckUseRecycleValve.Checked;
			this._data.UseFlowSelectionBlock = this._ultraCheckUseFlowSelectionBlock.Checked;
			// Skips the box when it is locked, so a stored serial number is never replaced from
			// the UI.
			if (!this._ultraTextSerialNumber.ReadOnly) {
				this._data.SerialNumber = this._ultraTextSerialNumber.Text;
			}
		}

		/// <summary>
		/// ヘルプ表示
		/// </summary>
		/// <param name="parent"></param>
		protected override bool ShowHelp(Control parent) {
			// Without device config this falls back to the base help. Otherwise it opens the
			// detector's own help topic for the stored system type.
			if (!this._data.HasDeviceConfig) {
				return base.ShowHelp(this);
			}
			else {
				return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_Modules_Detector_RIDetector_RIDetector, this._systemType);
			}
		}

		/// <summary>
		/// エラー情報をログへ表示
		/// </summary>
		/// <param name="localizedMessage"></param>
		/// <param name="enMessage"></param>
		private void NotifyLogEntry(string localizedMessage, string enMessage) {
			// Only the English text goes to the driver log. Both texts go to LogEntry subscribers.
			DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
			FireLogEntry(localizedMessage, enMessage);
		}

		#endregion

		#region イベントハンドラ

		private void _ultraCheckUseRecycleValve_ValidateCheckState(object sender,
			Infragistics.Win.ValidateCheckStateEventArgs e) {

			// 編集不可モードのときは、値を元に戻す
			if (this._isReadOnly) {
				// Setting the new state equal to the current state cancels the click while
				// read-only.
				e.NewCheckState = this._ultraCheckUseRecycleValve.CheckState;
			}
		}

		private void _ultraCheckUseFlowSelectionBlock_ValidateCheckState(object sender,
		Infragistics.Win.ValidateCheckStateEventArgs e) {

			// 編集不可モードのときは、値を元に戻す
			if (this._isReadOnly) {
				// Same rule as the recycle valve checkbox.
				e.NewCheckState = this._ultraCheckUseFlowSelectionBlock.CheckState;
			}
		}

		/// <summary>
		/// システムチェックボタン押下時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraButtonSystemCheck_Click(object sender, EventArgs e) {
			//ダイアログ作成
			SystemCheckUI ui = new SystemCheckUI();
			ui.SetSystemType(this._systemType);
			// The dialog starts from the stored system check settings.
			ui.SetData(this._data.SystemCheckConfig);

			//ダイアログ表示
			DialogResult result = SystemCheckFrameUI.ShowSystemCheckUI(ui, ComponentName.RID, this._isReadOnly);

			// On OK the settings are always taken from the dialog, but dirty is raised only when
			// the dialog reports changes. Any other result leaves _data untouched.
			if (result == DialogResult.OK) {
				if (ui.IsDirty()) {
					this._isDirty = true;
					this.FireDirtyEvent();
				}
				this._data.SystemCheckConfig = ui.GetData();
			}
		}

		/// <summary>
		/// テキスト変更時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Text_ValueChanged(object sender, EventArgs e) {
			// Shared by the serial number and unit ID boxes.
			this._isDirty = true;
			this.FireDirtyEvent();
		}

		/// <summary>
		/// チェック変更時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraCheckUseRecycleValve_CheckedChanged(object sender, EventArgs e) {
			this._isDirty = true;
			this.FireDirtyEvent();
		}

		/// <summary>
		/// ヘルプのコールバック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Control ctl = sender as Control;
			// Handled takes the result of ShowHelp, so a request that shows no help is left
			// unhandled.
			hlpevent.Handled = this.ShowHelp(ctl);
		}

		/// <summary>
		/// チェック変更時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraCheckUseFlowSelectionBlock_CheckedChanged(object sender, EventArgs e) {
			this._isDirty = true;
			this.FireDirtyEvent();
		}

		#endregion
	}
}
