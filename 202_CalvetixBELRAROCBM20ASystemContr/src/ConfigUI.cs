/*
 * Presents and edits the system controller configuration. SetConfigSettings deserializes XML into
 * the ConfigData held in _data, and UpdateUI copies its values into the editors. GetConfigSettings
 * validates, copies editor values back with GetConfigData and serializes _data to XML. The change
 * handlers set _isDirty and raise DirtyEvent. The PMax combo drives UpdateSystemPMax, which
 * switches the numeric editor between hidden, a read-only auto value and an editable manual value
 * that is remembered in _currentManualPMax. UpdatePressureUnit formats that editor for the
 * pressure unit, and Numeric_Leave checks the entered value against the range reported by
 * ConfigData. The combos are only filled by UpdateUI, so the code that reads their SelectedItem
 * relies on SetConfigSettings having run first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using System.IO;
using Infragistics.Win.Misc;
using System.Xml.Serialization;
using System.Xml;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// CBM-20A コンフィグレーションコンポーネントのユーザインターフェースクラスです。
    /// </summary>
    public partial class ConfigUI : ConfigBaseUI, IUCUIConfigModifyState
    {
        #region フィールド

        /// <summary>
        /// コンフィグレーションデータクラスです
        /// </summary>
        private ConfigData _data = new ConfigData();

        /// <summary>
        /// リードオンリーフラグです。
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// 現在の圧力単位を格納します
        /// </summary>
        private EnumPressureUnitType _recentPressureUnit;

        /// <summary>
        /// 現在のPMax計算モードを保管します
        /// </summary>
        private ConfigData.EnumSystemPMaxModeType _currentPMaxMode = ConfigData.EnumSystemPMaxModeType.Off;

        /// <summary>
        /// 更新フラグです
        /// </summary>
        private bool _isDirty = false;
        #endregion

        /// <summary>
        /// PMaxを手動に切り替える前に保管します。
        /// </summary>
        private double _currentManualPMax = 0.0;

        /// <summary>
        /// デフォルトコンストラクタです
        /// </summary>
        public ConfigUI()
        {
            InitializeComponent();
            // Gives the PMax editor a starting value before any configuration arrives; UpdateUI
            // overwrites it once SetConfigSettings is called.
            _ultraNumericPMax.Value = 1; //thisやInitializeComponent以外のビジュアルを生成するメソッドを呼んだ後の他の処理は実行する
            this.AdjustSize();
        }

        #region IUCUIConfigBaseメンバ

        /// <summary>
        /// コンフィグレーションコンポーネントに適用するコンフィグレーション情報を設定します
        /// 設定したコンフィグレーション情報が最新のコンフィグレーション情報になります
        /// </summary>
        /// <param name="xmlConfigSettings">保存情報</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The XML string becomes UTF-16 bytes, the same encoding the StringWriter in
            // GetConfigSettings declares when writing, so saved settings round-trip through this
            // method.
            var stream = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            // The same shared serializer is used for writing in GetConfigSettings, so both
            // directions follow one ConfigData schema.
            XmlSerializer xmlSerializer = (XmlSerializer)ConfigData.Serializer;

            // Deserialize reports malformed or non-matching XML as InvalidOperationException; on
            // that path _data is never assigned and keeps the previously loaded settings.
            try
            {
                _data = (ConfigData)xmlSerializer.Deserialize(stream);
            }
            catch (InvalidOperationException xmlEx)
            {
                // The failure is logged and passed to LogEntry subscribers first, then rethrown as
                // an ArgumentException that wraps the original exception, so the caller sees the
                // cause.
                NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", xmlEx, true);
            }

            // Filling the editors fires their change handlers, which set _isDirty, so the flag is
            // cleared only after the UI has been rebuilt.
            UpdateUI();
            this._isDirty = false;

        }
        /// <summary>
        /// コンフィグレーションコンポーネントの設定内容を取得します。
        /// </summary>
        /// <param name="xmlConfigSettings">保存情報</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // No XML is produced when there is no device configuration or when a manual PMax is
            // out of range; the caller gets a DataException instead of a string.
            if (!ValidateConfigSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }

            // Copies the editor contents into _data first, so the XML holds what the user sees
            // rather than what was last loaded.
            GetConfigData();

            XmlSerializer xmlSerializer = (XmlSerializer)ConfigData.Serializer;

            // A StringWriter reports UTF-16 as its encoding, so the XML declaration names utf-16,
            // matching the Encoding.Unicode bytes that SetConfigSettings reads.
            StringWriter sw = new StringWriter();
            xmlSerializer.Serialize(sw, _data);

            xmlConfigSettings = sw.ToString();
        }

        /// <summary>
        /// 接続情報を設定します
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // The connection holder is created on demand when the loaded data has none. The fields
            // are then copied one by one, so _data keeps its own object rather than the caller's.
            if (this._data.ConnectionInfo == null)
            {
                this._data.ConnectionInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            }
            _data.ConnectionInfo.Address = connectionInfo.Address;
            _data.ConnectionInfo.Details = connectionInfo.Details;
            _data.ConnectionInfo.SharedPort = connectionInfo.SharedPort;
            _data.ConnectionInfo.SubAddress = connectionInfo.SubAddress;
            _data.ConnectionInfo.Type = connectionInfo.Type;
        }
        /// <summary>
        /// Returns a fresh ConnectionInfo built from _data, so a caller that edits it does not
        /// change the stored settings. It expects _data.ConnectionInfo to have been set by
        /// SetConnectionInfo or by the loaded XML.
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            connectionInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            connectionInfo.Address = this._data.ConnectionInfo.Address;
            connectionInfo.Details = this._data.ConnectionInfo.Details;
            connectionInfo.SharedPort = this._data.ConnectionInfo.SharedPort;
            connectionInfo.SubAddress = this._data.ConnectionInfo.SubAddress;
            connectionInfo.Type = this._data.ConnectionInfo.Type;
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            // Routes to the protected override, which picks the module help topic when device
            // configuration exists and the base help otherwise.
            this.ShowHelp(this);
        }

        /// <summary>
        /// ユーザーインターフェースがコンフィグレーションの保存が可能であるかを返します。
        /// </summary>
        /// <returns>妥当であればtrueを返す</returns>
        public bool ValidateConfigSettings()
        {
            // Without device configuration the settings count as invalid, whatever the editors
            // hold.
            if (!_data.HasDeviceConfig)
            {
                return false;
            }

            // Only manual mode checks a user value. Off and AUTO pass because their PMax comes
            // from ConfigData's calculation.
            ConfigData.EnumSystemPMaxModeType systemPMaxModeType = (ConfigData.EnumSystemPMaxModeType)this._ultraComboSystemPMax.SelectedItem.DataValue;
            if (systemPMaxModeType == ConfigData.EnumSystemPMaxModeType.MANUAL)
            {
                // The editor value is in the unit currently displayed, so that unit is passed
                // along for the range check.
                double currentPMaxValue = GetNumericValue();
                return _data.ValidateSystemPMax(currentPMaxValue, _recentPressureUnit);
            }
            return true;
        }

        #endregion

        #region IUCUIConfigBaseEventsメンバ

        /// <summary>
        /// コンフィグレーションコンポーネントでドライバーの要求が正常に受け付けられました
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// コンフィグレーションが正常に送信され、ログエントリが追加されました
        /// </summary>
        public event LogEntryEventHandler LogEntry;


        /// <summary>
        /// ドライバーの要求を通知します。
        /// </summary>
        /// <param name="identifiers">コマンドの識別子</param>
        /// <param name="driverRequestList">ドライバーの要求</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Raised only when someone is subscribed. The list is passed by ref, so a handler may
            // replace the array it receives.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        #endregion

        #region IUCUIConfigModifyStateメンバ

        /// <summary>
        /// ユーザーインターフェースに保存されていない値があれば true です。
        /// </summary>
        /// <returns>boolean</returns>
        public bool IsDirty()
        {
            // Set by every editor change handler and cleared at the end of SetConfigSettings and
            // UpdateUI.
            return _isDirty;
        }

        /// <summary>
        /// 読み取り専用に切替えます
        /// </summary>
        /// <param name="readOnly">読み取り専用にする場合はtrue</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Stored so that UpdateSystemPMax and the check-box validator honour the mode later.
            // The serial number and the two check boxes are not switched here: the serial number's
            // lock follows whether a serial exists, and the check boxes are held by
            // _ultraCheck_ValidateCheckState.
            this._isReadOnly = readOnly;

            _ultraTextUnitID.ReadOnly = this._isReadOnly;
            _ultraComboFireStartRelaysOn.ReadOnly = this._isReadOnly;
            _ultraComboSystemPMax.ReadOnly = this._isReadOnly;
            _ultraNumericPMax.ReadOnly = this._isReadOnly;
            _ultraComboRelaysEvent1.ReadOnly = this._isReadOnly;
            _ultraComboRelaysEvent2.ReadOnly = this._isReadOnly;
            _ultraComboRelaysEvent3.ReadOnly = this._isReadOnly;
            _ultraComboRelaysEvent4.ReadOnly = this._isReadOnly;
        }

        /// <summary>
        /// DirtyEvent Handlerです。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;
        #endregion

        #region メソッド

        /// <summary>
        /// 画面表示を更新します
        /// </summary>
        private void UpdateUI()
        {
            this.UpdateUI(_data.HasDeviceConfig);

            //画面描画は、表示単位をMPaで書き出して直接圧力上限値の小数点以下を表示しているため、
            //上限値・下限値は常にMPaで計算します(2012/11/6)
            //相手機種に応じた表示

            double currentMin = 0;
            double currentMax = 0;
            int currentLength = 0;
            double currentAutoValue = 0;
            // Limits are asked for in the stored pressure unit; only the computed auto value is
            // used here.
            _data.GetSystemPMax_MinMax(_data.PressureUnitType, out currentMin, out currentMax, out currentLength,
                                       out currentAutoValue);

            // PMax自動の場合は、保存するべきデータを算出します
            if (_data.SystemPMaxModeType != ConfigData.EnumSystemPMaxModeType.MANUAL)
            {
                // For Off and AUTO the stored PMax is replaced with the computed auto value, so
                // the saved XML carries that value rather than a stale manual entry.
                _data.SystemPMaxValue = currentAutoValue;
            }

            // Seeds the manual memory, so switching to manual later shows the loaded value.
            _currentManualPMax = _data.SystemPMaxValue;

            // 機種名--------------------------------
            _ultraTextModel.Text = _data.ModelName;

            // シリアル番号--------------------------------
            _ultraTextSerialNumber.Text = _data.SerialNumber;
            // A serial number that is already present is locked. An empty one stays editable, and
            // GetConfigData writes it back only in that case.
            _ultraTextSerialNumber.ReadOnly = !string.IsNullOrEmpty(_data.SerialNumber);

            // ROMバージョン--------------------------------
            _ultraTextRomVersion.Text = _data.ROMVersion;

            // CONTROLLER ID--------------------------------
            _ultraTextUnitID.Text = _data.UnitID;

            // Shut Down--------------------------------
            _ultraCheckSystemProtection.Checked = _data.SystemProtectionEnabled;

            // These assignments can raise CheckedChanged and mark the form dirty; the flag is
            // reset at the end of this method.
            _ultraCheckTurnOffRelaysOnError.Checked = _data
                .TurnOffRelaysOnError;

            // Fire Start Relays On--------------------------------
            SetComboFireStartRelayOn();

            // System P max--------------------------------
            this._recentPressureUnit = _data.PressureUnitType;
            // The PMax combo must be filled before UpdatePressureUnit runs, because Numeric_Leave
            // does nothing while no mode is selected. With initialize set, the value comes from
            // _data: the auto value in AUTO, the stored value otherwise. Because
            // _recentPressureUnit already equals the target unit, the conversion leaves that value
            // as it is before rounding.
            SetComboSystemPMax();
            UpdatePressureUnit(_recentPressureUnit, true);

            // Relays Event--------------------------------
            SetComboRelays();

            // The relays-off-on-error box is shown for every model type except the lite one, which
            // also hides relays 3 and 4.
            if (!(_data.Model == EnumSysconType.CBM20Alite))
            {
                _ultraCheckTurnOffRelaysOnError.Visible = true;
            }
            else
            {
                _ultraCheckTurnOffRelaysOnError.Visible = false;
            }

            ValidateConfigSettings();
            // Cleared last because filling the controls above goes through handlers that set the
            // flag.
            this._isDirty = false;
        }

        /// <summary>
        /// 画面入力値を取得します
        /// </summary>
        private void GetConfigData()
        {
            // The serial number is copied back only while its editor is editable, which UpdateUI
            // allows only when the loaded data had none.
            if (!_ultraTextSerialNumber.ReadOnly)
            {
                _data.SerialNumber = _ultraTextSerialNumber.Text;
            }
            _data.UnitID = _ultraTextUnitID.Text;
            _data.SystemProtectionEnabled = _ultraCheckSystemProtection.Checked;
            _data.TurnOffRelaysOnError = _ultraCheckTurnOffRelaysOnError.Checked;
            // Each combo's DataValue is the enum value added by the SetCombo methods, so the cast
            // gives the selection back as an enum. Each combo needs a selected item here.
            _data.FireStartRelayOnType = (ConfigData.EnumFireStartRelayOnType)
                                         _ultraComboFireStartRelaysOn.SelectedItem.DataValue;
            _data.SystemPMaxModeType = (ConfigData.EnumSystemPMaxModeType)
                                        this._ultraComboSystemPMax.SelectedItem.DataValue;
            _data.Relay1Type = (ConfigData.EnumRelaysType)
                                _ultraComboRelaysEvent1.SelectedItem.DataValue;
            _data.Relay2Type = (ConfigData.EnumRelaysType)
                                _ultraComboRelaysEvent2.SelectedItem.DataValue;
            _data.Relay3Type = (ConfigData.EnumRelaysType)
                                _ultraComboRelaysEvent3.SelectedItem.DataValue;
            _data.Relay4Type = (ConfigData.EnumRelaysType)
                                _ultraComboRelaysEvent4.SelectedItem.DataValue;
            // In Off and AUTO, SystemPMaxValue keeps the auto value that UpdateUI stored.
            if (_data.SystemPMaxModeType == ConfigData.EnumSystemPMaxModeType.MANUAL)
            {
                _data.SystemPMaxValue = GetNumericValue();
            }
        }

        /// <summary>
        /// Fire Start Relays ON コンボボックスの初期化
        /// </summary>
        private void SetComboFireStartRelayOn()
        {
            // Cleared first so repeated UpdateUI calls do not duplicate entries. Each item stores
            // the enum as its value and shows a resource string.
            _ultraComboFireStartRelaysOn.Items.Clear();
            _ultraComboFireStartRelaysOn.Items.Add(ConfigData.EnumFireStartRelayOnType.Disable, GetFireStartRelayOnType(ConfigData.EnumFireStartRelayOnType.Disable));
            _ultraComboFireStartRelaysOn.Items.Add(ConfigData.EnumFireStartRelayOnType.AllRuns, GetFireStartRelayOnType(ConfigData.EnumFireStartRelayOnType.AllRuns));
            _ultraComboFireStartRelaysOn.Items.Add(ConfigData.EnumFireStartRelayOnType.InjOnly, GetFireStartRelayOnType(ConfigData.EnumFireStartRelayOnType.InjOnly));

            // Selecting by Value matches the stored enum against the items' data values; a
            // resulting ValueChanged marks the form dirty.
            _ultraComboFireStartRelaysOn.Value = _data.FireStartRelayOnType;
        }

        /// <summary>
        /// System P Max コンボボックスの初期化
        /// </summary>
        private void SetComboSystemPMax()
        {
            // Same pattern as the fire-start combo: the three modes are added in a fixed order
            // with localized texts.
            _ultraComboSystemPMax.Items.Clear();
            _ultraComboSystemPMax.Items.Add(ConfigData.EnumSystemPMaxModeType.Off, GetSystemPMaxMode(ConfigData.EnumSystemPMaxModeType.Off));
            _ultraComboSystemPMax.Items.Add(ConfigData.EnumSystemPMaxModeType.AUTO, GetSystemPMaxMode(ConfigData.EnumSystemPMaxModeType.AUTO));
            _ultraComboSystemPMax.Items.Add(ConfigData.EnumSystemPMaxModeType.MANUAL, GetSystemPMaxMode(ConfigData.EnumSystemPMaxModeType.MANUAL));

            // When this changes the displayed text, TextChanged runs UpdateSystemPMax, which shows
            // or hides and locks the PMax editor for the loaded mode.
            _ultraComboSystemPMax.Value = _data.SystemPMaxModeType;
        }

        /// <summary>
        /// Relays コンボボックスの初期化
        /// </summary>
        private void SetComboRelays()
        {
            // All four combos get the same four choices, and each is then set to its own stored
            // relay type.
            SetEachComboRelays(_ultraComboRelaysEvent1);
            SetEachComboRelays(_ultraComboRelaysEvent2);
            SetEachComboRelays(_ultraComboRelaysEvent3);
            SetEachComboRelays(_ultraComboRelaysEvent4);

            _ultraComboRelaysEvent1.Value = _data.Relay1Type;
            _ultraComboRelaysEvent2.Value = _data.Relay2Type;
            _ultraComboRelaysEvent3.Value = _data.Relay3Type;
            _ultraComboRelaysEvent4.Value = _data.Relay4Type;

            // Relays 1 and 2 are shown for every model type; only 3 and 4 depend on the model.
            _ultraComboRelaysEvent1.Visible = true;

            _ultraComboRelaysEvent2.Visible = true;
            int heightGroupRelays;
            switch (_data.Model)
            {
                case EnumSysconType.CBM20A:
                    _ultraComboRelaysEvent3.Visible = true;  // F015
                    _ultraComboRelaysEvent4.Visible = true;  // F015
                    // The group height is the bottom edge of the last visible combo plus 9. For
                    // example, Top 60 and Height 21 give 60 + 21 + 9 = 90.
                    heightGroupRelays = _ultraComboRelaysEvent4.Top + _ultraComboRelaysEvent4.Height + 9;
                    break;

                case EnumSysconType.CBM20Alite:
                    _ultraComboRelaysEvent3.Visible = false; // F006
                    _ultraComboRelaysEvent4.Visible = false; // F006
                    // The lite model ends the frame at relay 2's combo, since relays 3 and 4 are
                    // hidden.
                    heightGroupRelays = _ultraComboRelaysEvent2.Top + _ultraComboRelaysEvent2.Height + 9;
                    break;

                // Any other model type is laid out like the full model, with all four relays
                // shown.
                default:
                    _ultraComboRelaysEvent3.Visible = true;  // F014
                    _ultraComboRelaysEvent4.Visible = true;  // F014
                    heightGroupRelays = _ultraComboRelaysEvent4.Top + _ultraComboRelaysEvent4.Height + 9;
                    break;
            }

            // インストルメント機種で３，４可変
            _ultraLabelRelays3.Visible = _ultraComboRelaysEvent3.Visible;
            // Labels 3 and 4 follow their combos, so a hidden relay leaves no orphan caption.
            _ultraLabelRelays4.Visible = _ultraComboRelaysEvent4.Visible;

            // グループの枠を伸ばす
            this._ultraPanelGroupRelays.Height = heightGroupRelays;
        }

        /// <summary>
        /// 個々のRelayコンボボックスの初期化
        /// </summary>
        /// <param name="ultraComboRelays">コンボボックスのコントロール</param>
        private void SetEachComboRelays(UltraComboEditor ultraComboRelays)
        {
            // The items are cleared and re-added in Start, Stop, Error, Event order on every
            // UpdateUI.
            ultraComboRelays.Items.Clear();
            ultraComboRelays.Items.Add(ConfigData.EnumRelaysType.Start, GetRelaysType(ConfigData.EnumRelaysType.Start));
            ultraComboRelays.Items.Add(ConfigData.EnumRelaysType.Stop, GetRelaysType(ConfigData.EnumRelaysType.Stop));
            ultraComboRelays.Items.Add(ConfigData.EnumRelaysType.Error, GetRelaysType(ConfigData.EnumRelaysType.Error));
            ultraComboRelays.Items.Add(ConfigData.EnumRelaysType.Event, GetRelaysType(ConfigData.EnumRelaysType.Event));
        }

        /// <summary>
        /// System P Max のPModeに応じた表示変更
        /// </summary>
        private void UpdateSystemPMax()
        {
            // 計算モードが切り替わる前に手動入力値を保存
            ConfigData.EnumSystemPMaxModeType newSystemPMaxModeType = (ConfigData.EnumSystemPMaxModeType)
                                                                     this.
                                                                         _ultraComboSystemPMax.SelectedItem.DataValue;

            // When leaving manual mode, the typed value is saved before the editor is overwritten
            // for the new mode. The cast follows NumericType because Value holds a boxed decimal,
            // double or int.
            if (_currentPMaxMode == ConfigData.EnumSystemPMaxModeType.MANUAL)
            {
                try
                {
                    switch (_ultraNumericPMax.NumericType)
                    {
                        case NumericType.Decimal:
                            _currentManualPMax = (double)(decimal)_ultraNumericPMax.Value;
                            break;

                        case NumericType.Double:
                            _currentManualPMax = (double)_ultraNumericPMax.Value;
                            break;

                        case NumericType.Integer:
                            _currentManualPMax = (double)(int)_ultraNumericPMax.Value;
                            break;
                    }
                }
                catch (Exception)
                {
                    //最悪の場合元の入力データが失われるが、ユーザに通知できない
                }
            }

            switch (newSystemPMaxModeType)
            {
                case ConfigData.EnumSystemPMaxModeType.Off:
                    // Off hides the editor and its unit label; the value left in the editor is not
                    // saved because GetConfigData reads it only in manual mode.
                    _ultraNumericPMax.Visible = false;
                    _ultraLabelUnit.Visible = false;

                    if (!_ultraNumericPMax.ReadOnly)
                    {
                        GetNumericValue();
                    }
                    break;

                case ConfigData.EnumSystemPMaxModeType.AUTO:
                    if (!_ultraNumericPMax.ReadOnly)
                    {
                        GetNumericValue();
                    }

                    // Auto選択時は手動選択時と異なる値を表示するため Read Only にします
                    _ultraNumericPMax.Visible = true;
                    // AUTO shows the calculated value locked and without a border, even when the
                    // form is editable, so the user cannot mistake it for input.
                    _ultraNumericPMax.ReadOnly = true;
                    _ultraNumericPMax.BorderStyle = UIElementBorderStyle.None;

                    // 表示単位は可変、計算単位は固定
                    double convPressureAuto = UnitConverter.ConvertPressureUnit(_data.SystemPMaxAutoValue,
                                                                                _data.PressureUnitType,
                                                                                _recentPressureUnit, true);
                    CalvetixNumericEditor.MathRound(ref convPressureAuto, 0);

                    _ultraNumericPMax.Value = convPressureAuto;
                    _ultraLabelUnit.Visible = true;
                    break;
                case ConfigData.EnumSystemPMaxModeType.MANUAL:
                    _ultraNumericPMax.Visible = true;

                    // In manual mode the editor is editable unless the whole form is read-only.
                    if (!_isReadOnly)
                    {
                        _ultraNumericPMax.ReadOnly = false;
                    }
                    else
                    {
                        _ultraNumericPMax.ReadOnly = _isReadOnly;
                    }

                    _ultraNumericPMax.BorderStyle = UIElementBorderStyle.Default;
                    // Restores the manual value saved when manual mode was last left, or the one
                    // seeded by UpdateUI.
                    _ultraNumericPMax.Value = _currentManualPMax;
                    _ultraLabelUnit.Visible = true;
                    break;
            }

            // Re-runs the range check for the new mode; in AUTO this clears any error shown
            // earlier.
            Numeric_Leave(_ultraNumericPMax, new EventArgs());

            // Remembered so the next switch knows whether the editor holds a manual value worth
            // saving.
            _currentPMaxMode = newSystemPMaxModeType;
        }

        /// <summary>
        /// 数値エディタのコントロールの値を取得する
        /// </summary>
        /// <returns>数値入力部の値（取得に失敗した場合は0.0）</returns>
        private double GetNumericValue()
        {
            // A null value, or a boxed type that does not match the cast, lands in the catch
            // blocks and yields 0.0. For example, an editor of decimal type fails the int unboxing
            // and reads as 0.0.
            double value = 0.0;
            try
            {
                if (_ultraNumericPMax.NumericType == NumericType.Double)
                {
                    // Double editors unbox directly; every other numeric type is unboxed as int
                    // and widened to double.
                    value = (double)_ultraNumericPMax.Value;
                }
                else
                {
                    value = (int)_ultraNumericPMax.Value;
                }
            }
            catch (InvalidCastException)
            {
                value = 0.0;
            }
            catch (NullReferenceException)
            {
                // An empty editor (null value) reads as 0.0 as well.
                value = 0.0;
            }

            return value;
        }
        /// <summary>
        /// 単位切替前の値を単位切替後の値に変換する
        /// </summary>
        /// <param name="currentUnit">変換後の単位</param>
        /// <param name="initialize">保存データから値を取得する場合はtrue</param>
        private void UpdatePressureUnit(EnumPressureUnitType currentUnit, bool initialize = false)
        {
            // With initialize set, the value comes from _data: the auto value in AUTO, the stored
            // value otherwise. Without it, the editor's current value, in _recentPressureUnit, is
            // the source.
            double numericValue = 0.0;
            if (initialize)
            {
                if (_data.SystemPMaxModeType == ConfigData.EnumSystemPMaxModeType.AUTO)
                {
                    numericValue = _data.SystemPMaxAutoValue;
                }
                else
                {
                    numericValue = _data.SystemPMaxValue;
                }
            }
            else
            {
                numericValue = GetNumericValue();
            }

            // Converts from the unit in use before this call to the new one; when initializing,
            // both are the same unit.
            double convPressure = UnitConverter.ConvertPressureUnit(numericValue, _recentPressureUnit, currentUnit);

            int convPressureInt = 0;
            switch (currentUnit)
            {
                case EnumPressureUnitType.Unit_MPa:
                    // MPa is edited as a double. The mask is emptied while the type and value
                    // change and set to nnn.n afterwards.
                    _ultraNumericPMax.MaskInput = string.Empty;
                    _ultraNumericPMax.NumericType = NumericType.Double;

                    // The editor value is replaced only when MathRound reports success; otherwise
                    // the earlier value stays.
                    if (CalvetixNumericEditor.MathRound(ref convPressure, 1))
                    {
                        _ultraNumericPMax.Value = convPressure;
                    }

                    _ultraNumericPMax.MaskInput = "nnn.n";
                    break;

                case EnumPressureUnitType.Unit_bar:
                case EnumPressureUnitType.Unit_kgf:
                case EnumPressureUnitType.Unit_psi:
                    _ultraNumericPMax.MaskInput = string.Empty;
                    // bar, kgf/cm2 and psi are entered as whole numbers, with no mask.
                    _ultraNumericPMax.NumericType = NumericType.Integer;

                    // Here MathRound yields an int, and the editor is updated only when it reports
                    // success.
                    if (CalvetixNumericEditor.MathRound(convPressure, out convPressureInt))
                    {
                        _ultraNumericPMax.Value = convPressureInt;
                    }

                    break;
            }

            // Later conversions, validation and ValidateConfigSettings read values in this unit.
            _recentPressureUnit = currentUnit;
            _ultraLabelUnit.Text = GetPressureUnitType(currentUnit);
            // Lets the user empty the editor; GetNumericValue then reads the empty value as 0.0.
            this._ultraNumericPMax.Nullable = true;

            // Rechecks the range in the new unit so the error text shows limits in the right unit.
            Numeric_Leave(_ultraNumericPMax, new EventArgs());
        }

        /// <summary>
        /// fire start relays onタイプ列挙型ベースでのテキストを取得します。
        /// </summary>
        /// <param name="fireStartRelayOnType">Fire Start Relays On</param>
        /// <returns>テキスト</returns>
        private string GetFireStartRelayOnType(ConfigData.EnumFireStartRelayOnType fireStartRelayOnType)
        {
            // An enum value without a case gives an empty display text; the same holds for the
            // PMax mode and relay helpers below.
            string fireStartRelayOnText = string.Empty;
            switch (fireStartRelayOnType)
            {
                case ConfigData.EnumFireStartRelayOnType.Disable:
                    fireStartRelayOnText = Properties.Resources.FireStartRelayOnType_Disable;
                    break;

                case ConfigData.EnumFireStartRelayOnType.AllRuns:
                    fireStartRelayOnText = Properties.Resources.FireStartRelayOnType_AllRuns;
                    break;

                case ConfigData.EnumFireStartRelayOnType.InjOnly:
                    fireStartRelayOnText = Properties.Resources.FireStartRelayOnType_InjOnly;
                    break;

            }

            return fireStartRelayOnText;
        }

        /// <summary>
        /// 圧力単位列挙型ベースでのテキストを取得します。
        /// </summary>
        /// <param name="pressureUnitType">圧力単位</param>
        /// <returns>テキスト</returns>
        private string GetPressureUnitType(EnumPressureUnitType pressureUnitType)
        {
            // Uses the shared converter's unit text, the same text used for conversions elsewhere.
            return UnitConverter.GetPressureUnitType(pressureUnitType);
        }


        /// <summary>
        /// System P Max mode 列挙型ベースでのテキストを取得します。
        /// </summary>
        /// <param name="systemPMaxModeType">System P Max mode</param>
        /// <returns>テキスト</returns>
        private string GetSystemPMaxMode(ConfigData.EnumSystemPMaxModeType systemPMaxModeType)
        {
            string systemPMaxModeText = string.Empty;
            switch (systemPMaxModeType)
            {
                case ConfigData.EnumSystemPMaxModeType.Off:
                    systemPMaxModeText = Properties.Resources.SystemPMaxModeType_Off;
                    break;

                case ConfigData.EnumSystemPMaxModeType.AUTO:
                    systemPMaxModeText = Properties.Resources.SystemPMaxModeType_Auto;
                    break;

                case ConfigData.EnumSystemPMaxModeType.MANUAL:
                    systemPMaxModeText = Properties.Resources.SystemPMaxModeType_Manual;
                    break;
            }

            return systemPMaxModeText;
        }

        /// <summary>
        /// Relays列挙型ベースでのテキストを取得します。
        /// </summary>
        /// <param name="relaysType">Relays</param>
        /// <returns>テキスト</returns>
        private string GetRelaysType(ConfigData.EnumRelaysType relaysType)
        {
            string relayText = string.Empty;
            switch (relaysType)
            {
                case ConfigData.EnumRelaysType.Start:
                    relayText = Properties.Resources.RelaysType_Start;
                    break;

                case ConfigData.EnumRelaysType.Stop:
                    relayText = Properties.Resources.RelaysType_Stop;
                    break;

                case ConfigData.EnumRelaysType.Error:
                    relayText = Properties.Resources.RelaysType_Error;
                    break;

                case ConfigData.EnumRelaysType.Event:
                    relayText = Properties.Resources.RelaysType_Event;
                    break;
            }

            return relayText;
        }

        #endregion

        #region オーバーライド

        /// <summary>
        /// ヘルプ画面を表示します
        /// </summary>
        /// <param name="parent">呼び出し元のフォーム</param>
        /// <returns>呼び出し結果</returns>
        protected override bool ShowHelp(Control parent)
        {
            // Without device configuration the base class help is shown; otherwise the
            // system-controller configuration topic opens. The parent argument is not used,
            // because both calls pass this control.
            if (!_data.HasDeviceConfig)
            {
                return base.ShowHelp(this);
            }

            return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Config_Modules_SystemController);

        }
        #endregion

        /// <summary>
        /// コンジットに対してログエントリを通知する時に呼び出す通知
        /// </summary>
        /// <param name="localizedMessage">ローカライズされたメッセージ</param>
        /// <param name="enMessage">英語のメッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text is always written to the driver log, even when nobody listens to
            // LogEntry.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            if (LogEntry == null)
            {
                return;
            }

            LogEntry(localizedMessage, enMessage);
        }
        #region テキストチェンジイベント

        /// <summary>
        /// NewCheckState を検出して書き戻す
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">ValidateCheckStateEventArgsのイベント</param>
        private void _ultraCheck_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // While read-only, the proposed check state is replaced with the current one, so a
            // click leaves the box unchanged.
            if (_isReadOnly)
            {
                UltraCheckEditor sen = sender as UltraCheckEditor;

                if (sen != null)
                {
                    e.NewCheckState = sen.CheckState;
                }
            }
        }

        /// <summary>
        /// Shut downのチェックボックスが変更された時に呼ばれます
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">のイベント</param>
        private void _ultraCheckSystemProtection_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes are wired to this handler, so either change marks the form dirty.
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// System P maxが変更された時に呼ばれます
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">のイベント</param>
        private void _ultraComboSystemPMax_TextChanged(object sender, EventArgs e)
        {
            // Also runs when UpdateUI selects the loaded mode, so the editor layout follows the
            // combo in both paths.
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
            UpdateSystemPMax();
        }

        /// <summary>
        /// 圧力単位が変更された時に呼ばれます
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">のイベント</param>
        private void _ultraComboPressureUnit_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fire Start Relays OnのコンボボックスのValueが変更された時に呼ばれます
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">のイベント</param>
        private void _ultraComboFireStartRelaysOn_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// Relayのコンボボックスが変更された時に呼ばれます
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">のイベント</param>
        private void _ultraComboRelaysEvent_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// テキストが変更された時に呼ばれます
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">のイベント</param>
        private void Text_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// P maxの入力エディタからフォーカスが外れた時に呼ばれます
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">のイベント</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Nothing is validated while the PMax combo has no selection, for example before the
            // first UpdateUI.
            if (_ultraComboSystemPMax.SelectedItem == null)
            {
                return;
            }

            // The AUTO shortcut applies only when the PMax editor itself is the sender; in that
            // mode the value is calculated, so any error is cleared.
            if (sender == _ultraNumericPMax)
            {
                ConfigData.EnumSystemPMaxModeType selectSystemPMaxModeType
                    = (ConfigData.EnumSystemPMaxModeType)this._ultraComboSystemPMax.SelectedItem.DataValue;
                if (selectSystemPMaxModeType == ConfigData.EnumSystemPMaxModeType.AUTO)
                {
                    _errorProvider.SetError(_ultraNumericPMax, "");
                    return;
                }
            }

            // Limits are requested in the displayed unit, so the error message matches what the
            // user typed.
            double currentMin = 0;
            double currentMax = 0;
            int currentLength = 0;
            double currentAutoValue = 0;

            double numeric = GetNumericValue();
            bool isValid = _data.ValidateSystemPMax(numeric, _recentPressureUnit);
            _data.GetSystemPMax_MinMax(_recentPressureUnit, out currentMin, out currentMax, out currentLength,
                                       out currentAutoValue);
            // The message shows the minimum, the maximum and the step 10^-length. For example, a
            // length of 1 gives a step of 0.1, and a length of 0 gives 1.
            if (isValid)
            {
                _errorProvider.SetError(_ultraNumericPMax, string.Empty);
            }
            else
            {
                //現在の単位に応じて下限値
                _errorProvider.SetError(_ultraNumericPMax,
                                        string.Format(
                                            Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources.
                                                ErrorMessage_InvalidRange,
                                            currentMin,
                                            currentMax,
                                            Math.Pow(10, -1 * currentLength)
                                                ));
            }
        }

        /// <summary>
        /// ヘルプ要求のイベントです
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="hlpevent">イベント引数</param>
        private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = sender as Control;
            // Handled takes the result of ShowHelp, so a help request that shows nothing is
            // reported as not handled.
            hlpevent.Handled = this.ShowHelp(control);
        }

        #endregion
    }
}
