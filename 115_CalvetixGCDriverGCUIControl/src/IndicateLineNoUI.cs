/*
 * Shows a line number read from an integer view model, formatted through a resource string, in a
 * label that fills the control. The constructor records the designer sizes and font size as
 * baselines. SetUIMode always scales from those baselines, so switching modes back and forth never
 * compounds. UpdateUI finds the integer by ID_Monitor and leaves the label unchanged when nothing
 * matches.
 */
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCUIControl
{
    public partial class IndicateLineNoUI : UserControl, IRootDataUI, IRootDataUIStatus
    {
        /// <summary>
        /// ID that UpdateUI searches for; it must be set before UpdateUI can change the label.
        /// </summary>
        public string ID_Monitor { get; set; }

        private Infragistics.Win.Misc.UltraLabel _lbLine;

        /// <summary>
        /// 大きさ調整のためのコンバータ
        /// </summary>
        ScaleConverer _converter;

        /// <summary>
        /// Captured right after InitializeComponent, so each holds the designer value: 48x16 for
        /// both sizes and 11 for the font.
        /// </summary>
        readonly Size _originalSize;
        readonly Size _originalMonitorSize;
        readonly float _originalMonitorFontSize;
        /// <summary>   
        /// MetaData用コンストラクタ
        /// </summary>
        public IndicateLineNoUI()
        {
            InitializeComponent();
            _originalSize = this.Size;
            _originalMonitorSize = this._lbLine.Size;
            _originalMonitorFontSize = this._lbLine.Font.Size;

            // Built after the baselines are captured and given this control.
            _converter = new ScaleConverer(this);
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            // Always derived from the stored baseline, so Small after an enlarged mode returns
            // exactly to 48x16.
            this.Size = GetSize(_originalSize, sizeMode);
            this._lbLine.Size = GetSize(_originalMonitorSize, sizeMode);
            this._lbLine.Appearance.FontData.SizeInPoints = GetFontSize(_originalMonitorFontSize, sizeMode);
        }

        private Size GetSize(Size originalSize, EUISizeMode sizeMode)
        {
            if (sizeMode == EUISizeMode.Small)
            {
                // Small keeps the designer size unchanged; only larger modes go through the
                // converter.
                return originalSize;
            }

            return _converter.GetEnlargedSize(originalSize);
        }

        private float GetFontSize(float originalSize, EUISizeMode sizeMode)
        {
            // The designer font is given in pixel units while SizeInPoints is set here, so even
            // Small goes through the converter.
            if (sizeMode == EUISizeMode.Small)
            {
                return _converter.ToFontMonitorSize(originalSize);
            }

            return _converter.ToFontMonitorEnlargedSize(originalSize);
        }

        /// <summary>
        /// Monitorに表示する番号を表示する。
        /// </summary>
        /// <param name="viewModel"></param>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            var viewModelFindServ = new ViewModelFindService();
            // The as-cast yields null both when no entry matches ID_Monitor and when the match is
            // not an integer view model.
            var viewModelInt = viewModelFindServ.Find(ID_Monitor, viewModel) as IViewModelInt;
            if (viewModelInt == null)
            {
                return;
            }
            // The resource format string receives the integer as its single argument.
            this._lbLine.Text = string.Format(GCUIResource.LineNo, viewModelInt.Value);
        }
    }
}
