/*
 * A label control that shows the display text of an enum view model looked up by ID_Monitor. It
 * rescales the control, the label and the label's font from designer values for the given size
 * mode.
 */
using Infragistics.Win;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverUI;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    public partial class IndicateLineDisplayUI : UserControl, IRootDataUI, IRootDataUIStatus
    {
        private ScaleConverer _converter;
        public string ID_Monitor { get; set; }
        /// <summary>
        /// Captured after InitializeComponent so that rescaling always starts from designer values.
        /// </summary>
        readonly Size _originalSize;
        readonly Size _originalMonitorSize;
        readonly float _originalMonitorFontSize;

        public IndicateLineDisplayUI()
        {
            InitializeComponent();
            _originalSize = this.Size;
            _originalMonitorSize = _lbLine.Size;
            _originalMonitorFontSize = _lbLine.Font.Size;

            _converter = new ScaleConverer(this);
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            this.Size = GetSize(_originalSize, sizeMode);

            _lbLine.Size = GetSize(_originalMonitorSize, sizeMode);
            // The font is set in points through the Appearance and recomputed from the original
            // size each time, so it does not drift.
            _lbLine.Appearance.FontData.SizeInPoints = GetFontSize(_originalMonitorFontSize, sizeMode);
        }

        private Size GetSize(Size originalSize, EUISizeMode sizeMode)
        {
            // In Small mode the converter's enlarged size is used; any other mode keeps the
            // original.
            return (sizeMode == EUISizeMode.Small) ? 
                _converter.GetEnlargedSize(originalSize) : originalSize;
        }
        private float GetFontSize(float originalSize, EUISizeMode sizeMode)
        {
            return (sizeMode == EUISizeMode.Small) ?
                _converter.ToFontMonitorEnlargedSize(originalSize) : _converter.ToFontMonitorSize(originalSize);
        }

        /// <summary>
        /// Text is assigned once and not bound, so a changed value needs another call. If the
        /// lookup fails or does not yield a ViewModelEnum, the previous text stays, which at first
        /// is the designer's "Line *".
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            var findService = new ViewModelFindService();
            var findLine = findService.Find(ID_Monitor, viewModel) as ViewModelEnum;
            if (findLine == null)
            {
                return;
            }
            _lbLine.Text = findLine.DisplayValue;
        }
    }
}
