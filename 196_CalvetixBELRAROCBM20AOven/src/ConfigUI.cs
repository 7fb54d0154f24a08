/*
 * Edits an oven module's configuration for a host application and passes it back as XML.
 * SetConfigSettings deserializes the incoming XML into _data, and UpdateUI fills the controls from
 * it. GetConfigSettings validates _data, copies the control values back into it with
 * GetConfigData, and serializes it again. The column-nickname and system-check dialogs write their
 * results straight into _data rather than into controls. Change handlers set _isDirty and raise
 * DirtyEvent. _isInitialUpdating stays set while UpdateUI runs, so that value-change handlers
 * fired by filling the controls skip their CTO-30A reset prompt.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.Oven.Properties;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	/// <summary>
	/// ConfigUIクラス
	/// </summary>
	public partial class ConfigUI :
		ConfigBaseUI,
		IUCUIConfigModifyState
	{
		# region [private field]

		//xml data
		ConfigData _data = new ConfigData();

		/// <summary>
		/// Set only by SetReadOnlyMode. It is read by UpdateSettingButtonState and the check-state
		/// validator, and it is passed on to both settings dialogs.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// Set to true by every change handler and cleared only at the end of UpdateUI. IsDirty
		/// returns it unchanged.
		/// </summary>
		private bool _isDirty;
		/// <summary>
		/// True only between the start and the end of UpdateUI. The valve ValueChanged handlers
		/// test it so that values set in code do not trigger the CTO-30A prompt or reset the
		/// rotation counts.
		/// </summary>
		private bool _isInitialUpdating;

		#endregion

		#region [public method]


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigUI()
		{
			// Creates the controls and wires their handlers. Every later method that touches a
			// control depends on this having run first.
			InitializeComponent();

			AdjustSize();
		}

		#region IConfigUIMethod_v2 メンバ

		/// <summary>
		/// Driverが、Rapidgraphから、xml文字列を受け取って、設定するメソッド
		/// </summary>
		/// <param name="xmlConfigSettings">xml文字列</param>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			// Encodes the XML string as UTF-16 bytes in memory so the serializer can read it as a
			// stream.
			Stream strm = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
						
			// Uses the same serializer as GetConfigSettings, so the XML it writes uses the same
			// mapping it reads.
			XmlSerializer serializer = ConfigData.Serializer;
			
			// On success the whole _data object is replaced, so any control edits not yet copied
			// back by GetConfigData are lost. Only InvalidOperationException is caught here; any
			// other exception propagates unchanged.
			try
			{
				// デシリアライズ
				_data = (ConfigData)serializer.Deserialize(strm);
			}
			catch (InvalidOperationException ex)
			{
				// Only a failed read (malformed or unexpected XML) is logged and rethrown here as an
				// argument exception. If that happens, _data keeps its previous contents and the UI is
				// not refreshed.
				NotifyLogEntry("error configuration XML", "error configuration XML");
				
				throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
			}
			
			// UIが参照する共通情報を更新
			this.UpdateUI();
		}

		/// <summary>
		/// Driverが、xml文字列を、Rapidgraphに渡すメソッド
		/// </summary>
		/// <param name="xmlConfigSettings">xml文字列</param>
		public void GetConfigSettings(out string xmlConfigSettings)
		{
			// ValidateConfigSettingsが成功しなかったら、DataExceptionをスローして終了
			if (ValidateConfigSettings() == false)
			{
				// Validation is only _data.HasDeviceConfig. A configuration without device
				// information therefore always fails here, and the out parameter is never
				// assigned.
				throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
			}

			// Copies the current control values into _data first, so edits made in the UI appear
			// in the returned XML.
			GetConfigData();

			XmlSerializer serializer = ConfigData.Serializer;

			// StringWriter reports a UTF-16 encoding, so the serialized XML declares utf-16, which
			// matches how SetConfigSettings encodes its input.
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, _data);
			xmlConfigSettings = writer.ToString();
		}

		/// <summary>
		/// Rapidgraphが、Driverに対して、初期化に必要な情報を渡すメソッド
		/// </summary>
		/// <param name="connectionInfo">初期化に必要な情報</param>
		public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
		{
			// 本Driverでは、処理は何も行わない
			// 空実装とすること
		}

		/// <summary>
		/// Driverが、Rapidgraphに対して、初期化に必要な情報を渡すメソッド
		/// </summary>
		/// <param name="connectionInfo">初期化に必要な情報</param>
		public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
		{
            // A new ConnectionInfo is built on every call and filled only by its own
            // InitializeData. Nothing from _data goes into it.
            ConnectionInfo info = new ConnectionInfo();
            info.InitializeData();

            connectionInfo = info;
		}

		/// <summary>
		/// RapidgraphにHelpを要求するメソッド
		/// </summary>
		public void ShowHelp()
		{
			// Delegates to the protected override, which chooses the help topic from _data.
			ShowHelp(this);
		}

		/// <summary>
		/// Driverが、Rapidgraphに対して、Config情報が適切かどうかを返すメソッド
		/// </summary>
		/// <returns>Config情報の適切さ (OKの場合：true 、NGの場合：false)</returns>
		public bool ValidateConfigSettings()
		{
			// _data.HasDeviceConfig == trueであれば、Config情報は適切である。
			return _data.HasDeviceConfig;
		}

		// [Event]
		/// <summary>
		/// Rapidgraphが実行するメソッドを宣言したイベント
		/// </summary>
		/// <remarks>
		/// Rapidgraph側からのRC_DRIVER_REQUESTのメソッドを呼び出すのに使用されます。
		/// </remarks>
		public event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// RapidgraphにLog出力するイベント
		/// </summary>
		/// <remarks>
		/// LogEntryイベントの引数を指定して下さい。
		/// Driver以外のPackageの実装の必要はありません。
		/// </remarks>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// Driver側からのRC_DRIVER_REQUESTを呼び出すメソッド
		/// </summary>
		/// <param name="identifiers">ドライバ側と呼び出し側が識別に用いる文字列の一覧</param>
		/// <param name="driverRequestList">ドライバ側と呼び出し側が受け渡しに用いるパラメータの一覧</param>
		private void FireDriverRequest(string[] identifiers,
										 IUCDriverRequest[] driverRequestList)
		{
			// Raising an event that has no subscribers would throw NullReferenceException, so the
			// call is skipped when nobody is listening.
			if (DriverRequest != null)
			{
				DriverRequest(identifiers, ref driverRequestList);
			}
		}

		#endregion

		#region IConfigUIMethodModifyState メンバ

		/// <summary>
		/// Rapidgraphが、UIの状態を取得するメソッド.
		/// Config設定のdirtyチェックに利用するメソッド
		/// </summary>
		/// <returns>UIの状態 (UIが変更されている場合: true、初期状態の場合: false)</returns>
		public bool IsDirty()
		{
			// Reflects changes since the last UpdateUI. Programmatic fills during UpdateUI also
			// set the flag, but it is cleared at the end.
			return _isDirty;
		}

		/// <summary>
		/// Rapidgraphが、UIにReadOnly状態の設定を指示するメソッド
		/// </summary>
		public void SetReadOnlyMode(bool readOnly)
		{
			// Only the user-editable fields are switched here. SetValveTypeCombo can still force a
			// valve combo to read-only regardless of this flag, and the main serial-number field's
			// read-only state is set by UpdateUI.
			_isReadOnly = readOnly;

			_ultraTextUnitID.ReadOnly = this._isReadOnly;
			_ultraComboValveL.ReadOnly = this._isReadOnly;
			_ultraComboValveR.ReadOnly = this._isReadOnly;
			_ultraTextValveLSerialNumber.ReadOnly = this._isReadOnly;
			_ultraTextValveLUnitID.ReadOnly = this._isReadOnly;
			_ultraTextValveRSerialNumber.ReadOnly = this._isReadOnly;
			_ultraTextValveRUnitID.ReadOnly = this._isReadOnly;
		}

		/// <summary>
		/// Rapidgraphに対してUIの状態がDirtyであることを通知するイベント
		/// </summary>
		public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

		#endregion

		#endregion

		/// <summary>
		/// UIを更新
		/// </summary>
		void UpdateUI()
		{
			// Set before any control is filled, so that handlers fired by the assignments below
			// can tell the change came from code.
			_isInitialUpdating = true;

			// Tells the base class whether device configuration exists.
			base.UpdateUI(_data.HasDeviceConfig);

			//------オーブンの情報
			_ultraTextModel.Text = this.GetModelName(_data.Model);
			_ultraTextPort.Text = _data.ModulePortName;
			_ultraTextSerialNumber.Text = _data.SerialNumber;
			// The serial number is editable only when the stored one is empty. For example, ""
			// leaves the field editable and GetConfigData copies the typed text back; "A123" makes
			// it read-only and the stored value is kept.
			_ultraTextSerialNumber.ReadOnly = !String.IsNullOrEmpty(_data.SerialNumber);
			_ultraTextRomVersion.Text = _data.ROMVersion;
			_ultraTextUnitID.Text = _data.UnitID;

			//------バルブ情報
			SetValveTypeCombo(_data.ValveL_Installed, _ultraComboValveL, _data.ValveL_Config);
			SetValveTypeCombo(_data.ValveR_Installed, _ultraComboValveR, _data.ValveR_Config);

			// The serial number and unit ID are shown only for an installed valve whose model is
			// not None; otherwise the fields are blanked.
			if (_data.ValveL_Installed && _data.ValveL_Model != EnumOvenValveType.None)
			{
				_ultraTextValveLSerialNumber.Text = _data.ValveL_Config.SerialNumber;
				_ultraTextValveLUnitID.Text = _data.ValveL_Config.UnitID;
			}
			else
			{
				_ultraTextValveLSerialNumber.Text = "";
				_ultraTextValveLUnitID.Text = "";
			}

			if (_data.ValveR_Installed && _data.ValveR_Model != EnumOvenValveType.None)
			{
				_ultraTextValveRSerialNumber.Text = _data.ValveR_Config.SerialNumber;
				_ultraTextValveRUnitID.Text = _data.ValveR_Config.UnitID;
			}
			else
			{
				_ultraTextValveRSerialNumber.Text = "";
				_ultraTextValveRUnitID.Text = "";
			}

			//UseColumnSettings
			_ultraCheckUseColumnSetting.Checked = _data.UseColumnSettings;

			// [R6対応]カラム設定を使用しないかの場合、Enableにしない
			if(_data.UseColumnSettings == false)
			{
				// Clears all six nicknames in _data itself, not only on screen, so they are
				// dropped from the next serialized XML.
				_ultraCheckUseColumnSetting.Enabled = false;
				_data.Column1_Nickname = "";
				_data.Column2_Nickname = "";
				_data.Column3_Nickname = "";
				_data.Column4_Nickname = "";
				_data.Column5_Nickname = "";
				_data.Column6_Nickname = "";
			}
			else
			{
				_ultraCheckUseColumnSetting.Enabled = true;
				
				// Valve-Lが「6 ポート バルブ」でない場合、カラム3～6のニックネームをクリアする
				if(_data.ValveL_Model != EnumOvenValveType.FCV14AH)
				{
					_data.Column3_Nickname = "";
					_data.Column4_Nickname = "";
					_data.Column5_Nickname = "";
					_data.Column6_Nickname = "";
				}

			}

			// Requires the left combo to have a selected item, which SetValveTypeCombo ensures in
			// every branch. This call runs after the Enabled assignments above, so its result for
			// the checkbox is the one that sticks.
			EnumOvenValveType enumValveType = (EnumOvenValveType)_ultraComboValveL.SelectedItem.DataValue;
			UpdateSettingButtonState(enumValveType);


			// The system-check button is hidden for CTO-20A, CTO-20AC and CTO-30AS. Its Enabled
			// state is adjusted separately, and only for CTO-30A, by UpdateSystemCheckButtonState.
			if (_data.Model == EnumOvenType.CTO20A ||
				_data.Model == EnumOvenType.CTO20AC ||
				_data.Model == EnumOvenType.CTO30AS)
			{
				_ultraButtonSystemCheckSettings.Visible = false;
			}
			else
			{
				_ultraButtonSystemCheckSettings.Visible = true;
			}

			// CTO-30AS hides the whole valve and column panel.
			if (_data.Model == EnumOvenType.CTO30AS)
			{
				_ultraPanelSolenoid.Visible = false;
			}
			else
			{
				_ultraPanelSolenoid.Visible = true;
			}

			// Resets the minimum size first so the Height assignment is not clamped by an earlier,
			// larger minimum. Example: a common panel 120 high, button top 40, button height 25
			// and bottom margin 3 give a height of 188, which then becomes the new minimum.
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Height = _ultraPanelCommon.Height + _ultraButtonSystemCheckSettings.Top + _ultraButtonSystemCheckSettings.Height + _ultraButtonSystemCheckSettings.Margin.Bottom;

			this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);

			// The result is discarded here; validation matters only in GetConfigSettings.
			this.ValidateConfigSettings();

			// 最後のUI変更が行われたタイミングで、dirtyフラグをクリアするため
			_isDirty = false;

			// Cleared last, so handlers raised by later user edits behave normally.
			_isInitialUpdating = false;
		}

		/// <summary>
		/// ConfigURIの値を、xmlに反映
		/// </summary>
		void GetConfigData()
		{
			// Editable only when the stored serial was empty at UpdateUI time; otherwise the
			// stored value is left untouched.
			if (_ultraTextSerialNumber.ReadOnly == false)
			{
				_data.SerialNumber = this._ultraTextSerialNumber.Text;
			}

			// Both combos must have a selected item at this point. The nicknames and system-check
			// data are not touched here because the dialogs already wrote them into _data.
			EnumOvenValveType valveModelL = (EnumOvenValveType)_ultraComboValveL.SelectedItem.DataValue;
			EnumOvenValveType valveModelR = (EnumOvenValveType)_ultraComboValveR.SelectedItem.DataValue;
			_data.UnitID = _ultraTextUnitID.Text;
			_data.UseColumnSettings = _ultraCheckUseColumnSetting.Checked;

			// For a real valve, the existing ValveConfigData is kept (or created if null) and then
			// overwritten. For None, it is replaced by a fresh empty object, dropping any serial
			// number and unit ID still left in the disabled fields.
			if (valveModelL != EnumOvenValveType.None)
			{
				if (_data.ValveL_Config == null)
				{
					_data.ValveL_Config = new ValveConfigData();
				}
				_data.ValveL_Config.Model = valveModelL;
				_data.ValveL_Config.SerialNumber = _ultraTextValveLSerialNumber.Text;
				_data.ValveL_Config.UnitID = _ultraTextValveLUnitID.Text;
			}
			else
			{
				_data.ValveL_Config = new ValveConfigData();
			}

			if (valveModelR != EnumOvenValveType.None)
			{
				if (_data.ValveR_Config == null)
				{
					_data.ValveR_Config = new ValveConfigData();
				}
				_data.ValveR_Config.Model = valveModelR;
				_data.ValveR_Config.SerialNumber = _ultraTextValveRSerialNumber.Text;
				_data.ValveR_Config.UnitID = _ultraTextValveRUnitID.Text;
			}
			else
			{
				_data.ValveR_Config = new ValveConfigData();
			}

		}

		/// <summary>
		/// コンボボックスにバルブの情報を設定
		/// </summary>
		/// <param name="isInstalled">値が存在する</param>
		/// <param name="ultraCombo">コンボボックスコントロール</param>
		/// <param name="valveConfig">バルブ情報</param>
		private void SetValveTypeCombo(bool isInstalled, Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCombo, ValveConfigData valveConfig)
		{
			if (isInstalled)
			{
				ultraCombo.Items.Clear();

				// The items are cleared before this check, so a throw here leaves the combo empty.
				if (valveConfig == null)
				{
					throw ExceptionHelper.CreateArgumentException("No valve Configuration", true);
				}
				//コンボボックスに選択肢を表示
				if (valveConfig.Model == EnumOvenValveType.FCV14AH)
				{
					ultraCombo.Items.Add(EnumOvenValveType.FCV14AH, GetValveTypeName(EnumOvenValveType.FCV14AH));
					ultraCombo.Value = EnumOvenValveType.FCV14AH;
					
					ultraCombo.ReadOnly = true;
				}
				else
				{
					ultraCombo.Items.Add(EnumOvenValveType.FCV12AH, GetValveTypeName(EnumOvenValveType.FCV12AH));
					ultraCombo.Items.Add(EnumOvenValveType.None, GetValveTypeName(EnumOvenValveType.None));
					ultraCombo.Value = valveConfig.Model;
				}
			}
			else
			{
				// A valve that is not installed can only be None, and the combo is locked.
				ultraCombo.Items.Add(EnumOvenValveType.None, GetValveTypeName(EnumOvenValveType.None));
				ultraCombo.Value = EnumOvenValveType.None;
				ultraCombo.ReadOnly = true;
			}

		}

		/// <summary>
		/// バルブの情報の入力状態を更新（空白かどうか）
		/// </summary>
		/// <param name="valveType">バルブタイプ</param>
		/// <param name="ultraTextSerialNumber">バルブのシリアルナンバー</param>
		/// <param name="ultraTextUnitID">ユニットID</param>
		private void UpdateValveTypeState(EnumOvenValveType valveType, Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextSerialNumber, Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextUnitID)
		{
			// The fields are disabled rather than cleared. Their text stays, but GetConfigData
			// discards it when the valve is None.
			if (valveType == EnumOvenValveType.None)
			{
				ultraTextSerialNumber.Enabled = false;
				ultraTextUnitID.Enabled = false;
			}
			else
			{
				ultraTextSerialNumber.Enabled = true;
				ultraTextUnitID.Enabled = true;
			}

		}

		/// <summary>
		/// システムチェックボタンのEnableを状変更する
		/// </summary>
		private void UpdateSystemCheckButtonState()
		{
			// Only CTO-30A adjusts the button here; for other models its Enabled state is left as
			// it is.
			if(this._data.Model == EnumOvenType.CTO30A)
			{
				EnumOvenValveType valveTypeL = EnumOvenValveType.None;
				EnumOvenValveType valveTypeR = EnumOvenValveType.None;

				// Falls back in order: the combo's selection, then None when the valve is not
				// installed, then the model stored in ValveL_Config.
				if (this._ultraComboValveL.SelectedItem != null)
				{
					valveTypeL = (EnumOvenValveType)_ultraComboValveL.SelectedItem.DataValue;
				}
				else if (this._data.ValveL_Installed == false)
				{
					valveTypeL = EnumOvenValveType.None;
				}
				else
				{
					//SelectedItemがnullなのに、_data.ValveL_Installedがtrueということは(Open後)_data.ValveL_Configには
					//正しい値が入っているはず　＝　nullでない
					valveTypeL = _data.ValveL_Config.Model;
				}
				if (this._ultraComboValveR.SelectedItem != null)
				{
					valveTypeR = (EnumOvenValveType)_ultraComboValveR.SelectedItem.DataValue;
				}
				else if (!_data.ValveR_Installed)
				{
					valveTypeR = EnumOvenValveType.None;
				}
				else
				{
					//SelectedItemがnullなのに、_data.ValveR_Installedがtrueということは(Open後)_data.ValveR_Configには
					//正しい値が入っているはず　＝　nullでない
					valveTypeR = _data.ValveR_Config.Model;
				}

				// The button is disabled only when both valves are None. For example, L=None and
				// R=FCV12AH leaves it enabled.
				if(valveTypeL == EnumOvenValveType.None && valveTypeR == EnumOvenValveType.None)
				{
					_ultraButtonSystemCheckSettings.Enabled = false;
				}else
				{
					_ultraButtonSystemCheckSettings.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Settingボタンのの初期状態を設定
		/// </summary>
		/// <param name="valve"></param>
		private void UpdateSettingButtonState(EnumOvenValveType valve)
		{
			// In read-only mode the checkbox stays enabled so the Setting dialog can still be
			// opened; that dialog receives the read-only flag, and ValidateCheckState blocks any
			// toggling.
			if (_isReadOnly == false)
			{
				// In editable mode, None disables column settings entirely. Otherwise the Setting
				// button follows the checkbox.
				if (valve == EnumOvenValveType.None)
				{
					_ultraCheckUseColumnSetting.Enabled = false;
					_ultraButtonSetting.Enabled = false;
				}
				else
				{
					_ultraCheckUseColumnSetting.Enabled = true;
					_ultraButtonSetting.Enabled = _ultraCheckUseColumnSetting.Checked;
				}
			}
			else
			{
				_ultraCheckUseColumnSetting.Enabled = true;
				_ultraButtonSetting.Enabled = _ultraCheckUseColumnSetting.Checked;
			}
		}

		/// <summary>
		/// ModelNameの取得
		/// </summary>
		/// <param name="ovenType">オーブンタイプ</param>
		/// <returns>オーブンタイプに対する文字列</returns>
		private string GetModelName(EnumOvenType ovenType)
		{
			// Any oven type not listed below yields an empty string.
			string model = String.Empty;

			switch (ovenType)
			{
				case EnumOvenType.CTO30A:
					model = Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.OvenType_CTO_30A;
					break;
				case EnumOvenType.CTO30AS:
					model = Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.OvenType_CTO_30AS;
					break;
				case EnumOvenType.CTO20A:
					model = Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.OvenType_CTO_20A;
					break;
				case EnumOvenType.CTO20AC:
					model = Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.OvenType_CTO_20AC;
					break;
			}

			return model;
		}

		/// <summary>
		/// Valveの種類の名前を取得
		/// </summary>
		/// <param name="valveType"></param>
		/// <returns></returns>
		private string GetValveTypeName(EnumOvenValveType valveType)
		{
			return ValveType.GetValveTypeText(valveType);
		}

		/// <summary>
		/// The returned value becomes HelpEventArgs.Handled in ConfigUI_HelpRequested. Both
		/// branches pass this control, whatever parent is given.
		/// </summary>
		protected override bool ShowHelp(Control parent)
		{
			if (_data.HasDeviceConfig == false)
			{
				return base.ShowHelp(this);
			}
			else
			{
				return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Config_Modules_Oven_Oven);
			}
		}

		/// <summary>
		/// Driverからの情報登録専用のLogEntryメソッド
		/// </summary>
		/// <param name="localizedMessage">ローカライズメッセージ</param>
		/// <param name="enMessage">英語メッセージ</param>
		private void NotifyLogEntry(String localizedMessage, String enMessage)
		{
			// Always writes the English text to DriverLogger at Info level, even when nobody
			// handles LogEntry.
			DriverLogger.LogMessage(DriverLogger.LogLevel.Info, enMessage);
			if (LogEntry == null)
			{
				return;
			}
			LogEntry(localizedMessage, enMessage);
		}

		#region イベント処理

		/// <summary>
		/// Only the left handler refreshes the Setting button, because column settings depend on
		/// the left valve alone, as UpdateUI and the Setting dialog also assume.
		/// </summary>
		private void _ultraComboValveL_TextChanged(object sender, EventArgs e)
		{
			EnumOvenValveType valveType = (EnumOvenValveType)_ultraComboValveL.SelectedItem.DataValue;
			this.UpdateValveTypeState(valveType, this._ultraTextValveLSerialNumber, this._ultraTextValveLUnitID);
			UpdateSettingButtonState(valveType);
			this.UpdateSystemCheckButtonState();
		}
		
		private void _ultraComboValveR_TextChanged(object sender, EventArgs e)
		{
			EnumOvenValveType valveType = (EnumOvenValveType)_ultraComboValveR.SelectedItem.DataValue;
			this.UpdateValveTypeState(valveType, this._ultraTextValveRSerialNumber, this._ultraTextValveRUnitID);
			this.UpdateSystemCheckButtonState();
		}

		private void _ultraCheckUseColumnSetting_CheckedChanged(object sender, EventArgs e)
		{
			// Any check change marks the UI dirty; blocked toggles in read-only mode never reach
			// this point.
			_ultraButtonSetting.Enabled = _ultraCheckUseColumnSetting.Checked;

			// 共通処理
			_isDirty = true;
			if (this.DirtyEvent != null)
			{
				this.DirtyEvent();
			}
		}
		
		private void _ultraButtonSetting_Click(object sender, EventArgs e)
		{
			//ダイアログボックスを作成
			ColumnSettingsUI dlgColumn = new ColumnSettingsUI();
			//バルブの値を取得
			EnumOvenValveType valve = (EnumOvenValveType)_ultraComboValveL.SelectedItem.DataValue;
			// The array order must match the ColumnSettingsUI.POSITION_ constants, which index the
			// returned array below. The dialog is told only the left valve type.
			string[] nicknames = {_data.Column1_Nickname, _data.Column2_Nickname,
								  _data.Column3_Nickname, _data.Column4_Nickname,
								  _data.Column5_Nickname, _data.Column6_Nickname};
			dlgColumn.SetData(nicknames, valve);
			dlgColumn.SetReadOnlyMode(_isReadOnly);
			DialogResult ok = dlgColumn.ShowDialog();
			
			if (ok == DialogResult.OK)
			{
				//nicknamesに設定された値を取得
				dlgColumn.GetData(out nicknames);
				
				// 値が変更されていれば、Dirtyイベント発火
				if (_data.Column1_Nickname  != nicknames[ColumnSettingsUI.POSITION_1] ||
					_data.Column2_Nickname  != nicknames[ColumnSettingsUI.POSITION_2] ||
					_data.Column3_Nickname  != nicknames[ColumnSettingsUI.POSITION_3] ||
					_data.Column4_Nickname  != nicknames[ColumnSettingsUI.POSITION_4] ||
					_data.Column5_Nickname  != nicknames[ColumnSettingsUI.POSITION_5] ||
					_data.Column6_Nickname  != nicknames[ColumnSettingsUI.POSITION_6])
				{
					_isDirty = true;
					if (this.DirtyEvent != null)
					{
						this.DirtyEvent();
					}
				}
				
				// Written straight into _data, which is what GetConfigData and serialization rely
				// on. On Cancel, _data is left unchanged.
				_data.Column1_Nickname = nicknames[ColumnSettingsUI.POSITION_1];
				_data.Column2_Nickname = nicknames[ColumnSettingsUI.POSITION_2];
				_data.Column3_Nickname = nicknames[ColumnSettingsUI.POSITION_3];
				_data.Column4_Nickname = nicknames[ColumnSettingsUI.POSITION_4];
				_data.Column5_Nickname = nicknames[ColumnSettingsUI.POSITION_5];
				_data.Column6_Nickname = nicknames[ColumnSettingsUI.POSITION_6];
			}
		}

		private void _ultraButtonSystemCheckSettings_Click(object sender, EventArgs e)
		{
			//ダイアログボックスを作成
			SystemCheckUI dlgSystemCheck = new SystemCheckUI();

			//バルブの値を取得
			EnumOvenValveType valveL = (EnumOvenValveType)_ultraComboValveL.SelectedItem.DataValue;
			EnumOvenValveType valveR = (EnumOvenValveType)_ultraComboValveR.SelectedItem.DataValue;

			//渡したデータに基づいて有効、無効処理を行う
			dlgSystemCheck.SetData(_data.SystemCheckConfig, valveL, valveR);
			// The frame receives the read-only flag, so the dialog can be viewed without editing.
			DialogResult ret = SystemCheckFrameUI.ShowSystemCheckUI(dlgSystemCheck, Properties.Resources.SystemCheck_Title, _isReadOnly);

			if (ret == DialogResult.OK)
			{
				//変更された場合
				if (dlgSystemCheck.IsDirty() == true)
				{
					_isDirty = true;
					if (this.DirtyEvent != null)
					{
						this.DirtyEvent();
					}
				}
				//OKボタンが押された場合は、戻り値を取得
				_data.SystemCheckConfig = dlgSystemCheck.GetData();
			}

		}

		private void _ultraCheckUseColumnSetting_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			// Config情報を表示するときに、UseColumnSettingsのチェック状態を切り替えたくないため
			if (_isReadOnly == true)
			{
				// Replaces the requested state with the current one, so clicks cannot toggle the
				// box while read-only.
				e.NewCheckState = _ultraCheckUseColumnSetting.CheckState;
			}
		}

		/// <summary>
		/// 左バルブのコンボボックスで値が変更されていれば、Dirtyイベント発火
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraComboValveL_ValueChanged(object sender, EventArgs e)
		{
			// Requires a selected item. The reset below runs only for CTO-30A and only outside
			// UpdateUI.
			EnumOvenValveType valveType = (EnumOvenValveType)_ultraComboValveL.SelectedItem.DataValue;


			// 型式別差分化対応で追加
			// CTO-30Aの場合は、CommonData内でデフォルト設定する
			// 画面更新直後の値変更はフラグで無視する（NewCreate時の対策）
			if (_data.Model == EnumOvenType.CTO30A && !_isInitialUpdating)
			{
				// ユーザーに知らせる
				MessageBox.Show(
					String.Format(Properties.Resources.ConfirmMessage_ChangeValveL, Calvetix.BELRARO.CBM20A.Oven.Resources.ConfigReportStrings.SystemCheck_RotaryValveL_Rotations),
					Properties.Resources.ConfirmMessage_Title,  
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);

				// 切り替え直後の初期値を設定
				SystemCheckData initData = _data.SystemCheckConfig.GetInitializeData(valveType, valveType);
				// Replaces only the left rotation count with the default for the newly chosen
				// valve type.
				_data.SystemCheck_RotaryValveL_Rotations = initData.RotaryValveL_Rotations;
			}

			// The flag is always set, but DirtyEvent fires only when the choice differs from the
			// stored data. For example, if the stored model is FCV12AH and the user picks FCV12AH
			// again, the flag is set but no event is raised.
			_isDirty = true;
			if (this.DirtyEvent != null)
			{
				if (valveType == EnumOvenValveType.None)
				{
					if (_data.ValveL_Installed == true)
					{
						this.DirtyEvent();
					}

				}
				else
				{
					if (_data.ValveL_Config == null)
					{
						this.DirtyEvent();
						return;
					}

					if (valveType != _data.ValveL_Config.Model)
					{
						this.DirtyEvent();
					}
				}
			}
		}

		/// <summary>
		/// 右バルブのコンボボックスで値が変更されていれば、Dirtyイベント発火
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraComboValveR_ValueChanged(object sender, EventArgs e)
		{
			EnumOvenValveType valveType = (EnumOvenValveType)_ultraComboValveR.SelectedItem.DataValue;

			// 型式別差分化対応で追加
			// CTO-30Aの場合は、CommonData内でデフォルト設定する
			// 画面更新直後の値変更はフラグで無視する（NewCreate時の対策）
			if (_data.Model == EnumOvenType.CTO30A && !_isInitialUpdating)
			{
				// ユーザーに知らせる
				MessageBox.Show(
					String.Format(Properties.Resources.ConfirmMessage_ChangeValveL, Calvetix.BELRARO.CBM20A.Oven.Resources.ConfigReportStrings.SystemCheck_RotaryValveR_Rotations),
					Properties.Resources.ConfirmMessage_Title,  
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);

				// 切り替え直後の初期値を設定
				SystemCheckData initData = _data.SystemCheckConfig.GetInitializeData(valveType, valveType);
				// Replaces only the right rotation count with the default for the newly chosen
				// valve type.
				_data.SystemCheck_RotaryValveR_Rotations = initData.RotaryValveR_Rotations;
			}

			// Same rule as the left handler: the flag is always set, and the event fires only when
			// the choice differs from the stored installed state or model.
			_isDirty = true;
			if (this.DirtyEvent != null)
			{
				if (valveType == EnumOvenValveType.None)
				{
					if (_data.ValveR_Installed == true)
					{
						this.DirtyEvent();
					}

				}
				else
				{
					if (_data.ValveR_Config == null)
					{
						this.DirtyEvent();
						return;
					}

					if (valveType != _data.ValveR_Config.Model)
					{
						this.DirtyEvent();
					}
				}
			}
		}

		/// <summary>
		/// チェック項目等の入力値が変更されていれば、Dirtyイベント発火
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Numeric_ValueChange(object sender, EventArgs e)
		{
			// Shared by every text field's ValueChanged. Fills made by UpdateUI also set the flag,
			// which UpdateUI then clears.
			_isDirty = true;
			if (this.DirtyEvent != null)
			{
				this.DirtyEvent();
			}
		}
		
		private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The cast result does not change which help is shown, because the override always
			// uses this control.
			Control parentControl = sender as Control;
			hlpevent.Handled = ShowHelp(parentControl);
		}
		
		#endregion

		# region [Windows フォーム デザイナで生成されたコード]

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires every change handler in this class to its control. Because the labels are locals,
		/// they exist only inside their panels' control collections.
		/// </summary>
		void InitializeComponent()
		{

            Infragistics.Win.Misc.UltraLabel ultraLabelModel;
            Infragistics.Win.Misc.UltraLabel ultraLabelUnitID;
            Infragistics.Win.Misc.UltraLabel ultraLabelPort;
            Infragistics.Win.Misc.UltraLabel ultraLabelSerialNumber;
            Infragistics.Win.Misc.UltraLabel ultraLabelRomVersion;
            Infragistics.Win.Misc.UltraLabel ultraLabelValveR;
            Infragistics.Win.Misc.UltraLabel ultraLabelValveL;
            Infragistics.Win.Misc.UltraLabel ultraLabelValveUnitID;
            Infragistics.Win.Misc.UltraLabel ultraLabelValveSerialNumber;
            Infragistics.Win.Misc.UltraLabel ultraLabelValveGroup;
            global::Infragistics.Win.Appearance appearance14 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance15 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance16 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance17 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance18 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance22 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance23 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance24 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance25 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance26 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance19 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance27 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.Appearance appearance28 = new global::Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            this._ultraPanelSolenoid = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboValveR = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboValveL = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraCheckUseColumnSetting = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraButtonSetting = new Infragistics.Win.Misc.UltraButton();
            this._ultraTextValveRUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveRSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveLUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveLSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonSystemCheckSettings = new Infragistics.Win.Misc.UltraButton();
            ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelUnitID = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelPort = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelValveR = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelValveL = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelValveUnitID = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelValveSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelValveGroup = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            this._ultraPanelSolenoid.ClientArea.SuspendLayout();
            this._ultraPanelSolenoid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseColumnSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveRUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveRSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveLUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveLSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(ultraLabelModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(ultraLabelPort);
            this._ultraPanelCommon.ClientArea.Controls.Add(ultraLabelUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextPort);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(ultraLabelSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(ultraLabelRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral
            // 
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraButtonSystemCheckSettings);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraPanelSolenoid);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // ultraLabelModel
            // 
            resources.ApplyResources(appearance14, "appearance14");
            ultraLabelModel.Appearance = appearance14;
            resources.ApplyResources(ultraLabelModel, "_ultraLabelModel");
            ultraLabelModel.Name = "_ultraLabelModel";
            // 
            // ultraLabelUnitID
            // 
            resources.ApplyResources(appearance16, "appearance16");
            ultraLabelUnitID.Appearance = appearance16;
            resources.ApplyResources(ultraLabelUnitID, "_ultraLabelUnitID");
            ultraLabelUnitID.Name = "_ultraLabelUnitID";
            // 
            // ultraLabelPort
            // 
            resources.ApplyResources(appearance15, "appearance15");
            ultraLabelPort.Appearance = appearance15;
            resources.ApplyResources(ultraLabelPort, "_ultraLabelPort");
            ultraLabelPort.Name = "_ultraLabelPort";
            // 
            // ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance17, "appearance17");
            ultraLabelSerialNumber.Appearance = appearance17;
            resources.ApplyResources(ultraLabelSerialNumber, "_ultraLabelSerialNumber");
            ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
            // 
            // ultraLabelRomVersion
            // 
            resources.ApplyResources(appearance18, "appearance18");
            ultraLabelRomVersion.Appearance = appearance18;
            resources.ApplyResources(ultraLabelRomVersion, "_ultraLabelRomVersion");
            ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
            // 
            // ultraLabelValveR
            // 
            appearance22.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance22, "appearance22");
            ultraLabelValveR.Appearance = appearance22;
            resources.ApplyResources(ultraLabelValveR, "_ultraLabelValveR");
            ultraLabelValveR.Name = "_ultraLabelValveR";
            // 
            // ultraLabelValveL
            // 
            appearance23.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance23, "appearance23");
            ultraLabelValveL.Appearance = appearance23;
            resources.ApplyResources(ultraLabelValveL, "_ultraLabelValveL");
            ultraLabelValveL.Name = "_ultraLabelValveL";
            // 
            // ultraLabelValveUnitID
            // 
            appearance24.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance24, "appearance24");
            ultraLabelValveUnitID.Appearance = appearance24;
            resources.ApplyResources(ultraLabelValveUnitID, "_ultraLabelValveUnitID");
            ultraLabelValveUnitID.Name = "_ultraLabelValveUnitID";
            // 
            // ultraLabelValveSerialNumber
            // 
            appearance25.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance25, "appearance25");
            ultraLabelValveSerialNumber.Appearance = appearance25;
            resources.ApplyResources(ultraLabelValveSerialNumber, "_ultraLabelValveSerialNumber");
            ultraLabelValveSerialNumber.Name = "_ultraLabelValveSerialNumber";
            // 
            // ultraLabelValveGroup
            // 
            appearance26.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance26, "appearance26");
            ultraLabelValveGroup.Appearance = appearance26;
            resources.ApplyResources(ultraLabelValveGroup, "_ultraLabelValveGroup");
            ultraLabelValveGroup.Name = "_ultraLabelValveGroup";
            // 
            // _ultraPanelSolenoid
            // 
            appearance19.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelSolenoid.Appearance = appearance19;
            this._ultraPanelSolenoid.BorderStyle = Infragistics.Win.UIElementBorderStyle.FilledColorSolid;
            // 
            // _ultraPanelSolenoid.ClientArea
            // 
            this._ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraComboValveR);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraComboValveL);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraCheckUseColumnSetting);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraButtonSetting);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraTextValveRUnitID);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraTextValveRSerialNumber);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(ultraLabelValveR);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraTextValveLUnitID);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraTextValveLSerialNumber);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(ultraLabelValveL);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(ultraLabelValveUnitID);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(ultraLabelValveSerialNumber);
            this._ultraPanelSolenoid.ClientArea.Controls.Add(ultraLabelValveGroup);
            this._ultraPanelSolenoid.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelSolenoid, "_ultraPanelSolenoid");
            this._ultraPanelSolenoid.Name = "_ultraPanelSolenoid";
            // 
            // _ultraComboValveR
            // 
            this._ultraComboValveR.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveR, "_ultraComboValveR");
            this._ultraComboValveR.Name = "_ultraComboValveR";
            this._ultraComboValveR.ValueChanged += new System.EventHandler(this._ultraComboValveR_ValueChanged);
            this._ultraComboValveR.TextChanged += new System.EventHandler(this._ultraComboValveR_TextChanged);
            // 
            // _ultraComboValveL
            // 
            this._ultraComboValveL.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveL, "_ultraComboValveL");
            this._ultraComboValveL.Name = "_ultraComboValveL";
            this._ultraComboValveL.ValueChanged += new System.EventHandler(this._ultraComboValveL_ValueChanged);
            this._ultraComboValveL.TextChanged += new System.EventHandler(this._ultraComboValveL_TextChanged);
            // 
            // _ultraCheckUseColumnSetting
            // 
            appearance27.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this._ultraCheckUseColumnSetting.Appearance = appearance27;
            resources.ApplyResources(this._ultraCheckUseColumnSetting, "_ultraCheckUseColumnSetting");
            this._ultraCheckUseColumnSetting.Name = "_ultraCheckUseColumnSetting";
            this._ultraCheckUseColumnSetting.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseColumnSetting_ValidateCheckState);
            this._ultraCheckUseColumnSetting.CheckedChanged += new System.EventHandler(this._ultraCheckUseColumnSetting_CheckedChanged);
            // 
            // _ultraButtonSetting
            // 
            appearance28.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this._ultraButtonSetting.Appearance = appearance28;
            resources.ApplyResources(this._ultraButtonSetting, "_ultraButtonSetting");
            this._ultraButtonSetting.Name = "_ultraButtonSetting";
            this._ultraButtonSetting.Click += new System.EventHandler(this._ultraButtonSetting_Click);
            // 
            // _ultraTextValveRUnitID
            // 
            resources.ApplyResources(this._ultraTextValveRUnitID, "_ultraTextValveRUnitID");
            this._ultraTextValveRUnitID.MaxLength = 15;
            this._ultraTextValveRUnitID.Name = "_ultraTextValveRUnitID";
            this._ultraTextValveRUnitID.ValueChanged += new System.EventHandler(this.Numeric_ValueChange);
            // 
            // _ultraTextValveRSerialNumber
            // 
            resources.ApplyResources(this._ultraTextValveRSerialNumber, "_ultraTextValveRSerialNumber");
            this._ultraTextValveRSerialNumber.MaxLength = 15;
            this._ultraTextValveRSerialNumber.Name = "_ultraTextValveRSerialNumber";
            this._ultraTextValveRSerialNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChange);
            // 
            // _ultraTextValveLUnitID
            // 
            resources.ApplyResources(this._ultraTextValveLUnitID, "_ultraTextValveLUnitID");
            this._ultraTextValveLUnitID.MaxLength = 15;
            this._ultraTextValveLUnitID.Name = "_ultraTextValveLUnitID";
            this._ultraTextValveLUnitID.ValueChanged += new System.EventHandler(this.Numeric_ValueChange);
            // 
            // _ultraTextValveLSerialNumber
            // 
            resources.ApplyResources(this._ultraTextValveLSerialNumber, "_ultraTextValveLSerialNumber");
            this._ultraTextValveLSerialNumber.MaxLength = 15;
            this._ultraTextValveLSerialNumber.Name = "_ultraTextValveLSerialNumber";
            this._ultraTextValveLSerialNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChange);
            // 
            // _ultraTextModel
            // 
            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            // 
            // _ultraTextPort
            // 
            resources.ApplyResources(this._ultraTextPort, "_ultraTextPort");
            this._ultraTextPort.Name = "_ultraTextPort";
            this._ultraTextPort.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ReadOnly = true;
            this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChange);
            // 
            // _ultraTextRomVersion
            // 
            resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
            this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
            this._ultraTextRomVersion.ReadOnly = true;
            // 
            // _ultraTextUnitID
            // 
            resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            this._ultraTextUnitID.ValueChanged += new System.EventHandler(this.Numeric_ValueChange);
            // 
            // _ultraButtonSystemCheckSettings
            // 
            resources.ApplyResources(this._ultraButtonSystemCheckSettings, "_ultraButtonSystemCheckSettings");
            this._ultraButtonSystemCheckSettings.Name = "_ultraButtonSystemCheckSettings";
            this._ultraButtonSystemCheckSettings.Click += new System.EventHandler(this._ultraButtonSystemCheckSettings_Click);
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            this._ultraPanelSolenoid.ClientArea.ResumeLayout(false);
            this._ultraPanelSolenoid.ClientArea.PerformLayout();
            this._ultraPanelSolenoid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseColumnSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveRUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveRSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveLUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveLSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		#region [private member variables]

		//---------ドライバの情報
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextPort;
		/// <summary>
		/// Its ReadOnly state is set by UpdateUI from whether a stored serial number exists.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;

		//---------バルブの情報
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveLUnitID;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveLSerialNumber;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveRUnitID;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveRSerialNumber;

		//---------ソレノイドバルブグループ
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseColumnSetting;
		/// <summary>
		/// Its Enabled state follows the column-settings checkbox, unless the left valve is None.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton _ultraButtonSetting;

		//---------一般グループ
		private Infragistics.Win.Misc.UltraButton _ultraButtonSystemCheckSettings;
		#endregion


		//---------バルブの種類
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveR;
		/// <summary>
		/// The left valve's selection drives the column-settings controls and the nickname limits.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveL;
        /// <summary>
        /// Hidden for CTO-30AS. It holds the valve combos, the valve fields and the column-settings
        /// controls.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSolenoid;
    }
}
