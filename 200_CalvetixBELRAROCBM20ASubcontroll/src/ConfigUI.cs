/*
 * Hosts the configuration editor for a subcontroller in two shapes: the A configuration
 * (OptionBoxVp) with degassing unit, solenoid valve and four valves, and the B configuration
 * (OptionBoxVpB) with only the four valves. SetConfigSettings reads the XML root name to pick the
 * shape, deserializes into the shared _data object and calls UpdateUI, which fills the combos and
 * text boxes and resizes the control. User edits only mark the control dirty and raise DirtyEvent.
 * Control values are copied back into _data only by GetConfigData, which GetConfigSettings runs
 * after ValidateConfigSettings passes and before serializing in the matching shape. Read-only
 * mode, help and the DriverRequest, LogEntry and DirtyEvent events make up the rest of the
 * host-facing surface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;

using Calvetix.UniversalControl.Types;
using DirtyEventHandler = Calvetix.UniversalControl.Types.DirtyEventHandler;

using System.Text.RegularExpressions;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    public partial class ConfigUI : ConfigBaseUI, IUCUIConfigModifyState, IUCUIConfigBase, IUCUIConfigBaseEvents, IUCUIConfigModifyStateEvents, Calvetix.UniversalControl.IUCIFBase
    {
        #region Fields

        /// <summary>ReadOnlyのステータスを保持するVariable。</summary>
        private bool _isReadOnly = false;
        /// <summary>Dirtyのステータスを格納する。</summary>
        private bool _isDirty = false;
        /// <summary>DriverRequestイベントのハンドラ。</summary>
        private DriverRequestEventHandler _driverRequestEventHandler;
        /// <summary>LogEntryイベントのハンドラ。</summary>
        private LogEntryEventHandler _logEntryEventHandler;
        /// <summary>DirtyEventイベントのハンドラ。</summary>
        private DirtyEventHandler _dirtyEventHandler;
        /// <summary>構成データ。</summary>
        private ConfigData _data = new ConfigData();

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigUI()
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Runs after InitializeComponent so the designer-built panels and editors already
            // exist when AdjustSize is called.
            AdjustSize();
        }
        #endregion

        #region IUCUIConfigBase メンバ

        /// <summary>
        ///	通信ドライバの情報を設定します。
        /// </summary>
        /// <param name="xmlConfigSettings">xml形式通信ドライバの情報</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            /// 機種がA構成かB構成かを特定する。
            EnumSubControllerType model;
            // The model is read from the XML root element before any deserialization, because the
            // A and B configurations use different serializers; text that is not well-formed XML
            // fails here with an XmlException.
            try
            {
                model = CheckModelType(xmlConfigSettings);
            }
            catch (System.Xml.XmlException xmlEx)
            {
                // The same English text is passed as both the localized and the English message;
                // NotifyLogEntry writes it to DriverLogger and to any LogEntry subscriber before
                // the exception leaves the method.
                NotifyLogEntry("error configuration XML", "error configuration XML");
                // The XmlException becomes the inner exception, so callers see an argument
                // exception while _data, the controls and the dirty flag stay as they were.
                throw ExceptionHelper.CreateArgumentException("error configuration XML", xmlEx, true);
            }

            // A fresh stream is built because CheckModelType read its own; the string is encoded
            // as UTF-16 bytes, the same way CheckModelType encodes it.
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            System.Xml.Serialization.XmlSerializer xs = null;

            // CheckModelType returns OptionBoxVpB only when the root element is SubconBConfig;
            // every other root yields OptionBoxVp.
            if (model == EnumSubControllerType.OptionBoxVpB)
            {
                /// B構成の場合は、ConfigDataB
                xs = ConfigDataB.Serializer;
                try
                {
                    // Unlike the A path, B data does not replace _data: it is deserialized into a
                    // separate ConfigDataB and handed to SetConfigDataB on the existing object.
                    ConfigDataB tempF = new ConfigDataB();
                    tempF = (ConfigDataB)xs.Deserialize(ms);
                    this._data.SetConfigDataB(tempF);
                }
                catch (InvalidOperationException xmlEx)
                {
                    //互換不可の場合、エラーメッセージをログ表示する
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    // A text that cannot be read is logged and turned into an argument exception
                    // here, and _data keeps its previous content.
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", xmlEx, true);
                }
            }
            else if (model == EnumSubControllerType.OptionBoxVp)
            {
                /// A構成の場合は、ConfigData
                xs = ConfigData.Serializer;
                try
                {
                    // The A path replaces _data with the deserialized object outright, so nothing
                    // from earlier settings survives; XmlSerializer reports content that does not
                    // fit the type as InvalidOperationException, which the catch below turns into
                    // an argument exception.
                    this._data = (ConfigData)xs.Deserialize(ms);
                }
                catch (InvalidOperationException xmlEx)
                {
                    //互換不可の場合、エラーメッセージをログ表示する
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", xmlEx, true);
                }
            }
            else
            {
                /// それ以外の場合は、ConfigData
                xs = ConfigData.Serializer;
                try
                {
                    this._data = (ConfigData)xs.Deserialize(ms);
                }
                catch (InvalidOperationException xmlEx)
                {
                    //互換不可の場合、エラーメッセージをログ表示する
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", xmlEx, true);
                }
            }
            // UpdateUI pushes the new _data into the controls, rebuilding the combo lists and
            // resizing the control for the chosen configuration.
            UpdateUI();
            // Leaves the control reporting not dirty after a successful load, so IsDirty returns
            // false until the user edits something.
            _isDirty = false;
        }

        /// <summary>
        ///	通信ドライバの情報を取得します。
        /// </summary>
        /// <param name="xmlConfigSettings">xml形式通信ドライバの情報</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            //Validate
            if (!ValidateConfigSettings())
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);

            //Get
            GetConfigData();
            // Validation reads the serial number text box and _data.HasDeviceConfig rather than
            // the copied values, so it can run before GetConfigData; if it fails, a data exception
            // is thrown and _data is left untouched.
            XmlSerializer xs = null;
            StringWriter tempString = new StringWriter();
            // The output format follows _data.Model, mirroring the choice made on load: B data is
            // extracted with GetConfigDataB and written with the ConfigDataB serializer, anything
            // else is written as the whole ConfigData.
            if (this._data.Model == EnumSubControllerType.OptionBoxVpB)
            {
                /// B構成の場合は、ConfigDataB
                ConfigDataB tempF = null;
                this._data.GetConfigDataB(out tempF);
                xs = ConfigDataB.Serializer;
                xs.Serialize(tempString, tempF);
            }
            else
            {
                xs = ConfigData.Serializer;
                xs.Serialize(tempString, this._data);
            }

            // StringWriter reports UTF-16 as its encoding, so the XML declaration that
            // XmlSerializer writes names utf-16, matching the Encoding.Unicode bytes
            // SetConfigSettings parses on the way back in.
            xmlConfigSettings = tempString.ToString();
        }

        /// <summary>
        /// 設定された通信情報設定で互換性があるか確認します。
        /// </summary>
        /// <param name="connectionInfo">IRCConnectionInfo</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
        }

        /// <summary>
        /// 現在の通信情報を返します。
        /// </summary>
        /// <param name="connectionInfo">IRCConnectionInfo</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // A new ConnectionInfo is created and reset with InitializeData on every call, so each
            // caller gets a separate object.
            IUCConnectionInfo conInfo = new ConnectionInfo();
            ((ConnectionInfo)conInfo).InitializeData();
            connectionInfo = conInfo;
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            // Delegates to the ShowHelp(Control) override, which picks the help topic by whether
            // _data has a device configuration.
            ShowHelp(this);
        }

        /// <summary>
        /// 通信ドライバの設定に問題がないか確認します。範囲チェックに使用されるメソッドです。
        /// </summary>
        public bool ValidateConfigSettings()
        {
            /// デバイス構成が無い場合は無効とします。
            if (!_data.HasDeviceConfig)
                return false;

            // Only the main serial number text is range-checked here; the unit IDs and the unit
            // serial numbers are not checked in this class, their editors only carry the
            // designer's 15-character MaxLength.
            bool valid = ValidateSerialNumber();

            return valid;
        }
        #endregion

        #region IUCUIConfigBaseEvents メンバ

        /// <summary>
        /// ドライバから通信ドライバに依頼を送ります
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            // Lock-free subscription: read the current delegate, build the combined one, and
            // install it with CompareExchange only if the field still holds the value read; if
            // another thread changed it meanwhile, the loop retries with the new value, so no
            // concurrent subscription is lost.
            add
            {
                DriverRequestEventHandler handler;
                DriverRequestEventHandler compare;
                do
                {
                    handler = _driverRequestEventHandler;
                    DriverRequestEventHandler newHandler = (DriverRequestEventHandler)System.Delegate.Combine(handler, value);
                    compare = System.Threading.Interlocked.CompareExchange(
                        ref this._driverRequestEventHandler,
                        newHandler,
                        handler);
                } while (compare != handler);
            }
            // Same retry loop using Delegate.Remove; removing a handler that is not subscribed
            // leaves the list unchanged, and removing the last one leaves the field null.
            remove
            {
                DriverRequestEventHandler handler;
                DriverRequestEventHandler compare;
                do
                {
                    handler = _driverRequestEventHandler;
                    DriverRequestEventHandler removeHandler = (DriverRequestEventHandler)System.Delegate.Remove(handler, value);
                    compare = System.Threading.Interlocked.CompareExchange(
                        ref this._driverRequestEventHandler,
                        removeHandler,
                        handler);
                } while (compare != handler);
            }
        }

        /// <summary>
        /// UIログを登録します
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            // Same compare-and-swap subscription loop as DriverRequest, applied to the LogEntry
            // handler field.
            add
            {
                LogEntryEventHandler handler;
                LogEntryEventHandler compare;
                do
                {
                    handler = _logEntryEventHandler;
                    LogEntryEventHandler newHandler = (LogEntryEventHandler)System.Delegate.Combine(handler, value);
                    compare = System.Threading.Interlocked.CompareExchange(
                        ref this._logEntryEventHandler,
                        newHandler,
                        handler);
                } while (compare != handler);
            }
            // Mirrors the DriverRequest remove loop for LogEntry subscribers.
            remove
            {
                LogEntryEventHandler handler;
                LogEntryEventHandler compare;
                do
                {
                    handler = _logEntryEventHandler;
                    LogEntryEventHandler removeHandler = (LogEntryEventHandler)System.Delegate.Remove(handler, value);
                    compare = System.Threading.Interlocked.CompareExchange(
                        ref this._logEntryEventHandler,
                        removeHandler,
                        handler);
                } while (compare != handler);
            }
        }

        /// <summary>
        /// UIからドライバへの依頼イベントを発生させます
        /// </summary>
        /// <param name="identifiers">依頼の識別子</param>
        /// <param name="driverRequestList">IRCDriverRequestに格納され、ドライバに送られる値</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (_driverRequestEventHandler != null)
            {
                // driverRequestList is passed by ref, so subscribers may replace the array; a
                // replacement is only visible through this method's local parameter.
                _driverRequestEventHandler(identifiers, ref driverRequestList);
            }
        }
        #endregion

        #region IUCUIConfigModifyState メンバ

        /// <summary>
        /// データの状況を返します。
        /// </summary>
        public bool IsDirty()
        {
            // Set true by every change handler of the editable controls and reset by UpdateUI and
            // SetConfigSettings; GetConfigSettings does not clear it.
            return _isDirty;
        }

        /// <summary>
        /// ReadOnlyモードを設定します。
        /// </summary>
        /// <param name="readOnly">trueでReadOnlyモード</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Model and ROM version are not listed below because the designer makes those two
            // editors read-only permanently.
            _isReadOnly = readOnly;

            // UpdateUI also sets the serial number's ReadOnly, locking it whenever _data holds a
            // serial number, so whichever of the two methods runs last decides its state.
            this._ultraTextSerialNumber.ReadOnly = _isReadOnly;
            this._ultraTextUnitID.ReadOnly = _isReadOnly;

            // The combos get ReadOnly as well, so in read-only mode no unit can be switched to or
            // from None.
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

        /// <summary>
        /// ドライバが状態を確認できるようにDirtyEventハンドラを追加します。
        /// </summary>
        public event DirtyEventHandler DirtyEvent
        {
            // Same compare-and-swap pattern; subscribers are called with no arguments from every
            // change handler, right after _isDirty is set.
            add
            {
                DirtyEventHandler handler;
                DirtyEventHandler compare;
                do
                {
                    handler = _dirtyEventHandler;
                    DirtyEventHandler newHandler = (DirtyEventHandler)System.Delegate.Combine(handler, value);
                    compare = System.Threading.Interlocked.CompareExchange(
                        ref this._dirtyEventHandler,
                        newHandler,
                        handler);
                } while (compare != handler);
            }
            remove
            {
                DirtyEventHandler handler;
                DirtyEventHandler compare;
                do
                {
                    handler = _dirtyEventHandler;
                    DirtyEventHandler removeHandler = (DirtyEventHandler)System.Delegate.Remove(handler, value);
                    compare = System.Threading.Interlocked.CompareExchange(
                        ref this._dirtyEventHandler,
                        removeHandler,
                        handler);
                } while (compare != handler);
            }
        }
        #endregion

        #region Privates

        /// <summary>
        /// ユーザ I/Fを実効値に合わせて更新します。
        /// </summary>
        private void UpdateUI()
        {
            /// 共通部を更新します
            base.UpdateUI(_data.HasDeviceConfig);

            // Model, serial number and ROM version are shown straight from _data; of this common
            // area, GetConfigData copies back only the serial number and the unit ID.
            this._ultraTextModel.Text = _data.ModelName;
            this._ultraTextSerialNumber.Text = _data.SerialNumber;
            this._ultraTextRomVersion.Text = _data.ROMVersion;

            // Once a serial number has been stored it is locked on this screen; an empty one
            // leaves the editor writable, e.g. '' gives ReadOnly false and 'AB123' gives ReadOnly
            // true.
            this._ultraTextSerialNumber.ReadOnly = (!string.IsNullOrEmpty(_data.SerialNumber));
            this._ultraTextUnitID.Text = _data.UnitID;

            // 存在しないユニットのSerialNumber・UnitIDをBlankにする。
            #region InitialBlankOfNonExistent
            if (_data.ValveA_Installed == false || _data.ValveA_Model == EnumTwoValveType.None)
            {
                // A unit counts as absent when its Installed flag is false or its model is None;
                // valves A and B are compared with EnumTwoValveType, valves C and D with
                // EnumSixValveType.
                _data.ValveA_SerialNumber = "";
                _data.ValveA_UnitID = "";
            }

            if (_data.ValveB_Installed == false || _data.ValveB_Model == EnumTwoValveType.None)
            {
                _data.ValveB_SerialNumber = "";
                _data.ValveB_UnitID = "";
            }

            if (_data.ValveC_Installed == false || _data.ValveC_Model == EnumSixValveType.None)
            {
                _data.ValveC_SerialNumber = "";
                _data.ValveC_UnitID = "";
            }

            if (_data.ValveD_Installed == false || _data.ValveD_Model == EnumSixValveType.None)
            {
                _data.ValveD_SerialNumber = "";
                _data.ValveD_UnitID = "";
            }
            #endregion

            // Degassing unit and solenoid valve fields exist only in the A configuration, so their
            // blanking is skipped for B data.
            if (_data.Model == EnumSubControllerType.OptionBoxVp)
            {
                /// A構成のみ
                #region InitialBlankOfNonExistent
                if (_data.DegassingUnit_Installed == false || _data.DegassingUnit_Model == DegassingUnitData.EnumDegassingUnitType.None)
                {
                    _data.DegassingUnit_SerialNumber = "";
                    _data.DegassingUnit_UnitID = "";
                }

                if (_data.SolenoidValve_Installed == false || _data.SolenoidValve_Model == EnumSubControllerSolenoidValveType.None)
                {
                    _data.SolenoidValve_SerialNumber = "";
                    _data.SolenoidValve_UnitID = "";
                }
                #endregion
            }

            if (_data.Model == EnumSubControllerType.OptionBoxVpB)
            {
                /// B構成の表示を更新する。
                this._ultraPanelDegassingUnit.Visible = false;          // 脱気装置項目のパネルを表示しない。
                this._ultraPanelSolenoidValveUnit.Visible = false;      // 流路切替バルブ項目のパネルを表示しない。
                // The relocation has to happen before the height is computed below, because that
                // height is derived from the valve panel's Top.
                this._ultraPanelValve.Location = this._ultraPanelDegassingUnit.Location;    // バルブ項目のパネルを脱気装置項目の位置に再配置する。
            }
            else
            {
                /// A構成の表示を更新する。
                SetComboDegassingUnit();                    // 脱気装置項目を表示する。
                SetComboSolenoidValve();                    // 流路切替バルブ項目を表示する。
            }

            // MinimumSize is cleared first because a control cannot be made smaller than its
            // MinimumSize; without this the height could not drop below the designer's 598x352
            // minimum or a previously set one.
            this.MinimumSize = new Size(0, 0);
            // Height reaches the bottom of the valve panel plus its bottom margin, measured from
            // the top of _ultraPanelGeneral; e.g. General.Top 120, Valve.Top 10, Valve.Height 160
            // and Margin.Bottom 3 give 293.
            this.Height = this._ultraPanelGeneral.Top + this._ultraPanelValve.Top + this._ultraPanelValve.Height + this._ultraPanelValve.Margin.Bottom;
            // The new size becomes the minimum, so the user cannot shrink the control below its
            // content; the width is kept as it is.
            this.MinimumSize = new Size(this.Width, this.Height);

            // The valve combos are filled for both configurations, after the layout step.
            SetComboTwoPositionValve();                 // 二方バルブ項目を表示する。
            SetComboSixPositionValve();                 // 六方バルブ項目を表示する。

            // Called so the serial number's error icon matches the loaded text; the result is
            // ignored, and with no device configuration it returns before checking.
            ValidateConfigSettings();                   // テキスト値域チェック
            // Reset last because filling the combos and text boxes above can raise their change
            // handlers, each of which marks the control dirty and fires DirtyEvent.
            _isDirty = false;
        }

        /// <summary>
        /// Serial number値域チェック
        /// </summary>
        bool ValidateSerialNumber()
        {
            /// 入力時入力値の文字制限されているが、念のための範囲チェック
            string value = this._ultraTextSerialNumber.Text;

            // Empty text is accepted, so the serial number may be left blank.
            if (string.IsNullOrEmpty(value))
                return true;

            /// 英数字の文字列チェック
            value = Regex.Replace(value, @"[A-Za-z0-9]+", string.Empty);

            // Removing every run of ASCII letters and digits leaves only disallowed characters:
            // 'AB12-3' becomes '-' and fails, 'AB123' becomes empty and passes; spaces and
            // non-ASCII letters also fail because the class covers ASCII only.
            bool valid = string.IsNullOrEmpty(value);

            // A valid value clears the icon by setting an empty message; an invalid one shows the
            // localized ErrorMessage_SerialNumber next to the editor.
            if (valid)
                SetErrorProvider(this._ultraTextSerialNumber, string.Empty);
            else
                SetErrorProvider(this._ultraTextSerialNumber, Properties.Resources.ErrorMessage_SerialNumber);

            return valid;
        }

        /// <summary>
        ///	エラープロバイダにセットします
        /// </summary>
        /// <param name="sender">設定されるコントロール</param>
        /// <param name="message">設定される値</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // ErrorProvider shows an icon next to the control with the message as its tooltip; an
            // empty message removes the icon.
            this._errorProvider.SetError(sender, message);
        }

        /// <summary>
        /// コントロールの値を構成データに読み込みます
        /// </summary>
        private void GetConfigData()
        {
            // Edits stay only in the controls until GetConfigSettings calls this method, which
            // copies them into _data.
            this._data.SerialNumber = this._ultraTextSerialNumber.Text;
            this._data.UnitID = this._ultraTextUnitID.Text;

            // Degassing and solenoid settings are copied only for the A configuration; for B data
            // their existing values in _data are left alone.
            if (_data.Model == EnumSubControllerType.OptionBoxVp)
            {
                /// A構成のみ
                DegassingUnitData.EnumDegassingUnitType degassing = (DegassingUnitData.EnumDegassingUnitType)this._ultraComboDegassingUnit.SelectedItem.DataValue;
                // Each combo item holds its enum in DataValue; None uninstalls the unit and
                // replaces its config with a new empty object, dropping any serial number and unit
                // ID typed for it.
                if (degassing == DegassingUnitData.EnumDegassingUnitType.None)
                {
                    this._data.DegassingUnit_Installed = false;
                    this._data.DegassingUnitConfig = new DegassingUnitData();
                }
                else
                {
                    this._data.DegassingUnit_Installed = true;
                    // An existing config object is reused and created only if null, then its
                    // model, serial number and unit ID are overwritten from the controls.
                    if (_data.DegassingUnitConfig == null)
                    {
                        this._data.DegassingUnitConfig = new DegassingUnitData();
                    }
                    this._data.DegassingUnitConfig.Model = degassing;
                    this._data.DegassingUnitConfig.SerialNumber = this._ultraTextDegassingSerialNumber.Text;
                    this._data.DegassingUnitConfig.UnitID = this._ultraTextDegassingUnitID.Text;
                }

                // Same rule for the solenoid valve: None uninstalls and resets it, any listed
                // model installs it with the text from its two editors.
                EnumSubControllerSolenoidValveType solenoidValve = (EnumSubControllerSolenoidValveType)_ultraComboSolenoidValve.SelectedItem.DataValue;
                if (solenoidValve == EnumSubControllerSolenoidValveType.None)
                {
                    this._data.SolenoidValve_Installed = false;
                    this._data.SolenoidValveConfig = new SolenoidValveUnitData();
                }
                else
                {
                    this._data.SolenoidValve_Installed = true;
                    if (_data.SolenoidValveConfig == null)
                    {
                        this._data.SolenoidValveConfig = new SolenoidValveUnitData();
                    }
                    this._data.SolenoidValveConfig.Model = solenoidValve;
                    this._data.SolenoidValveConfig.SerialNumber = this._ultraTextSolenoidSerialNumber.Text;
                    this._data.SolenoidValveConfig.UnitID = this._ultraTextSolenoidUnitID.Text;
                }
            }

            // Valves A and B are two-position units; e.g. choosing None for valve B sets
            // ValveB_Installed false and leaves a fresh TwoPositionValveUnitData in ValveBConfig,
            // while FCV12AH installs it with the typed serial number and unit ID.
            EnumTwoValveType twoPosValveA = (EnumTwoValveType)this._ultraComboValveA.SelectedItem.DataValue;
            if (twoPosValveA == EnumTwoValveType.None)
            {
                this._data.ValveA_Installed = false;
                this._data.ValveAConfig = new TwoPositionValveUnitData();
            }
            else
            {
                this._data.ValveA_Installed = true;
                if (_data.ValveAConfig == null)
                {
                    this._data.ValveAConfig = new TwoPositionValveUnitData();
                }
                this._data.ValveAConfig.Model = twoPosValveA;
                this._data.ValveAConfig.SerialNumber = this._ultraTextValveASerialNumber.Text;
                this._data.ValveAConfig.UnitID = this._ultraTextValveAUnitID.Text;
            }

            EnumTwoValveType twoPosValveB = (EnumTwoValveType)this._ultraComboValveB.SelectedItem.DataValue;
            if (twoPosValveB == EnumTwoValveType.None)
            {
                this._data.ValveB_Installed = false;
                this._data.ValveBConfig = new TwoPositionValveUnitData();
            }
            else
            {
                this._data.ValveB_Installed = true;
                if (_data.ValveBConfig == null)
                {
                    _data.ValveBConfig = new TwoPositionValveUnitData();
                }
                this._data.ValveBConfig.Model = twoPosValveB;
                this._data.ValveBConfig.SerialNumber = this._ultraTextValveBSerialNumber.Text;
                this._data.ValveBConfig.UnitID = this._ultraTextValveBUnitID.Text;
            }

            // Six-position valves C and D use SixPositionValveUnitData and EnumSixValveType but
            // otherwise follow the two-position logic above.
            EnumSixValveType sixPosValveC = (EnumSixValveType)this._ultraComboValveC.SelectedItem.DataValue;
            if (sixPosValveC == EnumSixValveType.None)
            {
                this._data.ValveC_Installed = false;
                this._data.ValveCConfig = new SixPositionValveUnitData();
            }
            else
            {
                this._data.ValveC_Installed = true;
                if (_data.ValveCConfig == null)
                {
                    _data.ValveCConfig = new SixPositionValveUnitData();
                }
                this._data.ValveCConfig.Model = sixPosValveC;
                this._data.ValveCConfig.SerialNumber = this._ultraTextValveCSerialNumber.Text;
                this._data.ValveCConfig.UnitID = this._ultraTextValveCUnitID.Text;
            }

            EnumSixValveType sixPosValveD = (EnumSixValveType)this._ultraComboValveD.SelectedItem.DataValue;
            if (sixPosValveD == EnumSixValveType.None)
            {
                this._data.ValveD_Installed = false;
                this._data.ValveDConfig = new SixPositionValveUnitData();
            }
            else
            {
                this._data.ValveD_Installed = true;
                if (_data.ValveDConfig == null)
                {
                    this._data.ValveDConfig = new SixPositionValveUnitData();
                }
                this._data.ValveDConfig.Model = sixPosValveD;
                this._data.ValveDConfig.SerialNumber = this._ultraTextValveDSerialNumber.Text;
                this._data.ValveDConfig.UnitID = this._ultraTextValveDUnitID.Text;
            }
        }

        /// <summary>
        /// Degassing Unitコンボアイテムを表示する。
        /// </summary>
        private void SetComboDegassingUnit()
        {
            // The list is rebuilt on every UpdateUI call, so repeated loads add no duplicate
            // entries; each item keeps the enum as its data value and the display name as its
            // text.
            this._ultraComboDegassingUnit.Items.Clear();

            ///コンボボックスの値
            this._ultraComboDegassingUnit.Items.Add(DegassingUnitData.EnumDegassingUnitType.None, GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType.None));
            this._ultraComboDegassingUnit.Items.Add(DegassingUnitData.EnumDegassingUnitType.DGU10A, GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType.DGU10A));

            // When the unit is not installed, None is selected even if DegassingUnitConfig still
            // names a model.
            if (_data.DegassingUnit_Installed)
                this._ultraComboDegassingUnit.Value = _data.DegassingUnitConfig.Model;
            else
                this._ultraComboDegassingUnit.Value = DegassingUnitData.EnumDegassingUnitType.None;

            // The editors are filled from DegassingUnitConfig whether or not the unit is
            // installed, so that object has to be non-null here; GetConfigData leaves a fresh
            // object in it when None is chosen.
            this._ultraTextDegassingSerialNumber.Text = _data.DegassingUnitConfig.SerialNumber;
            this._ultraTextDegassingUnitID.Text = _data.DegassingUnitConfig.UnitID;
        }

        /// <summary>
        /// Solenoid Valveコンボアイテムを表示する。
        /// </summary>
        private void SetComboSolenoidValve()
        {
            // The solenoid list depends on the flow channel valve type in _data: FcvType0 offers
            // two models, FcvType1 three, and FcvType2 or any other value leaves only None.
            this._ultraComboSolenoidValve.Items.Clear();

            ///コンボボックスの値
            this._ultraComboSolenoidValve.Items.Add(EnumSubControllerSolenoidValveType.None, GetSolenoidValveName(EnumSubControllerSolenoidValveType.None));

            switch (_data.FlowChannelValve)
            {
                case EnumFlowChannelValveType.FcvType0:
                    this._ultraComboSolenoidValve.Items.Add(EnumSubControllerSolenoidValveType.FCV10AL, GetSolenoidValveName(EnumSubControllerSolenoidValveType.FCV10AL));
                    this._ultraComboSolenoidValve.Items.Add(EnumSubControllerSolenoidValveType.FCV10ALvp, GetSolenoidValveName(EnumSubControllerSolenoidValveType.FCV10ALvp));
                    break;

                case EnumFlowChannelValveType.FcvType1:
                    this._ultraComboSolenoidValve.Items.Add(EnumSubControllerSolenoidValveType.FCV11AL, GetSolenoidValveName(EnumSubControllerSolenoidValveType.FCV11AL));
                    this._ultraComboSolenoidValve.Items.Add(EnumSubControllerSolenoidValveType.FCV11ALS, GetSolenoidValveName(EnumSubControllerSolenoidValveType.FCV11ALS));
                    this._ultraComboSolenoidValve.Items.Add(EnumSubControllerSolenoidValveType.FCV15AL, GetSolenoidValveName(EnumSubControllerSolenoidValveType.FCV15AL));
                    break;

                case EnumFlowChannelValveType.FcvType2:
                default:
                    //無
                    break;
            }
            // Selecting the first item, None, gives the combo a selection before Value is assigned
            // below.
            this._ultraComboSolenoidValve.SelectedIndex = 0;

            if (_data.SolenoidValve_Installed)
                this._ultraComboSolenoidValve.Value = _data.SolenoidValveConfig.Model;
            else
                this._ultraComboSolenoidValve.Value = EnumSubControllerSolenoidValveType.None;

            // As with the degassing unit, SolenoidValveConfig has to exist here even for a valve
            // that is not installed.
            this._ultraTextSolenoidSerialNumber.Text = _data.SolenoidValveConfig.SerialNumber;
            this._ultraTextSolenoidUnitID.Text = _data.SolenoidValveConfig.UnitID;
        }

        /// <summary>
        /// Two Position Valveコンボアイテムを表示する。
        /// </summary>
        private void SetComboTwoPositionValve()
        {
            // Valves A and B get the same three entries, None, FCV12AH and FCV32AH, each starting
            // at None before the stored model is applied.
            this._ultraComboValveA.Items.Clear();
            this._ultraComboValveA.Items.Add(EnumTwoValveType.None, GetTwoPosValveName(EnumTwoValveType.None));
            this._ultraComboValveA.Items.Add(EnumTwoValveType.FCV12AH, GetTwoPosValveName(EnumTwoValveType.FCV12AH));
            this._ultraComboValveA.Items.Add(EnumTwoValveType.FCV32AH, GetTwoPosValveName(EnumTwoValveType.FCV32AH));
            this._ultraComboValveA.SelectedIndex = 0;

            this._ultraComboValveB.Items.Clear();
            this._ultraComboValveB.Items.Add(EnumTwoValveType.None, GetTwoPosValveName(EnumTwoValveType.None));
            this._ultraComboValveB.Items.Add(EnumTwoValveType.FCV12AH, GetTwoPosValveName(EnumTwoValveType.FCV12AH));
            this._ultraComboValveB.Items.Add(EnumTwoValveType.FCV32AH, GetTwoPosValveName(EnumTwoValveType.FCV32AH));
            this._ultraComboValveB.SelectedIndex = 0;

            if (_data.ValveA_Installed)
                this._ultraComboValveA.Value = _data.ValveAConfig.Model;
            else
                this._ultraComboValveA.Value = EnumTwoValveType.None;

            if (_data.ValveB_Installed)
                this._ultraComboValveB.Value = _data.ValveBConfig.Model;
            else
                this._ultraComboValveB.Value = EnumTwoValveType.None;

            // Text is filled after the combo selection; ValveAConfig and ValveBConfig have to be
            // non-null here even when the valves are not installed.
            this._ultraTextValveASerialNumber.Text = _data.ValveAConfig.SerialNumber;
            this._ultraTextValveAUnitID.Text = _data.ValveAConfig.UnitID;
            this._ultraTextValveBSerialNumber.Text = _data.ValveBConfig.SerialNumber;
            this._ultraTextValveBUnitID.Text = _data.ValveBConfig.UnitID;
        }

        /// <summary>
        /// Six Position Valveコンボアイテムを表示する。
        /// </summary>
        private void SetComboSixPositionValve()
        {
            // Valves C and D offer None, FCV13AL and FCV14AH and are filled the same way as A and
            // B.
            this._ultraComboValveC.Items.Clear();
            this._ultraComboValveC.Items.Add(EnumSixValveType.None, GetSixPosValveName(EnumSixValveType.None));
            this._ultraComboValveC.Items.Add(EnumSixValveType.FCV13AL, GetSixPosValveName(EnumSixValveType.FCV13AL));
            this._ultraComboValveC.Items.Add(EnumSixValveType.FCV14AH, GetSixPosValveName(EnumSixValveType.FCV14AH));
            this._ultraComboValveC.SelectedIndex = 0;

            this._ultraComboValveD.Items.Clear();
            this._ultraComboValveD.Items.Add(EnumSixValveType.None, GetSixPosValveName(EnumSixValveType.None));
            this._ultraComboValveD.Items.Add(EnumSixValveType.FCV13AL, GetSixPosValveName(EnumSixValveType.FCV13AL));
            this._ultraComboValveD.Items.Add(EnumSixValveType.FCV14AH, GetSixPosValveName(EnumSixValveType.FCV14AH));
            this._ultraComboValveD.SelectedIndex = 0;

            if (_data.ValveC_Installed)
                this._ultraComboValveC.Value = _data.ValveCConfig.Model;
            else
                this._ultraComboValveC.Value = EnumSixValveType.None;

            if (_data.ValveD_Installed)
                this._ultraComboValveD.Value = _data.ValveDConfig.Model;
            else
                this._ultraComboValveD.Value = EnumSixValveType.None;

            this._ultraTextValveCSerialNumber.Text = _data.ValveCConfig.SerialNumber;
            this._ultraTextValveCUnitID.Text = _data.ValveCConfig.UnitID;
            this._ultraTextValveDSerialNumber.Text = _data.ValveDConfig.SerialNumber;
            this._ultraTextValveDUnitID.Text = _data.ValveDConfig.UnitID;
        }

        /// <summary>
        /// 脱気装置モデルの名称を返す。
        /// </summary>
        /// <param name="unit">脱気装置モデル</param>
        /// <returns>名称</returns>
        private string GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType unit)
        {
            // Thin wrapper: the display text comes from ConfigData's static helper, while the
            // combo keeps the enum itself as the data value.
            return ConfigData.GetDegassingUnitName(unit);
        }

        /// <summary>
        /// 流路切替バルブモデルの名称を返す。
        /// </summary>
        /// <param name="valve">流路切替バルブモデル</param>
        /// <returns>名称</returns>
        private string GetSolenoidValveName(EnumSubControllerSolenoidValveType valve)
        {
            // Display names for the solenoid, two-position and six-position lists all come from
            // the static ValveType helpers.
            string valveName = ValveType.GetSubControllerSolenoidValveName(valve);
            return valveName;
        }

        /// <summary>
        /// 二方バルブモデルの名称を返す。
        /// </summary>
        /// <param name="valve">二方バルブモデル</param>
        /// <returns>名称</returns>
        private string GetTwoPosValveName(EnumTwoValveType valve)
        {
            string valveName = ValveType.GetTwoPosValveName(valve);
            return valveName;
        }

        /// <summary>
        /// 六方バルブモデルの名称を返す。
        /// </summary>
        /// <param name="valve">六方バルブモデル</param>
        /// <returns>名称</returns>
        private string GetSixPosValveName(EnumSixValveType valve)
        {
            string valveName = ValveType.GetSixPosValveName(valve);
            return valveName;
        }

        /// <summary>
        /// 機種がA構成かB構成かを判断する
        /// </summary>
        /// <param name="xmlConfigSettings">xml形式の構成情報</param>
        /// <returns>機種の構成</returns>
        EnumSubControllerType CheckModelType(string xmlConfigSettings)
        {
            // Parses the XML only to read the root element name; the content is deserialized
            // separately by SetConfigSettings.
            System.Xml.XmlDocument xmlFile = new System.Xml.XmlDocument();
            // With no resolver, external DTDs or entities referenced by the text are not fetched
            // while loading.
            xmlFile.XmlResolver = null;
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            // Malformed XML throws here; SetConfigSettings logs it and refuses it.
            xmlFile.Load(ms);

            // Defaults to the A configuration; only the SubconBConfig root name switches it to B.
            EnumSubControllerType model = EnumSubControllerType.OptionBoxVp;

            //ルート要素名がSubconBConfigならB構成と判断する。
            if (xmlFile.FirstChild.NextSibling.Name == "SubconBConfig")
            {
                // FirstChild.NextSibling is the root when the text starts with an XML declaration,
                // as XmlSerializer output does: for '<?xml ...?><SubconBConfig>' the declaration
                // is FirstChild and the root is its sibling.
                model = EnumSubControllerType.OptionBoxVpB;
            }
            return model;
        }

        /// <summary>
        /// ヘルプを表示する。
        /// </summary>
        /// <param name="parent">親ウィンドウ</param>
        /// <returns>ヘルプ表示可否</returns>
        override protected bool ShowHelp(Control parent)
        {
            // デバイス構成が無い場合は、基底クラスのヘルプを表示する。
            if (_data.HasDeviceConfig == false)
                return base.ShowHelp(this);
            else
                return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Config_Modules_SubController);
        }

        #region Logging

        /// <summary>
        /// 指定したメッセージでログを送ります
        /// </summary>
        /// <param name="localizedMessage">ローカライズ済みのログ内容</param>
        /// <param name="enMessage">英語のログ内容</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text always goes to DriverLogger at Error level, even when nobody is
            // subscribed to LogEntry; each caller here passes the same text for both arguments.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            // Subscribers receive both the localized and the English text.
            if (this._logEntryEventHandler == null) return;
            this._logEntryEventHandler(localizedMessage, enMessage);
        }
        #endregion 

        #endregion

        #region Event handling

        /// <summary>
        /// _ultraComboDegassingUnit値が変わっている時
        /// </summary>
        private void _ultraComboDegassingUnit_ValueChanged(object sender, EventArgs e)
        {
            // This combo is wired to SelectionChanged in the designer rather than ValueChanged
            // like the other combos; either way the change first marks the control dirty and
            // notifies DirtyEvent subscribers before the selection is inspected.
            _isDirty = true;

            if (this._dirtyEventHandler != null) this._dirtyEventHandler(); // Dirty設定完了(event handling)

            // With no selected item, the degassing editors keep their current enabled state.
            if (this._ultraComboDegassingUnit.SelectedItem == null)
            {
                return;
            }
            DegassingUnitData.EnumDegassingUnitType degassingUnitType = (DegassingUnitData.EnumDegassingUnitType)this._ultraComboDegassingUnit.SelectedItem.DataValue;
            if (degassingUnitType == DegassingUnitData.EnumDegassingUnitType.None)
            {
                //Noneの場合、入力できない
                this._ultraTextDegassingSerialNumber.Enabled = this._ultraTextDegassingUnitID.Enabled = false;
            }
            else
            {
                //None以外の場合、入力できる
                this._ultraTextDegassingSerialNumber.Enabled = this._ultraTextDegassingUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// _ultraComboSolenoidValve値が変わっている時
        /// </summary>
        private void _ultraComboSolenoidValve_ValueChanged(object sender, EventArgs e)
        {
            // Dirty is flagged before the value is examined, so even a cleared selection counts as
            // a change.
            _isDirty = true;

            if (this._dirtyEventHandler != null) this._dirtyEventHandler(); // Dirty設定完了(event handling)


            // A null value falls back to index 0, which SetComboSolenoidValve always fills with
            // None, so the cast below has a value to convert.
            if (this._ultraComboSolenoidValve.Value == null)
            {
                this._ultraComboSolenoidValve.SelectedIndex = 0;
            }

            EnumSubControllerSolenoidValveType solenoidValveType = (EnumSubControllerSolenoidValveType)this._ultraComboSolenoidValve.Value;
            if (solenoidValveType == EnumSubControllerSolenoidValveType.None)
            {
                this._ultraTextSolenoidSerialNumber.Enabled = this._ultraTextSolenoidUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextSolenoidSerialNumber.Enabled = this._ultraTextSolenoidUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// _ultraComboValveA値が変わっている時
        /// </summary>
        private void _ultraComboValveA_ValueChanged(object sender, EventArgs e)
        {
            // Valves A to D use matching handlers: None disables that valve's serial number and
            // unit ID editors, any other model enables them, and nothing else happens when no item
            // is selected.
            _isDirty = true;

            if (this._dirtyEventHandler != null) this._dirtyEventHandler(); // Dirty設定完了(event handling)

            if (this._ultraComboValveA.SelectedItem == null)
            {
                return;
            }
            EnumTwoValveType valveType = (EnumTwoValveType)this._ultraComboValveA.SelectedItem.DataValue;
            if (valveType == EnumTwoValveType.None)
            {
                this._ultraTextValveASerialNumber.Enabled = this._ultraTextValveAUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextValveASerialNumber.Enabled = this._ultraTextValveAUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// _ultraComboValveB値が変わっている時
        /// </summary>
        private void _ultraComboValveB_ValueChanged(object sender, EventArgs e)
        {
            // Same as valve A, applied to valve B's editors.
            _isDirty = true;

            if (this._dirtyEventHandler != null) this._dirtyEventHandler(); // Dirty設定完了(event handling)

            if (this._ultraComboValveB.SelectedItem == null)
            {
                return;
            }
            EnumTwoValveType valveType = (EnumTwoValveType)this._ultraComboValveB.SelectedItem.DataValue;
            if (valveType == EnumTwoValveType.None)
            {
                this._ultraTextValveBSerialNumber.Enabled = this._ultraTextValveBUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextValveBSerialNumber.Enabled = this._ultraTextValveBUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// _ultraComboValveC値が変わっている時
        /// </summary>
        private void _ultraComboValveC_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;

            if (this._dirtyEventHandler != null) this._dirtyEventHandler(); // Dirty設定完了(event handling)

            if (this._ultraComboValveC.SelectedItem == null)
            {
                return;
            }
            // Valves C and D cast to EnumSixValveType but otherwise work like A and B.
            EnumSixValveType valveType = (EnumSixValveType)this._ultraComboValveC.SelectedItem.DataValue;
            if (valveType == EnumSixValveType.None)
            {
                this._ultraTextValveCSerialNumber.Enabled = this._ultraTextValveCUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextValveCSerialNumber.Enabled = this._ultraTextValveCUnitID.Enabled = true;
            }
        }

        /// <summary>
        /// _ultraComboValveD値が変わっている時
        /// </summary>
        private void _ultraComboValveD_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;

            if (this._dirtyEventHandler != null) this._dirtyEventHandler(); // Dirty設定完了(event handling)

            if (this._ultraComboValveD.SelectedItem == null)
            {
                return;
            }
            EnumSixValveType valveType = (EnumSixValveType)this._ultraComboValveD.SelectedItem.DataValue;
            if (valveType == EnumSixValveType.None)
            {
                this._ultraTextValveDSerialNumber.Enabled = this._ultraTextValveDUnitID.Enabled = false;
            }
            else
            {
                this._ultraTextValveDSerialNumber.Enabled = this._ultraTextValveDUnitID.Enabled = true;
            }
        }


        /// <summary>
        /// テキストボックスのイベントを一まとめに処理します
        /// </summary>
        private void Text_ValueChanged(object sender, EventArgs e)
        {
            // Shared by all fourteen editable text boxes; each change marks the control dirty and
            // notifies DirtyEvent subscribers.
            _isDirty = true;

            if (this._dirtyEventHandler != null) this._dirtyEventHandler(); // Dirty設定完了(event handling)

            // Only the main serial number is re-validated as the user types, so its error icon
            // updates at once; the other editors are not checked here.
            if (sender == _ultraTextSerialNumber)
                ValidateSerialNumber();
        }
    
        /// <summary>
        /// F1キーが押されたときのイベント
        /// </summary>
        private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = sender as Control;
            // Marking the event handled when a help topic was shown keeps it from being passed on
            // to parent controls.
            hlpevent.Handled = ShowHelp(control);
        }
        #endregion
    }
}
