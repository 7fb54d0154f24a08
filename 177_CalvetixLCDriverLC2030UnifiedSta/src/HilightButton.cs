/*
 * Draws a small text button inside a user control whose own background, one pixel wider on every
 * side, serves as an outer frame. The setters for status, border colours and images, the
 * constructor, EnabledChanged and ResizePanel all call UpdateControl. UpdateControl recomputes the
 * inner button's image, border and text colour, and this control's background, from Enabled,
 * IsStatusOn and the last size passed to ResizePanel. Clicks on the inner button are raised again
 * through this control's own Click event, so subscribers see the HilightButton as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;

using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    /// <summary>
    ///  ハイライトボタン
    /// </summary>
    [DefaultEvent("Click")]
    public partial class HilightButton : UserControl
    {
        // デフォルト枠線色（Normal時）
        private static readonly Color InitialNormalBorderColor = Color.FromArgb(33, 36, 38);

        // デフォルト枠線色（Disabled時）
        private static readonly Color InitialDisabledBorderColor = Color.FromArgb(69, 72, 76);

        // デフォルト外枠線色（StatusOn時）
        private static readonly Color InitialOuterBorderStatusOn = Color.FromArgb(152, 205, 255);

        // フォントサイズ小サイズ時
        private static readonly float FontSizeNormal = 9;

        // フォントサイズ大サイズ時
        private static readonly float FontSizeLarge = 13;

        // overrided click event
        public event EventHandler Click;

        // ステータス
        private bool _isStatusOn;

        // Button内などで使用する、Normal状態のイメージ
        private Image _normalImageLargeSize;

        // Button内などで使用する、Disable状態のイメージ
        private Image _disableImageLargeSize;

        // Button内などで使用する、StatusOn状態のイメージ
        private Image _statusOnImageLargeSize;

        // Button内などで使用する、Normal状態のイメージ（小サイズ）
        private Image _normalImage;

        // Button内などで使用する、Disable状態のイメージ（小サイズ）
        private Image _disableImage;

        // Button内などで使用する、StatusOn状態のイメージ（小サイズ）
        private Image _statusOnImage;

        /// <summary>
        /// Last size passed to ResizePanel. UpdateControl uses the small image set only when this
        /// equals EnumTileSize.Normal, and the LargeSize images for any other value. Until
        /// ResizePanel runs, it keeps the enum's default value.
        /// </summary>
        private EnumTileSize _currentSize;

        // ボタン枠線色 Normal
        private Color _normalButtonBorderColor = InitialNormalBorderColor;

        // ボタン枠線色 Disabled
        private Color _disableButtonBorderColor = InitialDisabledBorderColor;

        // ボタン枠線色 StatusOn
        private Color _statusOnButtonBorderColor = InitialOuterBorderStatusOn;

        #region public Property

        /// <summary>
        /// ボタン表示テキスト
        /// </summary>
        public string ButtonText
        {
            // Text is read and written directly on the inner button, so unlike the other
            // properties it needs no UpdateControl call.
            get { return _ultraButton.Text; }
            set { _ultraButton.Text = value; }
        }

        /// <summary>
        /// ステータス有無
        /// </summary>
        public bool IsStatusOn
        {
            get
            {
                return _isStatusOn;
            }
            set
            {
                _isStatusOn = value;
                // Each setter recomputes the whole appearance at once, so assigning several
                // properties in a row redraws once per assignment.
                UpdateControl();
            }
        }

        /// <summary>
        /// ボタン枠線色 Normal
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

        /// <summary>
        /// ボタン枠線色 Disabled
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
        /// ボタン枠線色 StatusOn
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

        /// <summary>
        /// Normal状態のイメージ
        /// </summary>
        public Image NormalImageLargeSize
        {
            get
            {
                return _normalImageLargeSize;
            }
            set
            {
                _normalImageLargeSize = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// Disable状態のイメージ
        /// </summary>
        public Image DisableImageLargeSize
        {
            get
            {
                return _disableImageLargeSize;
            }
            set
            {
                _disableImageLargeSize = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// StatusOn状態のイメージ
        /// </summary>
        public Image StatusOnImageLargeSize
        {
            get
            {
                return _statusOnImageLargeSize;
            }
            set
            {
                _statusOnImageLargeSize = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// Normal状態のイメージ（小サイズ）
        /// </summary>
        public Image NormalImage
        {
            get
            {
                return _normalImage;
            }
            set
            {
                _normalImage = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// Disable状態のイメージ（小サイズ）
        /// </summary>
        public Image DisableImage
        {
            get
            {
                return _disableImage;
            }
            set
            {
                _disableImage = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// StatusOn状態のイメージ（小サイズ）
        /// </summary>
        public Image StatusOnImage
        {
            get
            {
                return _statusOnImage;
            }
            set
            {
                _statusOnImage = value;
                UpdateControl();
            }
        }

        #endregion public Property

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HilightButton()
        {
            InitializeComponent();

            // UpdateControl dereferences _ultraButton, so it has to run after InitializeComponent.
            // While the control is enabled, it also replaces the designer's grey border
            // (137,140,143) with NormalButtonBorderColor, which is (33,36,38) by default.
            UpdateControl();
        }

        /// <summary>
        /// ボタンコントロールをレイアウトを更新します。
        /// </summary>
        private void UpdateControl()
        {
            // 外枠線初期化
            Color colorBorder = Color.Transparent;

            // 背景色初期化
            Color colorBackGround = Color.Transparent;

            // 表示イメージ初期化
            Image img = (_currentSize == EnumTileSize.Normal ? NormalImage : NormalImageLargeSize);

            // 有効の場合
            if (this.Enabled == true)
            {
                // ボタン枠線色を設定
                colorBorder = NormalButtonBorderColor;

                // ステータスON
                if (IsStatusOn)
                {
                    // 外枠線を設定
                    colorBackGround = StatusOnButtonBorderColor;

                    // Moves this control to the top of its parent's z-order so that overlapping
                    // siblings do not cover the status-on frame.
                    this.BringToFront();

                    // イメージあり
                    if (StatusOnImage != null)
                    {
                        // The null test looks only at the small StatusOnImage. When it is set, a
                        // large tile takes StatusOnImageLargeSize as is, even if that is null.
                        // When it is null, both sizes fall back to the normal images.
                        img = (_currentSize == EnumTileSize.Normal ? StatusOnImage : StatusOnImageLargeSize);
                    }
                    else // イメージなし
                    {
                        img = (_currentSize == EnumTileSize.Normal ? NormalImage : NormalImageLargeSize);
                    }

                    // While the status is on, the caption takes the same colour as the frame. The
                    // disabled branch below never changes ForeColor, so a disabled button keeps
                    // whichever text colour was set last.
                    _ultraButton.Appearance.ForeColor = StatusOnButtonBorderColor;
                }
                else // ステータスOFF
                {
                    // 外枠線を設定
                    colorBackGround = Color.Transparent;

                    _ultraButton.Appearance.ForeColor = Color.Black;
                }
            }
            else           // 無効の場合
            {
                // ボタン枠線色を設定
                colorBorder = DisableButtonBorderColor;

                // イメージ設定
                img = (_currentSize == EnumTileSize.Normal ? DisableImage : DisableImageLargeSize);

                // 外枠線を設定
                colorBackGround = Color.Transparent;
            }

            // Applies the chosen image even when it is null, which clears any earlier image. For
            // example, a disabled small button with no DisableImage shows text only.
            _ultraButton.Appearance.Image = img;
            _ultraButton.Appearance.BorderColor = colorBorder;
            // The inner button sits at (1,1) and is two pixels smaller than this control in both
            // sizes (26x15 in 28x17, 36x21 in 38x23), so this background shows as a one-pixel
            // ring. Transparent hides the ring, and the status-on colour draws the highlight
            // frame.
            this.BackColor = colorBackGround;
        }

        /// <summary>
        /// ハイライトボタン用Enableプロパティ変更時処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        void SystemOperationButton_EnabledChanged(object sender, EventArgs e)
        {
            // Hooked to EnabledChanged in InitializeComponent, so toggling Enabled switches
            // between the normal or status-on look and the disabled border and image.
            UpdateControl();
        }

        /// <summary>
        /// プッシュボタン押下時処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void _ultraButton_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                // Raised with this control as sender instead of the inner button. The null test
                // skips it when nobody has subscribed.
                Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// ハイライトボタンコントロールを指定したサイズにリサイズします。
        /// </summary>
        /// <param name="panelSize">指定サイズ</param>
        internal void ResizePanel(EnumTileSize panelSize)
        {
            // Stored before the switch and before the UpdateControl call at the end, which reads
            // it to choose between small and large images.
            _currentSize = panelSize;

            switch (panelSize)
            {
                // Normal gives a 28x17 control around a 26x15 button with 9 pt text. Large gives
                // 38x23 around 36x21 with 13 pt text. Both keep the one-pixel frame on each side.
                // Any other value changes no size or font but is still stored.
                case EnumTileSize.Normal:
                    this.Size = this.MinimumSize;
                    _ultraButton.Size = _ultraButton.MinimumSize;
                    _ultraButton.Appearance.FontData.SizeInPoints = FontSizeNormal;
                    break;
                case EnumTileSize.Large:
                    this.Size = this.MaximumSize;
                    _ultraButton.Size = _ultraButton.MaximumSize;
                    _ultraButton.Appearance.FontData.SizeInPoints = FontSizeLarge;
                    break;
            }

            // Runs after _currentSize changes, so the image for the new size replaces the old one.
            UpdateControl();
        }
    }
}
