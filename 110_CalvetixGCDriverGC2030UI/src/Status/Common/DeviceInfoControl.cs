/*
 * Header of a status tile: an icon docked left and the unit name filling the rest, cut off with an
 * ellipsis when it does not fit. The icon width follows StatusUISize, and the icon and name can be
 * hidden separately.
 */
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.Common
{
    /// <summary>
    /// Head of a status tile: the unit's icon and its name.
    /// </summary>
    public class DeviceInfoControl : UserControl
    {
        private readonly PictureBox _icon = new PictureBox();
        private readonly Label _name = new Label();
        /// <summary>
        /// Starts as Small, matching the 32-pixel width set in the constructor.
        /// </summary>
        private EUISizeMode _statusUISize = EUISizeMode.Small;

        public DeviceInfoControl()
        {
            _icon.SizeMode = PictureBoxSizeMode.Zoom;
            _icon.Dock = DockStyle.Left;
            _icon.Width = 32;
            _name.Dock = DockStyle.Fill;
            _name.TextAlign = ContentAlignment.MiddleLeft;
            _name.AutoEllipsis = true;
            this.Controls.Add(_name);
            // The name is added before the icon, so WinForms docks the icon first on the left and
            // the fill label takes what remains.
            this.Controls.Add(_icon);
        }

        public Image DeviceIcon
        {
            get { return _icon.Image; }
            set { _icon.Image = value; }
        }

        public bool DeviceIconVisible
        {
            get { return _icon.Visible; }
            set { _icon.Visible = value; }
        }

        public bool NameVisible
        {
            get { return _name.Visible; }
            set { _name.Visible = value; }
        }

        /// <summary>
        /// Large shows a 42-pixel icon, Small a 32-pixel one.
        /// </summary>
        public EUISizeMode StatusUISize
        {
            get { return _statusUISize; }
            set
            {
                _statusUISize = value;
                // Only the width changes. With Zoom, the image scales to fit the new width and the
                // docked height.
                _icon.Width = (value == EUISizeMode.Large) ? 42 : 32;
            }
        }

        /// <summary>
        /// Shows the unit name.
        /// </summary>
        public void SetupUI(string deviceName)
        {
            _name.Text = deviceName;
        }
    }
}
