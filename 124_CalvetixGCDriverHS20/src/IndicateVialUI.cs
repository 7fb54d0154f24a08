/*
 * Shows a small status tile with a name label, a vial-number label and a button that opens a form,
 * and the host drives it through two calls. UpdateUI passes the view-model tree to the button. It
 * then finds the vial view model whose ID is ID_Monitor and binds the lower label to that model's
 * VialNoDisplay property. SetUIMode resizes and moves every child from the designer values
 * captured in the constructor. Because of that, repeated calls in any order give the same layout
 * for the same pair of modes.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Status tile of the vials: the vial numbers of the monitored vial collection and a button
    /// that opens the vial form.
    /// </summary>
    public class IndicateVialUI : UserControl, IRootDataUIStatus, IRootDataUIDirectControl
    {
        private Infragistics.Win.Misc.UltraLabel _lbMonitor;
        private Infragistics.Win.Misc.UltraLabel _lbName;
        private LaunchFormButton _btDetail;

        private IVialViewModel _monitorViewModel;
        private ScaleConverer _converter;

        private readonly Size _originalSize;
        private readonly Size _originalNameSize;
        private readonly Size _originalMonitorSize;
        private readonly Point _originalButtonLocation;
        private readonly float _originalNameFontSize;
        private readonly float _originalMonitorFontSize;

        /// <summary>
        /// UpdateUI searches the view-model tree for this ID. If the result is not an
        /// IVialViewModel, both labels keep their previous text, which is empty right after
        /// construction.
        /// </summary>
        public string ID_Monitor { get; set; }

        public IndicateVialUI()
        {
            InitializeComponent();
            // Sizes are captured once, so every scaling starts from the designer values.
            _originalSize = Size;
            _originalNameSize = _lbName.Size;
            _originalMonitorSize = _lbMonitor.Size;
            _originalButtonLocation = _btDetail.Location;
            _originalNameFontSize = _lbName.Font.Size;
            _originalMonitorFontSize = _lbMonitor.Font.Size;
            _lbName.Text = string.Empty;
            _lbMonitor.Text = string.Empty;
            _converter = new ScaleConverer(this);
            _btDetail.SetFactory(new VialFormFactory());
        }

        private void InitializeComponent()
        {
            this._lbMonitor = new Infragistics.Win.Misc.UltraLabel();
            this._lbName = new Infragistics.Win.Misc.UltraLabel();
            this._btDetail = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
            this.SuspendLayout();
            this._lbMonitor.Appearance.TextHAlignAsString = "Left";
            this._lbMonitor.Appearance.TextVAlignAsString = "Middle";
            this._lbMonitor.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbMonitor.Location = new System.Drawing.Point(0, 16);
            this._lbMonitor.Margin = new System.Windows.Forms.Padding(0);
            this._lbMonitor.Name = "_lbMonitor";
            this._lbMonitor.Size = new System.Drawing.Size(87, 22);
            this._lbName.Location = new System.Drawing.Point(0, 0);
            this._lbName.Margin = new System.Windows.Forms.Padding(0);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(73, 16);
            this._btDetail.AbstructImage = Calvetix.GCDriver.HS20.Properties.Resources.Vial_Abstruct;
            this._btDetail.AbstructImage_Large = Calvetix.GCDriver.HS20.Properties.Resources.Vial_L_Abstruct;
            this._btDetail.AbstructSize = new System.Drawing.Size(30, 15);
            this._btDetail.AbstructSize_Large = new System.Drawing.Size(40, 20);
            this._btDetail.Image = Calvetix.GCDriver.HS20.Properties.Resources.Vial;
            this._btDetail.Image_Large = Calvetix.GCDriver.HS20.Properties.Resources.Vial_L;
            this._btDetail.Location = new System.Drawing.Point(78, 6);
            this._btDetail.Margin = new System.Windows.Forms.Padding(0);
            this._btDetail.Name = "_btDetail";
            this._btDetail.Size = new System.Drawing.Size(32, 32);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._btDetail);
            this.Controls.Add(this._lbMonitor);
            this.Controls.Add(this._lbName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IndicateVialUI";
            this.Size = new System.Drawing.Size(115, 38);
            this.ResumeLayout(false);
        }

        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // The button is updated before the lookup, so it gets the new data even when the early
            // return below is taken.
            _btDetail.UpdateUI(viewModel, commandViewModel);

            _monitorViewModel = new ViewModelFindService().Find(ID_Monitor, viewModel) as IVialViewModel;
            if (_monitorViewModel == null)
            {
                return;
            }
            // The display name is copied once here, while the vial number reaches the label
            // through data binding.
            _lbName.Text = _monitorViewModel.DisplayName;
            // Cleared first: binding Text a second time would throw.
            _lbMonitor.DataBindings.Clear();
            _lbMonitor.DataBindings.Add("Text", _monitorViewModel, "VialNoDisplay");
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            bool isLarge = (sizeMode == EUISizeMode.Large);
            Size = isLarge ? _converter.GetEnlargedSize(_originalSize) : _originalSize;
            _lbName.Size = isLarge ? _converter.GetEnlargedSize(_originalNameSize) : _originalNameSize;
            _lbMonitor.Size = isLarge ? _converter.GetEnlargedSize(_originalMonitorSize) : _originalMonitorSize;
            // Puts the lower label at the new bottom of the name label, 16 at normal size, so the
            // two stay stacked after either one is enlarged.
            _lbMonitor.Top = _lbName.Bottom;
            _lbName.Appearance.FontData.SizeInPoints = isLarge ? _converter.ToFontMonitorEnlargedSize(_originalNameFontSize) : _converter.ToFontMonitorSize(_originalNameFontSize);
            _lbMonitor.Appearance.FontData.SizeInPoints = isLarge ? _converter.ToFontMonitorEnlargedSize(_originalMonitorFontSize) : _converter.ToFontMonitorSize(_originalMonitorFontSize);

            _btDetail.SetUIMode(contentsMode, sizeMode);
            // In the abstract mode the lower button (30x15) moves down by the height it lost.
            var location = (contentsMode == EUIContentsMode.Abstruct)
                ? new Point(_originalButtonLocation.X, _originalButtonLocation.Y + 30 - _btDetail.AbstructSize.Height)
                : _originalButtonLocation;
            _btDetail.Location = isLarge ? _converter.GetEnlargedLocation(location) : location;
        }
    }
}
