/*
 * Draws a small flat text button with three looks: disabled, normal and status-on. Every property
 * setter, the EnabledChanged handler and ResizePanel all call UpdateControl. UpdateControl
 * rebuilds the image, the border colour, the text colour and the outer back colour from the
 * current state, so properties can be set in any order. The inner UltraButton sits one pixel
 * inside this control, so painting the outer back colour draws a ring around it. ResizePanel
 * stores the tile size that UpdateControl uses to choose between the normal and the large image
 * set.
 */
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// ハイライトボタン (text button of the tile header: Det / AD / PDA)
    /// </summary>
    [DefaultEvent("Click")]
    public class HilightButton : UserControl
    {
        /// <summary>
        /// Point sizes applied by ResizePanel: 13 for a Large tile, 9 for any other size.
        /// </summary>
        private static readonly float FontSizeNormal = 9;
        private static readonly float FontSizeLarge = 13;

        /// <summary>
        /// Hides UserControl.Click and is raised only by the inner button's click, with this
        /// control as sender. Clicks on the one-pixel ring around the inner button do not reach
        /// subscribers of this event.
        /// </summary>
        public new event EventHandler Click;

        private bool _isStatusOn;
        /// <summary>
        /// Tile size last passed to ResizePanel; UpdateControl treats only Normal as the small
        /// image set.
        /// </summary>
        private EnumTileSize _currentSize;
        private Color _normalButtonBorderColor = Color.FromArgb(33, 36, 38);
        private Color _disableButtonBorderColor = Color.FromArgb(69, 72, 76);
        private Color _statusOnButtonBorderColor = Color.FromArgb(152, 205, 255);
        /// <summary>
        /// Image for each state at the small size; the LargeSize fields below are used when
        /// _currentSize is anything but Normal.
        /// </summary>
        private Image _normalImage, _disableImage, _statusOnImage;
        private Image _normalImageLargeSize, _disableImageLargeSize, _statusOnImageLargeSize;
        private Infragistics.Win.Misc.UltraButton _ultraButton;

        public string ButtonText { get { return _ultraButton.Text; } set { _ultraButton.Text = value; } }
        public bool IsStatusOn { get { return _isStatusOn; } set { _isStatusOn = value; UpdateControl(); } }
        public Color NormalButtonBorderColor { get { return _normalButtonBorderColor; } set { _normalButtonBorderColor = value; UpdateControl(); } }
        public Color DisableButtonBorderColor { get { return _disableButtonBorderColor; } set { _disableButtonBorderColor = value; UpdateControl(); } }
        public Color StatusOnButtonBorderColor { get { return _statusOnButtonBorderColor; } set { _statusOnButtonBorderColor = value; UpdateControl(); } }
        public Image NormalImage { get { return _normalImage; } set { _normalImage = value; UpdateControl(); } }
        public Image DisableImage { get { return _disableImage; } set { _disableImage = value; UpdateControl(); } }
        public Image StatusOnImage { get { return _statusOnImage; } set { _statusOnImage = value; UpdateControl(); } }
        public Image NormalImageLargeSize { get { return _normalImageLargeSize; } set { _normalImageLargeSize = value; UpdateControl(); } }
        public Image DisableImageLargeSize { get { return _disableImageLargeSize; } set { _disableImageLargeSize = value; UpdateControl(); } }
        public Image StatusOnImageLargeSize { get { return _statusOnImageLargeSize; } set { _statusOnImageLargeSize = value; UpdateControl(); } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HilightButton()
        {
            _ultraButton = new Infragistics.Win.Misc.UltraButton();
            // The button never takes keyboard focus when clicked.
            _ultraButton.AcceptsFocus = false;
            _ultraButton.ButtonStyle = UIElementButtonStyle.Flat;
            // Offset by one pixel: the outer 28x17 is the inner 26x15 plus 1 px on each side,
            // which leaves the ring that shows this control's BackColor.
            _ultraButton.Location = new Point(1, 1);
            _ultraButton.MinimumSize = new Size(26, 15);
            _ultraButton.MaximumSize = new Size(36, 21);
            // Starts at the 26x15 minimum; ResizePanel switches between this and the 36x21
            // maximum.
            _ultraButton.Size = _ultraButton.MinimumSize;
            _ultraButton.Click += (s, e) => { if (Click != null) { Click(this, new EventArgs()); } };
            this.BackColor = Color.Transparent;
            this.Controls.Add(_ultraButton);
            this.Size = new Size(28, 17);
            this.EnabledChanged += (s, e) => UpdateControl();
            // Applies the initial state; every image is still null here, so no image shows until a
            // setter runs.
            UpdateControl();
        }

        /// <summary>
        /// ボタンコントロールをレイアウトを更新します。
        /// </summary>
        private void UpdateControl()
        {
            // Any size other than Normal selects the large images.
            bool normalSize = (_currentSize == EnumTileSize.Normal);
            Image img = normalSize ? NormalImage : NormalImageLargeSize;
            // Defaults for the disabled case; the enabled branch replaces the border colour, and
            // the status-on branch also replaces the back colour.
            Color colorBorder = DisableButtonBorderColor;
            Color colorBackGround = Color.Transparent;
            if (this.Enabled)
            {
                colorBorder = NormalButtonBorderColor;
                if (IsStatusOn)
                {
                    // 外枠線 (1 px ring of the outer control) and text take the highlight colour
                    colorBackGround = StatusOnButtonBorderColor;
                    // Raises this control to the top of its parent's z-order while it is
                    // highlighted.
                    this.BringToFront();
                    // Keeps the normal image chosen above unless a status-on image has been set.
                    if (StatusOnImage != null)
                    {
                        img = normalSize ? StatusOnImage : StatusOnImageLargeSize;
                    }
                    _ultraButton.Appearance.ForeColor = StatusOnButtonBorderColor;
                }
                else
                {
                    _ultraButton.Appearance.ForeColor = Color.Black;
                }
            }
            else
            {
                // When disabled, the back colour stays transparent and the text colour is left as
                // the last enabled state set it.
                img = normalSize ? DisableImage : DisableImageLargeSize;
            }
            _ultraButton.Appearance.Image = img;
            _ultraButton.Appearance.BorderColor = colorBorder;
            this.BackColor = colorBackGround;
        }

        /// <summary>
        /// ハイライトボタンコントロールを指定したサイズにリサイズします。
        /// </summary>
        /// <param name="panelSize">指定サイズ</param>
        internal void ResizePanel(EnumTileSize panelSize)
        {
            // Stored before UpdateControl runs so that the image set matches the new size.
            _currentSize = panelSize;
            bool large = (panelSize == EnumTileSize.Large);
            this.Size = large ? this.MaximumSize : this.MinimumSize;
            _ultraButton.Size = large ? _ultraButton.MaximumSize : _ultraButton.MinimumSize;
            // Font size follows the same Large-or-not choice as the control sizes.
            _ultraButton.Appearance.FontData.SizeInPoints = large ? FontSizeLarge : FontSizeNormal;
            UpdateControl();
        }
    }
}
