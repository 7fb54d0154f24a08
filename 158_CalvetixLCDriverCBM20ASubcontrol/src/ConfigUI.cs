/*
 * Hosts a WinForms configuration panel for a sub-controller and moves its settings between
 * configuration XML, a ConfigData object and the panel's editors. SetConfigSettings chooses a
 * serializer from the XML root name, parses into _data and fills the controls through UpdateUI and
 * the SetCombo helpers. GetConfigSettings validates, copies the controls back into _data through
 * GetConfigData and serializes it, using the ConfigDataB shape for the OptionBoxVpB model. Any
 * edit marks the panel dirty and raises DirtyEvent. SetConfigSettings and UpdateUI clear that flag
 * after they fill the controls, so changes made by the code itself do not count as user edits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Subcontroller.Properties;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// プロパティUI。
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "To ignore false bug detections")]
    public class ConfigUI :
        ConfigBaseUI
        , IUCUIConfigBase
        , IUCUIConfigBaseEvents
        , IUCUIConfigModifyState
        , IUCUIConfigModifyStateEvents
    {
        /// <summary>
        /// Holds the settings shared by every method here. SetConfigSettings replaces or updates
        /// it, UpdateUI reads it to fill the controls, and GetConfigData writes the control values
        /// back into it before serialization.
        /// </summary>
        ConfigData _data = new ConfigData();

        #region DriverConfigBaseUI methods

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ConfigUI()
            : this("CalvetixLC")
        {
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="systemType">Calvetix理科システム種類</param>
        public ConfigUI(string systemType)
        {
            // Stored so that ShowHelp can pass the system type when it opens the help topic.
            _systemType = systemType;
            // InitializeComponent must run before anything touches the editor fields, because it
            // creates them and hooks up their change handlers.
            InitializeComponent();

            // Runs only after InitializeComponent, once all controls and their layout resources
            // exist.
            AdjustSize();
        }

        /// <summary>
        /// コンフィグXML設定
        /// </summary>
        /// <param name="xmlConfigSettings">XML文字列</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The model has to be known before parsing, because the two models use different
            // serializers and data classes.
            EnumSubControllerType modelType = CheckModelType(xmlConfigSettings);
            if (modelType == EnumSubControllerType.OptionBoxVpB)
            {
                object data;
                // The input is rejected both when parsing fails and when the result is not a
                // ConfigDataB. Either case is logged and then raised as an ArgumentException.
                if (!XmlUtil.TryParse(xmlConfigSettings, ConfigDataB.Serializer, out data)
                    || !(data is ConfigDataB))
                {
                    // Logs the failure before throwing, so the message reaches the log file and
                    // any LogEntry subscriber even when the caller catches the exception.
                    this.NotifyLogEntry(
                        "error configuration XML",
                        "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
                }

                // Unlike the other branches, the parsed ConfigDataB does not replace _data. It is
                // passed into the existing _data object through SetConfigDataB.
                this._data.SetConfigDataB((ConfigDataB)data);
            }
            else if (modelType == EnumSubControllerType.OptionBoxVp)
            {
                object data;
                if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out data)
                    || !(data is ConfigData))
                {
                    this.NotifyLogEntry(
                        "error configuration XML",
                        "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
                }

                // Here _data is replaced outright by the parsed object, so none of the earlier
                // values survive.
                this._data = (ConfigData)data;
            }
            else
            {
                object data;
                if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out data)
                    || !(data is ConfigData))
                {
                    this.NotifyLogEntry(
                        "error configuration XML",
                        "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
                }

                this._data = (ConfigData)data;
            }

            // Filling the combos raises their change handlers, which set _isDirty and fire
            // DirtyEvent.
            UpdateUI();
            // Clears the flag those programmatic changes set, so a freshly loaded configuration
            // does not count as modified.
            _isDirty = false;
        }

        /// <summary>
        /// コンフィグXML取得
        /// </summary>
        /// <param name="xmlConfigSettings">XML文字列を格納する変数</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Fails when there is no device configuration or when the main serial number holds any
            // character other than an ASCII letter or digit. No XML is produced in that case.
            if (!ValidateConfigSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }

            // Copies the editors into _data first, so the XML reflects what is on screen and not
            // only what was last loaded.
            GetConfigData();

            // The OptionBoxVpB model is written in the ConfigDataB shape, produced by
            // GetConfigDataB, so it matches what SetConfigSettings expects for that root element.
            // Every other model is written as ConfigData.
            if (this._data.Model == EnumSubControllerType.OptionBoxVpB)
            {
                ConfigDataB data;
                this._data.GetConfigDataB(out data);
                xmlConfigSettings = XmlUtil.GetSerializedString(ConfigDataB.Serializer, data);
            }
            else
            {
                xmlConfigSettings = XmlUtil.GetSerializedString(ConfigData.Serializer, this._data);
            }
        }

        /// <summary>
        /// 通信方式取得
        /// </summary>
        /// <param name="connectionInfo">通信方式情報</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // Each field is copied into a new DataHelper.ConnectionInfo, so _data keeps its own
            // object rather than the caller's interface instance.
            this._data.ConnectionInfo = new Calvetix.LCDriver.DataHelper.ConnectionInfo()
            {
                Address = connectionInfo.Address,
                Details = connectionInfo.Details,
                SharedPort = connectionInfo.SharedPort,
                SubAddress = connectionInfo.SubAddress,
                Type = connectionInfo.Type,
            };
        }

        /// <summary>
        /// 通信方式取得
        /// </summary>
        /// <param name="connectionInfo">通信方式情報を格納する変数</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // The caller receives null when there is no data or no stored connection. Otherwise it
            // receives a new UCConnectionInfo copied field by field.
            connectionInfo = null;
            if ((_data != null) && (_data.ConnectionInfo != null))
            {
                UCConnectionInfo info = new UCConnectionInfo();
                info.Address = _data.ConnectionInfo.Address;
                info.Details = _data.ConnectionInfo.Details;
                info.SharedPort = _data.ConnectionInfo.SharedPort;
                info.SubAddress = _data.ConnectionInfo.SubAddress;
                info.Type = _data.ConnectionInfo.Type;

                connectionInfo = info;
            }
        }

        /// <summary>
        /// プロパティのデフォルト
        /// </summary>
        public void ShowHelp()
        {
            // Passes this control as the parent and hands the choice of help topic to the
            // protected override below.
            ShowHelp(this);
        }

        /// <summary>
        /// プロパティ自身が入力エラーチェックの関数<br/>
        /// 通信ドライバのプロパティUIの実装時は、入力エラーチェック機能が必要
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool ValidateConfigSettings()
        {
            // Without a device configuration the settings are invalid, and the serial number is
            // not checked.
            if (!_data.HasDeviceConfig)
            {
                return false;
            }

            // Also refreshes the error marker on the serial number box as a side effect.
            return ValidateSerialNumber();
        }

        /// <summary>
        /// ドライバにリクエストする際に、UIからイベントを発呼する
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// 装置の情報をDriverへ要求する
        /// </summary>
        /// <param name="identifiers">identifiers</param>
        /// <param name="driverRequestList">driverRequestList</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // The event is raised only when a handler is attached. The ref array lets the handler
            // replace the request list seen by the caller.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ログメッセージをメインに転送する為のイベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// ログメッセージをメインに転送する
        /// </summary>
        /// <param name="strLogMessage">ローカライズメッセージ</param>
        /// <param name="strENErrorMessage">英語のメッセージ</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Does nothing when no handler is attached. The file logging in NotifyLogEntry still
            // happens either way.
            if (this.LogEntry != null)
            {
                this.LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        #endregion

        #region IUCUIConfigModifyState メンバー

        /// <summary>
        /// フラグ。IsDirty() メソッドの返却値を定義します。
        /// </summary>
        private bool _isDirty = false;

        /// <summary>
        /// フラグ
        /// Trueを返した場合に適用ボタンが有効化される。
        /// </summary>
        /// <returns>
        /// フラグ
        /// </returns>
        public bool IsDirty()
        {
            // True after any editor change handler has run, and false again after
            // SetConfigSettings or UpdateUI completes.
            return _isDirty;
        }

        #endregion

        #region IUCUIConfigReadOnly members

        /// <summary>
        /// フラグ。SetReadOnlyMode() メソッドが true に設定するフラグ変数を定義しています。
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// コンフィグUIを Read-Only のスタイルに設定する。
        /// </summary>
        /// <param name="readOnly">表示方法 (true ならば Read-Only 表示とする。)</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Stores the mode and applies it to every editable text box and combo. The model and
            // ROM version boxes are read-only from InitializeComponent and are not touched here.
            this._isReadOnly = readOnly;

            // A later UpdateUI sets this box's ReadOnly again, based on whether a serial number is
            // stored.
            this._ultraTextSerialNumber.ReadOnly = this._isReadOnly;
            this._ultraTextUnitID.ReadOnly = this._isReadOnly;

            // The remaining unit editors receive the same flag, through the parameter directly.
            this._ultraComboDegassingUnit.ReadOnly = readOnly;
            this._ultraTextDegassingSerialNumber.ReadOnly = readOnly;
            this._ultraTextDegassingUnitID.ReadOnly = readOnly;
            this._ultraComboSolenoidValve.ReadOnly = readOnly;
            this._ultraTextSolenoidSerialNumber.ReadOnly = readOnly;
            this._ultraTextSolenoidUnitID.ReadOnly = readOnly;
            this._ultraComboValveA.ReadOnly = readOnly;
            this._ultraComboValveB.ReadOnly = readOnly;
            this._ultraComboValveC.ReadOnly = readOnly;
            this._ultraComboValveD.ReadOnly = readOnly;
            this._ultraTextValveASerialNumber.ReadOnly = readOnly;
            this._ultraTextValveBSerialNumber.ReadOnly = readOnly;
            this._ultraTextValveCSerialNumber.ReadOnly = readOnly;
            this._ultraTextValveDSerialNumber.ReadOnly = readOnly;
            this._ultraTextValveAUnitID.ReadOnly = readOnly;
            this._ultraTextValveBUnitID.ReadOnly = readOnly;
            this._ultraTextValveCUnitID.ReadOnly = readOnly;
            this._ultraTextValveDUnitID.ReadOnly = readOnly;
        }

        #endregion

        #region IUCUIConfigModifyStateEvents メンバー

        /// <summary>
        /// IUCUIConfigModifyStateEvents の DirtyEvent イベントに関連する処理は、
        /// DirtyEvent イベントを発生させて、同イベントの発生源となっている事を
        /// 設定コンテナーに伝えます。
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// DirtyEvent を発生させて、同イベントの発生源となっている事を
        /// 設定コンテナーに伝えます。
        /// </summary>
        private void FireDirtyEvent()
        {
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// UIの設定します
        /// </summary>
        private void UpdateUI()
        {
            // Called with HasDeviceConfig before the fields are filled, so the device-config state
            // is applied first.
            UpdateUI(_data.HasDeviceConfig);

            // モデル
            this._ultraTextModel.Text = this._data.ModelName;

            // Lot Number
            this._ultraTextSerialNumber.Text = this._data.SerialNumber;

            // ROMバージョン
            this._ultraTextRomVersion.Text = this._data.ROMVersion;
            // The serial number can be typed only while none is stored. Once loaded data carries a
            // serial, the box is locked.
            this._ultraTextSerialNumber.ReadOnly = !string.IsNullOrEmpty(this._data.SerialNumber);

            // UnitID
            this._ultraTextUnitID.Text = this._data.UnitID;

            // A valve that is not installed, or whose model is None, has its serial and unit ID
            // blanked in _data. The combo setters below then show empty text for it.
            if (!this._data.ValveA_Installed || this._data.ValveA_Model == Enum2posValveModel.None)
            {
                this._data.ValveA_SerialNumber = "";
                this._data.ValveA_UnitID = "";
            }

            // The same blanking applies to valve B, which is also a two-position valve.
            if (!this._data.ValveB_Installed || this._data.ValveB_Model == Enum2posValveModel.None)
            {
                this._data.ValveB_SerialNumber = "";
                this._data.ValveB_UnitID = "";
            }

            // Valves C and D are checked against the six-position model enum instead.
            if (!this._data.ValveC_Installed || this._data.ValveC_Model == Enum6posValveModel.None)
            {
                this._data.ValveC_SerialNumber = "";
                this._data.ValveC_UnitID = "";
            }

            if (!this._data.ValveD_Installed || this._data.ValveD_Model == Enum6posValveModel.None)
            {
                this._data.ValveD_SerialNumber = "";
                this._data.ValveD_UnitID = "";
            }

            // Subcon A
            if (this._data.Model == EnumSubControllerType.OptionBoxVp)
            {
                // The degassing and solenoid units exist only for OptionBoxVp, so their stale
                // serial and unit ID are cleared only for that model.
                if (!this._data.DegassingUnit_Installed || this._data.DegassingUnit_Model == DegassingUnitData.EnumDegassingUnitType.None)
                {
                    this._data.DegassingUnit_SerialNumber = "";
                    this._data.DegassingUnit_UnitID = "";
                }

                // The same rule applies to the solenoid valve unit.
                if (!this._data.SolenoidValve_Installed || this._data.SolenoidValve_Model == EnumSubconSolenoidValveModel.None)
                {
                    this._data.SolenoidValve_SerialNumber = "";
                    this._data.SolenoidValve_UnitID = "";
                }
            }

            // OptionBoxVpB has no degassing or solenoid unit. Both groups are hidden, and the
            // valve group takes the degassing group's location, which closes the gap and shortens
            // the height computed below.
            if (this._data.Model == EnumSubControllerType.OptionBoxVpB)
            {
                this._ultraGroupBoxDegassingUnit.Visible = false;
                this._ultraGroupBoxSolenoidValveUnit.Visible = false;

                this._ultraGroupBoxValve.Location = this._ultraGroupBoxDegassingUnit.Location;
            }
            else
            {
                // For other models, both unit combos are refilled and selected from _data.
                SetComboDegassingUnit();

                SetComboSolenoidValve();
            }

            // MinimumSize is reset to zero first so that the new height can be smaller than the
            // previous minimum.
            this.MinimumSize = new Size(0, 0);
            // The height ends just below the valve group. For example, a panel Top of 40, a group
            // Top of 200, a group Height of 150 and a bottom margin of 3 give 393.
            this.Height = this._ultraPanelGeneral.Top + this._ultraGroupBoxValve.Top + this._ultraGroupBoxValve.Height + this._ultraGroupBoxValve.Margin.Bottom;
            // Locks the computed size as the new minimum, so the container cannot shrink the panel
            // below it.
            this.MinimumSize = new Size(this.Width, this.Height);

            // These setters run after the height is computed, because they change only combo
            // contents and text, not layout.
            SetComboTwoPositionValve();

            SetComboSixPositionValve();

            // The return value is ignored. The call only refreshes the serial number's error
            // marker for the newly shown data.
            ValidateConfigSettings();

            // Clears the dirty state set by the change handlers while the combos and text boxes
            // were refilled.
            _isDirty = false;
        }

        /// <summary>
        /// シリアル番号チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateSerialNumber()
        {
            // An empty serial number is accepted and also leaves any earlier error marker
            // unchanged.
            string serialInput = this._ultraTextSerialNumber.Text;
            if (string.IsNullOrEmpty(serialInput))
            {
                return true;
            }

            // 英数字以外を全て取り除く
            serialInput = Regex.Replace(serialInput, @"[A-Za-z0-9]+", string.Empty);

            // 英数字以外が残ったかどうか
            bool isValid = string.IsNullOrEmpty(serialInput);

            // チェック結果でエラーメッセージを表示する
            if (isValid)
            {
                // An empty message clears the ErrorProvider icon from the box.
                this.SetErrorProvider(this._ultraTextSerialNumber, string.Empty);
            }
            else
            {
                // The message text comes from the project's resources.
                this.SetErrorProvider(this._ultraTextSerialNumber, Properties.Resources.ErrorMessage_SerialNumber);
            }

            return isValid;
        }

        /// <summary>
        /// ErrorProviderのエラー内容を設定する
        /// </summary>
        /// <param name="sender">ErrorProviderの設定対象となるコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Shows the ErrorProvider icon next to the given control, or removes it when the
            // message is empty.
            this._errorProvider.SetError(sender, message);
        }

        /// <summary>
        /// データを取得
        /// </summary>
        private void GetConfigData()
        {
            // シリアルナンバー
            this._data.SerialNumber = this._ultraTextSerialNumber.Text;

            // UnitID
            this._data.UnitID = this._ultraTextUnitID.Text;

            // Degassing and solenoid settings are read back only for OptionBoxVp, matching the
            // model check used when filling. For other models the existing values in _data stay as
            // they are.
            if (this._data.Model == EnumSubControllerType.OptionBoxVp)
            {
                // 脱気ユニット
                DegassingUnitData.EnumDegassingUnitType degassingUnit =
                    (DegassingUnitData.EnumDegassingUnitType)this._ultraComboDegassingUnit.SelectedItem.DataValue;
                // Choosing None marks the unit uninstalled and replaces its config with a new
                // empty object, discarding the serial and unit ID typed for it.
                if (degassingUnit == DegassingUnitData.EnumDegassingUnitType.None)
                {
                    this._data.DegassingUnit_Installed = false;
                    this._data.DegassingUnitConfig = new DegassingUnitData();
                }
                else
                {
                    this._data.DegassingUnit_Installed = true;
                    // The config object is created on demand so that the field assignments below
                    // always have a target.
                    if (this._data.DegassingUnitConfig == null)
                    {
                        this._data.DegassingUnitConfig = new DegassingUnitData();
                    }

                    this._data.DegassingUnitConfig.Model = degassingUnit;
                    this._data.DegassingUnitConfig.SerialNumber = this._ultraTextDegassingSerialNumber.Text;
                    this._data.DegassingUnitConfig.UnitID = this._ultraTextDegassingUnitID.Text;
                }

                // ソレノイドバルブユニット
                EnumSubconSolenoidValveModel solenoidValve =
                    (EnumSubconSolenoidValveModel)this._ultraComboSolenoidValve.SelectedItem.DataValue;
                // The same None-or-installed rule applies to the solenoid unit. The cast assumes a
                // selected item exists, and SetComboSolenoidValve always adds None at index 0.
                if (solenoidValve == EnumSubconSolenoidValveModel.None)
                {
                    this._data.SolenoidValve_Installed = false;
                    this._data.SolenoidValveConfig = new SolenoidValveUnitData();
                }
                else
                {
                    this._data.SolenoidValve_Installed = true;
                    if (this._data.SolenoidValveConfig == null)
                    {
                        this._data.SolenoidValveConfig = new SolenoidValveUnitData();
                    }

                    this._data.SolenoidValveConfig.Model = solenoidValve;
                    this._data.SolenoidValveConfig.SerialNumber = this._ultraTextSolenoidSerialNumber.Text;
                    this._data.SolenoidValveConfig.UnitID = this._ultraTextSolenoidUnitID.Text;
                }
            }

            // 2ポジションバルブ
            Enum2posValveModel valveModelA = (Enum2posValveModel)this._ultraComboValveA.SelectedItem.DataValue;
            // The valve combos need a selected item. Their setters leave one selected through
            // SelectedIndex 0 before applying the stored model.
            if (valveModelA == Enum2posValveModel.None)
            {
                this._data.ValveA_Installed = false;
                this._data.ValveAConfig = new TwoPositionValveUnitData();
            }
            else
            {
                this._data.ValveA_Installed = true;
                if (this._data.ValveAConfig == null)
                {
                    this._data.ValveAConfig = new TwoPositionValveUnitData();
                }

                this._data.ValveAConfig.Model = valveModelA;
                this._data.ValveAConfig.SerialNumber = this._ultraTextValveASerialNumber.Text;
                this._data.ValveAConfig.UnitID = this._ultraTextValveAUnitID.Text;
            }

            Enum2posValveModel valveModelB = (Enum2posValveModel)this._ultraComboValveB.SelectedItem.DataValue;
            // Valve B follows the same rule as valve A.
            if (valveModelB == Enum2posValveModel.None)
            {
                this._data.ValveB_Installed = false;
                this._data.ValveBConfig = new TwoPositionValveUnitData();
            }
            else
            {
                this._data.ValveB_Installed = true;
                if (this._data.ValveBConfig == null)
                {
                    this._data.ValveBConfig = new TwoPositionValveUnitData();
                }

                this._data.ValveBConfig.Model = valveModelB;
                this._data.ValveBConfig.SerialNumber = this._ultraTextValveBSerialNumber.Text;
                this._data.ValveBConfig.UnitID = this._ultraTextValveBUnitID.Text;
            }

            // 6ポジションバルブ
            Enum6posValveModel valveModelC = (Enum6posValveModel)this._ultraComboValveC.SelectedItem.DataValue;
            // Valves C and D use the six-position enum and SixPositionValveUnitData but follow the
            // same rule.
            if (valveModelC == Enum6posValveModel.None)
            {
                this._data.ValveC_Installed = false;
                this._data.ValveCConfig = new SixPositionValveUnitData();
            }
            else
            {
                this._data.ValveC_Installed = true;
                if (this._data.ValveCConfig == null)
                {
                    this._data.ValveCConfig = new SixPositionValveUnitData();
                }

                this._data.ValveCConfig.Model = valveModelC;
                this._data.ValveCConfig.SerialNumber = this._ultraTextValveCSerialNumber.Text;
                this._data.ValveCConfig.UnitID = this._ultraTextValveCUnitID.Text;
            }

            Enum6posValveModel valveModelD = (Enum6posValveModel)this._ultraComboValveD.SelectedItem.DataValue;
            // Same rule for valve D.
            if (valveModelD == Enum6posValveModel.None)
            {
                this._data.ValveD_Installed = false;
                this._data.ValveDConfig = new SixPositionValveUnitData();
            }
            else
            {
                this._data.ValveD_Installed = true;
                if (this._data.ValveDConfig == null)
                {
                    this._data.ValveDConfig = new SixPositionValveUnitData();
                }

                this._data.ValveDConfig.Model = valveModelD;
                this._data.ValveDConfig.SerialNumber = this._ultraTextValveDSerialNumber.Text;
                this._data.ValveDConfig.UnitID = this._ultraTextValveDUnitID.Text;
            }
        }

        /// <summary>
        /// Degassing Unitコンボボックスの内容を設定する
        /// </summary>
        private void SetComboDegassingUnit()
        {
            // Degassing Unit
            this._ultraComboDegassingUnit.Items.Clear();
            // The list is rebuilt each time, with None first and one real model after it.
            this._ultraComboDegassingUnit.Items.Add(DegassingUnitData.EnumDegassingUnitType.None, GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType.None));
            this._ultraComboDegassingUnit.Items.Add(DegassingUnitData.EnumDegassingUnitType.DGU10A, GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType.DGU10A));
            // The stored model is selected only when the unit is marked installed. Otherwise None
            // is selected, whatever model the config object holds.
            if (_data.DegassingUnit_Installed)
            {
                this._ultraComboDegassingUnit.Value = this._data.DegassingUnitConfig.Model;
            }
            else
            {
                this._ultraComboDegassingUnit.Value = DegassingUnitData.EnumDegassingUnitType.None;
            }

            // The text boxes are filled from DegassingUnitConfig even when the unit is
            // uninstalled, so that object must exist in _data.
            this._ultraTextDegassingSerialNumber.Text = this._data.DegassingUnitConfig.SerialNumber;
            this._ultraTextDegassingUnitID.Text = this._data.DegassingUnitConfig.UnitID;
        }

        /// <summary>
        /// Solenoid Valveコンボボックスの内容を設定する
        /// </summary>
        private void SetComboSolenoidValve()
        {
            // Solenoid Valve
            this._ultraComboSolenoidValve.Items.Clear();
            // None is always item 0. The change handler falls back to that index when Value
            // becomes null.
            this._ultraComboSolenoidValve.Items.Add(EnumSubconSolenoidValveModel.None, GetSolenoidValveName(EnumSubconSolenoidValveModel.None));
            // The models offered depend on the flow channel valve type. FcvType0 adds two,
            // FcvType1 adds three, and FcvType2 adds none, which leaves only None.
            switch (this._data.FlowChannelValve)
            {
                case EnumFcvType.FcvType0:
                    this._ultraComboSolenoidValve.Items.Add(EnumSubconSolenoidValveModel.FCV10AL, GetSolenoidValveName(EnumSubconSolenoidValveModel.FCV10AL));
                    this._ultraComboSolenoidValve.Items.Add(EnumSubconSolenoidValveModel.FCV10ALvp, GetSolenoidValveName(EnumSubconSolenoidValveModel.FCV10ALvp));
                    break;

                case EnumFcvType.FcvType1:
                    this._ultraComboSolenoidValve.Items.Add(EnumSubconSolenoidValveModel.FCV11AL, GetSolenoidValveName(EnumSubconSolenoidValveModel.FCV11AL));
                    this._ultraComboSolenoidValve.Items.Add(EnumSubconSolenoidValveModel.FCV11ALS, GetSolenoidValveName(EnumSubconSolenoidValveModel.FCV11ALS));
                    this._ultraComboSolenoidValve.Items.Add(EnumSubconSolenoidValveModel.FCV15AL, GetSolenoidValveName(EnumSubconSolenoidValveModel.FCV15AL));
                    break;

                case EnumFcvType.FcvType2:
                    // 存在しない場合は「なし」のみ選択可能
                    break;
            }

            // Gives the combo a valid selection before Value is assigned below.
            this._ultraComboSolenoidValve.SelectedIndex = 0;
            // As with the degassing unit, the stored model is shown only when installed. The text
            // boxes again read SolenoidValveConfig unconditionally.
            if (this._data.SolenoidValve_Installed)
            {
                this._ultraComboSolenoidValve.Value = this._data.SolenoidValveConfig.Model;
            }
            else
            {
                this._ultraComboSolenoidValve.Value = EnumSubconSolenoidValveModel.None;
            }

            this._ultraTextSolenoidSerialNumber.Text = this._data.SolenoidValveConfig.SerialNumber;
            this._ultraTextSolenoidUnitID.Text = this._data.SolenoidValveConfig.UnitID;
        }

        /// <summary>
        /// 2ポジションバルブのコンボボックスの内容を設定する
        /// </summary>
        private void SetComboTwoPositionValve()
        {
            // 2ポジション - A
            this._ultraComboValveA.Items.Clear();
            // Valves A and B get the same three items, with None first and then two models.
            this._ultraComboValveA.Items.Add(Enum2posValveModel.None, GetTwoPosValveName(Enum2posValveModel.None));
            this._ultraComboValveA.Items.Add(Enum2posValveModel.FCV12AH, GetTwoPosValveName(Enum2posValveModel.FCV12AH));
            this._ultraComboValveA.Items.Add(Enum2posValveModel.FCV32AH, GetTwoPosValveName(Enum2posValveModel.FCV32AH));
            // Index 0 is a default selection that the Value assignment below can replace.
            this._ultraComboValveA.SelectedIndex = 0;

            // 2ポジション - B
            this._ultraComboValveB.Items.Clear();
            this._ultraComboValveB.Items.Add(Enum2posValveModel.None, GetTwoPosValveName(Enum2posValveModel.None));
            this._ultraComboValveB.Items.Add(Enum2posValveModel.FCV12AH, GetTwoPosValveName(Enum2posValveModel.FCV12AH));
            this._ultraComboValveB.Items.Add(Enum2posValveModel.FCV32AH, GetTwoPosValveName(Enum2posValveModel.FCV32AH));
            this._ultraComboValveB.SelectedIndex = 0;

            // The installed flag decides between the stored model and None, for each valve
            // separately.
            if (this._data.ValveA_Installed)
            {
                this._ultraComboValveA.Value = this._data.ValveAConfig.Model;
            }
            else
            {
                this._ultraComboValveA.Value = Enum2posValveModel.None;
            }

            if (this._data.ValveB_Installed)
            {
                this._ultraComboValveB.Value = this._data.ValveBConfig.Model;
            }
            else
            {
                this._ultraComboValveB.Value = Enum2posValveModel.None;
            }

            // Both valve configs are read here whether installed or not. UpdateUI has already
            // blanked the serial and unit ID of an uninstalled valve.
            this._ultraTextValveASerialNumber.Text = this._data.ValveAConfig.SerialNumber;
            this._ultraTextValveAUnitID.Text = this._data.ValveAConfig.UnitID;
            this._ultraTextValveBSerialNumber.Text = this._data.ValveBConfig.SerialNumber;
            this._ultraTextValveBUnitID.Text = this._data.ValveBConfig.UnitID;
        }

        /// <summary>
        /// 6ポジションバルブのコンボボックスの内容を設定する
        /// </summary>
        private void SetComboSixPositionValve()
        {
            // 6ポジション - C
            this._ultraComboValveC.Items.Clear();
            // Valves C and D share the same list of None plus two six-position models.
            this._ultraComboValveC.Items.Add(Enum6posValveModel.None, GetSixPosValveName(Enum6posValveModel.None));
            this._ultraComboValveC.Items.Add(Enum6posValveModel.FCV13AL, GetSixPosValveName(Enum6posValveModel.FCV13AL));
            this._ultraComboValveC.Items.Add(Enum6posValveModel.FCV14AH, GetSixPosValveName(Enum6posValveModel.FCV14AH));
            this._ultraComboValveC.SelectedIndex = 0;

            // 6ポジション - D
            this._ultraComboValveD.Items.Clear();
            this._ultraComboValveD.Items.Add(Enum6posValveModel.None, GetSixPosValveName(Enum6posValveModel.None));
            this._ultraComboValveD.Items.Add(Enum6posValveModel.FCV13AL, GetSixPosValveName(Enum6posValveModel.FCV13AL));
            this._ultraComboValveD.Items.Add(Enum6posValveModel.FCV14AH, GetSixPosValveName(Enum6posValveModel.FCV14AH));
            this._ultraComboValveD.SelectedIndex = 0;

            // Same installed-or-None selection as for the two-position valves.
            if (this._data.ValveC_Installed)
            {
                this._ultraComboValveC.Value = this._data.ValveCConfig.Model;
            }
            else
            {
                this._ultraComboValveC.Value = Enum6posValveModel.None;
            }

            if (this._data.ValveD_Installed)
            {
                this._ultraComboValveD.Value = this._data.ValveDConfig.Model;
            }
            else
            {
                this._ultraComboValveD.Value = Enum6posValveModel.None;
            }

            // Reads ValveCConfig and ValveDConfig unconditionally, so both must be non-null in
            // _data.
            this._ultraTextValveCSerialNumber.Text = this._data.ValveCConfig.SerialNumber;
            this._ultraTextValveCUnitID.Text = this._data.ValveCConfig.UnitID;
            this._ultraTextValveDSerialNumber.Text = this._data.ValveDConfig.SerialNumber;
            this._ultraTextValveDUnitID.Text = this._data.ValveDConfig.UnitID;
        }

        /// <summary>
        /// 脱気ユニットを取得
        /// </summary>
        /// <param name="unit">脱気ユニットID</param>
        /// <returns>指定されている脱気ユニットの名称</returns>
        private string GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType unit)
        {
            // Uses ConfigData's naming, so the combo text matches the names ConfigData uses.
            return ConfigData.GetDegassingUnitName(unit);
        }

        /// <summary>
        /// ソレノイドバルブを取得
        /// </summary>
        /// <param name="valve">ソレノイドバルブ</param>
        /// <returns>指定されているソレノイドバルブの名称</returns>
        private string GetSolenoidValveName(EnumSubconSolenoidValveModel valve)
        {
            // These name lookups are the display text for each combo item. The enum value is the
            // item's DataValue.
            return CommonData.ValveType.GetSubControllerSolenoidValveName(valve);
        }

        /// <summary>
        /// 2ポジションバルブを取得
        /// </summary>
        /// <param name="valve">2ポジションバルブ</param>
        /// <returns>指定されている2ポジションバルブの名称</returns>
        private string GetTwoPosValveName(Enum2posValveModel valve)
        {
            // Gives the display name for a two-position valve model.
            return CommonData.ValveType.GetTwoPosValveName(valve);
        }

        /// <summary>
        /// 6ポジションバルブを取得
        /// </summary>
        /// <param name="valve">6ポジションバルブ</param>
        /// <returns>6ポジションバルブの名称</returns>
        private string GetSixPosValveName(Enum6posValveModel valve)
        {
            // Gives the display name for a six-position valve model.
            return CommonData.ValveType.GetSixPosValveName(valve);
        }

        /// <summary>
        /// コンフィグ機器モデルタイプ取得
        /// </summary>
        /// <param name="xmlConfigSettings">コンフィグXML文字列</param>
        /// <returns>機器のモデル</returns>
        private EnumSubControllerType CheckModelType(string xmlConfigSettings)
        {
            // Parses only to read the root element name. The full deserialization happens
            // afterwards in SetConfigSettings.
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities referenced by
            // the XML.
            xmlDocument.XmlResolver = null;
            // The string is encoded as UTF-16 bytes to match the .NET string that produced it.
            // Malformed XML makes Load throw before any model is chosen.
            MemoryStream mStream = new MemoryStream(UnicodeEncoding.Unicode.GetBytes(xmlConfigSettings));
            xmlDocument.Load(mStream);

            // OptionBoxVp is the default. Every root name other than the one below maps to it.
            EnumSubControllerType rtnSubModel = CommonData.EnumSubControllerType.OptionBoxVp;

            // Checks the node after the document's first child, which is the root element when an
            // XML declaration comes first.
            if (xmlDocument.FirstChild.NextSibling.Name == "SubconBConfig")
            {
                rtnSubModel = CommonData.EnumSubControllerType.OptionBoxVpB;
            }

            return rtnSubModel;
        }

        /// <summary>
        /// プロパティUIのヘルプボタン機能を実装したヘルプメソッド
        /// </summary>
        /// <param name="parent">呼び出し元ウインドウ</param>
        /// <returns>出力されたかどうか</returns>
        protected override bool ShowHelp(Control parent)
        {
            // Without a device configuration the base class's help is shown. Otherwise the
            // sub-controller configuration topic opens for the stored system type.
            if (!_data.HasDeviceConfig)
            {
                return base.ShowHelp(this);
            }

            // UserManualのコンフィグ画面のページへの目次値
            return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_Modules_SubController, this._systemType);
        }

        /// <summary> ログをファイル保存、及びドライバからメインへ転送を行う</summary>
        /// <param name="localizedMessage">ローカライズされたメッセージ</param>
        /// <param name="enMessage">英単語のメッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text goes to the driver log at Fatal level, and both texts go to
            // LogEntry subscribers.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Fatal, enMessage);
            this.FireLogEntry(localizedMessage, enMessage);
        }

        #endregion

        #region Event handling method

        /// <summary>
        /// 脱気ユニットコンボボックスに変更があったとき
        /// </summary>
        /// <param name="sender">変更対象</param>
        /// <param name="e">変更内容</param>
        private void _ultraComboDegassingUnit_ValueChanged(object sender, EventArgs e)
        {
            // Dirty is set before the null check, so clearing or refilling the combo also marks
            // the panel changed.
            _isDirty = true;
            FireDirtyEvent();

            // SelectedItem can be null, for example while Items.Clear runs during a refill. In
            // that case the enabled state is left alone.
            if (this._ultraComboDegassingUnit.SelectedItem == null)
            {
                return;
            }

            // The serial and unit ID boxes are enabled only while a real model is selected.
            // Choosing None disables both.
            if ((DegassingUnitData.EnumDegassingUnitType)this._ultraComboDegassingUnit.SelectedItem.DataValue == DegassingUnitData.EnumDegassingUnitType.None)
            {
                this._ultraTextDegassingSerialNumber.Enabled = this._ultraTextDegassingUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextDegassingSerialNumber.Enabled = this._ultraTextDegassingUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// ソレノイドバルブユニットコンボボックスに変更があったとき
        /// </summary>
        /// <param name="sender">変更対象</param>
        /// <param name="e">変更内容</param>
        private void _ultraComboSolenoidValve_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            FireDirtyEvent();

            // A null Value is reset to item 0, None, before the cast below, which needs a value.
            if (this._ultraComboSolenoidValve.Value == null)
            {
                this._ultraComboSolenoidValve.SelectedIndex = 0;
            }

            // Uses Value rather than SelectedItem, unlike the other combo handlers. After the
            // reset above it is expected to hold a solenoid model.
            if ((EnumSubconSolenoidValveModel)this._ultraComboSolenoidValve.Value == EnumSubconSolenoidValveModel.None)
            {
                this._ultraTextSolenoidSerialNumber.Enabled = this._ultraTextSolenoidUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextSolenoidSerialNumber.Enabled = this._ultraTextSolenoidUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// 他して2ポジションバルブコンボボックスに変更があったとき
        /// </summary>
        /// <param name="sender">変更対象</param>
        /// <param name="e">変更内容</param>
        private void _ultraComboValveA_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern for valve A: mark dirty, skip when nothing is selected, and enable the
            // text boxes only for a real model.
            _isDirty = true;
            FireDirtyEvent();
            if (this._ultraComboValveA.SelectedItem == null)
            {
                return;
            }

            if ((Enum2posValveModel)this._ultraComboValveA.SelectedItem.DataValue == Enum2posValveModel.None)
            {
                this._ultraTextValveASerialNumber.Enabled = this._ultraTextValveAUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextValveASerialNumber.Enabled = this._ultraTextValveAUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// 他して2ポジションバルブコンボボックスに変更があったとき
        /// </summary>
        /// <param name="sender">変更対象</param>
        /// <param name="e">変更内容</param>
        private void _ultraComboValveB_ValueChanged(object sender, EventArgs e)
        {
            // Valve B repeats the valve A logic.
            _isDirty = true;
            FireDirtyEvent();
            if (this._ultraComboValveB.SelectedItem == null)
            {
                return;
            }

            if ((Enum2posValveModel)this._ultraComboValveB.SelectedItem.DataValue == Enum2posValveModel.None)
            {
                this._ultraTextValveBSerialNumber.Enabled = this._ultraTextValveBUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextValveBSerialNumber.Enabled = this._ultraTextValveBUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// 他して6ポジションバルブコンボボックスに変更があったとき
        /// </summary>
        /// <param name="sender">変更対象</param>
        /// <param name="e">変更内容</param>
        private void _ultraComboValveC_ValueChanged(object sender, EventArgs e)
        {
            // Valve C repeats the same pattern against the six-position None.
            _isDirty = true;
            FireDirtyEvent();
            if (this._ultraComboValveC.SelectedItem == null)
            {
                return;
            }

            if ((Enum6posValveModel)this._ultraComboValveC.SelectedItem.DataValue == Enum6posValveModel.None)
            {
                this._ultraTextValveCSerialNumber.Enabled = this._ultraTextValveCUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextValveCSerialNumber.Enabled = this._ultraTextValveCUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// 他して6ポジションバルブコンボボックスに変更があったとき
        /// </summary>
        /// <param name="sender">変更対象</param>
        /// <param name="e">変更内容</param>
        private void _ultraComboValveD_ValueChanged(object sender, EventArgs e)
        {
            // Valve D repeats the valve C logic.
            _isDirty = true;
            FireDirtyEvent();
            if (this._ultraComboValveD.SelectedItem == null)
            {
                return;
            }

            if ((Enum6posValveModel)this._ultraComboValveD.SelectedItem.DataValue == Enum6posValveModel.None)
            {
                this._ultraTextValveDSerialNumber.Enabled = this._ultraTextValveDUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextValveDSerialNumber.Enabled = this._ultraTextValveDUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// テキストに変更があったとき
        /// </summary>
        /// <param name="sender">変更対象</param>
        /// <param name="e">変更内容</param>
        private void Text_ValueChanged(object sender, EventArgs e)
        {
            // Shared by every unit ID and serial number box. Any text change marks the panel
            // dirty.
            _isDirty = true;
            FireDirtyEvent();

            // Only the main serial number box is checked as the user types. The unit serial boxes
            // are not validated.
            if (sender == this._ultraTextSerialNumber)
            {
                this.ValidateSerialNumber();
            }
        }

        /// <summary>
        /// プロパティUIのヘルプボタン機能を実装したヘルプメソッド
        /// </summary>
        /// <param name="sender">呼び出し元ウインドウ</param>
        /// <param name="hlpevent">出力されたかどうか</param>
        private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The sender may not be a Control. The override ignores its parent argument and always
            // shows help for this panel.
            Control parent = sender as Control;
            // Handled reflects whether help was shown, which stops further help processing when it
            // was.
            hlpevent.Handled = this.ShowHelp(parent);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// デザイナーのコントロールを呼び出します。
        /// </summary>
        /// <param name="disposing">リソース解放（とマネージリソース解放）するかどうか</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, which was created with it, so disposing
            // components also disposes that provider.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base class disposes the rest of the control tree, including the panels and group
            // boxes.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// （デザイナ サポート用の、コードを変更しないでください。）
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnitID_;
            Infragistics.Win.Appearance _appearance3_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion_;
            Infragistics.Win.Appearance _appearance4_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber_;
            Infragistics.Win.Appearance _appearance2_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelModel_;
            Infragistics.Win.Appearance _appearance1_ = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidValve_;
            Infragistics.Win.Appearance _appearance27_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDegassingUnitID_;
            Infragistics.Win.Appearance _appearance31_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDegassingSerialNumber_;
            Infragistics.Win.Appearance _appearance28_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidValveUnit_;
            Infragistics.Win.Appearance _appearance21_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidUnitID_;
            Infragistics.Win.Appearance _appearance25_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoidSerialNumber_;
            Infragistics.Win.Appearance _appearance22_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveUnitID_;
            Infragistics.Win.Appearance _appearance9_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveSerialNumber_;
            Infragistics.Win.Appearance _appearance7_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveA_;
            Infragistics.Win.Appearance _appearance6_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveB_;
            Infragistics.Win.Appearance _appearance17_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveC_;
            Infragistics.Win.Appearance _appearance16_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveD_;
            Infragistics.Win.Appearance _appearance10_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance18_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance19_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance20_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance23_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance26_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance29_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance30_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance32_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance33_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance11_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance12_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance13_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance14_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance15_ = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance24_ = new Infragistics.Win.Appearance();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraComboDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextDegassingUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextDegassingSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraComboSolenoidValve = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextSolenoidUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSolenoidSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraComboValveD = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboValveC = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboValveB = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboValveA = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextValveDUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveDSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveCUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveCSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveBUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveBSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveAUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveASerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._errorProvider = new ErrorProvider(this.components);
            this._ultraGroupBoxDegassingUnit = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxSolenoidValveUnit = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxValve = new Infragistics.Win.Misc.UltraGroupBox();
            _ultraLabelUnitID_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRomVersion_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSerialNumber_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelModel_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoidValve_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDegassingUnitID_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDegassingSerialNumber_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoidValveUnit_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoidUnitID_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoidSerialNumber_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveUnitID_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveSerialNumber_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveA_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveB_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveC_ = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveD_ = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolenoidValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSolenoidUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSolenoidSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveDUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveDSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveCUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveCSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveBUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveBSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveAUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveASerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxDegassingUnit)).BeginInit();
            this._ultraGroupBoxDegassingUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxSolenoidValveUnit)).BeginInit();
            this._ultraGroupBoxSolenoidValveUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxValve)).BeginInit();
            this._ultraGroupBoxValve.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModel_);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelSerialNumber_);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelUnitID_);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelRomVersion_);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraGroupBoxValve);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraGroupBoxSolenoidValveUnit);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraGroupBoxDegassingUnit);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabelUnitID_
            // 
            resources.ApplyResources(_appearance3_, "appearance3");
            _ultraLabelUnitID_.Appearance = _appearance3_;
            resources.ApplyResources(_ultraLabelUnitID_, "_ultraLabelUnitID");
            _ultraLabelUnitID_.Name = "_ultraLabelUnitID";
            // 
            // _ultraLabelRomVersion_
            // 
            resources.ApplyResources(_appearance4_, "appearance4");
            _ultraLabelRomVersion_.Appearance = _appearance4_;
            resources.ApplyResources(_ultraLabelRomVersion_, "_ultraLabelRomVersion");
            _ultraLabelRomVersion_.Name = "_ultraLabelRomVersion";
            // 
            // _ultraLabelSerialNumber_
            // 
            resources.ApplyResources(_appearance2_, "appearance2");
            _ultraLabelSerialNumber_.Appearance = _appearance2_;
            resources.ApplyResources(_ultraLabelSerialNumber_, "_ultraLabelSerialNumber");
            _ultraLabelSerialNumber_.Name = "_ultraLabelSerialNumber";
            // 
            // _ultraLabelModel_
            // 
            resources.ApplyResources(_appearance1_, "appearance1");
            _ultraLabelModel_.Appearance = _appearance1_;
            resources.ApplyResources(_ultraLabelModel_, "_ultraLabelModel");
            _ultraLabelModel_.Name = "_ultraLabelModel";
            // 
            // _ultraLabelSolenoidValve_
            // 
            _appearance27_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance27_, "appearance27");
            _ultraLabelSolenoidValve_.Appearance = _appearance27_;
            resources.ApplyResources(_ultraLabelSolenoidValve_, "_ultraLabelSolenoidValve");
            _ultraLabelSolenoidValve_.Name = "_ultraLabelSolenoidValve";
            // 
            // _ultraLabelDegassingUnitID_
            // 
            _appearance31_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance31_, "appearance31");
            _ultraLabelDegassingUnitID_.Appearance = _appearance31_;
            resources.ApplyResources(_ultraLabelDegassingUnitID_, "_ultraLabelDegassingUnitID");
            _ultraLabelDegassingUnitID_.Name = "_ultraLabelDegassingUnitID";
            // 
            // _ultraLabelDegassingSerialNumber_
            // 
            _appearance28_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance28_, "appearance28");
            _ultraLabelDegassingSerialNumber_.Appearance = _appearance28_;
            resources.ApplyResources(_ultraLabelDegassingSerialNumber_, "_ultraLabelDegassingSerialNumber");
            _ultraLabelDegassingSerialNumber_.Name = "_ultraLabelDegassingSerialNumber";
            // 
            // _ultraLabelSolenoidValveUnit_
            // 
            _appearance21_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance21_, "appearance21");
            _ultraLabelSolenoidValveUnit_.Appearance = _appearance21_;
            resources.ApplyResources(_ultraLabelSolenoidValveUnit_, "_ultraLabelSolenoidValveUnit");
            _ultraLabelSolenoidValveUnit_.Name = "_ultraLabelSolenoidValveUnit";
            // 
            // _ultraLabelSolenoidUnitID_
            // 
            _appearance25_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance25_, "appearance25");
            _ultraLabelSolenoidUnitID_.Appearance = _appearance25_;
            resources.ApplyResources(_ultraLabelSolenoidUnitID_, "_ultraLabelSolenoidUnitID");
            _ultraLabelSolenoidUnitID_.Name = "_ultraLabelSolenoidUnitID";
            // 
            // _ultraLabelSolenoidSerialNumber_
            // 
            _appearance22_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance22_, "appearance22");
            _ultraLabelSolenoidSerialNumber_.Appearance = _appearance22_;
            resources.ApplyResources(_ultraLabelSolenoidSerialNumber_, "_ultraLabelSolenoidSerialNumber");
            _ultraLabelSolenoidSerialNumber_.Name = "_ultraLabelSolenoidSerialNumber";
            // 
            // _ultraLabelValveUnitID_
            // 
            _appearance9_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance9_, "appearance9");
            _ultraLabelValveUnitID_.Appearance = _appearance9_;
            resources.ApplyResources(_ultraLabelValveUnitID_, "_ultraLabelValveUnitID");
            _ultraLabelValveUnitID_.Name = "_ultraLabelValveUnitID";
            // 
            // _ultraLabelValveSerialNumber_
            // 
            _appearance7_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance7_, "appearance7");
            _ultraLabelValveSerialNumber_.Appearance = _appearance7_;
            resources.ApplyResources(_ultraLabelValveSerialNumber_, "_ultraLabelValveSerialNumber");
            _ultraLabelValveSerialNumber_.Name = "_ultraLabelValveSerialNumber";
            // 
            // _ultraLabelValveA_
            // 
            _appearance6_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance6_, "appearance6");
            _ultraLabelValveA_.Appearance = _appearance6_;
            resources.ApplyResources(_ultraLabelValveA_, "_ultraLabelValveA");
            _ultraLabelValveA_.Name = "_ultraLabelValveA";
            // 
            // _ultraLabelValveB_
            // 
            _appearance17_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance17_, "appearance17");
            _ultraLabelValveB_.Appearance = _appearance17_;
            resources.ApplyResources(_ultraLabelValveB_, "_ultraLabelValveB");
            _ultraLabelValveB_.Name = "_ultraLabelValveB";
            // 
            // _ultraLabelValveC_
            // 
            _appearance16_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance16_, "appearance16");
            _ultraLabelValveC_.Appearance = _appearance16_;
            resources.ApplyResources(_ultraLabelValveC_, "_ultraLabelValveC");
            _ultraLabelValveC_.Name = "_ultraLabelValveC";
            // 
            // _ultraLabelValveD_
            // 
            _appearance10_.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_appearance10_, "appearance10");
            _ultraLabelValveD_.Appearance = _appearance10_;
            resources.ApplyResources(_ultraLabelValveD_, "_ultraLabelValveD");
            _ultraLabelValveD_.Name = "_ultraLabelValveD";
            // 
            // _ultraTextUnitID
            // 
            resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            this._ultraTextUnitID.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextRomVersion
            // 
            resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
            this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
            this._ultraTextRomVersion.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextModel
            // 
            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            // 
            // _ultraComboDegassingUnit
            // 
            this._ultraComboDegassingUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboDegassingUnit, "_ultraComboDegassingUnit");
            this._ultraComboDegassingUnit.Name = "_ultraComboDegassingUnit";
            this._ultraComboDegassingUnit.SelectionChanged += new EventHandler(this._ultraComboDegassingUnit_ValueChanged);
            // 
            // _ultraTextDegassingUnitID
            // 
            _appearance18_.ForeColor = SystemColors.ControlText;
            this._ultraTextDegassingUnitID.Appearance = _appearance18_;
            resources.ApplyResources(this._ultraTextDegassingUnitID, "_ultraTextDegassingUnitID");
            this._ultraTextDegassingUnitID.MaxLength = 15;
            this._ultraTextDegassingUnitID.Name = "_ultraTextDegassingUnitID";
            this._ultraTextDegassingUnitID.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextDegassingSerialNumber
            // 
            _appearance19_.ForeColor = SystemColors.ControlText;
            this._ultraTextDegassingSerialNumber.Appearance = _appearance19_;
            resources.ApplyResources(this._ultraTextDegassingSerialNumber, "_ultraTextDegassingSerialNumber");
            this._ultraTextDegassingSerialNumber.MaxLength = 15;
            this._ultraTextDegassingSerialNumber.Name = "_ultraTextDegassingSerialNumber";
            this._ultraTextDegassingSerialNumber.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraComboSolenoidValve
            // 
            this._ultraComboSolenoidValve.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSolenoidValve, "_ultraComboSolenoidValve");
            this._ultraComboSolenoidValve.Name = "_ultraComboSolenoidValve";
            this._ultraComboSolenoidValve.ValueChanged += new EventHandler(this._ultraComboSolenoidValve_ValueChanged);
            // 
            // _ultraTextSolenoidUnitID
            // 
            _appearance20_.ForeColor = SystemColors.ControlText;
            this._ultraTextSolenoidUnitID.Appearance = _appearance20_;
            resources.ApplyResources(this._ultraTextSolenoidUnitID, "_ultraTextSolenoidUnitID");
            this._ultraTextSolenoidUnitID.MaxLength = 15;
            this._ultraTextSolenoidUnitID.Name = "_ultraTextSolenoidUnitID";
            this._ultraTextSolenoidUnitID.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextSolenoidSerialNumber
            // 
            _appearance23_.ForeColor = SystemColors.ControlText;
            this._ultraTextSolenoidSerialNumber.Appearance = _appearance23_;
            resources.ApplyResources(this._ultraTextSolenoidSerialNumber, "_ultraTextSolenoidSerialNumber");
            this._ultraTextSolenoidSerialNumber.MaxLength = 15;
            this._ultraTextSolenoidSerialNumber.Name = "_ultraTextSolenoidSerialNumber";
            this._ultraTextSolenoidSerialNumber.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraComboValveD
            // 
            this._ultraComboValveD.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveD, "_ultraComboValveD");
            this._ultraComboValveD.Name = "_ultraComboValveD";
            this._ultraComboValveD.ValueChanged += new EventHandler(this._ultraComboValveD_ValueChanged);
            // 
            // _ultraComboValveC
            // 
            this._ultraComboValveC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveC, "_ultraComboValveC");
            this._ultraComboValveC.Name = "_ultraComboValveC";
            this._ultraComboValveC.ValueChanged += new EventHandler(this._ultraComboValveC_ValueChanged);
            // 
            // _ultraComboValveB
            // 
            this._ultraComboValveB.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveB, "_ultraComboValveB");
            this._ultraComboValveB.Name = "_ultraComboValveB";
            this._ultraComboValveB.ValueChanged += new EventHandler(this._ultraComboValveB_ValueChanged);
            // 
            // _ultraComboValveA
            // 
            this._ultraComboValveA.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboValveA, "_ultraComboValveA");
            this._ultraComboValveA.Name = "_ultraComboValveA";
            this._ultraComboValveA.ValueChanged += new EventHandler(this._ultraComboValveA_ValueChanged);
            // 
            // _ultraTextValveDUnitID
            // 
            _appearance26_.ForeColor = SystemColors.ControlText;
            this._ultraTextValveDUnitID.Appearance = _appearance26_;
            resources.ApplyResources(this._ultraTextValveDUnitID, "_ultraTextValveDUnitID");
            this._ultraTextValveDUnitID.MaxLength = 15;
            this._ultraTextValveDUnitID.Name = "_ultraTextValveDUnitID";
            this._ultraTextValveDUnitID.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveDSerialNumber
            // 
            _appearance29_.ForeColor = SystemColors.ControlText;
            this._ultraTextValveDSerialNumber.Appearance = _appearance29_;
            resources.ApplyResources(this._ultraTextValveDSerialNumber, "_ultraTextValveDSerialNumber");
            this._ultraTextValveDSerialNumber.MaxLength = 15;
            this._ultraTextValveDSerialNumber.Name = "_ultraTextValveDSerialNumber";
            this._ultraTextValveDSerialNumber.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveCUnitID
            // 
            _appearance30_.ForeColor = SystemColors.ControlText;
            this._ultraTextValveCUnitID.Appearance = _appearance30_;
            resources.ApplyResources(this._ultraTextValveCUnitID, "_ultraTextValveCUnitID");
            this._ultraTextValveCUnitID.MaxLength = 15;
            this._ultraTextValveCUnitID.Name = "_ultraTextValveCUnitID";
            this._ultraTextValveCUnitID.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveCSerialNumber
            // 
            _appearance32_.ForeColor = SystemColors.ControlText;
            this._ultraTextValveCSerialNumber.Appearance = _appearance32_;
            resources.ApplyResources(this._ultraTextValveCSerialNumber, "_ultraTextValveCSerialNumber");
            this._ultraTextValveCSerialNumber.MaxLength = 15;
            this._ultraTextValveCSerialNumber.Name = "_ultraTextValveCSerialNumber";
            this._ultraTextValveCSerialNumber.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveBUnitID
            // 
            _appearance33_.ForeColor = SystemColors.ControlText;
            this._ultraTextValveBUnitID.Appearance = _appearance33_;
            resources.ApplyResources(this._ultraTextValveBUnitID, "_ultraTextValveBUnitID");
            this._ultraTextValveBUnitID.MaxLength = 15;
            this._ultraTextValveBUnitID.Name = "_ultraTextValveBUnitID";
            this._ultraTextValveBUnitID.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveBSerialNumber
            // 
            _appearance11_.ForeColor = SystemColors.ControlText;
            this._ultraTextValveBSerialNumber.Appearance = _appearance11_;
            resources.ApplyResources(this._ultraTextValveBSerialNumber, "_ultraTextValveBSerialNumber");
            this._ultraTextValveBSerialNumber.MaxLength = 15;
            this._ultraTextValveBSerialNumber.Name = "_ultraTextValveBSerialNumber";
            this._ultraTextValveBSerialNumber.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveAUnitID
            // 
            _appearance12_.ForeColor = SystemColors.ControlText;
            this._ultraTextValveAUnitID.Appearance = _appearance12_;
            resources.ApplyResources(this._ultraTextValveAUnitID, "_ultraTextValveAUnitID");
            this._ultraTextValveAUnitID.MaxLength = 15;
            this._ultraTextValveAUnitID.Name = "_ultraTextValveAUnitID";
            this._ultraTextValveAUnitID.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextValveASerialNumber
            // 
            _appearance13_.ForeColor = SystemColors.ControlText;
            this._ultraTextValveASerialNumber.Appearance = _appearance13_;
            resources.ApplyResources(this._ultraTextValveASerialNumber, "_ultraTextValveASerialNumber");
            this._ultraTextValveASerialNumber.MaxLength = 15;
            this._ultraTextValveASerialNumber.Name = "_ultraTextValveASerialNumber";
            this._ultraTextValveASerialNumber.ValueChanged += new EventHandler(this.Text_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraGroupBoxDegassingUnit
            // 
            _appearance14_.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraGroupBoxDegassingUnit.Appearance = _appearance14_;
            this._ultraGroupBoxDegassingUnit.Controls.Add(this._ultraComboDegassingUnit);
            this._ultraGroupBoxDegassingUnit.Controls.Add(_ultraLabelSolenoidValve_);
            this._ultraGroupBoxDegassingUnit.Controls.Add(_ultraLabelDegassingSerialNumber_);
            this._ultraGroupBoxDegassingUnit.Controls.Add(this._ultraTextDegassingUnitID);
            this._ultraGroupBoxDegassingUnit.Controls.Add(this._ultraTextDegassingSerialNumber);
            this._ultraGroupBoxDegassingUnit.Controls.Add(_ultraLabelDegassingUnitID_);
            this._ultraGroupBoxDegassingUnit.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxDegassingUnit, "_ultraGroupBoxDegassingUnit");
            this._ultraGroupBoxDegassingUnit.Name = "_ultraGroupBoxDegassingUnit";
            // 
            // _ultraGroupBoxSolenoidValveUnit
            // 
            _appearance15_.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraGroupBoxSolenoidValveUnit.Appearance = _appearance15_;
            this._ultraGroupBoxSolenoidValveUnit.Controls.Add(this._ultraComboSolenoidValve);
            this._ultraGroupBoxSolenoidValveUnit.Controls.Add(_ultraLabelSolenoidValveUnit_);
            this._ultraGroupBoxSolenoidValveUnit.Controls.Add(_ultraLabelSolenoidSerialNumber_);
            this._ultraGroupBoxSolenoidValveUnit.Controls.Add(this._ultraTextSolenoidUnitID);
            this._ultraGroupBoxSolenoidValveUnit.Controls.Add(this._ultraTextSolenoidSerialNumber);
            this._ultraGroupBoxSolenoidValveUnit.Controls.Add(_ultraLabelSolenoidUnitID_);
            this._ultraGroupBoxSolenoidValveUnit.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxSolenoidValveUnit, "_ultraGroupBoxSolenoidValveUnit");
            this._ultraGroupBoxSolenoidValveUnit.Name = "_ultraGroupBoxSolenoidValveUnit";
            // 
            // _ultraGroupBoxValve
            // 
            _appearance24_.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraGroupBoxValve.Appearance = _appearance24_;
            this._ultraGroupBoxValve.Controls.Add(this._ultraComboValveA);
            this._ultraGroupBoxValve.Controls.Add(this._ultraComboValveD);
            this._ultraGroupBoxValve.Controls.Add(_ultraLabelValveA_);
            this._ultraGroupBoxValve.Controls.Add(this._ultraComboValveC);
            this._ultraGroupBoxValve.Controls.Add(_ultraLabelValveSerialNumber_);
            this._ultraGroupBoxValve.Controls.Add(this._ultraComboValveB);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveASerialNumber);
            this._ultraGroupBoxValve.Controls.Add(_ultraLabelValveUnitID_);
            this._ultraGroupBoxValve.Controls.Add(_ultraLabelValveD_);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveAUnitID);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveDUnitID);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveBSerialNumber);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveDSerialNumber);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveBUnitID);
            this._ultraGroupBoxValve.Controls.Add(_ultraLabelValveC_);
            this._ultraGroupBoxValve.Controls.Add(_ultraLabelValveB_);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveCUnitID);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveCSerialNumber);
            this._ultraGroupBoxValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxValve, "_ultraGroupBoxValve");
            this._ultraGroupBoxValve.Name = "_ultraGroupBoxValve";
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.MinimumSize = new Size(608, 352);
            this.Name = "ConfigUI";
            this.HelpRequested += new HelpEventHandler(this.ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSolenoidValve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSolenoidUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSolenoidSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboValveA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveDUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveDSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveCUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveCSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveBUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveBSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveAUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveASerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxDegassingUnit)).EndInit();
            this._ultraGroupBoxDegassingUnit.ResumeLayout(false);
            this._ultraGroupBoxDegassingUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxSolenoidValveUnit)).EndInit();
            this._ultraGroupBoxSolenoidValveUnit.ResumeLayout(false);
            this._ultraGroupBoxSolenoidValveUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxValve)).EndInit();
            this._ultraGroupBoxValve.ResumeLayout(false);
            this._ultraGroupBoxValve.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The unit ID and serial number boxes are limited to 15 characters and send ValueChanged
        /// to Text_ValueChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;
        /// <summary>
        /// The ROM version and model boxes are read-only from InitializeComponent and are filled
        /// only by UpdateUI.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
        /// <summary>
        /// The only text box whose input is checked, by ValidateSerialNumber. UpdateUI locks it
        /// once a serial is stored.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDegassingUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDegassingSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSolenoidUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSolenoidSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveAUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveASerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveDUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveDSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveCUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveCSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveBUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveBSerialNumber;
        /// <summary>
        /// Set to DropDownList, so only listed items can be chosen. Its handler is attached to
        /// SelectionChanged, while the other combos use ValueChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboDegassingUnit;
        /// <summary>
        /// Its items depend on the flow channel valve type and are rebuilt by
        /// SetComboSolenoidValve.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSolenoidValve;
        /// <summary>
        /// The valve combos are refilled by the two- and six-position setters on every UpdateUI.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveD;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveC;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveB;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboValveA;
        /// <summary>
        /// Created with components and attached to this control. It shows the serial number error
        /// message.
        /// </summary>
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Moved to the degassing group's location for OptionBoxVpB. Its bottom edge sets the panel
        /// height.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxValve;
        /// <summary>
        /// Hidden for OptionBoxVpB, along with the degassing unit group.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxSolenoidValveUnit;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxDegassingUnit;
    }
}
