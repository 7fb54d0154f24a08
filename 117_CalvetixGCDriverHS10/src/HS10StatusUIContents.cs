/*
 * Shows device status and direct controls for one unit. SetUIMode passes the mode to every
 * IRootDataUIStatus child found in Controls, then stacks the temperature rows, centres the divider
 * and sets visibility by mode. It places the buttons from designer positions captured in the
 * constructor, enlarged through the converter in Large size. UpdateUI sends the view model to
 * IRootDataUI children, keeps a copy of the command list and forwards both to
 * IRootDataUIDirectControl children.
 */
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;

using Calvetix.GCUCDriverUI;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS10
{
    public partial class HS10StatusUIContents : UserControl, IRootDataUIStatus, IRootDataUIDirectControl
    {
        private IViewModelStruct _statusViewModel;
        private List<IDirectControlViewModel> _commandViewModel = new List<IDirectControlViewModel>();
        ScaleConverer _converter;
        Point _originalLocation_OvenOn;
        Point _originalLocation_Consumabls;
        Point _originalLocation_Valve;
        Point _originalLocation_Tray;
        Point _originalDetailLocation_Tray;
        public HS10StatusUIContents()
        {
            InitializeComponent();

            // Designer positions are kept so each SetUIMode starts from them; reusing the current
            // Location would compound the enlargement on repeated Large calls.
            _originalLocation_OvenOn = _ovenOn.Location;
            _originalLocation_Consumabls = _consumablesButton.Location;
            _originalLocation_Valve = _valveSettingsButton.Location;
            _originalLocation_Tray = _turnTray.Location;
            // Tray X with the oven button's row Y: the designer values (179,22) and (120,6) give
            // (179,6).
            _originalDetailLocation_Tray = new Point(_originalLocation_Tray.X, _originalLocation_OvenOn.Y);

            _valveSettingsButton.SetFactory(new ValveFormFactory());
            _consumablesButton.SetFactory(new ConsumablesFormFactory());

            _converter = new ScaleConverer(this);
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            var finder = new UIControlGetter();
            var parameterUIs = finder.FindControls<IRootDataUIStatus>(this.Controls);
            // Children get the mode first, so the stacking below reads their Bottom values after
            // any resize.
            parameterUIs.ForEach(one => one.SetUIMode(contentsMode, sizeMode));

            _ovenTemp.Top = _vialIndicator.Bottom;
            _sampleLineTemp.Top = _ovenTemp.Bottom;
            _transferLineTemp.Top = _sampleLineTemp.Bottom;

            // Centres the 1-pixel divider: Width 440 gives 220 - 1/2 (integer 0) = 220, and height
            // 154 - 10 = 144, matching the designer.
            _pnlLine.Left = (Width / 2) - (_pnlLine.Width / 2);
            _pnlLine.Height = Height - 10;

            _pnlLine.Visible = (contentsMode == EUIContentsMode.Detail);
            // Pressure shows only in Detail and only when the control reports itself valid.
            _pressure.Visible = _pressure.IsValid() && (contentsMode == EUIContentsMode.Detail);
            _ovenOn.Visible = (contentsMode != EUIContentsMode.Abstruct);
            _turnTray.Visible = (contentsMode != EUIContentsMode.Abstruct);
            _consumablesButton.Visible = (contentsMode == EUIContentsMode.Detail);
            _valveSettingsButton.Visible = (contentsMode == EUIContentsMode.Detail);

            _ovenOn.Location = (sizeMode == EUISizeMode.Large) ? _converter.GetEnlargedLocation(_originalLocation_OvenOn) : _originalLocation_OvenOn;
            _consumablesButton.Location = (sizeMode == EUISizeMode.Large) ? _converter.GetEnlargedLocation(_originalLocation_Consumabls) : _originalLocation_Consumabls;
            _valveSettingsButton.Location = (sizeMode == EUISizeMode.Large) ? _converter.GetEnlargedLocation(_originalLocation_Valve) : _originalLocation_Valve;
            // Depends on the divider's Left and the valve button's location being set first.
            // Pressure sits right of the divider, under the valve button.
            _pressure.Top = _valveSettingsButton.Bottom;
            _pressure.Left = _pnlLine.Right;
            // Only Normal keeps the designer tray position. Other modes align the tray with
            // the oven button row.
            var buffer = (contentsMode == EUIContentsMode.Normal) ? _originalLocation_Tray : _originalDetailLocation_Tray;
            _turnTray.Location = (sizeMode == EUISizeMode.Large) ? _converter.GetEnlargedLocation(buffer) : buffer;

            // Right-aligns the line indicator: 440 - 48 - 1 = 391.
            _lineIndicator.Left = this.Width - _lineIndicator.Width - _lineIndicator.Margin.Right;
        }

        private void UpdateUI(IViewModelStruct viewModel)
        {
            _statusViewModel = viewModel;

            var finder = new UIControlGetter();
            var parameterUIs = finder.FindControls<IRootDataUI>(this.Controls);
            parameterUIs.ForEach(one => one.UpdateUI(viewModel));
        }
        /// <summary>
        /// Pushes the view model first, then replaces the stored command list with the new items. A
        /// null list throws at ForEach after the view model update has already run. The children
        /// get the caller's list, not the stored copy.
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            UpdateUI(viewModel);

            _commandViewModel.Clear();
            commandViewModel.ForEach(one => _commandViewModel.Add(one));

            var finder = new UIControlGetter();
            var directControlUIs = finder.FindControls<IRootDataUIDirectControl>(this.Controls);
            directControlUIs.ForEach(one => one.UpdateUI(viewModel, commandViewModel));
        }
    }
}
