/*
 * Provides the post-auto-configuration panel where the user picks the pump's solvent delivery
 * mode, a pressure unit and the fast LC flag for a detected device. SetDeviceInformation hands the
 * device arrays to a PostAutoConfigData object, which returns the allowed pump modes and initial
 * values; the control then fills the combos, selects those values and sets the read-only state.
 * GetDeviceInformation reads the current selections back, falling back to the stored initial
 * values when a combo has no value, and passes them to the same data object to build the output
 * arrays. Each of the three editors calls UserControlUI_DirtyEvent when changed, which sets the
 * dirty flag and raises DirtyEvent. The file-based configuration and connection members of the
 * interface throw NotImplementedException.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// PostAutoConfig用のUIコントロールです。
    /// </summary>
    public partial class PostAutoConfigUI : UserControl, IUCUIPostAutoConfig
    {
        #region Private Fields
        /// <summary>
        /// 装置で取りうるPumpModeの設定値
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode[] _pumpModes;

        /// <summary>
        /// Passed to the help display so the help shown matches the system; the parameterless
        /// constructor uses "CalvetixLC".
        /// </summary>
        private string _systemType;

        /// <summary>
        /// Pumpの初たすデフォルトの選択タイプ
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode _initialPumpMode;

        /// <summary>
        /// 圧力単位の初期値
        /// </summary>
        private EnumPressureUnit _initialUnit;

        /// <summary>
        /// FLC機能の初期値
        /// </summary>
        private bool _initialFastLC;

        /// <summary>
        /// ダーティー操作されているかのフラグ
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// 読み込み専用モードに設定されている場合は、True
        /// </summary>
        private bool _isReadOnly;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PostAutoConfigUI()
            : this("CalvetixLC")
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="systemType">['CalvetixLC'|'CaltaLia']</param>
        public PostAutoConfigUI(string systemType)
        {
            // The designer controls must exist before anything else touches them.
            this.InitializeComponent();
            this._systemType = systemType;
        }
    
        #endregion Constructors

        #region IUCUIPostAutoConfig Members


        #region Private Fields

        /// <summary>
        /// Converts between the device ID and settings arrays and the UI values in both directions;
        /// GetDeviceInformation and SetDeviceInformation both go through this one instance.
        /// </summary>
        private IPostAutoConfig _data = new PostAutoConfigData();

        #endregion Private Fields


        #region IUCUIPostAutoConfig Members

        /// <summary>
        /// PostAutoConfigの入力された値から装置情報を返す。
        /// </summary>
        /// <param name="deviceID">装置情報が格納された配列</param>
        /// <param name="autoConfigSettings">装置情報を説明する配列</param>
        public void GetDeviceInformation(
            out string[] deviceID,
            out string[] autoConfigSettings)
        {
            // A null combo value means nothing is selected, so the initial value from the last
            // SetDeviceInformation is used; if that method has not run, these are the enums'
            // default values.
            EnumSolventDeliveryMode pumpMode = this._initialPumpMode;
            if (this._ultraComboPumpMode.Value != null)
            {
                pumpMode = (EnumSolventDeliveryMode)this._ultraComboPumpMode.Value;
            }
            EnumPressureUnit unitType = this._initialUnit;
            if (this._ultraComboPressureUnit.Value != null)
            {
                unitType = (EnumPressureUnit)this._ultraComboPressureUnit.Value;
            }
            // The checkbox is read as it is; it is cleared whenever the pump-mode handler switches
            // to a mode other than BGE or BGEx2.
            bool fastLC = this._ultraCheckFastLC.Checked;
            this._data.GetDeviceInformation(
                                            pumpMode,
                                            unitType,
                                            fastLC,
                                            out deviceID,
                                            out autoConfigSettings);
        }
        
        /// <summary>
        /// 装置の情報からPostAutoConfigの各入力候補の値を設定する。
        /// </summary>
        /// <param name="deviceID">装置情報が格納された配列</param>
        /// <param name="autoConfigSettings">装置情報を説明する配列</param>
        public void SetDeviceInformation(string[] deviceID, string[] autoConfigSettings)
        {
            // The out arguments write the fields directly, and this must come first: the loop
            // below reads _pumpModes, and SetComboPressureUnit reads _initialUnit.
            this._data.SetDeviceInformation(
                                            deviceID,
                                            autoConfigSettings,
                                            out this._pumpModes,
                                            out this._initialPumpMode,
                                            out this._initialUnit,
                                            out this._initialFastLC);

            // Cleared so that calling this method again does not duplicate the entries.
            this._ultraComboPumpMode.Items.Clear();
            foreach (EnumSolventDeliveryMode mode in this._pumpModes)
            {
                // Each item stores the enum as its value and the localized name as its text; a
                // mode without a mapping shows empty text.
                this._ultraComboPumpMode.Items.Add(mode, this.GetPumpModeText(mode));
            }

            // Setting Value raises ValueChanged, and the handler then unboxes Value to the enum,
            // which throws NullReferenceException if Value is null; any such exception is logged
            // and the first item is selected instead.
            try
            {
                this._ultraComboPumpMode.Value = this._initialPumpMode;
            }
            catch (NullReferenceException ex)
            {
                this.NotifyLogEntry(ex.Message, ex.Message);
                this._ultraComboPumpMode.SelectedIndex = 0;
            }
            
            // Applied after the pump mode, so the stored initial value is what remains even if the
            // pump-mode handler has just disabled and cleared the box.
            this._ultraCheckFastLC.Checked = this._initialFastLC;

            // Rebuilds the unit list and may replace _initialUnit with a supported unit, so the
            // assignment below uses the corrected value.
            this.SetComboPressureUnit();
            bool isDirty = false;
            try
            {
                this._ultraComboPressureUnit.Value = this._initialUnit;
            }
            catch (NullReferenceException ex)
            {
                this.NotifyLogEntry(ex.Message, ex.Message);
                this._ultraComboPressureUnit.SelectedIndex = 0;
                // The fallback selection differs from the stored setting, so this is reported as
                // an unsaved change.
                isDirty = true;
            }

            // Read-only mode always locks the pump combo; otherwise it is locked only when one
            // mode is available, for example a device whose data yields just ISO. The pressure
            // unit combo keeps whatever SetReadOnlyMode set.
            if (this._isReadOnly)
            {
                this._ultraComboPumpMode.ReadOnly = true;
            }
            else
            {
                if (this._ultraComboPumpMode.Items.Count == 1)
                {
                    this._ultraComboPumpMode.ReadOnly = true;
                }
                else
                {
                    this._ultraComboPumpMode.ReadOnly = false;
                }
            }

            // The value-change handlers fired by the assignments above have already set _isDirty
            // to true, so this resets it and only the pressure-unit fallback counts as a change.
            // Subscribers to DirtyEvent were still notified during loading.
            this._isDirty = isDirty;
        }
        #endregion

        #region IUCUIBase Members

        /// <summary>
        /// ヘルプ（作成中）を表示する
        /// </summary>
        public void ShowHelp()
        {
            // Uses the control itself as the help parent; the bool result is discarded.
            this.ShowHelp(this);
        }

        #endregion

        #region Implementation of IUCUIConfigModifyState

        /// <summary>
        ///  ダーティーフラグの状態を返します。
        /// </summary>
        /// <returns>ダーティーフラグ</returns>
        public bool IsDirty()
        {
            return this._isDirty;
        }

        #endregion

        #region Implementation of IUCUIConfigModifyStateEvents

        /// <summary>
        /// ReadOnlyモードを設定します。
        /// </summary>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The checkbox has no ReadOnly setting here; the ValidateCheckState handler reads
            // _isReadOnly to hold its state instead. A later SetDeviceInformation sets the pump
            // combo's ReadOnly again from this flag and the number of items.
            this._isReadOnly = readOnly;
            this._ultraComboPumpMode.ReadOnly = readOnly;
            this._ultraComboPressureUnit.ReadOnly = readOnly;
        }

        #endregion

        #region Implementation of IUCUIPostAutoConfig

        /// <summary>
        /// XML setting information is acquired from UI.
        /// </summary>
        /// <param name="xmlConfigSettings">xml settings</param>
        /// <exception cref="NotImplementedException">
        /// This method don't support.
        /// In implementation, release and return NotImplellemtedException.
        /// </exception>
        [Obsolete("This method don't support")]
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Each of these interface members throws the exception built by ExceptionHelper and
            // has no other effect.
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// Gets the Comms and XML settings from UI.
        /// </summary>
        /// <param name="connectionInfo;">IUCConnectionInfo</param>
        /// <exception cref="NotImplementedException">
        /// This method don't support.
        /// In implementation, release and return NotImplellemtedException.
        /// </exception>
        [Obsolete("This method don't support")]
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// reflect the XML settings to UI.
        /// </summary>
        /// <param name="xmlConfigSettings">xml settings</param>
        /// <exception cref="NotImplementedException">
        /// This method don't support.
        /// In implementation, release and return NotImplellemtedException.
        /// </exception>
        [Obsolete("This method don't support")]
        public void SetConfigSettings(string xmlConfigSettings)
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// Validate the Comms settings.
        /// </summary>
        /// <exception cref="NotImplementedException">
        /// This method don't support.
        /// In implementation, release and return NotImplellemtedException.
        /// </exception>
        [Obsolete("This method don't support")]
        public bool ValidateConfigSettings()
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// Sets the Comms information.
        /// </summary>
        /// <param name="connectionInfo">IUCConnectionInfo</param>
        [Obsolete("This method don't support")]
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }


        /// <summary>
        /// Driver Request event.
        /// </summary>
        [Obsolete("This event don't support")]
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Log entry event.
        /// </summary>
        public event LogEntryEventHandler LogEntry;
 
        /// <summary>
        /// FireDriverRequest
        /// </summary>
        /// <param name="identifiers">identifiers</param>
        /// <param name="driverRequestList">DriverRequestList</param>
        private void FireDriverRequest(
                string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // The null check skips the call when there are no subscribers; the list is passed by
            // reference, so a handler can replace it.
            if (null != this.DriverRequest)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }
        #endregion Implementation of IUCUIPostAutoConfig

        #region Implementation of IUCUIConfigBaseEvents

        /// <summary>
        /// Dirty event
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Invoke the Dirty event.
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // The flag is set before notifying, so a subscriber that calls IsDirty already sees
            // true.
            this._isDirty = true;
            if (null != this.DirtyEvent)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// _ultraCheck_ValidateCheckState
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">OBJ</param>
        private void _ultraCheck_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode the requested state is replaced by the current one, so a click
            // leaves the box as it was.
            if (this._isReadOnly)
            {
                UltraCheckEditor check = sender as UltraCheckEditor;
                if (null != check)
                {
                    e.NewCheckState = check.CheckState;
                }
            }
        }
        #endregion Implementation of IUCUIConfigBaseEvents

        #endregion IUCUIPostAutoConfig Members

        /// <summary>
        /// Pumpの外部端子をデータにマッピングする時のキー
        /// </summary>
        /// <param name="pumpMode">装置モード</param>
        /// <returns>Pumpの外部端子名</returns>
        private string GetPumpModeText(Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode pumpMode)
        {
            // Modes without a case, and any value outside the enum, give an empty string.
            string text = string.Empty;
            switch (pumpMode)
            {
                case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.ISO:
                    text = Properties.Resources.PumpMode_Isocratic;
                    break;
                case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGE:
                    text = Properties.Resources.PumpMode_BinaryGradient;
                    break;
                case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.TGE:
                    text = Properties.Resources.PumpMode_TernaryGradient;
                    break;
                case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.LPGE:
                    text = Properties.Resources.PumpMode_LowPressureGradient;
                    break;
                case Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.BGEx2:
                    text = Properties.Resources.PumpMode_BinaryGradientx2;
                    break;
                default:
                    text = string.Empty;
                    break;
            }
            return text;
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <returns>正常に表示された結果</returns>
        private bool ShowHelp(Control parent)
        {
            // The help topic is fixed; only the system type varies between calls.
            return UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.UC_Config_Modules_SystemSetting, this._systemType);
        }

        /// <summary>
        /// ログエントリイベントを発行します。
        /// </summary>
        /// <param name="localizedMessage">UI向け内容</param>
        /// <param name="enMessage">En向け内容</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // Every entry is logged at Error level with the English text, and LogEntry is raised
            // only if someone has subscribed.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            if (null != this.LogEntry)
            {
                this.LogEntry(localizedMessage, enMessage);
            }
        }

        /// <summary>
        /// PumpModeチェンジイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _ultraComboPumpMode_ValueChanged(object sender, EventArgs e)
        {
            // The dirty flag is set before the cast, so even when a null Value makes the cast
            // throw NullReferenceException, the change is already recorded.
            this.UserControlUI_DirtyEvent();
            EnumSolventDeliveryMode pumpMode = (EnumSolventDeliveryMode)this._ultraComboPumpMode.Value;
            // Fast LC is allowed only for BGE and BGEx2; any other mode disables and clears the
            // box, so GetDeviceInformation reports false.
            if (pumpMode == EnumSolventDeliveryMode.BGE || pumpMode == EnumSolventDeliveryMode.BGEx2)
            {
                this._ultraCheckFastLC.Enabled = true;
            }
            else
            {
                this._ultraCheckFastLC.Enabled = false;
                this._ultraCheckFastLC.Checked = false;
            }
        }
        
        /// <summary>
        /// HelpRequestedが発生した場合はヘルプを表示します。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="hlpevent">HelpEventArgs parameter.</param>
        private void PostAutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // If the sender is not a Control, the cast gives null and null is passed as the help
            // parent.
            Control control = sender as Control;
            this.ShowHelp(control);
        }

        /// <summary>
        /// 圧力単位のコンポを初期化します。
        /// </summary>
        private void SetComboPressureUnit()
        {
            // Items are added in the fixed order MPa, kgf, psi, bar, and only those listed in the
            // optional settings appear.
            this._ultraComboPressureUnit.Items.Clear();
            EnumPressureUnit[] unit = OptionalSettings.Settings.SupportedPressureUnitTypes;

            if (unit.Contains(EnumPressureUnit.Unit_MPa))
            {
                this._ultraComboPressureUnit.Items.Add(
                    EnumPressureUnit.Unit_MPa, UnitConverter.GetPressureUnitType(EnumPressureUnit.Unit_MPa));
            }
            if (unit.Contains(EnumPressureUnit.Unit_kgf))
            {
                this._ultraComboPressureUnit.Items.Add(
                    EnumPressureUnit.Unit_kgf, UnitConverter.GetPressureUnitType(EnumPressureUnit.Unit_kgf));
            }
            if (unit.Contains(EnumPressureUnit.Unit_psi))
            {
                this._ultraComboPressureUnit.Items.Add(
                    EnumPressureUnit.Unit_psi, UnitConverter.GetPressureUnitType(EnumPressureUnit.Unit_psi));
            }
            if (unit.Contains(EnumPressureUnit.Unit_bar))
            {
                this._ultraComboPressureUnit.Items.Add(
                    EnumPressureUnit.Unit_bar, UnitConverter.GetPressureUnitType(EnumPressureUnit.Unit_bar));
            }

            // An unsupported initial unit is replaced by priority MPa, psi, kgf, bar, which is not
            // the display order: with psi and bar supported and kgf as the initial unit, psi is
            // chosen. If none of the four is supported, nothing is selected and _initialUnit stays
            // unchanged.
            EnumPressureUnit current = this._initialUnit;

            if (!unit.Contains(current))
            {
                if (unit.Contains(EnumPressureUnit.Unit_MPa))
                {
                    this._ultraComboPressureUnit.Value = EnumPressureUnit.Unit_MPa;
                    this._initialUnit = EnumPressureUnit.Unit_MPa;
                }
                else if (unit.Contains(EnumPressureUnit.Unit_psi))
                {
                    this._ultraComboPressureUnit.Value = EnumPressureUnit.Unit_psi;
                    this._initialUnit = EnumPressureUnit.Unit_psi;
                }
                else if (unit.Contains(EnumPressureUnit.Unit_kgf))
                {
                    this._ultraComboPressureUnit.Value = EnumPressureUnit.Unit_kgf;
                    this._initialUnit = EnumPressureUnit.Unit_kgf;
                }
                else if (unit.Contains(EnumPressureUnit.Unit_bar))
                {
                    this._ultraComboPressureUnit.Value = EnumPressureUnit.Unit_bar;
                    this._initialUnit = EnumPressureUnit.Unit_bar;
                }
            }
        }
        /// <summary>
        /// KDが起動されたときのイベント
        /// </summary>
        private void PostAutoConfigUI_Load(object sender, EventArgs e)
        {
            // Styling is skipped in the designer so the form stays editable at design time.
            if (this.DesignMode)
            {
                return;
            }
            Calvetix.LCDriver.LCBaseUI.AppStyleProcedure.SetStyle(this);
        }

        /// <summary>
        /// Any change of pressure unit, including one made while loading, marks the control dirty.
        /// </summary>
        private void _ultraComboPressureUnit_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// Any change to the fast LC box, including one made by the pump-mode handler, marks the
        /// control dirty.
        /// </summary>
        private void _ultraCheckFastLC_CheckedChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }
    }
}
