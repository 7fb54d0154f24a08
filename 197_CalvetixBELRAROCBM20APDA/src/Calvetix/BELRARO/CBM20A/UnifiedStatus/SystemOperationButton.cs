/*
 * Wraps one flat UltraButton in a host control two pixels larger, so the host's background shows
 * as a one-pixel ring around the button. Every image and colour setter stores its value and calls
 * UpdateControl. UpdateControl reads Enabled, IsStatusOn and the tile size last given to
 * ResizePanel, then picks the button border colour, the image and the host background.
 * EnabledChanged and ResizePanel also rerun it, so the look always follows the latest state.
 * Clicks on the inner button are re-raised as this control's own Click event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// CBM システム稼動ボタンのクラスを提供します。
    /// </summary>
    [System.ComponentModel.DefaultEvent("Click")]
    public partial class SystemOperationButton : System.Windows.Forms.UserControl
    {
        #region fields

        /// <summary>
        /// Defaults copied into the per-instance fields below; the normal border matches the
        /// BorderColor the designer gives the button's Appearance.
        /// </summary>
        private static readonly Color InitialNormalBorderColor = Color.FromArgb(33, 36, 38);
        private static readonly Color InitialDisabledBorderColor = Color.FromArgb(69, 72, 76);
        private static readonly Color InitialOuterBorderStatusOn = Color.FromArgb(152, 205, 255);

        private Color _normalButtonBorderColor = InitialNormalBorderColor;
        private Color _disableButtonBorderColor = InitialDisabledBorderColor;
        private Color _statusOnButtonBorderColor = InitialOuterBorderStatusOn;

        /// <summary>
        /// Plain field behind IsStatusOn; when true, the host background takes
        /// StatusOnButtonBorderColor and appears as a ring around the button.
        /// </summary>
        private bool _isStatusOn;

        private System.Drawing.Image _normalImageLargeSize;
        private System.Drawing.Image _disableImageLargeSize;
        private System.Drawing.Image _statusOnImageLargeSize;

        private System.Drawing.Image _normalImage;
        private System.Drawing.Image _disableImage;
        private System.Drawing.Image _statusOnImage;

        /// <summary>
        /// Set only by ResizePanel; until then it holds the enum's default value. UpdateControl
        /// treats any value other than Normal as a request for the large images.
        /// </summary>
        private EnumTileSize _currentSize;

        #endregion

        #region events

        /// <summary>
        /// Clickイベントをハンドルするメソッドを表します。
        /// </summary>
        public event EventHandler Click;

        #endregion

        #region public properties

        /// <summary>
        /// 表示用のToolTipTextを取得・設定します。
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        public string ToolTipText
        {
            // The tooltip is attached to the inner button rather than the host, because the button
            // covers all of the host except the one-pixel ring.
            get { return this._toolTip.GetToolTip(this._ultraButton); }
            set { this._toolTip.SetToolTip(this._ultraButton, value); }
        }

        /// <summary>
        /// システムの稼働状態（オン／オフ）を取得・設定します。
        /// </summary>
        public bool IsStatusOn
        {
            get
            {
                return this._isStatusOn;
            }
            set
            {
                // Every setter in this region redraws at once, so assigning several properties in
                // a row repaints once per assignment.
                this._isStatusOn = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// 通常時ボタンの枠線の色を取得・設定します。
        /// </summary>
        public Color NormalButtonBorderColor
        {
            get
            {
                return this._normalButtonBorderColor;
            }
            set
            {
                this._normalButtonBorderColor = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// 使用不可時ボタンの枠線の色を取得・設定します。
        /// </summary>
        public Color DisableButtonBorderColor
        {
            get
            {
                return this._disableButtonBorderColor;
            }
            set
            {
                this._disableButtonBorderColor = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// オン時ボタンの枠線の色を取得・設定します。
        /// </summary>
        public Color StatusOnButtonBorderColor
        {
            get
            {
                return this._statusOnButtonBorderColor;
            }
            set
            {
                this._statusOnButtonBorderColor = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// 通常時ボタンに表示する画像(大サイズ用)を取得・設定します。
        /// </summary>
        public Image NormalImageLargeSize
        {
            get { return this._normalImageLargeSize; }
            // Setters do not dispose the image they replace; the finalizer releases only the image
            // held last.
            set
            {
                this._normalImageLargeSize = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// 使用不可時ボタンに表示する画像(大サイズ用)を取得・設定します。
        /// </summary>
        public Image DisableImageLargeSize
        {
            get { return this._disableImageLargeSize; }
            set
            {
                this._disableImageLargeSize = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// オン時ボタンに表示する画像(大サイズ用)を取得・設定します。
        /// </summary>
        public Image StatusOnImageLargeSize
        {
            get { return this._statusOnImageLargeSize; }
            set
            {
                this._statusOnImageLargeSize = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// 通常時ボタンに表示する画像を取得・設定します。
        /// </summary>
        public Image NormalImage
        {
            get { return this._normalImage; }
            set
            {
                this._normalImage = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// 使用不可時ボタンに表示する画像を取得・設定します。
        /// </summary>
        public Image DisableImage
        {
            get { return this._disableImage; }
            set
            {
                this._disableImage = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// オン時ボタンに表示する画像を取得・設定します。
        /// </summary>
        public Image StatusOnImage
        {
            get { return this._statusOnImage; }
            set
            {
                this._statusOnImage = value;
                this.UpdateControl();
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// CBM システム稼動ボタンクラスの新しいインスタンスを初期化します。
        /// </summary>
        public SystemOperationButton()
        {
            this.InitializeComponent();
            // The redraw must follow InitializeComponent because it writes to _ultraButton; it
            // also applies the initial border colour and images.
            this.UpdateControl();
        }

        /// <summary>
        /// 保持している画像を解放します。
        /// </summary>
        ~SystemOperationButton()
        {
            // Disposes each of the six image fields that is non-null, one at a time.
            if (this._disableImage != null)
            {
                this._disableImage.Dispose();
            }

            if (this._disableImageLargeSize != null)
            {
                this._disableImageLargeSize.Dispose();
            }

            if (this._normalImage != null)
            {
                this._normalImage.Dispose();
            }

            if (this._normalImageLargeSize != null)
            {
                this._normalImageLargeSize.Dispose();
            }

            if (this._statusOnImage != null)
            {
                this._statusOnImage.Dispose();
            }

            if (this._statusOnImageLargeSize != null)
            {
                this._statusOnImageLargeSize.Dispose();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// プロパティの値に応じて表示を切り替えます。
        /// </summary>
        private void UpdateControl()
        {
            // Enabled picks between two fully separate styles; the disabled branch shows its image
            // through ImageBackgroundDisabled instead of Image.
            if (this.Enabled)
            {
                this._ultraButton.Appearance.BorderColor = this.NormalButtonBorderColor;
                // The test uses the normal-size on image even in Large mode. A Large tile with
                // only StatusOnImageLargeSize set therefore falls through to the normal-image
                // branch.
                if (this.IsStatusOn && this.StatusOnImage != null)
                {
                    // Example: after ResizePanel(Large) this picks StatusOnImageLargeSize; after
                    // ResizePanel(Normal) it picks StatusOnImage.
                    this._ultraButton.Appearance.Image = this._currentSize == EnumTileSize.Normal ? this.StatusOnImage : this.StatusOnImageLargeSize;
                    this.BackColor = this.StatusOnButtonBorderColor;
                    // Raising the control in z-order keeps the coloured ring drawn above
                    // overlapping siblings.
                    this.BringToFront();
                }
                else
                {
                    this._ultraButton.Appearance.Image = this._currentSize == EnumTileSize.Normal ? this.NormalImage : this.NormalImageLargeSize;
                    // A transparent host hides the ring, so only the button's own border shows.
                    this.BackColor = Color.Transparent;
                }
            }
            else
            {
                this._ultraButton.Appearance.BorderColor = this.DisableButtonBorderColor;
                // Clearing Image leaves only the disabled background image visible, so the normal
                // or on image does not show through.
                this._ultraButton.Appearance.Image = null;
                this._ultraButton.Appearance.ImageBackgroundDisabled = this._currentSize == EnumTileSize.Normal ? this.DisableImage : this.DisableImageLargeSize;
                // Unlike the enabled branch, the on ring is shown here even without any on image.
                if (this.IsStatusOn)
                {
                    this.BackColor = this.StatusOnButtonBorderColor;
                    this.BringToFront();
                }
                else
                {
                    this.BackColor = Color.Transparent;
                }
            }
        }

        private void SystemOperationButton_EnabledChanged(object sender, EventArgs e)
        {
            // Enabled changes from outside, such as a parent being disabled, are caught here so
            // the disabled style is applied.
            this.UpdateControl();
        }

        private void _ultraButton_Click(object sender, EventArgs e)
        {
            // Subscribers receive the inner UltraButton as sender, not this control.
            if (this.Click != null)
            {
                this.Click(sender, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Normal gives a host of 32x32, a button of 30x30 and a 24x24 image. Large gives 42x42,
        /// 40x40 and 32x32. In both, the button at (1,1) leaves a one-pixel ring on every side.
        /// </summary>
        internal void ResizePanel(EnumTileSize panelSize)
        {
            this._currentSize = panelSize;
            // A value outside these two cases still updates _currentSize but leaves the sizes
            // unchanged.
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this.Size = this.MinimumSize;
                    this._ultraButton.Size = this._ultraButton.MinimumSize;
                    this._ultraButton.ImageSize = new Size(24, 24);
                    break;
                case EnumTileSize.Large:
                    this.Size = this.MaximumSize;
                    this._ultraButton.Size = this._ultraButton.MaximumSize;
                    this._ultraButton.ImageSize = new Size(32, 32);
                    break;
            }

            // The redraw is needed because the image choice depends on the size just stored.
            this.UpdateControl();
        }
        
    }
}
