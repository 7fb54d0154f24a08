/*
 * A WinForms tile that shows the trap temperature, unit and control state taken from the status
 * view model tree, and opens a trap parameter form. UpdateUI finds view models by the ID_
 * properties set by the host and data-binds them to this control's own properties. Those property
 * setters write the labels and blank them while the summary equals DisconnectStatusSumamry.
 * SetUIMode rescales every child from the sizes and locations recorded at construction, so
 * repeated switches never compound. The nested TrapFormFactory builds the form from the same IDs.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Status tile of the trap: its temperature (yellow while not ready), unit and control state,
    /// and a button that opens the trap parameters (cooling, heating and waiting temperature, the
    /// waiting temperature set by the ID_CMD_WaitingSet command). Values are blanked while the
    /// status summary equals DisconnectStatusSumamry.
    /// </summary>
    public class IndicateControlHSTrapUI : UserControl, IRootDataUIStatus, IRootDataUIDirectControl
    {
        private Infragistics.Win.Misc.UltraLabel _lbName;
        private Infragistics.Win.Misc.UltraLabel _lbMonitor;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.Misc.UltraLabel _lbStatus;
        private LaunchFormButton _btDetail;
        private ScaleConverer _converter;
        /// <summary>
        /// Design-time sizes and locations, recorded once in the constructor before any scaling;
        /// SetUIMode always scales from these.
        /// </summary>
        private readonly Dictionary<Control, Size> _originalSizes = new Dictionary<Control, Size>();
        private readonly Dictionary<Control, Point> _originalLocations = new Dictionary<Control, Point>();
        /// <summary>
        /// Defaults to true so the monitor keeps the normal background until a ready value is
        /// bound.
        /// </summary>
        private bool _isReady = true;
        private bool _isValid = true;
        private string _monitorValue = string.Empty;
        private string _statusString = string.Empty;

        public string ID_Monitor { get; set; }
        public string ID_Ready { get; set; }
        public string ID_StatusString { get; set; }
        public string ID_StatusSummary { get; set; }
        public string ID_Cooling { get; set; }
        public string ID_Heating { get; set; }
        public string ID_Waiting { get; set; }
        public string ID_CMD_WaitingSet { get; set; }
        public string DisconnectStatusSumamry { get; set; }
        public string StatusSummary { get; set; }

        public IndicateControlHSTrapUI()
        {
            InitializeComponent();
            // The control itself is recorded with its children so its overall size scales with
            // them.
            foreach (Control one in new Control[] { this, _lbName, _lbMonitor, _lbUnit, _lbStatus, _btDetail })
            {
                _originalSizes[one] = one.Size;
                _originalLocations[one] = one.Location;
            }
            _converter = new ScaleConverer(this);
            // The factory holds this tile and reads its ID properties when Create runs, so IDs set
            // after construction still apply.
            _btDetail.SetFactory(new TrapFormFactory(this));
        }

        private void InitializeComponent()
        {
            _lbName = new Infragistics.Win.Misc.UltraLabel { Name = "_lbName", Location = new Point(0, 0), Size = new Size(160, 16) };
            _lbMonitor = new Infragistics.Win.Misc.UltraLabel { Name = "_lbMonitor", Location = new Point(0, 18), Size = new Size(65, 16) };
            _lbMonitor.Font = new Font("Segoe UI", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            _lbUnit = new Infragistics.Win.Misc.UltraLabel { Name = "_lbUnit", Location = new Point(65, 18), Size = new Size(30, 16) };
            _lbStatus = new Infragistics.Win.Misc.UltraLabel { Name = "_lbStatus", Location = new Point(95, 18), Size = new Size(70, 16) };
            _btDetail = new LaunchFormButton { Name = "_btDetail", Location = new Point(166, 4), Size = new Size(32, 32) };
            _btDetail.Image = Calvetix.GCDriver.HS20.Properties.Resources.Trap;
            _btDetail.Image_Large = Calvetix.GCDriver.HS20.Properties.Resources.Trap_L;
            _btDetail.AbstructImage = Calvetix.GCDriver.HS20.Properties.Resources.Trap;
            _btDetail.AbstructImage_Large = Calvetix.GCDriver.HS20.Properties.Resources.Trap_L;
            _btDetail.AbstructSize = new Size(32, 32);
            _btDetail.AbstructSize_Large = new Size(40, 40);
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.AddRange(new Control[] { _btDetail, _lbStatus, _lbUnit, _lbMonitor, _lbName });
            this.Margin = new Padding(0);
            this.Name = "IndicateControlHSTrapUI";
            this.Size = new Size(200, 38);
            this.ResumeLayout(false);
        }

        private bool IsDisconnected
        {
            // False when either string is null or empty, so an unset DisconnectStatusSumamry never
            // blanks values.
            get { return !string.IsNullOrEmpty(StatusSummary) && !string.IsNullOrEmpty(DisconnectStatusSumamry) && StatusSummary == DisconnectStatusSumamry; }
        }

        public bool IsReady
        {
            get { return _isReady; }
            set
            {
                _isReady = value;
                // Yellow only when not ready and connected; a disconnected tile keeps the
                // control's own background.
                _lbMonitor.Appearance.BackColor = (value || IsDisconnected) ? this.BackColor : Color.Yellow;
            }
        }

        public string MonitorValue
        {
            get { return _monitorValue; }
            set
            {
                // The raw value is stored even while the label is blanked, so the getter still
                // returns it.
                _monitorValue = value;
                _lbMonitor.Text = IsDisconnected ? string.Empty : value;
            }
        }

        public string StatusString
        {
            get { return _statusString; }
            set
            {
                _statusString = value;
                _lbStatus.Text = IsDisconnected ? string.Empty : value;
            }
        }

        /// <summary>
        /// False when the last UpdateUI found no trap temperature, or found it disabled (no trap).
        /// </summary>
        public bool IsValid()
        {
            return _isValid;
        }

        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            var finder = new ViewModelFindService();
            IViewModel monitor = finder.Find(ID_Monitor, viewModel);
            // A monitor that is found but disabled also counts as invalid. The detail button is
            // updated before the null check, so it is refreshed even when no monitor is found.
            _isValid = (monitor != null) && monitor.Enabled;
            _btDetail.UpdateUI(viewModel, commandViewModel);
            if (monitor == null)
            {
                return;
            }
            _lbName.Text = monitor.DisplayName;
            IViewModelUnit unit = monitor as IViewModelUnit;
            // Only view models that implement IViewModelUnit supply a unit; others leave the label
            // empty.
            _lbUnit.Text = (unit == null) ? string.Empty : unit.Unit;

            // StatusSummary is bound first, so the values below are checked against it.
            Bind("StatusSummary", finder.Find(ID_StatusSummary, viewModel));
            Bind("IsReady", finder.Find(ID_Ready, viewModel));
            Bind("StatusString", finder.Find(ID_StatusString, viewModel));
            Bind("MonitorValue", monitor);
        }

        private void Bind(string propertyName, IViewModel source)
        {
            // Any earlier binding of the property is removed first, so repeated UpdateUI calls
            // never stack bindings.
            if (this.DataBindings[propertyName] != null)
            {
                this.DataBindings.Remove(this.DataBindings[propertyName]);
            }
            if (source == null)
            {
                // A missing source leaves the property unbound, so it keeps its last value rather
                // than being cleared.
                return;
            }
            // WinForms binding to "Value" pushes the source value through this control's property
            // setter when added and on each change, which refills the label.
            this.DataBindings.Add(propertyName, source, "Value");
            IViewModelDouble sourceDouble = source as IViewModelDouble;
            if (sourceDouble != null)
            {
                // Doubles are formatted with their own decimal places; for example, DecimalPlaces
                // 1 gives "f1", so 35.26 shows as "35.3".
                this.DataBindings[propertyName].FormatString = "f" + sourceDouble.DecimalPlaces.ToString();
                this.DataBindings[propertyName].FormattingEnabled = true;
            }
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            bool isLarge = (sizeMode == EUISizeMode.Large);
            // The button is skipped here because it sizes itself in its own SetUIMode; only its
            // location is set below.
            foreach (var one in _originalSizes.Where(one => one.Key != _btDetail))
            {
                one.Key.Size = isLarge ? _converter.GetEnlargedSize(one.Value) : one.Value;
                // The control's own location belongs to its parent, so only its size changes.
                if (one.Key != this)
                {
                    one.Key.Location = isLarge ? _converter.GetEnlargedLocation(_originalLocations[one.Key]) : _originalLocations[one.Key];
                }
            }
            _btDetail.SetUIMode(contentsMode, sizeMode);
            _btDetail.Location = isLarge ? _converter.GetEnlargedLocation(_originalLocations[_btDetail]) : _originalLocations[_btDetail];
        }

        /// <summary>
        /// Opens the trap parameters of the tile's IDs.
        /// </summary>
        private class TrapFormFactory : ILaunchFormFactory
        {
            private readonly IndicateControlHSTrapUI _owner;

            public TrapFormFactory(IndicateControlHSTrapUI owner)
            {
                _owner = owner;
            }

            public string GetDisplayName()
            {
                return HS20UIResource.LaunchButton_Trap;
            }

            public Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
            {
                var finder = new ViewModelFindService();
                // An empty ID_CMD_WaitingSet, or one that matches no command, passes null as the
                // set command.
                IDirectControlViewModel setCommand = string.IsNullOrEmpty(_owner.ID_CMD_WaitingSet) ? null : commandViewModel.FirstOrDefault(one => one.ID == _owner.ID_CMD_WaitingSet);
                // Each lookup that fails or finds a different view model type passes null to the
                // form; the summary view model and the disconnect value are passed along as well.
                return new FormTrapParameters(GetDisplayName(),
                    finder.Find(_owner.ID_Cooling, rootViewModel) as IViewModelDouble,
                    finder.Find(_owner.ID_Heating, rootViewModel) as IViewModelDouble,
                    finder.Find(_owner.ID_Waiting, rootViewModel) as IViewModelDouble,
                    setCommand,
                    finder.Find(_owner.ID_StatusSummary, rootViewModel) as IViewModelString,
                    _owner.DisconnectStatusSumamry)
                {
                    StartPosition = FormStartPosition.CenterParent
                };
            }
        }
    }
}
