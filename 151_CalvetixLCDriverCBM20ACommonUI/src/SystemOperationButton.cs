/*
 * Wraps an Infragistics UltraButton in a small user control that shows normal, status-on or
 * disabled images and colors according to Enabled, IsStatusOn and the current tile size. Every
 * image, color and status setter, the EnabledChanged handler and ResizePanel funnel into
 * UpdateControl, which recomputes the whole appearance from the stored fields. The status-on
 * highlight is this control's BackColor, which shows as a ring around the inner button; the
 * designer places that button one pixel in from the edge. Clicks on the inner button are re-raised
 * through this control's own Click event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// システム動作確認におけるボタンコントロールです。
    /// </summary>
    [System.ComponentModel.DefaultEvent("Click")]
    public partial class SystemOperationButton : UserControl
    {
        /// <summary>
        /// Read by UpdateControl; the setter applies any change immediately.
        /// </summary>
        private bool _isStatusOn;

        private Image _normalImageLargeSize;
        private Image _disableImageLargeSize;
        private Image _statusOnImageLargeSize;

        private Image _normalImage;
        private Image _disableImage;
        private Image _statusOnImage;

        /// <summary>
        /// Chooses between the small and LargeSize image sets; it holds the enum's default value
        /// until ResizePanel is called.
        /// </summary>
        private EnumTileSize _currentSize;

        /// <summary>
        /// Click：クリックのイベントです。
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// ToolTipText : ツールチップの設定
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string ToolTipText
        {
            get
            {
                // The tip is registered on the inner button, so it appears when hovering over the
                // button rather than the one-pixel ring around it.
                return _toolTip.GetToolTip(_ultraButton);
            }
            set
            {
                _toolTip.SetToolTip(_ultraButton, value);
            }
        }

        /// <summary>
        /// IsStatusOn : ステイタスが有効か無効かの設定
        /// </summary>
        public bool IsStatusOn
        {
            get
            {
                return _isStatusOn;
            }
            set
            {
                // There is no change check, so assigning the same value still re-runs
                // UpdateControl.
                _isStatusOn = value;

                UpdateControl();
            }
        }

        #region 枠線色

        private static readonly Color InitialNormalBorderColor = Color.FromArgb(33, 36, 38);
        private static readonly Color InitialDisabledBorderColor = Color.FromArgb(69, 72, 76);
        private static readonly Color InitialOuterBorderStatusOn = Color.FromArgb(152, 205, 255);

        /// <summary>
        /// Applied to the inner button's border while enabled; the first UpdateControl call
        /// overwrites the border color set by the designer.
        /// </summary>
        private Color _normalButtonBorderColor = InitialNormalBorderColor;
        /// <summary>
        /// ボタン(通常)枠線色
        /// </summary>
        public Color NormalButtonBorderColor
        {
            get
            {
                return _normalButtonBorderColor;
            }
            set
            {
                _normalButtonBorderColor = value;
                UpdateControl();
            }
        }

        private Color _disableButtonBorderColor = InitialDisabledBorderColor;
        /// <summary>
        /// ボタン(Disabled時)枠線色
        /// </summary>
        public Color DisableButtonBorderColor
        {
            get
            {
                return _disableButtonBorderColor;
            }
            set
            {
                _disableButtonBorderColor = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// Used as this control's BackColor rather than the inner button's border, which produces
        /// the status ring.
        /// </summary>
        private Color _statusOnButtonBorderColor = InitialOuterBorderStatusOn;
        /// <summary>
        /// ボタン&ステータス(StatusOn時)枠線色
        /// </summary>
        public Color StatusOnButtonBorderColor
        {
            get
            {
                return _statusOnButtonBorderColor;
            }
            set
            {
                _statusOnButtonBorderColor = value;
                UpdateControl();
            }
        }

        #endregion

        #region 画像

        /// <summary>
        /// NormalImageLargeSize : 大サイズのボタン画像(通常)
        /// </summary>
        public Image NormalImageLargeSize
        {
            get
            {
                return _normalImageLargeSize;
            }
            set
            {
                // A null value clears the image, and the new image takes effect at once through
                // UpdateControl.
                _normalImageLargeSize = (value != null) ? (Image)value.Clone() : null;
                UpdateControl();
            }
        }

        /// <summary>
        /// DisableImage : 大サイズのボタン画像(Disable)
        /// </summary>
        public Image DisableImageLargeSize
        {
            get
            {
                return _disableImageLargeSize;
            }
            set
            {
                _disableImageLargeSize = (value != null) ? (Image)value.Clone() : null;

                UpdateControl();
            }
        }

        /// <summary>
        /// StatusOnImageLargeSize : 大サイズのボタン画像(StatusOn)
        /// </summary>
        public Image StatusOnImageLargeSize
        {
            get
            {
                return _statusOnImageLargeSize;
            }
            set
            {
                _statusOnImageLargeSize = (value != null) ? (Image)value.Clone() : null;

                UpdateControl();
            }
        }

        /// <summary>
        /// NormalImage : ボタン画像(通常)
        /// <remarks>タイルサイズの小の場合にこっちを使用</remarks>
        /// </summary>
        public Image NormalImage
        {
            get
            {
                return _normalImage;
            }
            set
            {
                _normalImage = (value != null) ? (Image)value.Clone() : null;
                UpdateControl();
            }
        }

        /// <summary>
        /// DisableImage : ボタン画像(Disable)
        /// <remarks>タイルサイズの小の場合にこっちを使用</remarks>
        /// </summary>
        public Image DisableImage
        {
            get
            {
                return _disableImage;
            }
            set
            {
                _disableImage = (value != null) ? (Image)value.Clone() : null;

                UpdateControl();
            }
        }

        /// <summary>
        /// StatusOnImage : ボタン画像(StatusOn)
        /// <remarks>タイルサイズの小の場合にこっちを使用</remarks>
        /// </summary>
        public Image StatusOnImage
        {
            get
            {
                return _statusOnImage;
            }
            set
            {
                _statusOnImage = (value != null) ? (Image)value.Clone() : null;

                UpdateControl();
            }
        }

        #endregion

        #region Constructor and Destructor

        public SystemOperationButton()
        {
            // The inner button must exist before UpdateControl touches its Appearance, so
            // InitializeComponent comes first.
            InitializeComponent();

            // Applies the initial border color and, because no images are set yet, a null image.
            UpdateControl();
        }

        /// <summary>
        /// Finalize : デストラクタ
        /// </summary>
        ~SystemOperationButton()
        {
            // The image properties keep copies of the images given to them, so only those copies
            // are disposed here; an image shared with another control stays usable.
            if (_disableImage != null) _disableImage.Dispose();
            if (_disableImageLargeSize != null) _disableImageLargeSize.Dispose();
            if (_normalImage != null) _normalImage.Dispose();
            if (_normalImageLargeSize != null) _normalImageLargeSize.Dispose();
            if (_statusOnImage != null) _statusOnImage.Dispose();
            if (_statusOnImageLargeSize != null) _statusOnImageLargeSize.Dispose();
        }

        #endregion

        #region Method

        /// <summary>
        /// ボタンコントロールの状態を更新します。
        /// </summary>
        private void UpdateControl()
        {
            // The two states use different appearance slots: enabled sets Appearance.Image, while
            // disabled clears it and uses ImageBackgroundDisabled instead.
            if (this.Enabled)
            {
                // ボタンが有効な場合
                _ultraButton.Appearance.BorderColor = NormalButtonBorderColor;

                // This test checks StatusOnImage in both sizes, so in Large size the large status
                // image appears only if the small one is also set. Otherwise the normal image and
                // a transparent background are used.
                if (IsStatusOn && (StatusOnImage != null))
                {
                    // ステータスで、StatusOnImageが設定されている場合
                    _ultraButton.Appearance.Image = _currentSize == EnumTileSize.Normal ? StatusOnImage : StatusOnImageLargeSize;

                    this.BackColor = StatusOnButtonBorderColor;
                    // Moves the control to the front of its parent's z-order, so the highlight
                    // ring draws over overlapping siblings.
                    this.BringToFront();
                }
                else
                {
                    // 上記以外
                    _ultraButton.Appearance.Image = _currentSize == EnumTileSize.Normal ? NormalImage : NormalImageLargeSize;

                    this.BackColor = Color.Transparent;
                }
            }
            else
            {
                // ボタンが無効な場合
                _ultraButton.Appearance.BorderColor = DisableButtonBorderColor;
                _ultraButton.Appearance.Image = null;
                _ultraButton.Appearance.ImageBackgroundDisabled = _currentSize ==
                    EnumTileSize.Normal ?
                    DisableImage : DisableImageLargeSize;

                // A disabled button still shows the status ring when IsStatusOn is true.
                if (IsStatusOn)
                {
                    this.BackColor = StatusOnButtonBorderColor;
                    this.BringToFront();
                }
                else
                {
                    this.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// UpdateControl reads Enabled, so toggling it must refresh the appearance.
        /// </summary>
        private void SystemOperationButton_EnabledChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// Re-raises the click with the inner button as sender, not this control, and with a new
        /// empty EventArgs.
        /// </summary>
        private void _ultraButton_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// パネルサイズを変更する時に呼び出してください。
        /// </summary>
        /// <param name="panelSize">パネルサイズ</param>
        public void ResizePanel(EnumTileSize panelSize)
        {
            // Stored before the switch so that UpdateControl picks the matching image set.
            _currentSize = panelSize;

            // Normal uses the designer's minimum sizes (32 outer, 30 button) with 24x24 images,
            // and Large uses the maximum sizes (42 and 40) with 32x32 images. Any other enum value
            // changes only _currentSize.
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this.Size = this.MinimumSize;
                    _ultraButton.Size = _ultraButton.MinimumSize;
                    _ultraButton.ImageSize = new Size(24, 24);
                    break;
                case EnumTileSize.Large:
                    this.Size = this.MaximumSize;
                    _ultraButton.Size = _ultraButton.MaximumSize;
                    _ultraButton.ImageSize = new Size(32, 32);
                    break;
                default:
                    break;
            }

            UpdateControl();
        }

        #endregion
    }
}
