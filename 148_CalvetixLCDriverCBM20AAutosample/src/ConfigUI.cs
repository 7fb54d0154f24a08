/*
 * Holds one autosampler configuration in a ConfigData object and moves it between an XML string,
 * the on-screen controls and back. SetConfigSettings parses the XML into _data and then UpdateUI
 * fills the controls, choosing which panels to show by sampler model. GetConfigSettings first
 * validates, then copies control values into _data through GetConfigData and serializes it.
 * Control change handlers all go through UserControlUI_DirtyEvent, which sets _isDirty and raises
 * DirtyEvent, and IsDirty also compares the controls with _data. The needle stroke and system
 * check dialogs edit parts of _data, and their results are kept only when the dialog returns OK.
 */
#region using
using System;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;

#endregion

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    ///   AutoSamplerの設定UI
    /// </summary>
    public class ConfigUI : ConfigBaseUI, IUCUIConfigModifyState, IUCUIConfigBase, IUCUIConfigBaseEvents, IUCUIConfigModifyStateEvents, IUCIFBase
    {
        #region フィールド
        /// <summary>読み取り専用属性</summary>
        bool _isReadOnly = false;

        /// <summary>Dirty属性</summary>
        bool _isDirty = false;

        /// <summary>設定データ</summary>
        private ConfigData _data = new ConfigData();
        #endregion


        #region 初期化関連メソッド
        /// <summary>
        /// ConfigUIのコンストラクタ
        /// </summary>
        public ConfigUI()
        {
            // The rack order combo is created inside InitializeComponent, so it must run before
            // CreateRackOrderCombo fills the combo.
            InitializeComponent();
            CreateRackOrderCombo();
            base.AdjustSize();
        }

        /// <summary>
        /// For a system type (OEM key) of its own, as the other modules' configuration forms take.
        /// </summary>
        public ConfigUI(string systemType)
            : this()
        {
            // The parameterless constructor runs first, so every control and the rack order combo
            // already exist when the system type is stored.
            _systemType = systemType;
        }

        /// <summary>
        /// Null when the parameterless constructor is used.
        /// </summary>
        private string _systemType;

        /// <summary>
        /// Items are cleared and re-added, so calling this again does not duplicate the entries.
        /// Column-major is the default until data is loaded.
        /// </summary>
        private void CreateRackOrderCombo()
        {
            _ultraComboRackOrder.Items.Clear();
            // Each item pairs an EnumRackOder value with its localized text. GetConfigData later
            // casts the selected value back to int.
            _ultraComboRackOrder.Items.Add(EnumRackOder.ColumnMajor, Properties.Resources.RackOrder_ColumnMajor);
            _ultraComboRackOrder.Items.Add(EnumRackOder.RowMajor, Properties.Resources.RackOrder_RowMajor);
            _ultraComboRackOrder.Value = EnumRackOder.ColumnMajor; 
        }

        /// <summary>
        /// 機器の設定情報をXML文字列から設定する
        /// </summary>
        /// <param name="xmlConfigSettings">機器の設定情報</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The string is encoded as UTF-16 to match the Unicode bytes the reader is given.
            // Serialize writes to a StringWriter, which also produces a UTF-16 declaration, so a
            // round trip stays consistent.
            MemoryStream stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings));

            // GetConfigSettings uses the same ConfigData.Serializer, so reading and writing share
            // one mapping.
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                // DTD processing is prohibited and external resolution is turned off, so the
                // settings XML cannot pull in outside entities or documents.
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    // _data is replaced only after Deserialize returns. If parsing throws, the
                    // previous configuration stays in place.
                    _data = (ConfigData)serializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException ex)
            {
                // The same text is used for the localized and English messages. It is logged at
                // Warn level and also raised to any LogEntry subscribers.
                NotifyLogEntry("error configuration XML", "error configuration XML");
                // Only InvalidOperationException is caught, which is how XmlSerializer reports
                // malformed or mismatched XML. The original exception is wrapped, and any other
                // exception type passes out unchanged.
                throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
            }

            // UpdateUI runs only after a successful parse, so the screen never shows a partly read
            // configuration.
            UpdateUI();
        }

        /// <summary>
        /// 機器の設定情報をXML文字列で取得する
        /// </summary>
        /// <param name="xmlConfigSettings">機器の設定情報</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // The configuration is rejected before any screen values are copied into _data, so a
            // failed call leaves _data unchanged.
            if (!ValidateConfigSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed"
                    , true);
            }

            // Runs only after validation has passed. It overwrites the fields of _data with what
            // the controls currently hold.
            GetConfigData();

            XmlSerializer serializer = ConfigData.Serializer;
            // All of _data is written, not just the fields on this screen. This includes the
            // needle stroke tables and the system check configuration that the dialogs edited.
            StringWriter wtr = new StringWriter();
            serializer.Serialize(wtr, _data);

            xmlConfigSettings = wtr.ToString();

        }
        #endregion

        #region IUCUIConfigBase メンバ
        /// <summary>
        /// 機器の通信情報を設定する
        /// </summary>
        /// <param name="connectionInfo">機器通信情報</param>
        /// <remarks>
        /// 設定画面表示前にフレームワークから呼ばれる
        /// </remarks>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
        }

        /// <summary>
        /// 機器通信情報を取得する
        /// </summary>
        /// <param name="connectionInfo">機器通信情報</param>
        /// <remarks>
        /// 設定画面表示後にフレームワークから呼ばれる
        /// </remarks>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // The out value stays null unless both _data and its ConnectionInfo exist.
            connectionInfo = null;
            if (_data != null && _data.ConnectionInfo != null)
            {
                // A new UCConnectionInfo is filled field by field, so the caller receives its own
                // object rather than the one stored in _data.
                var info = new UCConnectionInfo();
                info.Address = _data.ConnectionInfo.Address;
                info.Details = _data.ConnectionInfo.Details;
                info.SharedPort = _data.ConnectionInfo.SharedPort;
                info.SubAddress = _data.ConnectionInfo.SubAddress;
                info.Type = _data.ConnectionInfo.Type;
                connectionInfo = info;
            }
        }

        /// <summary>
        /// ヘルプを表示する関数。
        /// </summary>
        public void ShowHelp()
        {
            // Calls the protected override, which always shows help for this control.
            ShowHelp(this);
        }

        /// <summary>
        /// 機器の設定情報の整合性を確認する
        /// </summary>
        /// <returns>設定情報が正しい場合TRUE</returns>
        public bool ValidateConfigSettings()
        {
            // Validity depends only on whether device configuration is present; no field values
            // are range-checked. When it is false, GetConfigSettings throws instead of
            // serializing.
            return _data.HasDeviceConfig;
        }


        #region IUCUIConfigBaseEvents メンバ

        /// <summary>Driverへの要求を発行するイベント</summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>機器ログを発行するイベント</summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// Driverの要求発行イベントを発生させる
        /// </summary>
        /// <param name="identifiers">機器識別子リスト</param>
        /// <param name="driverRequestList">Driverリクエストリスト</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                // The request array is passed by ref, as the delegate signature requires.
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        #endregion

        #endregion

        #region IUCUIConfigModifyState メンバ

        /// <summary>
        /// データがDirtyかをチェックするメソッド。
        /// すでにイベントハンドラで
        /// Dirtyになっていても再度チェックを行う。
        /// </summary>
        /// <returns>データが編集されている場合はtrue。
        /// そうでない場合はfalse。</returns>
        public bool IsDirty()
        {
            // すでにイベントハンドラでDirtyになっていても
            // 再度チェックを行う。
            if (_isDirty) return true;

            // This re-checks the controls against _data even when no change event fired. So a user
            // who edits a value and then restores it reads as not dirty, unless an event had
            // already set _isDirty.
            if (_ultraTextUnitID.Text != _data.UnitID)
            {
                // The comparison is exact and case-sensitive, so trailing spaces count as a
                // change.
                return true;
            }

            //ラックチェンジャー
            if (_ultraCheckRackChanger.Checked != _data.UseRackChanger) return true;
            // The rack unit ID only counts while the rack changer is checked, because UpdateUI
            // blanks that field when the rack changer is unused.
            if (_ultraCheckRackChanger.Checked && _ultraTextRackUnitID.Text != _data.RackChanger.UnitID)
            {
                return true;
            }

            //同期注入
            int index = (_data.SynchronizeInjectionWithExternalInput == true) ? 1 : 0;
            // Uses the same mapping as UpdateUI: index 0 means not synchronized, and index 1 means
            // synchronized with external input.
            if (_ultraOptionSetInjectionTrigger.CheckedIndex != index) return true;

            //リンスポンプオプション
            if ((_data.Model == Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC ||
                 _data.Model == Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC) &&
                _ultraCheckRinsePumpOption.Checked != _data.RinsePumpOption) return true;
            
            // Rack order, serial numbers, needle stroke tables and system check settings are not
            // compared here. They count as changes only through _isDirty.
            return false;
        }

        /// <summary>
        /// UIを読み取り専用で表示するかどうかを指定する
        /// </summary>
        /// <param name="readOnly">true：読み取り専用、false：全機能表示</param>
        /// <remarks>
        /// 画面表示前にフレームワークから呼ばれる
        /// </remarks>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The flag is stored before ChangeUIState reads it.
            _isReadOnly = readOnly;
            // ChangeUIState also reads _data.DemoMode and the rack changer checkbox, so the result
            // depends on what has been loaded at the time of this call.
            ChangeUIState();
        }

        #region IUCUIConfigModifyStateEvents メンバ
        /// <summary>Dirty発生イベント</summary>
        public event DirtyEventHandler DirtyEvent;

        #endregion


        #endregion

        #region 処理メソッド
        /// <summary>画面のデータを表示する。</summary>
        private void UpdateUI()
        {
            base.UpdateUI(_data.HasDeviceConfig);

            //機器情報
            _ultraTextModel.Text = _data.ModelName;
            _ultraTextSerialNumber.Text = _data.SerialNumber;
            // A serial number that is already known locks the field. GetConfigData reads it back
            // only while it is still editable, so a stored serial number cannot be changed here.
            _ultraTextSerialNumber.ReadOnly = !string.IsNullOrEmpty(_data.SerialNumber);
            _ultraTextRomVersion.Text = _data.ROMVersion;
            _ultraTextUnitID.Text = _data.UnitID;

            // For SIL30ACMP the rack changer controls are hidden and the rack order panel is shown
            // in their place.
            if (_data.Model == Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP)
            {
                _ultraPanelRinsePumpOption.Visible = false;
                // Forcing the checkbox off makes GetConfigData save RinsePumpOption as false for
                // this model.
                _ultraCheckRinsePumpOption.Checked = false;

                _ultraPanelInject.Visible = true;
                _ultraCheckRackChanger.Visible = false;
                _ultraTextRackSerialNumber.Visible = false;
                _ultraTextRackRomVersion.Visible = false;
                _ultraTextRackUnitID.Visible = false;
                _ultraComboRackOrder.Visible = true;
                _ultraLabelRackorder.Visible = true;
                _ultraButtonNeedleStroke.Visible = false;
                _ultraPanelRackOrder.Visible = true;
            }
            else if (_data.Model == Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20A)
            {
                _ultraPanelRinsePumpOption.Visible = false;
                _ultraCheckRinsePumpOption.Checked = false;

                _ultraPanelInject.Visible = true;
                // The rack changer controls are shown and filled only when the device reports an
                // installed rack changer.
                if (_data.Attribute_RackChangerInstalled) 
                {
                    _ultraCheckRackChanger.Checked = _data.UseRackChanger;
                    _ultraTextRackSerialNumber.Text = _data.RackChanger.SerialNumber;
                    _ultraTextRackRomVersion.Text = _data.RackChanger.RomVersion;
                      // The rack unit ID is shown only while the rack changer is in use. Otherwise
                      // the field is blanked, so IsDirty compares it only while the checkbox is
                      // checked.
                      if (_data.UseRackChanger) _ultraTextRackUnitID.Text = _data.RackChanger.UnitID;
                    else _ultraTextRackUnitID.Text = "";

                    // Enabled follows the checkbox that was just set from UseRackChanger. Later
                    // toggles are kept in step by the CheckedChanged handler.
                    _ultraTextRackSerialNumber.Enabled = _ultraCheckRackChanger.Checked;
                    _ultraTextRackRomVersion.Enabled = _ultraCheckRackChanger.Checked;
                    _ultraTextRackUnitID.Enabled = _ultraCheckRackChanger.Checked;
                }
                else
                {
                    // Unchecking here fires CheckedChanged and marks the screen dirty. The end of
                    // UpdateUI clears that flag again.
                    _ultraCheckRackChanger.Checked = false;
                    _ultraCheckRackChanger.Visible = false;
                    _ultraTextRackSerialNumber.Visible = false;
                    _ultraTextRackRomVersion.Visible = false;
                    _ultraTextRackUnitID.Visible = false;
                }

                // Only this branch shows the needle stroke button. The SIL30AC/SIL20AC branch
                // leaves the button's visibility as it already was.
                _ultraPanelRackOrder.Visible = false;
                _ultraButtonNeedleStroke.Visible = true;
            }
            else if (_data.Model == Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC ||
                     _data.Model == Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC)
            {
                // The rinse pump option is offered only for SIL30AC and SIL20AC, the same two
                // models IsDirty checks it for.
                _ultraPanelRinsePumpOption.Visible = true;
                _ultraCheckRinsePumpOption.Checked = _data.RinsePumpOption;

                // These models hide the injection type panel. The Direct and Loop panels below are
                // still set from the injection type.
                _ultraPanelInject.Visible = false;

                _ultraPanelRackOrder.Visible = false;

                if (_data.Attribute_RackChangerInstalled)
                {
                    _ultraCheckRackChanger.Checked = _data.UseRackChanger;
                    _ultraTextRackSerialNumber.Text = _data.RackChanger.SerialNumber;
                    _ultraTextRackRomVersion.Text = _data.RackChanger.RomVersion;
                      // Same rule as the SIL30 branch: the rack unit ID is shown only while
                      // UseRackChanger is set, and is blank otherwise.
                      if (_data.UseRackChanger) _ultraTextRackUnitID.Text = _data.RackChanger.UnitID;
                    else _ultraTextRackUnitID.Text = "";

                    _ultraTextRackSerialNumber.Enabled = _ultraCheckRackChanger.Checked;
                    _ultraTextRackRomVersion.Enabled = _ultraCheckRackChanger.Checked;
                    _ultraTextRackUnitID.Enabled = _ultraCheckRackChanger.Checked;
                }
                else
                {
                    _ultraCheckRackChanger.Checked = false;
                    _ultraCheckRackChanger.Visible = false;
                    _ultraTextRackSerialNumber.Visible = false;
                    _ultraTextRackRomVersion.Visible = false;
                    _ultraTextRackUnitID.Visible = false;
                }
            }

            // Runs for every model, so it assumes RackChanger is non-null even where the rack
            // changer is absent. A non-empty rack serial number locks the field, the same rule as
            // the unit serial number.
            _ultraTextRackSerialNumber.ReadOnly = !string.IsNullOrEmpty(_data.RackChanger.SerialNumber);

            //注入
            if (_data.SynchronizeInjectionWithExternalInput)
            {
                _ultraOptionSetInjectionTrigger.CheckedIndex = 1;
            }
            else
            {
                _ultraOptionSetInjectionTrigger.CheckedIndex = 0;
            }
            // The stored int is cast straight to the enum, so 0 selects ColumnMajor and 1 selects
            // RowMajor.
            _ultraComboRackOrder.Value = (EnumRackOder)_data.RackOrder;
            _ultraTextInjectionType.Text = GetInjectionTypeText(_data.InjectionType);
            // The three volumes use different formats. The maximum volume uses its default
            // ToString, the needle loop volume uses "{0}", and the valve loop volume always shows
            // one decimal place, so 5 becomes "5.0" and 2.25 becomes "2.3" under the current
            // culture.
            _ultraTextInjectionVolume.Text = _data.MaximumInjectionVolume.ToString();
            _ultraTextNeedleLoopVolume.Text = string.Format("{0}", _data.NeedleLoopVolume);
            _ultraTextSampleLoopVolume.Text = string.Format("{0:f1}", _data.ValveLoopVolume);
            // Direct and Loop are mutually exclusive. Any other injection type hides both panels,
            // and GetInjectionTypeText then shows an empty string.
            _ultraPanelDirect.Visible = (_data.InjectionType == ConfigData.EnumInjectionType.Direct);
            _ultraPanelLoop.Visible = (_data.InjectionType == ConfigData.EnumInjectionType.Loop);

            //コントロールの位置調整
            _ultraButtonNeedleStroke.Top = _tableLayoutPanel.Top + _tableLayoutPanel.Height;
            // The system check button sits one needle stroke button height plus its bottom margin
            // below the needle stroke button. For example, a table at top 10 with height 200 puts
            // the needle stroke button at 210, and with height 30 and margin 3 the system check
            // button lands at 243.
            _ultraButtonSystemCheck.Top =
                _ultraButtonNeedleStroke.Top +
                _ultraButtonNeedleStroke.Height +
                _ultraButtonNeedleStroke.Margin.Bottom;

            // UIサイズより小さくならないように最低サイズを更新
            this.MinimumSize = new Size(0, 0);
            //画面の高さは共通設定UIの高さ+システムチェックボタンの位置と高さ+下マージンの和。
            this.Height = _ultraPanelCommon.Height + 
                            _ultraButtonSystemCheck.Top +
                            _ultraButtonSystemCheck.Height + 
                            _ultraButtonSystemCheck.Margin.Bottom;

            // The result is then fixed as the new minimum size.
            this.MinimumSize = new Size(this.Width, this.Height);


            // ここはDirty属性を直接操作する。
            // データをセットしたあとだから、Dirtyになることは
            // 絶対ないので。
            ValidateConfigSettings();
            // Setting the controls above fires ValueChanged and CheckedChanged, which raise the
            // dirty flag. Clearing it last makes a freshly loaded configuration read as unchanged;
            // moving this line earlier would leave every load marked dirty.
            _isDirty = false;
        } // UpdateUI

        /// <summary>画面からデータを取得する。</summary>
        private void GetConfigData()
        {
            //機器情報:OLD機器の場合はロックされているので取得しない
            if (_ultraTextSerialNumber.ReadOnly == false)
            {
                // The text is written back only while the field is editable, which UpdateUI allows
                // only when no serial number was stored.
                _data.SerialNumber = _ultraTextSerialNumber.Text;
            }
            // The unit ID is copied for every model, even when the user left it unchanged.
            _data.UnitID = _ultraTextUnitID.Text;

            // Premier 以外の場合はラックチェンジャーの設定を取得し、Premier の場合はラック順序を取得する
            if (_data.Model != Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AXR)
            {
                // Applies to every model except SIL20AXR, including SIL30ACMP, whose rack changer
                // checkbox UpdateUI hides and leaves in its loaded state.
                _data.UseRackChanger = _ultraCheckRackChanger.Checked;
                if (_data.UseRackChanger)
                {
                    // A rack serial number that is already stored is never overwritten from the
                    // screen. It is filled in only while it is empty.
                    if (string.IsNullOrEmpty(_data.RackChanger.SerialNumber))
                    {
                        _data.RackChanger.SerialNumber = this._ultraTextRackSerialNumber.Text;
                    }
                    // When the rack changer is not used, the stored rack UnitID is left as it was
                    // rather than taken from the blanked field.
                    _data.RackChanger.UnitID = this._ultraTextRackUnitID.Text;
                }
            }
            else
            {
                // This cast assumes the combo holds an EnumRackOder value. The value is stored as
                // an int, so ColumnMajor is saved as 0 and RowMajor as 1.
                _data.RackOrder = (int)this._ultraComboRackOrder.Value;
            }

            //注入：
            if (_ultraOptionSetInjectionTrigger.CheckedIndex == 1)
            {
                // The reverse of UpdateUI's mapping: index 1 means synchronized with external
                // input, and any other index means not synchronized.
                _data.SynchronizeInjectionWithExternalInput = true;
            }
            else
            {
                _data.SynchronizeInjectionWithExternalInput = false;
            }
            // This is read for every model. For models where UpdateUI hides the rinse pump panel,
            // the checkbox was forced unchecked, so false is saved.
            _data.RinsePumpOption = _ultraCheckRinsePumpOption.Checked;
        } // GetConfigData


        /// <summary>UIの状態を変更する。</summary>
        private void ChangeUIState()
        {
            // The unit ID follows the read-only mode directly, with no dependence on the loaded
            // data.
            _ultraTextUnitID.ReadOnly = _isReadOnly;

            // The rack order can be edited only in demo mode, or before any data exists. With real
            // device data it always stays read-only.
            if ((_data == null) || (_data.DemoMode == true))
            {
                // In demo mode, or before data exists, the combo follows the read-only mode like
                // the other editable fields.
                _ultraComboRackOrder.ReadOnly = _isReadOnly;
            }
            else
            {
                _ultraComboRackOrder.ReadOnly = true;
            }

            // Rack unit ID editability is updated only while the rack changer is checked. While it
            // is unchecked the field keeps its previous ReadOnly state.
            if (_ultraCheckRackChanger.Checked)
            {
                // Rack changer serial number and ROM version fields are not touched here; their
                // editability comes only from UpdateUI and the designer settings.
                _ultraTextRackUnitID.ReadOnly = _isReadOnly;
            }
            // Disabling the option set is what blocks changes to the injection trigger in
            // read-only mode.
            _ultraOptionSetInjectionTrigger.Enabled = !_isReadOnly;
            if (_isReadOnly)
            {
                // In read-only mode the option set is disabled but keeps normal text colour, so it
                // stays readable. An empty Color restores the default disabled colour.
                _ultraOptionSetInjectionTrigger.Appearance.ForeColorDisabled = SystemColors.ControlText;
            }
            else
            {
                _ultraOptionSetInjectionTrigger.Appearance.ForeColorDisabled = new Color();
            }
        } // ChangeUIState

        /// <summary>
        /// 注入方法の文字列を取得する。
        /// </summary>
        /// <param name="injectionType">注入方法</param>
        /// <returns>注入方法の文字列</returns>
        private string GetInjectionTypeText(ConfigData.EnumInjectionType injectionType)
        {
            // Stays empty for any injection type other than Direct or Loop.
            string displayString = string.Empty;

            switch (injectionType)
            {
                case ConfigData.EnumInjectionType.Direct:
                    displayString = Properties.Resources.InjectionType_Direct;
                    break;

                case ConfigData.EnumInjectionType.Loop:
                    displayString = Properties.Resources.InjectionType_Loop;
                    break;

                default:
                    break;
            }

            return displayString;

        } // GetInjectionTypeText

        /// <summary>
        /// ヘルプを表示する関数。
        /// このメソッドはビューから使用できる。
        /// </summary>
        /// <returns>ヘルプ機能をサポートするならtrue、そうでないならfalse。</returns>
        protected override bool ShowHelp(Control parent)
        {
            // Without device configuration, help falls back to the base implementation. Otherwise
            // the sampler configuration help page is shown.
            if (!_data.HasDeviceConfig)
            {
                // The parent argument is ignored in both paths; help is always shown for this
                // control.
                return base.ShowHelp(this);
            }
            // The help topic is fixed for the autosampler, whatever the model.
            UIHelpProcedure.EnumHelpID helpid = UIHelpProcedure.EnumHelpID.UC_Config_Modules_AutoSampler_AutoSampler;
            return UIHelpProcedure.ShowHelp(this, helpid);

        } // ShowHelp



        /// <summary>
        /// ログを出力します
        /// </summary>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The message is always written to the driver log, and raised to LogEntry subscribers
            // only when there are any.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);

            // Checking for null avoids raising the event when no subscriber is attached.
            if (LogEntry != null)
            {
                LogEntry(localizedMessage, enMessage);
            }
        }
        #endregion

        #region イベント
        private void UserControlUI_DirtyEvent()
        {
            // The flag is set before subscribers are notified, so a handler that calls IsDirty
            // already sees true.
            _isDirty = true;

            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }
        #endregion
        #region イベント関連処理
        #region アクションイベント

        /// <summary>
        /// [ニードルストローク設定]ボタンの押下時
        /// </summary>
        private void _ultraButtonNeedleStroke_Click(object sender, EventArgs e)
        {
            // A new dialog is built on each click, so it starts from the current contents of
            // _data.
            NeedleStrokeUI dlg = new NeedleStrokeUI();

            dlg.NeedleStrokeCommonUI.RackData = _data.NeedleStrokeTable;
            dlg.NeedleStrokeCommonUI.StackA = _data.StackA_NeedleStrokeTable;
            dlg.NeedleStrokeCommonUI.StackB = _data.StackB_NeedleStrokeTable;
            dlg.NeedleStrokeCommonUI.StackC = _data.StackC_NeedleStrokeTable;
            dlg.NeedleStrokeCommonUI.StackD = _data.StackD_NeedleStrokeTable;

            // In read-only mode the dialog is opened read-only as well, so the user can look at
            // the tables but not change them.
            dlg.SetReadOnlyMode(_isReadOnly);
            // The dialog receives the same table references as _data. They are assigned back only
            // on OK, and the dirty state follows the dialog's own IsDirty.
            if (_data.Attribute_RackChangerInstalled) dlg.NeedleStrokeCommonUI.HasRackChanger = true;
            else dlg.NeedleStrokeCommonUI.HasRackChanger = false;

            // The dialog is modal, so nothing below runs until it closes.
            DialogResult status = dlg.ShowDialog();

            if (status == DialogResult.OK)
            {
                // The dirty event is raised before the tables are assigned back, and only if the
                // dialog itself reports a change.
                if (dlg.IsDirty == true)
                {
                    UserControlUI_DirtyEvent();
                }

                // All five tables are copied back together, whether or not the dialog reported any
                // change.
                _data.NeedleStrokeTable = dlg.NeedleStrokeCommonUI.RackData;
                _data.StackA_NeedleStrokeTable = dlg.NeedleStrokeCommonUI.StackA;
                _data.StackB_NeedleStrokeTable = dlg.NeedleStrokeCommonUI.StackB;
                _data.StackC_NeedleStrokeTable = dlg.NeedleStrokeCommonUI.StackC;
                _data.StackD_NeedleStrokeTable = dlg.NeedleStrokeCommonUI.StackD;
            }
        }

        /// <summary>
        /// [システムチェック]ボタンの押下時
        /// </summary>
        private void _ultraButtonSystemCheck_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click and filled from the current SystemCheckConfig.
            SystemCheckUI dlg = new SystemCheckUI();
            // The sampler type is set on the stored check configuration before it is handed to the
            // dialog. The rinse option is taken from the live checkbox, so an unsaved change is
            // included.
            _data.SystemCheckConfig.SetSamplerType(_data.Model);
            bool rinsePumpOption = _ultraCheckRinsePumpOption.Checked;
            dlg.SetData(_data.SystemCheckConfig, _data.Model, rinsePumpOption);

           // The frame receives the read-only flag, so in read-only mode the system check settings
           // can be viewed but not changed.
           DialogResult st = SystemCheckFrameUI.ShowSystemCheckUI(dlg, Calvetix.LCDriver.CommonData.Resources.ComponentName.SAMPLER, _isReadOnly);
            if (st == DialogResult.OK)
            {
                // A dialog that returns OK without changes leaves the dirty state alone. Its data
                // is still assigned back below.
                if (dlg.IsDirty())
                {
                    UserControlUI_DirtyEvent();
                }
                // The result is kept only on OK. Cancel leaves SystemCheckConfig and the dirty
                // state untouched.
                _data.SystemCheckConfig = dlg.GetData();
            }
        }
        #endregion


        #region バインディングイベント
        /// <summary>
        /// Infragistics raises this handler before a check state change takes effect, which lets
        /// the handler replace the new state.
        /// </summary>
        private void _ultraCheckRackChanger_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // 読み取り専用モード時は更新しない
            if (_isReadOnly)
            {
                // Putting back the current state rejects the toggle while the control is
                // read-only, because the checkbox itself stays enabled.
                e.NewCheckState = _ultraCheckRackChanger.CheckState;
            }
        }

        /// <summary>
        /// This also fires when UpdateUI sets Checked in code, which is why UpdateUI clears
        /// _isDirty at its end.
        /// </summary>
        private void _ultraCheckRackChanger_CheckedChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();

            // The three rack fields are enabled or disabled together with the checkbox, matching
            // what UpdateUI sets on load.
            _ultraTextRackSerialNumber.Enabled = _ultraCheckRackChanger.Checked;
            _ultraTextRackRomVersion.Enabled = _ultraCheckRackChanger.Checked;
            _ultraTextRackUnitID.Enabled = _ultraCheckRackChanger.Checked;
        }

        /// <summary>
        /// Fires for both user clicks and the CheckedIndex assignments in UpdateUI.
        /// </summary>
        private void _ultraOptionSetInjectionTrigger_ValueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// Shared by the serial number, unit ID, rack unit ID, rack ROM version and rack serial
        /// number editors and by the rack order combo.
        /// </summary>
        private void TextEditor_ValueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }

        private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The sender may not be a Control, in which case ctrl is null. The override does not
            // use its parent argument, so the result is the same either way.
            Control ctrl = sender as Control;
            // Handled is set to whether help could be shown.
            hlpevent.Handled = ShowHelp(ctrl);
        }
        #endregion

        /// <summary>
        /// ラック順序の種類
        /// </summary>
        private enum EnumRackOder
        {
            /// <summary>
            /// These numeric values are what gets stored in RackOrder, so they must match the saved
            /// data.
            /// </summary>
            ColumnMajor = 0, 
            RowMajor = 1,
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The controls below are created in InitializeComponent. Their text, position and size
        /// come from the resource file through ApplyResources.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;
        /// <summary>
        /// Two handlers are wired to this checkbox. ValidateCheckState blocks toggles in read-only
        /// mode, and CheckedChanged keeps the rack fields enabled or disabled in step with it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckRackChanger;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRackUnitID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRackRomVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRackSerialNumber;
        /// <summary>
        /// Holds two items. Index 0 means not synchronized and index 1 means synchronized with
        /// external input, and the designer selects index 0 at start.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetInjectionTrigger;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextInjectionType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextInjectionVolume;
        private Infragistics.Win.Misc.UltraButton _ultraButtonNeedleStroke;
        private Infragistics.Win.Misc.UltraButton _ultraButtonSystemCheck;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRackOrder;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRackorder;
        /// <summary>
        /// Rows hold, in order, the rack order, rinse pump option, solenoid, inject, direct and
        /// loop panels. Hiding panels changes this table's height, which UpdateUI uses to place the
        /// buttons below it.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelDirect;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelLoop;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextNeedleLoopVolume;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSampleLoopVolume;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInject;
        /// <summary>
        /// No change handler is wired to this checkbox, so toggling it does not raise DirtyEvent.
        /// IsDirty detects the change only by comparing it with _data for SIL30AC and SIL20AC.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckRinsePumpOption;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinsePumpOption;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRackOrder;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The base class handles the rest of the
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelModel;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnitID;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraPanel _ultraPanelSolenoid;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionTrigger;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionType;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionVolume;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelNeedleLoopVolume;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel3;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSampleLoopVolume;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel4;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraOptionSetInjectionTrigger = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraCheckRackChanger = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraTextRackUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRackRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRackSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextInjectionType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextInjectionVolume = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonNeedleStroke = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonSystemCheck = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelRackorder = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboRackOrder = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelRackOrder = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelRinsePumpOption = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckRinsePumpOption = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelLoop = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextSampleLoopVolume = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextNeedleLoopVolume = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraPanelDirect = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelInject = new Infragistics.Win.Misc.UltraPanel();
            _ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelUnitID = new Infragistics.Win.Misc.UltraLabel();
            _ultraPanelSolenoid = new Infragistics.Win.Misc.UltraPanel();
            _ultraLabelInjectionTrigger = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelInjectionType = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelInjectionVolume = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelNeedleLoopVolume = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSampleLoopVolume = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            _ultraPanelSolenoid.ClientArea.SuspendLayout();
            _ultraPanelSolenoid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetInjectionTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRackChanger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRackUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRackRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRackSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextInjectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextInjectionVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRackOrder)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelRackOrder.ClientArea.SuspendLayout();
            this._ultraPanelRackOrder.SuspendLayout();
            this._ultraPanelRinsePumpOption.ClientArea.SuspendLayout();
            this._ultraPanelRinsePumpOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRinsePumpOption)).BeginInit();
            this._ultraPanelLoop.ClientArea.SuspendLayout();
            this._ultraPanelLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSampleLoopVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextNeedleLoopVolume)).BeginInit();
            this._ultraPanelDirect.ClientArea.SuspendLayout();
            this._ultraPanelDirect.SuspendLayout();
            this._ultraPanelInject.ClientArea.SuspendLayout();
            this._ultraPanelInject.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            this._ultraPanelCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRackUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRackRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRackSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraCheckRackChanger);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._tableLayoutPanel);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraButtonNeedleStroke);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraButtonSystemCheck);
            // 
            // _ultraPanelGeneral
            // 
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabelModel
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelModel.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelModel, "_ultraLabelModel");
            _ultraLabelModel.Name = "_ultraLabelModel";
            // 
            // _ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelSerialNumber.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelSerialNumber, "_ultraLabelSerialNumber");
            _ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
            // 
            // _ultraLabelRomVersion
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelRomVersion.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelRomVersion, "_ultraLabelRomVersion");
            _ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
            // 
            // _ultraLabelUnitID
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelUnitID.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelUnitID, "_ultraLabelUnitID");
            _ultraLabelUnitID.Name = "_ultraLabelUnitID";
            // 
            // _ultraPanelSolenoid.ClientArea
            // 
            _ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraOptionSetInjectionTrigger);
            _ultraPanelSolenoid.ClientArea.Controls.Add(_ultraLabelInjectionTrigger);
            // 
            // _ultraPanelSolenoid
            // 
            _ultraPanelSolenoid.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(_ultraPanelSolenoid, "_ultraPanelSolenoid");
            _ultraPanelSolenoid.Name = "_ultraPanelSolenoid";
            // 
            // _ultraOptionSetInjectionTrigger
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraOptionSetInjectionTrigger.Appearance = appearance12;
            this._ultraOptionSetInjectionTrigger.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetInjectionTrigger.CheckedIndex = 0;
            valueListItem3.DataValue = "デフォルト項目";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this._ultraOptionSetInjectionTrigger.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this._ultraOptionSetInjectionTrigger.ItemSpacingHorizontal = 15;
            this._ultraOptionSetInjectionTrigger.ItemSpacingVertical = 5;
            resources.ApplyResources(this._ultraOptionSetInjectionTrigger, "_ultraOptionSetInjectionTrigger");
            this._ultraOptionSetInjectionTrigger.Name = "_ultraOptionSetInjectionTrigger";
            this._ultraOptionSetInjectionTrigger.ValueChanged += new System.EventHandler(this._ultraOptionSetInjectionTrigger_ValueChanged);
            // 
            // _ultraLabelInjectionTrigger
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            _ultraLabelInjectionTrigger.Appearance = appearance13;
            resources.ApplyResources(_ultraLabelInjectionTrigger, "_ultraLabelInjectionTrigger");
            _ultraLabelInjectionTrigger.Name = "_ultraLabelInjectionTrigger";
            // 
            // _ultraLabelInjectionType
            // 
            resources.ApplyResources(appearance16, "appearance16");
            _ultraLabelInjectionType.Appearance = appearance16;
            resources.ApplyResources(_ultraLabelInjectionType, "_ultraLabelInjectionType");
            _ultraLabelInjectionType.Name = "_ultraLabelInjectionType";
            // 
            // _ultraLabelInjectionVolume
            // 
            resources.ApplyResources(appearance14, "appearance14");
            _ultraLabelInjectionVolume.Appearance = appearance14;
            resources.ApplyResources(_ultraLabelInjectionVolume, "_ultraLabelInjectionVolume");
            _ultraLabelInjectionVolume.Name = "_ultraLabelInjectionVolume";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(appearance15, "appearance15");
            ultraLabel1.Appearance = appearance15;
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            // 
            // _ultraLabelNeedleLoopVolume
            // 
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelNeedleLoopVolume.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelNeedleLoopVolume, "_ultraLabelNeedleLoopVolume");
            _ultraLabelNeedleLoopVolume.Name = "_ultraLabelNeedleLoopVolume";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(appearance11, "appearance11");
            ultraLabel3.Appearance = appearance11;
            resources.ApplyResources(ultraLabel3, "ultraLabel3");
            ultraLabel3.Name = "ultraLabel3";
            // 
            // _ultraLabelSampleLoopVolume
            // 
            resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelSampleLoopVolume.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelSampleLoopVolume, "_ultraLabelSampleLoopVolume");
            _ultraLabelSampleLoopVolume.Name = "_ultraLabelSampleLoopVolume";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(appearance9, "appearance9");
            ultraLabel4.Appearance = appearance9;
            resources.ApplyResources(ultraLabel4, "ultraLabel4");
            ultraLabel4.Name = "ultraLabel4";
            // 
            // _ultraTextModel
            // 
            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ReadOnly = true;
            this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this.TextEditor_ValueChanged);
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
            this._ultraTextUnitID.ValueChanged += new System.EventHandler(this.TextEditor_ValueChanged);
            // 
            // _ultraCheckRackChanger
            // 
            appearance5.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this._ultraCheckRackChanger.Appearance = appearance5;
            resources.ApplyResources(this._ultraCheckRackChanger, "_ultraCheckRackChanger");
            this._ultraCheckRackChanger.Name = "_ultraCheckRackChanger";
            this._ultraCheckRackChanger.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckRackChanger_ValidateCheckState);
            this._ultraCheckRackChanger.CheckedChanged += new System.EventHandler(this._ultraCheckRackChanger_CheckedChanged);
            // 
            // _ultraTextRackUnitID
            // 
            resources.ApplyResources(this._ultraTextRackUnitID, "_ultraTextRackUnitID");
            this._ultraTextRackUnitID.MaxLength = 15;
            this._ultraTextRackUnitID.Name = "_ultraTextRackUnitID";
            this._ultraTextRackUnitID.ValueChanged += new System.EventHandler(this.TextEditor_ValueChanged);
            // 
            // _ultraTextRackRomVersion
            // 
            resources.ApplyResources(this._ultraTextRackRomVersion, "_ultraTextRackRomVersion");
            this._ultraTextRackRomVersion.Name = "_ultraTextRackRomVersion";
            this._ultraTextRackRomVersion.ReadOnly = true;
            this._ultraTextRackRomVersion.ValueChanged += new System.EventHandler(this.TextEditor_ValueChanged);
            // 
            // _ultraTextRackSerialNumber
            // 
            resources.ApplyResources(this._ultraTextRackSerialNumber, "_ultraTextRackSerialNumber");
            this._ultraTextRackSerialNumber.MaxLength = 15;
            this._ultraTextRackSerialNumber.Name = "_ultraTextRackSerialNumber";
            this._ultraTextRackSerialNumber.ReadOnly = true;
            this._ultraTextRackSerialNumber.ValueChanged += new System.EventHandler(this.TextEditor_ValueChanged);
            // 
            // _ultraTextInjectionType
            // 
            resources.ApplyResources(this._ultraTextInjectionType, "_ultraTextInjectionType");
            this._ultraTextInjectionType.Name = "_ultraTextInjectionType";
            this._ultraTextInjectionType.ReadOnly = true;
            // 
            // _ultraTextInjectionVolume
            // 
            resources.ApplyResources(this._ultraTextInjectionVolume, "_ultraTextInjectionVolume");
            this._ultraTextInjectionVolume.Name = "_ultraTextInjectionVolume";
            this._ultraTextInjectionVolume.ReadOnly = true;
            // 
            // _ultraButtonNeedleStroke
            // 
            resources.ApplyResources(this._ultraButtonNeedleStroke, "_ultraButtonNeedleStroke");
            this._ultraButtonNeedleStroke.Name = "_ultraButtonNeedleStroke";
            this._ultraButtonNeedleStroke.Click += new System.EventHandler(this._ultraButtonNeedleStroke_Click);
            // 
            // _ultraButtonSystemCheck
            // 
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            this._ultraButtonSystemCheck.Name = "_ultraButtonSystemCheck";
            this._ultraButtonSystemCheck.Click += new System.EventHandler(this._ultraButtonSystemCheck_Click);
            // 
            // _ultraLabelRackorder
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelRackorder.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelRackorder, "_ultraLabelRackorder");
            this._ultraLabelRackorder.Name = "_ultraLabelRackorder";
            // 
            // _ultraComboRackOrder
            // 
            this._ultraComboRackOrder.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboRackOrder, "_ultraComboRackOrder");
            this._ultraComboRackOrder.Name = "_ultraComboRackOrder";
            this._ultraComboRackOrder.ReadOnly = true;
            this._ultraComboRackOrder.ValueChanged += new System.EventHandler(this.TextEditor_ValueChanged);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelRackOrder, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelRinsePumpOption, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelLoop, 0, 5);
            this._tableLayoutPanel.Controls.Add(_ultraPanelSolenoid, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelDirect, 0, 4);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelInject, 0, 3);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelRackOrder.ClientArea
            // 
            this._ultraPanelRackOrder.ClientArea.Controls.Add(this._ultraComboRackOrder);
            this._ultraPanelRackOrder.ClientArea.Controls.Add(this._ultraLabelRackorder);
            // 
            // _ultraPanelRackOrder
            // 
            this._ultraPanelRackOrder.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelRackOrder, "_ultraPanelRackOrder");
            this._ultraPanelRackOrder.Name = "_ultraPanelRackOrder";
            // 
            // _ultraPanelRinsePumpOption
            // 
            this._ultraPanelRinsePumpOption.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // _ultraPanelRinsePumpOption.ClientArea
            // 
            this._ultraPanelRinsePumpOption.ClientArea.Controls.Add(this._ultraCheckRinsePumpOption);
            this._ultraPanelRinsePumpOption.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelRinsePumpOption, "_ultraPanelRinsePumpOption");
            this._ultraPanelRinsePumpOption.Name = "_ultraPanelRinsePumpOption";
            // 
            // _ultraCheckRinsePumpOption
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckRinsePumpOption.Appearance = appearance7;
            resources.ApplyResources(this._ultraCheckRinsePumpOption, "_ultraCheckRinsePumpOption");
            this._ultraCheckRinsePumpOption.Name = "_ultraCheckRinsePumpOption";
            // 
            // _ultraPanelLoop
            // 
            this._ultraPanelLoop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelLoop.ClientArea
            // 
            this._ultraPanelLoop.ClientArea.Controls.Add(_ultraLabelSampleLoopVolume);
            this._ultraPanelLoop.ClientArea.Controls.Add(this._ultraTextSampleLoopVolume);
            this._ultraPanelLoop.ClientArea.Controls.Add(ultraLabel4);
            this._ultraPanelLoop.ClientArea.Controls.Add(_ultraLabelNeedleLoopVolume);
            this._ultraPanelLoop.ClientArea.Controls.Add(this._ultraTextNeedleLoopVolume);
            this._ultraPanelLoop.ClientArea.Controls.Add(ultraLabel3);
            resources.ApplyResources(this._ultraPanelLoop, "_ultraPanelLoop");
            this._ultraPanelLoop.Name = "_ultraPanelLoop";
            // 
            // _ultraTextSampleLoopVolume
            // 
            resources.ApplyResources(this._ultraTextSampleLoopVolume, "_ultraTextSampleLoopVolume");
            this._ultraTextSampleLoopVolume.Name = "_ultraTextSampleLoopVolume";
            this._ultraTextSampleLoopVolume.ReadOnly = true;
            // 
            // _ultraTextNeedleLoopVolume
            // 
            resources.ApplyResources(this._ultraTextNeedleLoopVolume, "_ultraTextNeedleLoopVolume");
            this._ultraTextNeedleLoopVolume.Name = "_ultraTextNeedleLoopVolume";
            this._ultraTextNeedleLoopVolume.ReadOnly = true;
            // 
            // _ultraPanelDirect
            // 
            this._ultraPanelDirect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelDirect.ClientArea
            // 
            this._ultraPanelDirect.ClientArea.Controls.Add(_ultraLabelInjectionVolume);
            this._ultraPanelDirect.ClientArea.Controls.Add(this._ultraTextInjectionVolume);
            this._ultraPanelDirect.ClientArea.Controls.Add(ultraLabel1);
            resources.ApplyResources(this._ultraPanelDirect, "_ultraPanelDirect");
            this._ultraPanelDirect.Name = "_ultraPanelDirect";
            // 
            // _ultraPanelInject.ClientArea
            // 
            this._ultraPanelInject.ClientArea.Controls.Add(_ultraLabelInjectionType);
            this._ultraPanelInject.ClientArea.Controls.Add(this._ultraTextInjectionType);
            // 
            // _ultraPanelInject
            // 
            resources.ApplyResources(this._ultraPanelInject, "_ultraPanelInject");
            this._ultraPanelInject.Name = "_ultraPanelInject";
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(580, 300);
            this.Name = "ConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelCommon.PerformLayout();
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.PerformLayout();
            this._ultraPanelGeneral.ResumeLayout(false);
            _ultraPanelSolenoid.ClientArea.ResumeLayout(false);
            _ultraPanelSolenoid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetInjectionTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRackChanger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRackUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRackRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRackSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextInjectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextInjectionVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRackOrder)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._ultraPanelRackOrder.ClientArea.ResumeLayout(false);
            this._ultraPanelRackOrder.ClientArea.PerformLayout();
            this._ultraPanelRackOrder.ResumeLayout(false);
            this._ultraPanelRinsePumpOption.ClientArea.ResumeLayout(false);
            this._ultraPanelRinsePumpOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRinsePumpOption)).EndInit();
            this._ultraPanelLoop.ClientArea.ResumeLayout(false);
            this._ultraPanelLoop.ClientArea.PerformLayout();
            this._ultraPanelLoop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSampleLoopVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextNeedleLoopVolume)).EndInit();
            this._ultraPanelDirect.ClientArea.ResumeLayout(false);
            this._ultraPanelDirect.ClientArea.PerformLayout();
            this._ultraPanelDirect.ResumeLayout(false);
            this._ultraPanelInject.ClientArea.ResumeLayout(false);
            this._ultraPanelInject.ClientArea.PerformLayout();
            this._ultraPanelInject.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
