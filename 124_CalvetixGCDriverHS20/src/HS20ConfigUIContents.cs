using System;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Root UI that can allow editing of the serial number.
    /// </summary>
    public interface IRootDataUIEnableRomSN
    {
        void EnableRomSN(bool enable);
    }

    /// <summary>
    /// Main page of the HS-20 configuration: instrument, APC ports, signals and check thresholds,
    /// bound by ID to the configuration's view models, and buttons that open the action settings
    /// and the system check settings in a dialog (Cancel there restores the values).
    /// </summary>
    public class HS20ConfigUIContents : UserControl, IRootDataUI, IRootDataUIEnableRomSN
    {
        private IViewModelStruct _viewModel;
        private bool _enableRomSN;
        private TableLayoutPanel _table;
        private StringUI _serialNo;
        private Infragistics.Win.Misc.UltraButton _actionSettings;
        private Infragistics.Win.Misc.UltraButton _systemCheck;

        /// <summary>
        /// Without GC association the APC ports and line are unavailable in the data itself, so
        /// their controls hide on UpdateUI.
        /// </summary>
        public HS20ConfigUIContents(bool gcAssociation)
        {
            InitializeComponent();
            _actionSettings.Text = HS20UIResource.ActionSettings;
            _systemCheck.Text = HS20UIResource.SystemCheck;
        }

        private void InitializeComponent()
        {
            _table = new TableLayoutPanel { Name = "_table", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, ColumnCount = 1, Location = new System.Drawing.Point(3, 3) };
            _serialNo = new StringUI { ID = HS20ConfigData.SERIAL_NO_ID, LabelWidth = 200, ReadOnly = true };
            AddRow(_serialNo);
            AddRow(new StringUI { ID = HS20ConfigData.ROM_VER_ID, LabelWidth = 200, ReadOnly = true });
            foreach (string id in new[] { "ModelType", "ValveType", "TransferLine" })
            {
                AddRow(new EnumDropDownUI { ID = id, LabelWidth = 200 });
            }
            AddRow(new DoubleUI { ID = "SampleLoop", LabelWidth = 200 });
            foreach (string id in new[] { HS20ConfigData.VENT_APC, "PurgeAPC", "DryPurgeAPC", HS20ConfigData.READY_SIGNAL_POLARITY, HS20ConfigData.START_SIGNAL_POLARITY })
            {
                AddRow(new EnumDropDownUI { ID = id, LabelWidth = 200 });
            }
            AddRow(new BoolRadioUI { ID = "AlarmOn", LabelWidth = 200 });
            AddRow(new BoolRadioUI { ID = "EnabledBarcode", LabelWidth = 200 });
            AddRow(new HS20ConfigCheckThresholdUI { ID = HS20ConfigData.PRESSURE_THRESHOLD_TYPE, PercentValueID = "PressThresholdPercent", AbsoluteValueID = "PressThresholdValue" });
            AddRow(new HS20ConfigCheckThresholdUI { ID = HS20ConfigData.NEEDLE_THRESHOLD_TYPE, PercentValueID = "NeedleThresholdPercent", AbsoluteValueID = "NeedleThresholdValue" });
            _actionSettings = new Infragistics.Win.Misc.UltraButton { Name = "_actionSettings", Width = 180 };
            _actionSettings.Click += (sender, e) => ShowDialog(new HS20ConfigUIContents_Setting(_viewModel));
            AddRow(_actionSettings);
            _systemCheck = new Infragistics.Win.Misc.UltraButton { Name = "_systemCheck", Width = 180 };
            _systemCheck.Click += (sender, e) => ShowDialog(new HS20ConfigUIContents_SystemCheck(_viewModel));
            AddRow(_systemCheck);
            this.AutoScroll = true;
            this.Controls.Add(_table);
            this.Name = "HS20ConfigUIContents";
            this.Size = new System.Drawing.Size(440, 480);
        }

        private void AddRow(Control control)
        {
            _table.RowStyles.Add(new RowStyle());
            _table.Controls.Add(control, 0, _table.RowCount++);
        }

        /// <summary>
        /// Each control takes the view model of its ID, searched at the top level and in the
        /// nested structs; a control without one is hidden.
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            _viewModel = viewModel;
            var finder = new ViewModelFindService();
            foreach (IIDDataUIDesigner oneUI in new UIControlGetter().GetAllIIDDataUIControls(_table))
            {
                IViewModel found = finder.Find(oneUI.ID, viewModel);
                if (found != null)
                {
                    oneUI.UpdateViewModel(found);
                }
                ((Control)oneUI).Visible = (found != null);
            }
            _actionSettings.Enabled = viewModel.Any(one => one.ID == "HS20BatchConfig");
            _systemCheck.Enabled = viewModel.Any(one => one.ID == "SystemCheck");
            _serialNo.ReadOnly = !_enableRomSN;
        }

        public void EnableRomSN(bool enable)
        {
            _enableRomSN = enable;
            _serialNo.ReadOnly = !enable;
        }

        private void ShowDialog(IHS20DlgContents contents)
        {
            if (_viewModel == null)
            {
                return;
            }
            _viewModel.TakeSnapShot();
            using (var dialog = new HS20DlgUI(contents))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    _viewModel.ResetToSnapShot();
                }
            }
        }
    }
}
