/*
 * Shows one parameter as a name over a monitor value, its unit and a clickable setpoint, all fed
 * by WinForms data bindings. The public UpdateUI finds the view models by the ID_ properties, then
 * replaces the bindings that drive the value properties. Each setter redraws its label, using
 * StatusSummary and DisconnectStatusSumamry to blank values or choose colours. Clicking the
 * setpoint opens FormSendParameter on the command view model matched by ID_CMD_Set. SetUIMode
 * resizes and restacks the labels from the designer sizes saved by the constructor.
 */
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace Calvetix.GCDriver.GCUIControl
{
    public partial class IndicateControlParameterUI : UserControl, IRootDataUIDirectControl, IRootDataUIStatus
    {
        /// <summary>
        /// Only Abstruct hides the setpoint label. The other modes, including this Normal
        /// default, leave it to the other conditions.
        /// </summary>
        Calvetix.GCUCDriverUI.EUIContentsMode _contentsMode = Calvetix.GCUCDriverUI.EUIContentsMode.Normal;

        /// <summary>
        /// Built in the constructor for this control; SetUIMode uses it to enlarge sizes and to
        /// turn the pixel font sizes into the values it applies.
        /// </summary>
        private ScaleConverer _converter;
        /// <summary>
        /// Set by the public UpdateUI to the command whose ID equals ID_CMD_Set, or to null;
        /// _lbSettings_Click reads it to choose the dialog type.
        /// </summary>
        private IDirectControlViewModel _commandViewModel;

        // 格納元が実装するかもしれないが、念のため初期値保持
        private readonly Size _originalSize;
        /// <summary>
        /// These hold the designer sizes and are read only by SetUIMode. Because each call scales
        /// from them and not from the current sizes, switching between Large and Small many times
        /// never compounds the enlargement.
        /// </summary>
        private readonly Size _originalNameSize;
        private readonly Size _originalMonitorSize;
        private readonly Size _originalUnitSize;
        private readonly Size _originalSettingsSize;
        private readonly float _originalNameFontSize;
        private readonly float _originalMonitorFontSize;
        private readonly float _originalUnitFontSize;
        private readonly float _originalSettingsFontSize;

        /// <summary>
        /// The lookup keys that UpdateUI passes to ViewModelFindService to find the view model that
        /// backs each part of the control.
        /// </summary>
        public string ID_Monitor { get; set; }
        public string ID_Settings { get; set; }
        public string ID_Ready { get; set; }
        /// <summary>
        /// Matched against the ID of each command view model in the list given to the public
        /// UpdateUI; the first match becomes _commandViewModel.
        /// </summary>
        public string ID_CMD_Set { get; set; }
        public string ID_StatusSummary { get; set; }

        /// <summary>
        /// The StatusSummary text that counts as disconnected. While the two are equal and both
        /// non-empty, the value labels are blanked and the not-ready colour is not applied.
        /// </summary>
        public string DisconnectStatusSumamry { get; set; }

        public string CustomButtonCaption { get; set; }

        public bool IsReady
        {
            get
            {
                return _isReady;
            }

            set
            {
                _isReady = value;

                // The disconnect test is false when either string is null or empty. It runs only
                // when this setter runs, so a later change to StatusSummary does not redraw the
                // label.
                bool isDisconnect = (string.IsNullOrEmpty(this.StatusSummary) || string.IsNullOrEmpty(this.DisconnectStatusSumamry)) ? false : (this.StatusSummary == this.DisconnectStatusSumamry);

                // Yellow marks not ready. When ready, or when disconnected, the label takes the
                // control's own back colour.
                this._lbMonitor.Appearance.BackColor = ((value == true) || (isDisconnect == true)) ? this.BackColor : Color.Yellow;
            }
        }
        /// <summary>
        /// Starts true, so the monitor shows no yellow until a bound Ready value says otherwise.
        /// </summary>
        private bool _isReady = true;

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                _isEnabled = value;

                // White marks the setpoint as editable. While disabled it takes the control's back
                // colour.
                this._lbSettings.Appearance.BackColor = value ? Color.White : this.BackColor;
            }
        }
        /// <summary>
        /// Starts false, so clicks do nothing until the public UpdateUI binds IsEnabled to a
        /// command's Enabled value.
        /// </summary>
        private bool _isEnabled;

        public string MonitorValue
        {
            get
            {
                return _monitorValue;
            }

            set
            {
                _monitorValue = value;

                // The same disconnect test as in IsReady. The value is still stored while the
                // label is blanked.
                bool isDisconnect = (string.IsNullOrEmpty(this.StatusSummary) || string.IsNullOrEmpty(this.DisconnectStatusSumamry)) ? false : (this.StatusSummary == this.DisconnectStatusSumamry);

                this._lbMonitor.Text = isDisconnect == true ? string.Empty : value;
            }
        }
        private string _monitorValue = string.Empty;

        public bool EnableMonitorValue
        {
            get
            {
                return _enableMonitor;
            }

            set
            {
                // Skipping an unchanged value avoids a needless visibility pass each time the
                // binding pushes the same Enabled value again.
                if (_enableMonitor == value)
                {
                    return;
                }
                _enableMonitor = value;
                this.UpdateMonitorVisible();
            }
        }
        private bool _enableMonitor = true;

        /// <summary>
        /// The unit label follows the monitor because it only qualifies the monitor value.
        /// </summary>
        private void UpdateMonitorVisible()
        {
            _lbMonitor.Visible = _enableMonitor;
            _lbUnit.Visible = _enableMonitor;
            this.UpdateThisVisible();
        }
        public string SettingsValue
        {
            get
            {
                return _settingsValue;
            }

            set
            {
                _settingsValue = value;

                bool isDisconnect = (string.IsNullOrEmpty(this.StatusSummary) || string.IsNullOrEmpty(this.DisconnectStatusSumamry)) ? false : (this.StatusSummary == this.DisconnectStatusSumamry);

                // While disconnected the label shows nothing, but _settingsValue keeps the bound
                // value, and _lbSettings_Click still parses that value.
                this._lbSettings.Text = isDisconnect == true ? string.Empty : value;
            }
        }
        private string _settingsValue = string.Empty;

        public bool EnableSettingsValue
        {
            get
            {
                return _enableSettings;
            }

            set
            {
                if (_enableSettings == value)
                {
                    return;
                }
                _enableSettings = value;
                this.UpdateSettingsVisible();
            }
        }
        private bool _enableSettings = true;

        /// <summary>
        /// Set by the private UpdateUI when a settings view model was found. It is separate from
        /// _enableSettings, which follows the bound Enabled value.
        /// </summary>
        private bool _hasSettings;

        private void UpdateSettingsVisible()
        {
            // Shown only if a settings model exists, it is enabled, and the mode is not
            // Abstruct.
            _lbSettings.Visible = _hasSettings && _enableSettings && (_contentsMode != Calvetix.GCUCDriverUI.EUIContentsMode.Abstruct);
            this.UpdateThisVisible();
        }

        private void UpdateThisVisible()
        {
            // The name stays visible while either value is enabled. It tests _enableSettings, not
            // _hasSettings, so a missing settings model alone does not hide it.
            _lbName.Visible = _enableSettings || _enableMonitor;
        }

        public string StatusSummary { get; set; }

        public string SettingDialogCaption { get; set; }

        /// <summary>
        /// Reports the result of the last view-model lookup in UpdateUI, and is true before any
        /// lookup.
        /// </summary>
        public bool IsValid()
        {
            return _isValid;
        }
        private bool _isValid = true;

        public IndicateControlParameterUI()
        {
            this.InitializeComponent();
            // The sizes must be captured after InitializeComponent and before any SetUIMode call,
            // because they are the base for every later resize.
            _originalSize = this.Size;
            _originalNameSize = _lbName.Size;
            _originalMonitorSize = _lbMonitor.Size;
            _originalUnitSize = _lbUnit.Size;
            _originalSettingsSize = _lbSettings.Size;
            _originalNameFontSize = _lbName.Font.Size;
            _originalMonitorFontSize = _lbMonitor.Font.Size;
            _originalUnitFontSize = _lbUnit.Font.Size;
            _originalSettingsFontSize = _lbSettings.Font.Size;

            // Clears the designer placeholder texts so that nothing shows until bindings supply
            // values.
            _lbName.Text = string.Empty;
            _lbMonitor.Text = string.Empty;
            _lbUnit.Text = string.Empty;
            _lbSettings.Text = string.Empty;

            _converter = new ScaleConverer(this);
            SettingDialogCaption = GCUIResource.DefaultSettingDialogCaption;
        }

        /// <summary>
        /// 設定値パネルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lbSettings_Click(object sender, EventArgs e)
        {
            if (!this._isEnabled)
            {
                // 無効状態なら抜ける
                return;
            }

            // The command's type picks the dialog path. A double or a bool command opens the
            // dialog, and any other type, or null, does nothing.
            IDirectControlViewModelDouble WhyWhatDoubleParam = this._commandViewModel as IDirectControlViewModelDouble;

            if (WhyWhatDoubleParam != null)
            {
                double tempDouble;

                //失敗したら空白
                if (double.TryParse(this._settingsValue, out tempDouble))
                {
                    // Pre-fills the command with the displayed setpoint, so the dialog opens at
                    // the current value. When parsing fails, the command keeps its previous Value.
                    WhyWhatDoubleParam.Value = tempDouble;
                }

                FormSendParameter f = new FormSendParameter(this.SettingDialogCaption, this._commandViewModel);

                // The dialog is modal, so the click returns only once it closes. Any sending
                // happens inside FormSendParameter through the command view model.
                f.ShowDialog();
            }
            else
            {
                IDirectControlViewModelBool WhyWhatBoolParam = this._commandViewModel as IDirectControlViewModelBool;

                if (WhyWhatBoolParam != null)
                {
                    bool tempBool;

                    //失敗したらfalse
                    if (bool.TryParse(this._settingsValue, out tempBool))
                    {
                        // bool.TryParse accepts only "True" or "False", case-insensitive; any
                        // other text leaves the command's Value unchanged.
                        WhyWhatBoolParam.Value = tempBool;
                    }

                    FormSendParameter f = new FormSendParameter(this.SettingDialogCaption, this._commandViewModel);

                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// データバインド処理
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="commandViewModel"></param>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {

            // Value bindings are refreshed first, so the name, monitor and setpoint stay bound
            // even when there is no command and the method returns early below.
            UpdateUI(viewModel);

            // With no command ID the setpoint is disabled, and _commandViewModel and the IsEnabled
            // binding are left as they were.
            if (string.IsNullOrEmpty(this.ID_CMD_Set))
            {
                this.IsEnabled = false;
                return;
            }

            IDirectControlViewModel vm = commandViewModel.FirstOrDefault(one => one.ID == this.ID_CMD_Set);

            // WinForms throws if a second binding targets the same property, so the old IsEnabled
            // binding is removed before the new one is added. The same pattern repeats for each
            // bound property.
            if (this.DataBindings["IsEnabled"] != null)
            {
                this.DataBindings.Remove(this.DataBindings["IsEnabled"]);
            }
            this._commandViewModel = vm;

            if (vm == null)
            {
                // When no command matches, _commandViewModel is already null, so clicks are
                // blocked both by the disabled state and by the type checks.
                this.IsEnabled = false;
                return;
            }

            // From now on the command's Enabled value drives IsEnabled, and through it the
            // setpoint background and the click behaviour.
            this.DataBindings.Add("IsEnabled", vm, "Enabled");
        }

        private void UpdateUI(IViewModelStruct viewModel)
        {
            ViewModelFindService viewModelFindService = new ViewModelFindService();
            IViewModel monitor = viewModelFindService.Find(this.ID_Monitor, viewModel);
            IViewModel settings = viewModelFindService.Find(this.ID_Settings, viewModel);
            IViewModel ready = viewModelFindService.Find(this.ID_Ready, viewModel);
            IViewModel statusSummary = viewModelFindService.Find(this.ID_StatusSummary, viewModel);

            // StatusSummary does not count. If none of the three is found, the control is marked
            // invalid and its labels and bindings stay as they were.
            if (monitor == null && settings == null && ready == null)
            {
                _isValid = false;
                return;
            }

            _isValid = true;

            // Assigned straight to the fields, bypassing the EnableMonitorValue setter and its
            // equality check, so the two Update calls below always refresh visibility.
            _enableMonitor = (monitor != null);
            _hasSettings = (settings != null);

            UpdateMonitorVisible();
            UpdateSettingsVisible();
            // The name comes from the monitor model only; with no monitor the name is blank even
            // if a settings model exists.
            this._lbName.Text = this._enableMonitor ? monitor.DisplayName : string.Empty;
            if (settings != null)
            {
                this._toolTip.SetToolTip(this._lbSettings, settings.DisplayName);
            }
            // A monitor that does not carry a unit, or no monitor at all, leaves the unit label
            // empty.
            IViewModelUnit monitorUnit = monitor as IViewModelUnit;
            this._lbUnit.Text = (monitorUnit == null) ? string.Empty : monitorUnit.Unit;

            if (ready != null)
            {
                if (this.DataBindings["IsReady"] != null)
                {
                    this.DataBindings.Remove(this.DataBindings["IsReady"]);
                }
                this.DataBindings.Add("IsReady", ready, "Value");
            }

            if (settings != null)
            {
                if (this.DataBindings["SettingsValue"] != null)
                {
                    this.DataBindings.Remove(this.DataBindings["SettingsValue"]);
                }
                this.DataBindings.Add("SettingsValue", settings, "Value");

                if (this.DataBindings["EnableSettingsValue"] != null)
                {
                    this.DataBindings.Remove(this.DataBindings["EnableSettingsValue"]);
                }
                this.DataBindings.Add("EnableSettingsValue", settings, "Enabled");

                IViewModelDouble settingsDouble = settings as IViewModelDouble;

                if (settingsDouble != null)
                {
                    // The number of decimal places becomes a fixed-point format. For example,
                    // DecimalPlaces 2 gives "f2", and 3.14159 shows as "3.14". FormattingEnabled
                    // must be true for the FormatString to apply.
                    this.DataBindings["SettingsValue"].FormatString = "f" + settingsDouble.DecimalPlaces.ToString();
                    this.DataBindings["SettingsValue"].FormattingEnabled = true;
                }
            }

            if (monitor != null)
            {
                if (this.DataBindings["MonitorValue"] != null)
                {
                    this.DataBindings.Remove(this.DataBindings["MonitorValue"]);
                }
                this.DataBindings.Add("MonitorValue", monitor, "Value");

                if (this.DataBindings["EnableMonitorValue"] != null)
                {
                    this.DataBindings.Remove(this.DataBindings["EnableMonitorValue"]);
                }
                this.DataBindings.Add("EnableMonitorValue", monitor, "Enabled");

                IViewModelDouble monitorDouble = monitor as IViewModelDouble;

                if (monitorDouble != null)
                {
                    this.DataBindings["MonitorValue"].FormatString = "f" + monitorDouble.DecimalPlaces.ToString();
                    this.DataBindings["MonitorValue"].FormattingEnabled = true;
                }
            }

            // The status summary is optional and is bound only when found. It feeds the disconnect
            // test in the value setters.
            if (statusSummary != null)
            {
                if (this.DataBindings["StatusSummary"] != null)
                {
                    this.DataBindings.Remove(this.DataBindings["StatusSummary"]);
                }
                this.DataBindings.Add("StatusSummary", statusSummary, "Value");
            }
        }

        /// <summary>
        /// UI状態を選択
        /// </summary>
        /// <param name="contentsMode"></param>
        /// <param name="sizeMode"></param>
        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            _contentsMode = contentsMode;

            // The contents mode only affects the setpoint label, so visibility is recomputed
            // before the resize.
            UpdateSettingsVisible();

            this.Size = GetSize(_originalSize, sizeMode);

            this._lbName.Size = GetSize(_originalNameSize, sizeMode);
            this._lbMonitor.Size = GetSize(_originalMonitorSize, sizeMode);
            this._lbUnit.Size = GetSize(_originalUnitSize, sizeMode);
            this._lbSettings.Size = GetSize(_originalSettingsSize, sizeMode);

            // Labels are restacked from the new sizes. In Small mode: the name is 16 high, so the
            // monitor top is 16 + 2 = 18; the unit starts at 65, and the setpoint at 65 + 45 =
            // 110, matching the designer layout.
            this._lbMonitor.Top = this._lbName.Bottom + this._lbMonitor.Margin.Top;
            this._lbUnit.Top = this._lbMonitor.Top;
            this._lbUnit.Left = this._lbMonitor.Right;
            this._lbSettings.Top = this._lbMonitor.Top;
            this._lbSettings.Left = this._lbUnit.Right;

            // The originals are pixel sizes (11, 15, 9.5, 11). The converter is applied even in
            // Small.
            this._lbName.Appearance.FontData.SizeInPoints = GetFontSize(_originalNameFontSize, sizeMode);
            // Fonts are set through the label Appearance, not through Control.Font, so they are
            // changed in place and not replaced.
            this._lbMonitor.Appearance.FontData.SizeInPoints = GetFontSize(_originalMonitorFontSize, sizeMode);
            this._lbUnit.Appearance.FontData.SizeInPoints = GetFontSize(_originalUnitFontSize, sizeMode);
            this._lbSettings.Appearance.FontData.SizeInPoints = GetFontSize(_originalSettingsFontSize, sizeMode);

            return;
        }

        /// <summary>
        /// グリッドモード用Size取得
        /// </summary>
        /// <param name="originalSize">元のサイズ</param>
        /// <param name="sizeMode">グリッドのモード</param>
        /// <returns>sizeModeがSmallならoriginalSize、そうでなければoriginalSizeを拡大したサイズ</returns>
        private Size GetSize(Size originalSize, Calvetix.GCUCDriverUI.EUISizeMode sizeMode)
        {
            // Small keeps the designer size. Large enlarges it.
            return (sizeMode == Calvetix.GCUCDriverUI.EUISizeMode.Small) ? originalSize : _converter.GetEnlargedSize(originalSize);
        }

        /// <summary>
        /// グリッドモード用フォントサイズ取得
        /// </summary>
        /// <param name="originalSize">元のフォントサイズ</param>
        /// <param name="sizeMode">グリッドのモード</param>
        /// <returns>sizeModeがSmallならoriginalSizeをモニタサイズにしたサイズ、そうでなければoriginalSizeを拡大したサイズ</returns>
        private float GetFontSize(float originalSize, EUISizeMode sizeMode)
        {
            // Both branches pass through the converter, so even Small mode does not use the raw
            // designer font size.
            return (sizeMode == EUISizeMode.Small) ? _converter.ToFontMonitorSize(originalSize) : _converter.ToFontMonitorEnlargedSize(originalSize);
        }

        /// <summary>
        /// 設定値のカーソルを、ポインターに変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lbSettings_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor is shown only when a click would open the dialog. It is set on the
            // whole control, which is why MouseLeave must reset it.
            this.Cursor = (this._isEnabled) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 設定値のカーソルをデフォルトに変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lbSettings_MouseLeave(object sender, EventArgs e)
        {
            // Resets the cursor, because the one set in MouseMove belongs to the whole control and
            // would otherwise stay after the pointer leaves the setpoint.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
