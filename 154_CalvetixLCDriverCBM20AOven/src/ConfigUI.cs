/*
 * Shows and edits one oven module's configuration as a Windows Forms property page.
 * SetConfigSettings parses XML into the ConfigData held in _data, and UpdateUI pushes those values
 * into the controls. GetConfigSettings validates, copies the editable control values back with
 * GetConfigData, and serializes _data. Control handlers set _isDirty and raise DirtyEvent. The
 * _isInitialUpdating flag tells the valve handlers that UpdateUI, not the user, caused a change.
 * Column nicknames and system-check settings are edited in modal child dialogs whose results go
 * straight into _data, not through GetConfigData.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using ConnectionInfo = Calvetix.LCDriver.DataHelper.ConnectionInfo;

namespace Calvetix.LCDriver.CBM20A.Oven
{
	/// <summary>
	/// SetConfigSettings replaces _data as a whole, so connection info stored by SetConnectionInfo
	/// beforehand is lost. Connection info should therefore be set after the configuration XML.
	/// </summary>
	public class ConfigUI : ConfigBaseUI, IUCUIConfigBase, IUCUIConfigBaseEvents, IUCIFBase, IUCUIConfigModifyState, IUCUIConfigModifyStateEvents
	{
		// Fields -------------------------------------------------------
		// プロパティページの読み取り専用フラグ
		private bool _isReadOnly;
		// プロパティページの設定変更の有無
		private bool _isDirty;

		/// <summary>
		/// True only while UpdateUI runs. The valve ValueChanged handlers check it so the CTO30A
		/// confirmation box and rotation reset are skipped while combos are filled from data.
		/// </summary>
		private bool _isInitialUpdating;

		private System.ComponentModel.IContainer components;
		private UltraTextEditor _ultraTextModel;
		private UltraTextEditor _ultraTextPort;
		private UltraTextEditor _ultraTextSerialNumber;
		private UltraTextEditor _ultraTextRomVersion;
		private UltraTextEditor _ultraTextUnitID;
		private UltraTextEditor _ultraTextValveLUnitID;
		private UltraTextEditor _ultraTextValveLSerialNumber;
		private UltraTextEditor _ultraTextValveRUnitID;
		private UltraTextEditor _ultraTextValveRSerialNumber;
		private UltraCheckEditor _ultraCheckUseColumnSetting;
		private UltraButton _ultraButtonSetting;
		private UltraButton _ultraButtonSystemCheckSettings;
		private UltraComboEditor _ultraComboValveR;
		private UltraComboEditor _ultraComboValveL;
		private UltraGroupBox _ultraGroupBoxSolenoid;
		/// <summary>
		/// The one configuration object that every getter, setter and dialog handler reads and
		/// writes. It starts empty until SetConfigSettings supplies parsed data.
		/// </summary>
		private ConfigData _data = new ConfigData();
		// Constructor -------------------------------------------------------
		public ConfigUI()
			: this("CalvetixLC") { }
		/// <summary>
		/// The parameterless constructor passes "CalvetixLC". The system type chooses the
		/// two-position valve list in SetValveTypeCombo and is handed to the child dialogs and to
		/// the help lookup.
		/// </summary>
		public ConfigUI(string systemType)
		{
			_systemType = systemType;
			// デザイナ サポートに必要なメソッドです。
			InitializeComponent();
			AdjustSize();
		}

		// IDevUCIFCommon Members ---------------------------------------
		#region IDevUCIFCommon メンバ

		/// <summary>
		/// コンフィグレーション情報の設定
		/// </summary>
		/// <param name="xmlConfigSettings">コンフィグレーション情報</param>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			// Filled by TryParse. It is only cast to ConfigData after the type test below
			// succeeds.
			object data;

			// Both a parse failure and a parsed object of another type are rejected. The message
			// is logged and raised through LogEntry before the exception, and _data and the
			// controls are left as they were.
			if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out data) || (!(data is ConfigData)))
			{
				// 内部エラー
				NotifyLogEntry(
					"error configuration XML",
					"error configuration XML");
				throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
			}

			this._data = (ConfigData)data;

			// UI反映
			UpdateUI();
		}
		/// <summary>
		/// コンフィグレーションデータの取得
		/// </summary>
		/// <param name="xmlConfigSettings">コンフィグレーション情報(XML)</param>
		public void GetConfigSettings(out string xmlConfigSettings)
		{
			// Nothing is copied from the controls when the data has no device configuration; the
			// exception is thrown first.
			if (!ValidateConfigSettings())
			{
				throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
			}
			// UI→Dataに値を移し
			GetConfigData();

			// XMLの出力
			xmlConfigSettings = Calvetix.LCDriver.DataHelper.XmlUtil.GetSerializedString(
				ConfigData.Serializer,
				_data);
		}

		/// <summary>
		/// 通信情報の設定(指定したDeviceIDのみ)
		/// </summary>
		/// <param name="connectionInfo">システム環境定義情報</param>
		public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
		{
			// Builds a new ConnectionInfo from the five interface fields instead of keeping the
			// caller's object. A null argument throws a NullReferenceException on the first field
			// read.
			this._data.ConnectionInfo = new ConnectionInfo()
			{
				Address = connectionInfo.Address,
				Details = connectionInfo.Details,
				SharedPort = connectionInfo.SharedPort,
				SubAddress = connectionInfo.SubAddress,
				Type = connectionInfo.Type,
			};
		}
		/// <summary>
		/// 通信情報の取得(指定したDeviceIDのみ)
		/// </summary>
		/// <param name="connectionInfo">GetConfigUIInfoで取得した情報</param>
		public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
		{
			// The out value stays null when there is no data or no connection info, so callers
			// must check for null before using it.
			connectionInfo = null;

			if (_data != null && _data.ConnectionInfo != null)
			{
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
		/// Behavior when "Help (H)" is selected
		/// </summary>
		public void ShowHelp()
		{
			ShowHelp(this);
		}

		/// <summary>
		/// Validate of the config setting.
		/// </summary>
		public bool ValidateConfigSettings()
		{
			// デバイス条件が未設定の場合（オフラインOnly)でも、プロパティページを聞く事ができるようにしたので
			// ここを修正しました。(2015/11/4)2.1.3
			return _data.HasDeviceConfig;
		}

		#endregion

		#region IUCIFEvents メンバ
		/// <summary>
		/// ドライバー要求イベント
		/// IDがnullの場合はnull返却してください
		/// </summary>
		public event DriverRequestEventHandler DriverRequest;
		/// <summary>
		/// ログエントリーイベント
		/// </summary>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// DriverRequestイベント発行
		/// </summary>
		/// <param name="identifiers"></param>
		/// <param name="driverRequestList"></param>
		private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
		{
			// With no subscribers the request list is passed back unchanged.
			if (DriverRequest != null)
			{
				DriverRequest(identifiers, ref driverRequestList);
			}
		}

		/// <summary>
		/// LogEntryイベント発行
		/// </summary>
		/// <param name="strLogMessage">メッセージ</param>
		/// <param name="strENErrorMessage">英語メッセージ</param>
		private void FireLogEntry(string strLogMessage, string strENErrorMessage)
		{
			if (LogEntry != null)
			{
				LogEntry(strLogMessage, strENErrorMessage);
			}
		}
		#endregion

		#region IUCIFProperty interface members

		/// <summary>
		/// Set by the control handlers and cleared only at the end of UpdateUI. GetConfigSettings
		/// does not reset it.
		/// </summary>
		public bool IsDirty()
		{
			// このUIの設定内容に変更がなければfalseを返します
			return _isDirty;
		}
		#endregion

		#region IUCIFConfigUI interface member

		/// <summary>
		/// 読み取り専用モードの設定
		/// </summary>
		/// <param name="readOnly">読み取り専用モード有効フラグ(true:有効 false:無効)</param>
		public void SetReadOnlyMode(bool readOnly)
		{
			// The stored flag is also read by UpdateSettingButtonState, by the checkbox
			// ValidateCheckState handler and by both child dialogs. Calling this with false
			// unlocks the valve combos even when SetValveTypeCombo locked them, because
			// SetValveTypeCombo only ever sets ReadOnly to true.
			_isReadOnly = readOnly;

			// IUCIFConfigBaseUIを呼んではいけない PropertyUIからも呼ばれているため
			// 個別にコントロールの設定を行う
			_ultraTextUnitID.ReadOnly = _isReadOnly;

			// 各バルブのコントロールの設定を行います。
			_ultraComboValveL.ReadOnly = _isReadOnly;  // ValveTypeL
			_ultraComboValveR.ReadOnly = _isReadOnly;  // ValveTypeR
			_ultraTextValveLSerialNumber.ReadOnly = _isReadOnly; // VavelSerialNumberL
			_ultraTextValveLUnitID.ReadOnly = _isReadOnly; // VavelUnitIDL
			_ultraTextValveRSerialNumber.ReadOnly = _isReadOnly; // VavelSerialNumberR
			_ultraTextValveRUnitID.ReadOnly = _isReadOnly; // VavelUnitIDR
		}

		#endregion

		#region IUCIFConfigModifyState メンバ
		/// <summary>
		/// プロパティページの dirty 状態が変更されたときに発してください
		/// </summary>
		public event DirtyEventHandler DirtyEvent;

		/// <summary>
		/// Dirty イベント発行
		/// </summary>
		private void FireDirtyEvent()
		{
			// Raised without arguments; listeners query IsDirty for the state.
			if (DirtyEvent != null)
			{
				DirtyEvent();
			}
		}
		#endregion

		/// <summary>
		///UIにデータを反映
		/// </summary>
		private void UpdateUI()
		{
			// Must be set before the combos are filled. SetValveTypeCombo assigns Value, which
			// raises ValueChanged, and the handlers use this flag to skip the CTO30A prompt.
			_isInitialUpdating = true;
			base.UpdateUI(this._data.HasDeviceConfig);
			// Model Name
			_ultraTextModel.Text = _data.ModelName;

			// Port Name
			_ultraTextPort.Text = this._data.ModulePortName;

			// Serial Number
			this._ultraTextSerialNumber.Text = this._data.SerialNumber;
			// The serial number is editable only while the data has none. GetConfigData copies it
			// back only when editable, so an existing serial number is never overwritten from the
			// control.
			this._ultraTextSerialNumber.ReadOnly = (!string.IsNullOrEmpty(this._data.SerialNumber));

			// ROM Version
			_ultraTextRomVersion.Text = _data.ROMVersion;

			// UnitID
			_ultraTextUnitID.Text = _data.UnitID;

			// ValveType L
			SetValveTypeCombo(this._ultraComboValveL, this._data.ValveL_Installed, _data.ValveL_Model);

			// ValveType R
			SetValveTypeCombo(this._ultraComboValveR, this._data.ValveR_Installed, _data.ValveR_Model);

			// Valve L
			if (this._data.ValveL_Installed && (_data.ValveL_Model != EnumOvenValveModel.None))
			{
				// Valve details are shown only for an installed valve with a real model; otherwise
				// the boxes are blanked.
				_ultraTextValveLSerialNumber.Text = _data.ValveL_SerialNumber;
				_ultraTextValveLUnitID.Text = _data.ValveL_UnitID;
			}
			else
			{
				_ultraTextValveLSerialNumber.Text = "";
				_ultraTextValveLUnitID.Text = "";
			}

			// Valve R
			if (this._data.ValveR_Installed && (_data.ValveR_Model != EnumOvenValveModel.None))
			{
				_ultraTextValveRSerialNumber.Text = _data.ValveR_SerialNumber;
				_ultraTextValveRUnitID.Text = _data.ValveR_UnitID;
			}
			else
			{
				_ultraTextValveRSerialNumber.Text = "";
				_ultraTextValveRUnitID.Text = "";
			}

			// Column Settings
			_ultraCheckUseColumnSetting.Checked = this._data.UseColumnSettings;
			// This clears the nicknames in _data itself, not just on screen, so the next
			// GetConfigSettings serializes six empty nicknames.
			if (this._data.UseColumnSettings == false)
			{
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
				// Positions 1 and 2 are kept for any left valve. Positions 3 to 6 survive only for
				// a six-position left valve. For example, FCV12AH keeps columns 1 and 2 and
				// empties 3 to 6.
				_ultraCheckUseColumnSetting.Enabled = true;

				// Check that there is Column Information
				if (ValveType.Is6Pos(this._data.ValveL_Model) == false)
				{
					_data.Column3_Nickname = "";
					_data.Column4_Nickname = "";
					_data.Column5_Nickname = "";
					_data.Column6_Nickname = "";
				}
			}

			// Reads the combo rather than _data, so it sees what SetValveTypeCombo actually chose.
			// For example, an unknown system type forces FCV12AH even if the data holds another
			// two-position model.
			EnumOvenValveModel valve = (EnumOvenValveModel)_ultraComboValveL.SelectedItem.DataValue;

			// Runs after the column block, so its Enabled values win. In editable mode with a left
			// valve such as FCV14AH, this re-enables the checkbox that was disabled above because
			// UseColumnSettings was false.
			UpdateSettingButtonState(valve);

			// JASPERの場合は不要
			if (_data.Model == EnumOvenType.CTO20A
				|| _data.Model == EnumOvenType.CTO20AC || _data.Model == EnumOvenType.CTO30AS)
			{
				this._ultraButtonSystemCheckSettings.Visible = false;
			}
			else
			{
				this._ultraButtonSystemCheckSettings.Visible = true;
			}

			// CTO30ASの場合に不要なコントロールを非表示にする
			if (_data.Model == EnumOvenType.CTO30AS)
			{
				// CTO30ASの場合は不要
				this._ultraGroupBoxSolenoid.Visible = false;
			}
			else
			{
				this._ultraGroupBoxSolenoid.Visible = true;
			}

			// MinimumSize is reset first so that Height may shrink below the previous minimum.
			// Afterwards it is locked to the new size.
			this.MinimumSize = new System.Drawing.Size(0, 0);
			// Adds the common panel's height to the bottom edge of the System Check button, plus
			// its bottom margin. For example, 120 + 200 + 25 + 3 gives a height of 348.
			this.Height = _ultraPanelCommon.Height
				+ _ultraButtonSystemCheckSettings.Top
				+ _ultraButtonSystemCheckSettings.Height
				+ _ultraButtonSystemCheckSettings.Margin.Bottom;
			this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
			// The result is ignored here; it is only tested in GetConfigSettings.
			ValidateConfigSettings();

			// Filling the controls above fires ValueChanged and CheckedChanged handlers that set
			// _isDirty. Clearing it last makes freshly loaded data count as unchanged.
			_isDirty = false;
			_isInitialUpdating = false;
		}

		/// <summary>
		/// UIのデータをデータにコピー
		/// </summary>
		private void GetConfigData()
		{
			// A locked serial number means the data already had one, which stays untouched.
			if (_ultraTextSerialNumber.ReadOnly == false)
				_data.SerialNumber = _ultraTextSerialNumber.Text;

			EnumOvenValveModel valveTypeL = (EnumOvenValveModel)_ultraComboValveL.SelectedItem.DataValue;
			EnumOvenValveModel valveTypeR = (EnumOvenValveModel)_ultraComboValveR.SelectedItem.DataValue;

			// Column nicknames and SystemCheckConfig are not read here; the dialog handlers
			// already wrote them into _data.
			_data.UnitID = _ultraTextUnitID.Text;
			_data.UseColumnSettings = _ultraCheckUseColumnSetting.Checked;

			// ValveType L
			_data.ValveL_Model = valveTypeL;
			// With no valve selected, any serial number or unit ID still typed in the disabled
			// boxes is discarded.
			if (valveTypeL == EnumOvenValveModel.None)
			{
				_data.ValveL_SerialNumber = string.Empty;
				_data.ValveL_UnitID = string.Empty;
			}
			else
			{
				_data.ValveL_SerialNumber = _ultraTextValveLSerialNumber.Text;
				_data.ValveL_UnitID = _ultraTextValveLUnitID.Text;
			}

			// Valvetype R
			_data.ValveR_Model = valveTypeR;
			if (valveTypeR == EnumOvenValveModel.None)
			{
				_data.ValveR_SerialNumber = string.Empty;
				_data.ValveR_UnitID = string.Empty;
			}
			else
			{
				_data.ValveR_SerialNumber = _ultraTextValveRSerialNumber.Text;
				_data.ValveR_UnitID = _ultraTextValveRUnitID.Text;
			}
		}

		/// <summary>
		/// バルブ種別コンボボックスのアイテム追加
		/// </summary>
		/// <param name="ultraCombo">セットするコンボボックス</param>
		/// <param name="isInstalled">実装の有無</param>
		/// <param name="valveType">実装されているバルブの種類</param>
		private void SetValveTypeCombo(UltraComboEditor ultraCombo, bool isInstalled, EnumOvenValveModel valveType)
		{
			// Only the installed branch clears the old items before adding new ones.
			if (isInstalled)
			{
				// コンボボックス アイテムセット処理
				ultraCombo.Items.Clear();

				// 2ポジション：6ポートか10ポートか
				if (ValveType.Is2Pos(valveType))
				{
					// The item list depends on the system type: "CalvetixLC" and "OEM_AB" offer
					// three two-position choices, "JASPER" two, and any other type is fixed to
					// 6-port and locked.
					switch (_systemType)
					{
						// The default system type from the parameterless constructor lands here.
						case "CalvetixLC":
						case "OEM_AB":
							ultraCombo.Items.Add(EnumOvenValveModel.FCV12AH, GetValveTypeName(EnumOvenValveModel.FCV12AH));
							ultraCombo.Items.Add(EnumOvenValveModel.FCV32AH, GetValveTypeName(EnumOvenValveModel.FCV32AH));
							ultraCombo.Items.Add(EnumOvenValveModel.FCV36AH, GetValveTypeName(EnumOvenValveModel.FCV36AH));
							ultraCombo.Value = valveType;
							break;
						case "JASPER":
							ultraCombo.Items.Add(EnumOvenValveModel.FCV32AH, GetValveTypeName(EnumOvenValveModel.FCV32AH));
							ultraCombo.Items.Add(EnumOvenValveModel.FCV36AH, GetValveTypeName(EnumOvenValveModel.FCV36AH));
							ultraCombo.Value = valveType;
							break;
						// Ignores the stored valveType and forces FCV12AH, so GetConfigData will
						// save FCV12AH for this valve.
						default:
							ultraCombo.Items.Add(EnumOvenValveModel.FCV12AH, GetValveTypeName(EnumOvenValveModel.FCV12AH));
							ultraCombo.Value = EnumOvenValveModel.FCV12AH;
							ultraCombo.ReadOnly = true;
							break;
					}
				}
				// 6ポジション：6ポートか6ポートB
				else
				{
					// Any model that is not two-position gets the six-position pair. If the stored
					// model is neither of these two, the combo is assigned a value that is not in
					// its list.
					ultraCombo.Items.Add(EnumOvenValveModel.FCV14AH, GetValveTypeName(EnumOvenValveModel.FCV14AH));
					ultraCombo.Items.Add(EnumOvenValveModel.FCV34AH, GetValveTypeName(EnumOvenValveModel.FCV34AH));

					ultraCombo.Value = valveType;
				}
			}
			else
			{
				// Valve未実装
				ultraCombo.Items.Add(EnumOvenValveModel.None, GetValveTypeName(EnumOvenValveModel.None));
				// An uninstalled valve shows a single None entry and is locked. That makes the
				// serial number and unit ID boxes disabled through the TextChanged handlers.
				ultraCombo.Value = EnumOvenValveModel.None;
				ultraCombo.ReadOnly = true;
			}
		}

		/// <summary>
		/// 各バルブグループのシリアルNOとユニットIDの読取専用状態を切り替え
		/// </summary>
		/// <param name="valveType"></param>
		/// <param name="ultraTextSerialNumber"></param>
		/// <param name="ultraTextUnitID"></param>
		private void UpdateValveTypeState(EnumOvenValveModel valveType, UltraTextEditor ultraTextSerialNumber, UltraTextEditor ultraTextUnitID)
		{
			// Inputs are disabled when no valve is installed
			if (valveType == EnumOvenValveModel.None)
			{
				// Uses Enabled, not ReadOnly, so this is separate from SetReadOnlyMode. In
				// read-only mode an installed valve's boxes stay enabled but not editable.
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
		/// System Checkボタンのイネーブル、ディセーブルキ設定
		/// </summary>
		private void UpdateSystemCheckButtonState()
		{
			// JASPERの場合は不要
			if (_data.Model == EnumOvenType.CTO30A)
			{
				// Only CTO30A changes the button here; for other models its Enabled state is left
				// as it was. Each side is resolved from the combo selection first, then the
				// installed flag, then the stored model. The right combo can still be empty while
				// the left combo's change fires during the first UpdateUI, because the left combo
				// is filled first.
				EnumOvenValveModel valveTypeL;
				if (_ultraComboValveL.SelectedItem != null)
				{
					valveTypeL = (EnumOvenValveModel)_ultraComboValveL.SelectedItem.DataValue;
				}
				else if (!this._data.ValveL_Installed)
				{
					valveTypeL = EnumOvenValveModel.None;
				}
				else
				{
					valveTypeL = this._data.ValveL_Model;
				}

				EnumOvenValveModel valveTypeR;
				if (_ultraComboValveR.SelectedItem != null)
				{
					valveTypeR = (EnumOvenValveModel)_ultraComboValveR.SelectedItem.DataValue;
				}
				else if (!this._data.ValveR_Installed)
				{
					valveTypeR = EnumOvenValveModel.None;
				}
				else
				{
					valveTypeR = this._data.ValveR_Model;
				}

				// becomes invalid if both valveTypeL and valveTypeR are not installed
				if (valveTypeL == EnumOvenValveModel.None && valveTypeR == EnumOvenValveModel.None)
				{
					// For example, left None and right FCV14AH keeps the button enabled; only None
					// on both sides disables it.
					_ultraButtonSystemCheckSettings.Enabled = false;
				}
				else
				{
					_ultraButtonSystemCheckSettings.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Setボタンの状態切り替え
		/// </summary>
		/// <param name="valve">使用されているバルブ</param>
		private void UpdateSettingButtonState(EnumOvenValveModel valve)
		{
			// In editable mode, a None valve disables column settings entirely. In read-only mode
			// the checkbox stays enabled, with its changes blocked by ValidateCheckState, and the
			// Set button still opens the dialog so the nicknames can be viewed read-only.
			if (_isReadOnly == false)
			{
				if (valve == EnumOvenValveModel.None)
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
		/// Valveの種類ごとの名称を返却する
		/// </summary>
		/// <param name="valveType">バルブの種類</param>
		/// <returns>名称</returns>
		private string GetValveTypeName(EnumOvenValveModel valveType)
		{
		    return ValveType.GetValveTypeText(valveType);
		}

		/// <summary>
		/// ヘルプ機能を実行する
		/// </summary>
		/// <param name="parent">ヘルプを表示する親コントロール</param>
		/// <returns>処理の結果(True:成功 False:それ以外)</returns>
		protected override bool ShowHelp(Control parent)
		{
			// コンフィグ未設定の場合は、リソース表示
			if (!_data.HasDeviceConfig)
			{
				// Without a device configuration the base class's help is shown, always for this
				// control rather than the passed parent.
				return base.ShowHelp(this);
			}

			return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_Modules_Oven_Oven, _systemType);
		}

		private void NotifyLogEntry(string localizedMessage, string enMessage)
		{
			// The log gets only the English text at Warn level; LogEntry listeners get both texts.
			Logger.DriverLogger.LogMessage(Logger.DriverLogger.LogLevel.Warn, enMessage);
			FireLogEntry(localizedMessage, enMessage);
		}

		// --------------------------------------------------------------------
		#region Events

		/// <summary>
		/// バルブ種別値取得
		/// </summary>
		private void _ultraComboValveL_TextChanged(object sender, EventArgs e)
		{
			// Only the left valve drives the Set button, because column positions 3 to 6 depend on
			// whether the left valve is six-position. The right-hand handler therefore skips
			// UpdateSettingButtonState.
			EnumOvenValveModel valveType = (EnumOvenValveModel)_ultraComboValveL.SelectedItem.DataValue;
			UpdateValveTypeState(valveType, _ultraTextValveLSerialNumber, _ultraTextValveLUnitID);
			// Setボタンの状態切り替え
			UpdateSettingButtonState(valveType);
			// System Checkボタンのイネーブル、ディセーブルキ設定
			UpdateSystemCheckButtonState();
		}

		/// <summary>
		/// バルブ種別値取得
		/// </summary>
		private void _ultraComboValveR_TextChanged(object sender, EventArgs e)
		{
			EnumOvenValveModel valveType = (EnumOvenValveModel)_ultraComboValveR.SelectedItem.DataValue;
			UpdateValveTypeState(valveType, _ultraTextValveRSerialNumber, _ultraTextValveRUnitID);
			// System Checkボタンのイネーブル、ディセーブルキ設定
			UpdateSystemCheckButtonState();
		}

		private void _ultraCheckUseColumnSetting_CheckedChanged(object sender, EventArgs e)
		{
			// columnsetting 有効／無効           
			_ultraButtonSetting.Enabled = _ultraCheckUseColumnSetting.Checked;

			// Also fires during UpdateUI, when Checked is assigned; UpdateUI clears the flag
			// afterwards.
			_isDirty = true;
			FireDirtyEvent();
		}

		/// <summary>
		/// Columnの設定・・・
		/// </summary>
		private void _ultraButtonSetting_Click(object sender, EventArgs e)
		{
			// The dialog takes all six nicknames plus the left valve model and returns an array
			// indexed by its POSITION constants.
			ColumnSettingsUI columnSettingsUi = new ColumnSettingsUI();
			EnumOvenValveModel valveTypeL = (EnumOvenValveModel)_ultraComboValveL.SelectedItem.DataValue;

			// DataをUIにセット
			string[] columns = { _data.Column1_Nickname, _data.Column2_Nickname, _data.Column3_Nickname,
								 _data.Column4_Nickname, _data.Column5_Nickname, _data.Column6_Nickname };
			columnSettingsUi.SetSystemType(_systemType);
			columnSettingsUi.SetData(columns, valveTypeL);
			columnSettingsUi.SetReadOnlyMode(_isReadOnly);

			if (columnSettingsUi.ShowDialog() == DialogResult.OK)
			{
				columnSettingsUi.GetData(out columns);
				// DirtyEvent fires only when at least one nickname differs. The returned values
				// are written to _data either way.
				if (_data.Column1_Nickname != columns[ColumnSettingsUI.POSITION_1]
					|| _data.Column2_Nickname != columns[ColumnSettingsUI.POSITION_2]
					|| _data.Column3_Nickname != columns[ColumnSettingsUI.POSITION_3]
					|| _data.Column4_Nickname != columns[ColumnSettingsUI.POSITION_4]
					|| _data.Column5_Nickname != columns[ColumnSettingsUI.POSITION_5]
					|| _data.Column6_Nickname != columns[ColumnSettingsUI.POSITION_6])
				{
					_isDirty = true;
					FireDirtyEvent();
				}
				_data.Column1_Nickname = columns[ColumnSettingsUI.POSITION_1];
				_data.Column2_Nickname = columns[ColumnSettingsUI.POSITION_2];
				_data.Column3_Nickname = columns[ColumnSettingsUI.POSITION_3];
				_data.Column4_Nickname = columns[ColumnSettingsUI.POSITION_4];
				_data.Column5_Nickname = columns[ColumnSettingsUI.POSITION_5];
				_data.Column6_Nickname = columns[ColumnSettingsUI.POSITION_6];
			}
		}
		/// <summary>
		/// System Check Settingsボタンのクリックイベントハンドラ
		/// </summary>
		private void _ultraButtonSystemCheckSettings_Click(object sender, EventArgs e)
		{
			// The system-check editor gets both current combo selections, not the stored models,
			// so unsaved valve changes are reflected.
			SystemCheckUI systemCheck = new SystemCheckUI();

			systemCheck.SetSystemType(_systemType);
			EnumOvenValveModel valveTypeL = (EnumOvenValveModel)_ultraComboValveL.SelectedItem.DataValue;
			EnumOvenValveModel valveTypeR = (EnumOvenValveModel)_ultraComboValveR.SelectedItem.DataValue;
			systemCheck.SetData(this._data.SystemCheckConfig, valveTypeL, valveTypeR);

			if (SystemCheckFrameUI.ShowSystemCheckUI(systemCheck, Properties.Resources.SystemCheck_Title, _isReadOnly) == DialogResult.OK)
			{
				// Dirtiness comes from the dialog's own IsDirty. SystemCheckConfig is replaced on
				// OK even when nothing changed.
				if (systemCheck.IsDirty())
				{
					_isDirty = true;
					FireDirtyEvent();
				}

				this._data.SystemCheckConfig = systemCheck.GetData();
			}
		}

		/// <summary>
		/// 読み取り専用モード中はチェック状態を無効にする
		/// </summary>
		private void _ultraCheckUseColumnSetting_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			// Assigning the current state back as the new state cancels the toggle without
			// disabling the control.
			if (_isReadOnly)
			{
				// 読み取り中は変更を行わない
				e.NewCheckState = _ultraCheckUseColumnSetting.CheckState;
			}
		}

		private void _ultraComboValveL_ValueChanged(object sender, EventArgs e)
		{
			// Read before the model check because it is also needed for the dirty comparison
			// below.
			EnumOvenValveModel valveTypeL = (EnumOvenValveModel)_ultraComboValveL.SelectedItem.DataValue;

			if (_data.Model == EnumOvenType.CTO30A)
			{
				// The confirmation and the rotation reset run only on user changes, never during
				// UpdateUI, and only for CTO30A.
				if (!_isInitialUpdating)
				{
					// 確認メッセージ
					MessageBox.Show(
						String.Format(
							Properties.Resources.ConfirmMessage_ChangeValveL,
							Resources.ConfigReportStrings.SystemCheck_RotaryValveL_Rotations),
						Properties.Resources.ConfirmMessage_Title,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					// default value setting along valve
					_data.SystemCheck_RotaryValveL_Rotations = SystemCheckUI.GetInitialValveRotation(valveTypeL);
				}
			}

			// _isDirty is set on every change, but DirtyEvent fires only when the selection
			// differs from the data. For example, if the data holds FCV32AH, choosing FCV36AH
			// fires the event, and choosing FCV32AH again fires nothing while _isDirty stays true.
			_isDirty = true;

			if (valveTypeL == EnumOvenValveModel.None)
			{
				if (_data.ValveL_Installed)
				{
					FireDirtyEvent();
				}
			}
			else if (valveTypeL != _data.ValveL_Model)
			{
				FireDirtyEvent();
			}
		}

		private void _ultraComboValveR_ValueChanged(object sender, EventArgs e)
		{
			// Mirrors the left-hand handler for the right valve. It resets the right rotation
			// count and uses the right stored model for comparison.
			EnumOvenValveModel valveTypeR = (EnumOvenValveModel)_ultraComboValveR.SelectedItem.DataValue;

			if (_data.Model == EnumOvenType.CTO30A)
			{
				if (!_isInitialUpdating)
				{
					// 確認メッセージ
					MessageBox.Show(
						String.Format(
							Properties.Resources.ConfirmMessage_ChangeValveL,
							Resources.ConfigReportStrings.SystemCheck_RotaryValveR_Rotations),
						Properties.Resources.ConfirmMessage_Title,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					// default value setting along valve
					_data.SystemCheck_RotaryValveR_Rotations = SystemCheckUI.GetInitialValveRotation(valveTypeR);
				}
			}

			_isDirty = true;

			if (valveTypeR == EnumOvenValveModel.None)
			{
				if (_data.ValveR_Installed)
				{
					FireDirtyEvent();
				}
			}
			else if (valveTypeR != _data.ValveR_Model)
			{
				FireDirtyEvent();
			}
		}

		/// <summary>
		/// Shared by the unit ID, serial number and valve text editors. Any text change marks the
		/// page dirty.
		/// </summary>
		private void Numeric_ValueChange(object sender, EventArgs e)
		{
			_isDirty = true;
			FireDirtyEvent();
		}

		private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The sender may not be a Control, which gives null; the override ignores the argument
			// except to choose the help path.
			Control control = sender as Control;
			hlpevent.Handled = ShowHelp(control);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container's components. The controls themselves are released
			// by the base Dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Misc.UltraLabel ultraLabelModel;
			Infragistics.Win.Misc.UltraLabel ultraLabelPort;
			Infragistics.Win.Misc.UltraLabel ultraLabelSerialNumber;
			Infragistics.Win.Misc.UltraLabel ultraLabelRomVersion;
			Infragistics.Win.Misc.UltraLabel ultraLabelUnitID;
			Infragistics.Win.Misc.UltraLabel ultraLabelValveR;
			Infragistics.Win.Misc.UltraLabel ultraLabelValveL;
			Infragistics.Win.Misc.UltraLabel ultraLabelValveUnitID;
			Infragistics.Win.Misc.UltraLabel ultraLabelValveSerialNumber;
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			_ultraComboValveR = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			_ultraComboValveL = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			_ultraCheckUseColumnSetting = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			_ultraButtonSetting = new Infragistics.Win.Misc.UltraButton();
			_ultraTextValveRUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraTextValveRSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraTextValveLUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraTextValveLSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraTextPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			_ultraButtonSystemCheckSettings = new Infragistics.Win.Misc.UltraButton();
			_ultraGroupBoxSolenoid = new Infragistics.Win.Misc.UltraGroupBox();
			ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelPort = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelUnitID = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelValveR = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelValveL = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelValveUnitID = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelValveSerialNumber = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPanelCommon.ClientArea.SuspendLayout();
			this._ultraPanelCommon.SuspendLayout();
			this._ultraPanelGeneral.ClientArea.SuspendLayout();
			this._ultraPanelGeneral.SuspendLayout();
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
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxSolenoid)).BeginInit();
			this._ultraGroupBoxSolenoid.SuspendLayout();
			this.SuspendLayout();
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
			// _ultraPanelGeneral.ClientArea
			//
			this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraGroupBoxSolenoid);
			this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraButtonSystemCheckSettings);
			resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
			//
			// ultraLabelModel
			//
			resources.ApplyResources(appearance1, "appearance1");
			ultraLabelModel.Appearance = appearance1;
			resources.ApplyResources(ultraLabelModel, "_ultraLabelModel");
			ultraLabelModel.Name = "_ultraLabelModel";
			//
			// ultraLabelPort
			//
			resources.ApplyResources(appearance2, "appearance2");
			ultraLabelPort.Appearance = appearance2;
			resources.ApplyResources(ultraLabelPort, "_ultraLabelPort");
			ultraLabelPort.Name = "_ultraLabelPort";
			//
			// ultraLabelSerialNumber
			//
			resources.ApplyResources(appearance4, "appearance4");
			ultraLabelSerialNumber.Appearance = appearance4;
			resources.ApplyResources(ultraLabelSerialNumber, "_ultraLabelSerialNumber");
			ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
			//
			// ultraLabelRomVersion
			//
			resources.ApplyResources(appearance5, "appearance5");
			ultraLabelRomVersion.Appearance = appearance5;
			resources.ApplyResources(ultraLabelRomVersion, "_ultraLabelRomVersion");
			ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
			//
			// ultraLabelUnitID
			//
			resources.ApplyResources(appearance3, "appearance3");
			ultraLabelUnitID.Appearance = appearance3;
			resources.ApplyResources(ultraLabelUnitID, "_ultraLabelUnitID");
			ultraLabelUnitID.Name = "_ultraLabelUnitID";
			//
			// ultraLabelValveR
			//
			appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance12, "appearance12");
			ultraLabelValveR.Appearance = appearance12;
			resources.ApplyResources(ultraLabelValveR, "_ultraLabelValveR");
			ultraLabelValveR.Name = "_ultraLabelValveR";
			//
			// ultraLabelValveL
			//
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance7, "appearance7");
			ultraLabelValveL.Appearance = appearance7;
			resources.ApplyResources(ultraLabelValveL, "_ultraLabelValveL");
			ultraLabelValveL.Name = "_ultraLabelValveL";
			//
			// ultraLabelValveUnitID
			//
			appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance10, "appearance10");
			ultraLabelValveUnitID.Appearance = appearance10;
			resources.ApplyResources(ultraLabelValveUnitID, "_ultraLabelValveUnitID");
			ultraLabelValveUnitID.Name = "_ultraLabelValveUnitID";
			//
			// ultraLabelValveSerialNumber
			//
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance8, "appearance8");
			ultraLabelValveSerialNumber.Appearance = appearance8;
			resources.ApplyResources(ultraLabelValveSerialNumber, "_ultraLabelValveSerialNumber");
			ultraLabelValveSerialNumber.Name = "_ultraLabelValveSerialNumber";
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
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckUseColumnSetting.Appearance = appearance6;
			resources.ApplyResources(this._ultraCheckUseColumnSetting, "_ultraCheckUseColumnSetting");
			this._ultraCheckUseColumnSetting.Name = "_ultraCheckUseColumnSetting";
			this._ultraCheckUseColumnSetting.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseColumnSetting_ValidateCheckState);
			this._ultraCheckUseColumnSetting.CheckedChanged += new System.EventHandler(this._ultraCheckUseColumnSetting_CheckedChanged);
			// 
			// _ultraButtonSetting
			// 
			appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraButtonSetting.Appearance = appearance9;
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
			// _ultraGroupBoxSolenoid
			// 
			appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupBoxSolenoid.Appearance = appearance11;
			this._ultraGroupBoxSolenoid.Controls.Add(this._ultraComboValveR);
			this._ultraGroupBoxSolenoid.Controls.Add(ultraLabelValveL);
			this._ultraGroupBoxSolenoid.Controls.Add(this._ultraComboValveL);
			this._ultraGroupBoxSolenoid.Controls.Add(ultraLabelValveSerialNumber);
			this._ultraGroupBoxSolenoid.Controls.Add(this._ultraCheckUseColumnSetting);
			this._ultraGroupBoxSolenoid.Controls.Add(ultraLabelValveUnitID);
			this._ultraGroupBoxSolenoid.Controls.Add(this._ultraButtonSetting);
			this._ultraGroupBoxSolenoid.Controls.Add(this._ultraTextValveLSerialNumber);
			this._ultraGroupBoxSolenoid.Controls.Add(this._ultraTextValveRUnitID);
			this._ultraGroupBoxSolenoid.Controls.Add(this._ultraTextValveLUnitID);
			this._ultraGroupBoxSolenoid.Controls.Add(this._ultraTextValveRSerialNumber);
			this._ultraGroupBoxSolenoid.Controls.Add(ultraLabelValveR);
			this._ultraGroupBoxSolenoid.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
			resources.ApplyResources(this._ultraGroupBoxSolenoid, "_ultraGroupBoxSolenoid");
			this._ultraGroupBoxSolenoid.Name = "_ultraGroupBoxSolenoid";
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
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxSolenoid)).EndInit();
			this._ultraGroupBoxSolenoid.ResumeLayout(false);
			this._ultraGroupBoxSolenoid.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
