/*
 * A vial row control that shows a name and a status value, colors the status by state, and hides
 * itself when disabled. The view-model constructor binds the name label and four properties, so
 * model changes arrive through the setters. IsInjecting, Status and Connected share the cached
 * fields, so whichever setter runs last still sees the others' latest values. While disconnected,
 * the monitor label is blank and takes the parent's back color. While connected, it shows the
 * status on blue when injecting and on yellow otherwise.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Drawing;

namespace Calvetix.GCDriver.HS20
{
    public partial class VialStatusUIControl : UserControl
    {
        #region "Data members"
        private bool _isInjecting;
        /// <summary>
        /// Starts true, so Status text shows before any Connected binding value arrives.
        /// </summary>
        private bool _isConnected = true;
        private string _status = String.Empty;
        private bool _shown = true;

        private static readonly Color ColorYellow = System.Drawing.Color.FromArgb(209, 196, 94);
        private static readonly Color ColorBlue = System.Drawing.Color.FromArgb(135, 197, 207);
        #endregion

        #region "Constructors"
        public VialStatusUIControl()
        {
            InitializeComponent();
        }

        public VialStatusUIControl(IViewModelVialRow viewModel)
            : this()
        {
            // The bound property names must exist on the view model, or the binding fails when it
            // is added.
            _lbName.DataBindings.Add("Text", viewModel, "DisplayName");
            DataBindings.Add("Status", viewModel, "Status");
            DataBindings.Add("IsInjecting", viewModel, "IsInjecting");
            DataBindings.Add("Connected", viewModel, "Connected");
            DataBindings.Add("Shown", viewModel, "Enabled");
        }
        #endregion

        #region "Properties"
        public bool IsInjecting
        {
            get
            {
                return _isInjecting;
            }

            set
            {
                _isInjecting = value;
                // Reads Parent.BackColor, so the control needs a parent when this branch runs.
                if (!_isConnected)
                {
                    _lbMonitor.Appearance.BackColor = Parent.BackColor;
                }
                else
                {
                    _lbMonitor.Appearance.BackColor = value ? ColorBlue : ColorYellow;
                }

            }
        }

        public String Status
        {
            get
            {
                return _status;
            }

            set
            {
                _status = value;
                // The raw status is always stored, so reconnecting can restore it without a new
                // Status value.
                _lbMonitor.Text = _isConnected ? value : string.Empty;
                // An empty status skips resizing and keeps the previous font size.
                if (!string.IsNullOrEmpty(_status))
                {
                    using (var graphis = _lbMonitor.CreateGraphics())
                    {
                        var currentFontPixelSize = 14.0f;
                        var dpiX = graphis.DpiX > 0 ? graphis.DpiX : 1.0f;
                        // Converts 14 pixels to points; at 96 DPI this is 14 * 72 / 96 = 10.5, the
                        // designer's size.
                        var tempFontSize = currentFontPixelSize * 72 / dpiX;
                        var fontSize = tempFontSize;
                        using (var font = new Font(_lbMonitor.Font.FontFamily, tempFontSize))
                        {
                            var stringSize = graphis.MeasureString(_status, font);
                            if (stringSize.Width > _lbMonitor.Width - _lbMonitor.Margin.Right || stringSize.Height > _lbMonitor.Height)
                            {
                                var zoomWidth = (float)(_lbMonitor.Width - _lbMonitor.Margin.Right) / (float)(stringSize.Width);
                                var zoomHeight = (float)(_lbMonitor.Height) / (float)(stringSize.Height);
                                // Uses the smaller ratio so both dimensions fit. For a 300 by 18
                                // measurement in a 210 by 20 label, the width ratio is 0.7 and the
                                // height ratio is about 1.11, so 0.7 is used and 10.5 becomes 7.35
                                // points.
                                var zoom = zoomWidth <= zoomHeight ? zoomWidth : zoomHeight;
                                fontSize = tempFontSize * zoom;
                            }
                            _lbMonitor.Appearance.FontData.SizeInPoints = fontSize;
                        }
                    }
                }
            }
        }

        public bool Connected
        {
            get
            {
                return _isConnected;
            }

            set
            {
                _isConnected = value;
                if (!value)
                {
                    _lbMonitor.Appearance.BackColor = Parent.BackColor;
                    _lbMonitor.Text = string.Empty;
                }
                else
                {
                    _lbMonitor.Appearance.BackColor = _isInjecting ? ColorBlue : ColorYellow;
                    _lbMonitor.Text = _status;
                }
            }
        }

        public bool Shown
        {
            get
            {
                return _shown;
            }

            set
            {
                // Setting the same value does nothing, so Visible is only written on a real
                // change.
                if (_shown == value) return;
                _shown = value;
                Visible = value;
            }
        }

        #endregion "Properties"
    }
}
