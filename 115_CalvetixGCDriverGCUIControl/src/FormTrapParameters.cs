/*
 * A borderless floating panel that shows a cooling trap value, a heating trap value and a wait
 * temperature. Each value reaches a label through a form data binding on a string property. The
 * constructor adds those bindings, and each property setter copies its value into its label, or an
 * empty string while StatusSummary matches the disconnected text. Clicking the wait value opens
 * FormSendParameter with the set command, and dragging the title label moves the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl {
    public partial class FormTrapParameters : Form {

        /// <summary>
        /// Bound to the set command's Enabled; gates the click handler, the hand cursor and the
        /// wait label's white background. It stays true when no set command is given.
        /// </summary>
        private bool _isEnabled = true;

        /// <summary>When the analyzer-device is not connected, the statusSummaryEditor shows this value.</summary>
        private string _disconnectedSummary = string.Empty;

        /// <summary>Cooling trap monitor.</summary>
        private string _coolingMonitor = string.Empty;
        /// <summary>HeatingTrap temperature.</summary>
        private string _heatingMonitor = string.Empty;
        /// <summary>Waiting temperature.</summary>
        private string _waitSettings = string.Empty;

        /// <summary>
        /// Only builds the designer controls; the main constructor chains here before it adds any
        /// binding.
        /// </summary>
        public FormTrapParameters() {
            InitializeComponent();
        }

        /// <summary>
        /// The constructor for this class.
        /// </summary>
        /// <param name="caption">The title of this dialog.</param>
        /// <param name="cooling">
        /// The instance of cooling trap temperature monitoring data.
        /// If null, make the corresponding label invisible.
        /// </param>
        /// <param name="heating">The instance of heating trap temperature monitoring data.
        /// If null, make the corresponding label invisible.
        /// </param>
        /// <param name="setting">The instance of waiting temperature monitoring data.
        /// If null, make the corresponding label invisible.
        /// </param>
        /// <param name="setCommand">An interface used for submitting waiting temperature.
        /// If set to null, you cannot set the wait temperature.
        /// </param>
        /// <param name="statusSummaryViewModel">The instance for editing the status of TrapControl and Zebra.
        /// </param>
        /// <param name="disconnectedSummary">The string which instance of 'statusSummaryViewModel' shows there is no connection with the analyzer-device.</param>
        public FormTrapParameters(string caption, IViewModelDouble cooling, IViewModelDouble heating, IViewModelDouble setting, IDirectControlViewModel setCommand,
            IViewModelString statusSummaryViewModel, string disconnectedSummary)
            : this() {

            _ultraLabelTitle.Text = caption;
            this.Text = caption;
            _btClose.Text = GCUIResource.Button_Close;
            _disconnectedSummary = disconnectedSummary;

            // The monitor setters read StatusSummary, but the labels are only refreshed when their
            // own value changes, not when StatusSummary alone changes.
            if (statusSummaryViewModel != null)
                this.DataBindings.Add("StatusSummary", statusSummaryViewModel, "Value");

            // Only the value label is hidden; the name and unit labels keep their designer text
            // "Name" and "C".
            _lbMonitorCooling.Visible = (cooling != null);
            if (cooling != null) {
                _lbNameCooling.Text = cooling.DisplayName;
                _lbUnitCooling.Text = cooling.Unit;
                this.DataBindings.Add("CoolingMonitor", cooling, "Value");
                // For example, DecimalPlaces 1 gives "f1", so 230 is shown as "230.0";
                // FormatString has no effect unless FormattingEnabled is true.
                this.DataBindings["CoolingMonitor"].FormatString = ("f" + cooling.DecimalPlaces.ToString());
                this.DataBindings["CoolingMonitor"].FormattingEnabled = true;
            }

            _lbMonitorHeating.Visible = (heating != null);
            if (heating != null) {
                _lbNameHeating.Text = heating.DisplayName;
                _lbUnitHeating.Text = heating.Unit;
                this.DataBindings.Add("HeatingMonitor", heating, "Value");
                this.DataBindings["HeatingMonitor"].FormatString = ("f" + heating.DecimalPlaces.ToString());
                this.DataBindings["HeatingMonitor"].FormattingEnabled = true;
            }

            _lbSettingsWait.Visible = (setting != null);
            if (setting != null) {
                _lbNameWait.Text = setting.DisplayName;
                _lbUnitWait.Text = setting.Unit;
                this.DataBindings.Add("WaitSettings", setting, "Value");
                this.DataBindings["WaitSettings"].FormatString = ("f" + setting.DecimalPlaces.ToString());
                this.DataBindings["WaitSettings"].FormattingEnabled = true;
            }

            // Stored even when null; the click handler then returns early.
            _setCommand = setCommand;
            if (setCommand != null)
                this.DataBindings.Add("IsEnabled", setCommand, "Enabled");
        }


        public bool IsEnabled {
            get { return _isEnabled; }
            set {
                _isEnabled = value;
                // A white background marks the wait value as clickable; otherwise the label blends
                // into the form.
                _lbSettingsWait.Appearance.BackColor = (value ? System.Drawing.Color.White : this.BackColor);
            }
        }
        public string StatusSummary { get; set; }

        public string CoolingMonitor {
            get { return _coolingMonitor; }
            set {
                _coolingMonitor = value;
                // If StatusSummary is "Offline" and _disconnectedSummary is also "Offline", the
                // label is emptied, but _coolingMonitor keeps the value. If either string is
                // empty, the value is always shown.
                if (string.IsNullOrEmpty(StatusSummary) || string.IsNullOrEmpty(_disconnectedSummary))
                    _lbMonitorCooling.Text = value;
                else
                    _lbMonitorCooling.Text = (StatusSummary == _disconnectedSummary) ? string.Empty : value;
            }
        }

        public string HeatingMonitor {
            get { return _heatingMonitor; }
            set {
                _heatingMonitor = value;
                if (string.IsNullOrEmpty(StatusSummary) || string.IsNullOrEmpty(_disconnectedSummary))
                    _lbMonitorHeating.Text = value;
                else
                    _lbMonitorHeating.Text = (StatusSummary == _disconnectedSummary) ? string.Empty : value;
            }
        }

        public string WaitSettings {
            get { return _waitSettings; }
            set {
                _waitSettings = value;
                if (string.IsNullOrEmpty(StatusSummary) || string.IsNullOrEmpty(_disconnectedSummary))
                    _lbSettingsWait.Text = value;
                else
                    _lbSettingsWait.Text = (StatusSummary == _disconnectedSummary) ? string.Empty : value;
            }
        }


        private IDirectControlViewModel _setCommand;

        /// <summary>
        /// The press point in title-label coordinates, recorded on left-button down and used by the
        /// move handler as the drag origin.
        /// </summary>
        private Point _startMouseLocation;

        private void _btClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        public string SettingDialogCaption { get; set; }

        private void _lbSettingsWait_Click(object sender, EventArgs e) {
            if (!_isEnabled || _setCommand == null)
                return;

            // Reset on every click, so any caption assigned from outside is overwritten before the
            // dialog opens.
            this.SettingDialogCaption = GCUIResource.DefaultSettingDialogCaption;
            var doubleCommand = _setCommand as IDirectControlViewModelDouble;
            // Seeds the command with the last bound text, e.g. "80.0" becomes 80.0. If parsing
            // fails, the command keeps its previous value.
            if ((doubleCommand != null) && double.TryParse(_waitSettings, out double current))
                doubleCommand.Value = current;

            FormSendParameter form = new FormSendParameter(this.SettingDialogCaption, _setCommand);
            form.ShowDialog();
        }

        private void _lbSettingsWait_MouseMove(object sender, MouseEventArgs e) {
            // Only _isEnabled is checked, so the hand cursor can appear even when there is no set
            // command.
            base.Cursor = (_isEnabled) ? Cursors.Hand : Cursors.Default;
        }

        private void _lbSettingsWait_MouseLeave(object sender, EventArgs e) {
            base.Cursor = Cursors.Default;
        }

        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e) {
            if (IsMouseLeftButton(e.Button) == false)
                return;

            _startMouseLocation.X = e.X;
            _startMouseLocation.Y = e.Y;
        }
        private bool IsMouseLeftButton(MouseButtons mouseButton) {
            // A bitwise test, so it is true when the left button is pressed together with other
            // buttons.
            return ((mouseButton & MouseButtons.Left) == MouseButtons.Left);
        }

        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e) {
            if (IsMouseLeftButton(e.Button) == false)
                return;

            // This is the offset from the press point. Pressed at (10,5) and now at (14,7), it
            // gives (4,2). PointToScreen adds the client origin, and because the form has no
            // border that origin is the form's location, so the form moves 4 right and 2 down.
            Point mouseScreenLocation = new Point(
                e.X - _startMouseLocation.X,
                e.Y - _startMouseLocation.Y);

            Point formLocation = this.PointToScreen(mouseScreenLocation);
            this.Location = formLocation;
        }

    }
}
