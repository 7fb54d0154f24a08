/*
 * Shows one vial monitor: a name label, a label with the vial numbers from a vial view model, and
 * a detail button that opens a vial form. The design-time sizes, button position and font sizes
 * are captured once in the constructor. SetUIMode always rescales from those captured values, so
 * switching modes repeatedly does not compound scaling. UpdateUI finds the view model by
 * ID_Monitor and binds the monitor label, and UpdateDisplay pushes the latest value into that
 * label.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS10.Properties;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS10
{
    public partial class IndicateVialUI : UserControl, IRootDataUIStatus, IUpdatableUI, IRootDataUIDirectControl
    {
        public string ID_Monitor { get; set; }

        public IndicateVialUI()
        {
            InitializeComponent();
            // These reads must follow InitializeComponent so they hold the designer values and not
            // scaled ones.
            _originalSize = Size;
            _originalNameSize = _lbName.Size;
            _originalMonitorSize = _lbMonitor.Size;
            _originalButtonLocation = _btDetail.Location;
            _originalNameFontSize = _lbName.Font.Size;
            _originalMonitorFontSize = _lbMonitor.Font.Size;
            // Clears the designer placeholder text until a view model is bound.
            _lbName.Text = string.Empty;
            _lbMonitor.Text = string.Empty;
            _converter = new ScaleConverer(this);
            _btDetail.SetFactory(new VialFormFactory());
        }

        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // The button is updated before the monitor lookup, so it still receives the view model
            // when no vial view model is found.
            _btDetail.UpdateUI(viewModel, commandViewModel);

            var finder = new ViewModelFindService();
            // ID_Monitor must be set before this call. The field is assigned before the null
            // check, so a failed lookup also clears any earlier view model, and UpdateDisplay then
            // does nothing.
            _monitorViewModel = finder.Find(ID_Monitor, viewModel) as HS20.IVialViewModel;
            if (_monitorViewModel == null)
            {
                return;
            }

            _lbName.Text = _monitorViewModel.DisplayName;
            // Clearing first lets UpdateUI run again, because WinForms rejects a second binding to
            // the same "Text" property.
            _lbMonitor.DataBindings.Clear();
            _lbMonitor.DataBindings.Add("Text", _monitorViewModel, "VialNoDisplay");
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            Size = GetSize(_originalSize, sizeMode);
            _lbName.Size = GetSize(_originalNameSize, sizeMode);
            _lbMonitor.Size = GetSize(_originalMonitorSize, sizeMode);

            // Restacks the monitor label under the name label, whose height may have changed for
            // large mode.
            _lbMonitor.Top = _lbName.Bottom;
            _lbName.Appearance.FontData.SizeInPoints = GetFontSize(_originalNameFontSize, sizeMode);
            _lbMonitor.Appearance.FontData.SizeInPoints = GetFontSize(_originalMonitorFontSize, sizeMode);

            _btDetail.SetUIMode(contentsMode, sizeMode);
            _btDetail.Location = GetButtonLocation(contentsMode, sizeMode);
        }

        private Point GetButtonLocation(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            if (contentsMode == EUIContentsMode.Normal)
            {
                // With the designer AbstructSize of 30x15, shift is 15, so Y moves from 6 to 21 in
                // normal mode before any enlargement.
                var shift = 30 - _btDetail.AbstructSize.Height;
                var mediumLocation = new Point(_originalButtonLocation.X,
                    _originalButtonLocation.Y + shift);
                return sizeMode == EUISizeMode.Large ? _converter.GetEnlargedLocation(mediumLocation) : mediumLocation;
            }

            return sizeMode == EUISizeMode.Large ? _converter.GetEnlargedLocation(_originalButtonLocation) : _originalButtonLocation;
        }

        private Size GetSize(Size originalSize, EUISizeMode sizeMode)
        {
            return sizeMode == EUISizeMode.Large ? _converter.GetEnlargedSize(originalSize) : originalSize;
        }

        private float GetFontSize(float originalSize, EUISizeMode sizeMode)
        {
            // Both branches convert, so even normal mode does not use the captured font size
            // unchanged.
            return sizeMode == EUISizeMode.Large ? _converter.ToFontMonitorEnlargedSize(originalSize) : _converter.ToFontMonitorSize(originalSize);
        }

        public void UpdateDisplay()
        {
            if (_monitorViewModel == null)
            {
                return;
            }

            // Sets the text directly from the same view model the binding uses.
            _lbMonitor.Text = _monitorViewModel.VialNoDisplay;
        }

        public void UpdateCellsError(IValidationResultCollection result)
        {
            //NOP
        }

        public void ClearCellsError()
        {
            //NOP
        }
    }
}
