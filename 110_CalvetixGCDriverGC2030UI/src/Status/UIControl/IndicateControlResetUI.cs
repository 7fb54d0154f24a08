/*
 * A user control that shows one status value (its name, its bound value and an optional unit)
 * beside a reset button that sends a command. UpdateUI with a command list first resolves the
 * status view model by ID_Status and then the command view model by ID_Command. If the command ID
 * is empty or matches nothing, the control hides itself. Otherwise the button's Enabled follows
 * the command's Enabled through data binding, and a click sends the command's XML. SetUIMode
 * rescales from sizes captured at construction and lays the children out in one row.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    public partial class IndicateControlResetUI : UserControl, IRootDataUIDirectControl, IRootDataUIStatus, IGCUICustomizableButton
    {
        public string ID_Status { get; set; }
        public string ID_Command { get; set; }

        private IDirectControlViewModel _commandViewModel;
        private IViewModel _statusViewModel;
        /// <summary>
        /// These are captured right after InitializeComponent, so every SetUIMode call scales from
        /// the designer sizes and repeated calls do not compound.
        /// </summary>
        readonly Size _originalSize;
        readonly Size _originalNameSize;
        readonly Size _originalStatusSize;
        readonly Size _originalButtonSize;

        private ScaleConverer _converter;

        public string CustomButtonCaption { get; set; }
        readonly float _originalNameFontSize;
        readonly float _originalStatusFontSize;
        readonly float _originalButtonFontSize;

        public IndicateControlResetUI()
        {
            InitializeComponent();
            _originalSize = this.Size;
            _originalNameSize = _lbName.Size;
            _originalStatusSize = _lbMonitor.Size;
            _originalButtonSize = _btCommand.Size;
            _originalNameFontSize = _lbName.Font.Size;
            _originalStatusFontSize = _lbMonitor.Font.Size;
            _originalButtonFontSize = _btCommand.Font.Size;

            // Cleared so that no text applied from resources shows before UpdateUI fills the
            // labels.
            _lbName.Text = string.Empty;
            _lbMonitor.Text = string.Empty;
            _btCommand.Text = string.Empty;

            _converter = new ScaleConverer(this);
            // The button stays disabled until UpdateUI binds Enabled to a command view model it
            // found.
            _btCommand.Enabled = false;
        }

        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // The status part runs first, so the name and value labels are refreshed even when the
            // control is then hidden for lack of a command.
            UpdateUI(viewModel);

            var isVisibleCommand = !string.IsNullOrEmpty(ID_Command);

            _btCommand.Visible = isVisibleCommand;

            if (isVisibleCommand == false)
            {
                this.Hide();
                return;
            }

            // The first view model whose ID matches is used, and later duplicates are ignored.
            _commandViewModel = commandViewModel.FirstOrDefault(one => one.ID == ID_Command);

            if (_commandViewModel == null)
            {
                _btCommand.Enabled = false;
                this.Hide();
                return;
            }
            this.Show();
            // WinForms rejects a second binding to the same property, so the old Enabled binding
            // is removed to let UpdateUI run more than once.
            if (_btCommand.DataBindings["Enabled"] != null)
            {
                _btCommand.DataBindings.Remove(_btCommand.DataBindings["Enabled"]);
            }
            _btCommand.DataBindings.Add("Enabled", _commandViewModel, "Enabled");
            _btCommand.Text = StatusUIResources.ResetButton;
        }

        private void UpdateUI(IViewModelStruct viewModel)
        {
            var findService = new ViewModelFindService();
            _statusViewModel = findService.Find(ID_Status, viewModel);

            // Both labels are hidden when the status lookup fails, and their old text and binding
            // are left as they were.
            _lbName.Visible = _statusViewModel != null;
            _lbMonitor.Visible = _statusViewModel != null;

            if (_statusViewModel != null)
            {
                _lbName.Text = _statusViewModel.DisplayName;
                // Cleared for the same reason as the button binding. Text is then bound to Value,
                // so the label follows later value changes.
                _lbMonitor.DataBindings.Clear();
                _lbMonitor.DataBindings.Add("Text", _statusViewModel, "Value");
            }

            // The unit is reset on each call, and only a ViewModelDouble supplies one.
            _lbUnit.Text = string.Empty;
            var findDouble = _statusViewModel as ViewModelDouble;
            if (findDouble != null)
            {
                _lbUnit.Text = findDouble.Unit;
            }
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            this.Size = GetSize(_originalSize, sizeMode);

            _lbName.Size = GetSize(_originalNameSize, sizeMode);
            _lbMonitor.Size = GetSize(_originalStatusSize, sizeMode);
            _btCommand.Size = GetSize(_originalButtonSize, sizeMode);

            // This centres the row vertically; for example, a height of 40 and a name height of 20
            // give Top = 10. Each Left then starts at the previous control's Right, so the labels
            // and button sit edge to edge.
            _lbName.Top = (this.Height - _lbName.Height) / 2;
            _lbMonitor.Top = _lbName.Top;
            _btCommand.Top = _lbName.Top;

            _lbMonitor.Left = _lbName.Right;
            _btCommand.Left = _lbMonitor.Right;
        }

        private Size GetSize(Size originalSize, EUISizeMode sizeMode)
        {
            return (sizeMode == EUISizeMode.Small) ?
                _converter.GetEnlargedSize(originalSize) : originalSize;
        }
        /// <summary>
        /// Unlike GetSize, every mode passes through the converter here.
        /// </summary>
        private float GetFontSize(float originalSize, EUISizeMode sizeMode)
        {
            return (sizeMode == EUISizeMode.Small) ?
                _converter.ToFontMonitorEnlargedSize(originalSize) : _converter.ToFontMonitorSize(originalSize);
        }

        /// <summary>
        /// The command is sent only when the last UpdateUI found both the status and the command
        /// view model.
        /// </summary>
        private void _btCommand_Click(object sender, EventArgs e)
        {
            if (_statusViewModel == null)
            {
                return;
            }
            if (_commandViewModel != null)
            {
                _commandViewModel.SendXML();
            }
        }
    }
}
