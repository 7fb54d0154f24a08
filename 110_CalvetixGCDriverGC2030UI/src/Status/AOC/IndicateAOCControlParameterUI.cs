/*
 * Shows one controllable parameter as a name label over a row holding a monitored value, its unit
 * and a clickable setting value. The public UpdateUI looks up the monitor, settings, ready and
 * status-summary view models by the ID_ properties and binds them to this control's properties.
 * Those property setters then write the label texts and colours. It also binds IsEnabled to the
 * command whose ID matches ID_CMD_Set. Clicking the setting label while enabled copies the current
 * setting into that command and opens a send-parameter dialog. SetUIMode rescales every size and
 * font from the designer values captured in the constructor, so repeated calls never compound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.AOC {
    /// <summary>AOCステータス画面　制御値インジケーターUI</summary>
    public partial class IndicateAOCControlParameterUI : UserControl, IRootDataUIDirectControl, IRootDataUIStatus {

        #region フィールド

        /// <summary>スケール変換器</summary>
        private ScaleConverer _converter = null;
        /// <summary>
        /// The comparison is an exact string match against the bound, formatted monitor text. For a
        /// double view model with two decimal places the value arrives as "0.00", which does not
        /// match and is shown unchanged.
        /// </summary>
        private readonly string NO_VIAL_VAL = "0";
        /// <summary>
        /// Starts true, so the monitor background is not yellow until a ready binding reports
        /// otherwise.
        /// </summary>
        private bool _isReady = true;
        /// <summary>
        /// Set by the private UpdateUI and returned by IsValid(). It is true until the first lookup
        /// finds none of the monitor, settings or ready view models.
        /// </summary>
        private bool _isValid = true;
        /// <summary>
        /// Holds the command matched to ID_CMD_Set by the last UpdateUI, or null when there was no
        /// match. The click handler reads it.
        /// </summary>
        private IDirectControlViewModel _commandViewModel;
        #region オリジナル UI Size

        /// <summary>
        /// These are captured once, right after InitializeComponent. SetUIMode always scales from
        /// them, so switching modes back and forth does not keep growing the control.
        /// </summary>
        private readonly Size _originalSize;             // UI サイズ
        private readonly Size _originalNameSize;         // 名称 サイズ
        private readonly Size _originalMonitorSize;      // モニタ値 サイズ
        private readonly Size _originalUnitSize;         // 単位 サイズ
        private readonly Size _originalSettingsSize;     // 設定値 サイズ

        private readonly float _originalNameFontSize;    // 名称 Font.Size
        private readonly float _originalMonitorFontSize; // モニタ値 Font.Size
        private readonly float _originalUnitFontSize;    // 単位 Font.Size
        private readonly float _originalSettingsFontSize;// 設定値 Font.Size

        #endregion

        /// <summary>
        /// These hold the raw bound values. The label text can differ: it is blank when
        /// disconnected, and the monitor may show the no-vial text instead.
        /// </summary>
        private string _monitorValue = string.Empty;     // モニタ値
        private string _settingsValue = string.Empty;    // 設定値
        /// <summary>有効/無効のフラグ</summary>
        private bool _isEnabled;
        #endregion

        #region プロパティ

        /// <summary>
        /// These IDs are read by UpdateUI and must be set before it is called. A null or unmatched
        /// ID leaves the corresponding view model null.
        /// </summary>
        public string ID_Monitor { get; set; }
        public string ID_Settings { get; set; }
        public string ID_Ready { get; set; }
        public string ID_CMD_Set { get; set; }
        public string ID_StatusSummary { get; set; }
        /// <summary>
        /// The status-summary value that marks a disconnected unit. When StatusSummary equals it,
        /// the values are blanked and the monitor is not highlighted.
        /// </summary>
        public string DisconnectStatusSumamry { get; set; }

        public string CustomButtonCaption { get; set; }


        public bool IsReady {
            get { return _isReady; }
            set {
                _isReady = value;
                // isStop is true only when both strings are non-empty and equal. For example, with
                // IsReady false and StatusSummary equal to the disconnect value, the background
                // stays BackColor instead of Yellow.
                bool isStop = !(string.IsNullOrEmpty(StatusSummary) || string.IsNullOrEmpty(this.DisconnectStatusSumamry)) &&
                              StatusSummary == this.DisconnectStatusSumamry;
                _lbMonitor.Appearance.BackColor = value || isStop ? BackColor : Color.Yellow;
            }
        }

        public bool IsEnabled {
            get { return _isEnabled; }
            set {
                this._isEnabled = value;
                // A white background marks the setting as editable. When disabled, the label
                // blends into the control.
                this._lbSettings.Appearance.BackColor = value ? Color.White : this.BackColor;
            }
        }

        /// <summary>モニタ値</summary>
        public string MonitorValue {
            get { return _monitorValue; }
            set {
                this._monitorValue = value;

                // For example, a bound value of "0" is displayed as the
                // StatusUIResources.AOC_NoVialeVal text, while the backing field keeps "0".
                var monitorValue = (value == NO_VIAL_VAL) ? StatusUIResources.AOC_NoVialeVal : value;

                // StatusSummary has no setter logic, so a change to it reaches the labels only
                // when the next monitor or settings value is assigned. If either string is empty,
                // the value is always shown.
                if (!string.IsNullOrEmpty(StatusSummary) && !string.IsNullOrEmpty(this.DisconnectStatusSumamry)) {
                    _lbMonitor.Text = StatusSummary == this.DisconnectStatusSumamry ? string.Empty : monitorValue;
                } else {
                    _lbMonitor.Text = monitorValue;
                }
            }
        }

        /// <summary>設定値</summary>
        public string SettingsValue {
            get { return _settingsValue; }
            set {
                this._settingsValue = value;

                // Uses the same disconnect rule as MonitorValue. The raw value is still stored in
                // _settingsValue, so a click parses it even while the label is blank.
                if (!string.IsNullOrEmpty(StatusSummary) &&!string.IsNullOrEmpty(this.DisconnectStatusSumamry)) {
                    _lbSettings.Text = StatusSummary == this.DisconnectStatusSumamry ? string.Empty : value;
                }else {
                    _lbSettings.Text = value;
                }
            }
        }

        /// <summary>ユニットステータス監視  ユニットステータス</summary>
        public string StatusSummary { get; set; }

        /// <summary>設定ダイアログのキャプション</summary>
        public string SettingDialogCaption { get; set; }


        #endregion

        /// <summary>コンストラクタ</summary>
        public IndicateAOCControlParameterUI() {
            this.InitializeComponent();

            // オリジナル値を保持しておく
            _originalSize = this.Size;
            // InitializeComponent must run first so these reads return the designer sizes and
            // fonts.
            _originalNameSize = _lbName.Size;
            _originalMonitorSize = _lbMonitor.Size;
            _originalUnitSize = _lbUnit.Size;
            _originalSettingsSize = _lbSettings.Size;

            _originalNameFontSize = _lbName.Font.Size;
            _originalMonitorFontSize = _lbMonitor.Font.Size;
            _originalUnitFontSize = _lbUnit.Font.Size;
            _originalSettingsFontSize = _lbSettings.Font.Size;

            // ソースは「Name」のように表示しておき、DataBind 後で Text も更新する
            _lbName.Text = string.Empty;
            _lbMonitor.Text = string.Empty;
            _lbUnit.Text = string.Empty;
            // The labels start blank until UpdateUI binds data, so the designer sample texts are
            // never shown.
            _lbSettings.Text = string.Empty;

            // Scale コンバーター初期化
            _converter = new ScaleConverer(this);
        }

        /// <summary>
        /// 設定ラベルクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lbSettings_Click(object sender, EventArgs e) {
            //Enableが無効の場合は抜ける
            if (!this._isEnabled) {
                // A disabled control opens no dialog, matching the default cursor set in
                // MouseMove.
                return;
            }

            IDirectControlViewModelDouble doubleCommandViewModel = _commandViewModel as IDirectControlViewModelDouble;
            if (doubleCommandViewModel != null) {
                double num;
                // The setting text is already formatted by the binding, for example "1.50", and is
                // parsed with the current culture. If parsing fails, the command keeps its
                // previous value but the dialog still opens.
                if (double.TryParse(_settingsValue, out num)) {
                    doubleCommandViewModel.Value = num;
                }

                var form = new FormSendParameter(SettingDialogCaption, _commandViewModel);
                form.ShowDialog();

            } else {
                // When the command is neither the double nor the bool kind, or is null, the click
                // does nothing.
                var boolCommandViewModel = _commandViewModel as IDirectControlViewModelBool;
                if (boolCommandViewModel != null) {
                    bool num;
                    if (bool.TryParse(_settingsValue, out num)) {
                        boolCommandViewModel.Value = num;
                    }
                    var form = new FormSendParameter(SettingDialogCaption, _commandViewModel);
                    form.ShowDialog();
                }
            }
        }

        #region IRootDataUIDirectControl Member

        /// <summary>UI更新処理</summary>
        /// <param name="viewModel">監視対象値</param>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel) {
            // The status bindings are refreshed before the command is resolved, whatever the
            // command outcome.
            this.UpdateUI(viewModel);
            if (string.IsNullOrEmpty(ID_CMD_Set)) {
                this.IsEnabled = false;
                return;
            }

            // Takes the first command whose ID matches. The list must be non-null here, because
            // LINQ throws on a null source.
            var command = commandViewModel.FirstOrDefault(one => one.ID == ID_CMD_Set);
            // WinForms throws if two bindings target the same property. So any old IsEnabled
            // binding is removed before a new one can be added, and none remains if no command
            // matches.
            if (this.DataBindings["IsEnabled"] != null) this.DataBindings.Remove(this.DataBindings["IsEnabled"]);
            //UI側にコマンドを保持しておく
            _commandViewModel = command;
            if (command == null) {
                this.IsEnabled = false;
                return;
            }

            // IsEnabled now follows the command's Enabled property, and its setter repaints the
            // settings label.
            this.DataBindings.Add("IsEnabled", command, "Enabled");
        }
        #endregion

        #region IRootDataUIStatus Member

        /// <summary>UI更新処理</summary>
        /// <param name="viewModel">監視対象値</param>
        private void UpdateUI(IViewModelStruct viewModel) {
            var find = new ViewModelFindService();
            var monitor = find.Find(ID_Monitor, viewModel);
            var settings = find.Find(ID_Settings, viewModel);
            var isReady = find.Find(ID_Ready, viewModel);
            var statusSummary = find.Find(ID_StatusSummary,viewModel);


            // 適用範囲外（1つも見つからなかった時）
            if (monitor == null && settings == null && isReady == null) {
                this._isValid = false;
                return;
            }

            this._isValid = true;

            // モニタ・設定可能時にのみ表示
            _lbMonitor.Visible = monitor != null;
            _lbSettings.Visible = settings != null;

            // 名称は Monitor の表示名を表示
            _lbName.Text = monitor != null ? monitor.DisplayName : string.Empty;
            // The tooltip shows the setting's display name and is only set when a settings view
            // model exists.
            if (settings != null) this._toolTip.SetToolTip(_lbSettings, settings.DisplayName);
            // The unit appears only when the monitor view model implements IViewModelUnit.
            var MonitorUnit = monitor as IViewModelUnit;
            _lbUnit.Text = MonitorUnit != null ? MonitorUnit.Unit : string.Empty;
            #region DataBinding

            if (isReady != null) {
                // Each property's binding is removed before it is re-added, so repeated UpdateUI
                // calls rebind to the newly found view models without throwing.
                if (this.DataBindings["IsReady"] != null) this.DataBindings.Remove(this.DataBindings["IsReady"]);
                // 常時監視値
                this.DataBindings.Add("IsReady", isReady, "Value");
            }

            if (settings != null) {
                if (this.DataBindings["SettingsValue"] != null) this.DataBindings.Remove(this.DataBindings["SettingsValue"]);
                // 常時監視値
                this.DataBindings.Add("SettingsValue", settings, "Value");
                var settingValueViewModelDouble = settings as IViewModelDouble;
                if (settingValueViewModelDouble != null) {
                    // For example, DecimalPlaces 2 gives the format "f2", so 1.5 is shown and
                    // stored as "1.50".
                    this.DataBindings["SettingsValue"].FormatString = "f" + settingValueViewModelDouble.DecimalPlaces;
                    this.DataBindings["SettingsValue"].FormattingEnabled = true;
                }
            }

            if (monitor != null) {
                if (this.DataBindings["MonitorValue"] != null) this.DataBindings.Remove(this.DataBindings["MonitorValue"]);
                // 常時監視値
                this.DataBindings.Add("MonitorValue", monitor, "Value");
                var monitorValueViewModelDouble = monitor as IViewModelDouble;
                if (monitorValueViewModelDouble != null) {
                    this.DataBindings["MonitorValue"].FormatString = "f" + monitorValueViewModelDouble.DecimalPlaces;
                    this.DataBindings["MonitorValue"].FormattingEnabled = true;
                }

            }

            // If no status-summary view model is found, StatusSummary keeps its last value and the
            // disconnect rule keeps using it.
            if (statusSummary != null) {
                if (this.DataBindings["StatusSummary"] != null) this.DataBindings.Remove(this.DataBindings["StatusSummary"]);
                this.DataBindings.Add("StatusSummary", statusSummary, "Value");
            }
            #endregion
        }

        #endregion

        #region IUIModeSetable Member

        /// <summary>UI 表示モード設定</summary>
        /// <param name="contentsMode">表示属性（モニタ、設定）</param>
        /// <param name="sizeMode">通常サイズ／2倍サイズ</param>
        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode) {
            // モニタ表示属性
            _lbSettings.Visible = contentsMode != EUIContentsMode.Abstruct;

            // サイズ
            this.Size = this.GetSize(_originalSize, sizeMode);
            // Each size comes from GetSize, which applies the converter only when the mode is not
            // Small.
            _lbName.Size = this.GetSize(_originalNameSize, sizeMode);
            _lbMonitor.Size = this.GetSize(_originalMonitorSize, sizeMode);
            _lbUnit.Size = this.GetSize(_originalUnitSize, sizeMode);
            _lbSettings.Size = this.GetSize(_originalSettingsSize, sizeMode);

            // Positions are restacked after resizing. At Small size the name is 16 high, so the
            // monitor top is 16 + 2 = 18, the unit starts at 65 and the settings start at 65 + 45
            // = 110.
            _lbMonitor.Top = _lbName.Bottom + _lbMonitor.Margin.Top;
            _lbUnit.Top = _lbMonitor.Top;
            _lbUnit.Left = _lbMonitor.Right;
            _lbSettings.Top = _lbMonitor.Top;
            _lbSettings.Left = _lbUnit.Right;

            // フォント
            _lbName.Appearance.FontData.SizeInPoints = GetFontSize(_originalNameFontSize, sizeMode);
            // Fonts pass through the converter in both modes, unlike sizes, which stay at the
            // originals in Small mode.
            _lbMonitor.Appearance.FontData.SizeInPoints = GetFontSize(_originalMonitorFontSize, sizeMode);
            _lbUnit.Appearance.FontData.SizeInPoints = GetFontSize(_originalUnitFontSize, sizeMode);
            _lbSettings.Appearance.FontData.SizeInPoints = GetFontSize(_originalSettingsFontSize, sizeMode);
        }

        /// <summary>
        /// Small returns the stored designer size unchanged; any other mode asks the converter for
        /// the enlarged size.
        /// </summary>
        private Size GetSize(Size originalSize, EUISizeMode sizeMode) {
            return sizeMode == EUISizeMode.Small ? originalSize : _converter.GetEnlargedSize(originalSize);
        }

        /// <summary>
        /// Chooses the converter's normal or enlarged font mapping according to the size mode.
        /// </summary>
        private float GetFontSize(float originalSize, EUISizeMode sizeMode) {
            return sizeMode == EUISizeMode.Small ? _converter.ToFontMonitorSize(originalSize) : _converter.ToFontMonitorEnlargedSize(originalSize);
        }

        #endregion

        private void _lbSettings_MouseMove(object sender, MouseEventArgs e) {
            // The hand cursor appears only while enabled, which signals that a click will open the
            // dialog.
            this.Cursor = this._isEnabled ? Cursors.Hand : Cursors.Default;
        }

        private void _lbSettings_MouseLeave(object sender, EventArgs e) {
            // Restores the default cursor once the pointer leaves the settings label.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reflects the last lookup in the private UpdateUI, and is true before any call.
        /// </summary>
        public bool IsValid() {
            return _isValid;
        }

    }
}
