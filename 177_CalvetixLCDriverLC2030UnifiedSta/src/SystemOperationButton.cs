/*
 * Wraps a flat button in a user control and picks the button's border, image and outer background
 * from three inputs: Enabled, IsStatusOn and the current tile size. Each image is stored as a
 * clone and comes in a normal and a large variant. Every property setter, the EnabledChanged
 * handler and ResizePanel end in UpdateControl, so the view is always rebuilt from the stored
 * fields. The control's own BackColor shows in the one-pixel margin around the inner button and
 * acts as an outer frame when the status is on. Clicks on the inner button are re-raised through
 * this control's own Click event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    [DefaultEvent(@"Click")]//VS2012でのCS0067警告対策
    public partial class SystemOperationButton : UserControl
    {
        private bool _isStatusOn;
        private Image _normalImageLargeSize;
        private Image _disableImageLargeSize;
        private Image _statusOnImageLargeSize;
        private Image _normalImage;
        private Image _disableImage;
        private Image _statusOnImage;
        /// <summary>
        /// Holds the default value of EnumTileSize until ResizePanel is called. UpdateControl uses
        /// the normal-size images only when this equals EnumTileSize.Normal, and the large-size
        /// images otherwise.
        /// </summary>
        private EnumTileSize _currentSize;

        /// <summary>
        /// These are the starting values of the three border-color properties.
        /// </summary>
        private static readonly Color InitialNormalBorderColor = Color.FromArgb(33, 36, 38);
        private static readonly Color InitialDisabledBorderColor = Color.FromArgb(69, 72, 76);
        private static readonly Color InitialOuterBorderStatusOn = Color.FromArgb(152, 205, 255);

        private Color _normalButtonBorderColor = InitialNormalBorderColor;
        private Color _disableButtonBorderColor = InitialDisabledBorderColor;
        private Color _statusOnButtonBorderColor = InitialOuterBorderStatusOn;

        [Localizable(true)]
        public string ToolTipText
        {
            // The tooltip is attached to the inner button, not to the user control, because the
            // button covers all of the control except its one-pixel margin.
            get { return _toolTip.GetToolTip(_ultraButton); }
            set { _toolTip.SetToolTip(_ultraButton, value); }
        }

        public bool IsStatusOn
        {
            get { return _isStatusOn; }
            set
            {
                // Every setter stores its value and then calls UpdateControl, so a change appears
                // at once without a separate refresh call.
                _isStatusOn = value;
                UpdateControl();
            }
        }

        public Color NormalButtonBorderColor
        {
            get { return _normalButtonBorderColor; }
            set
            {
                _normalButtonBorderColor = value;
                UpdateControl();
            }
        }

        public Color DisableButtonBorderColor
        {
            get { return _disableButtonBorderColor; }
            set
            {
                _disableButtonBorderColor = value;
                UpdateControl();
            }
        }

        public Color StatusOnButtonBorderColor
        {
            get { return _statusOnButtonBorderColor; }
            set
            {
                _statusOnButtonBorderColor = value;
                UpdateControl();
            }
        }

        public Image NormalImageLargeSize
        {
            get { return _normalImageLargeSize; }
            set
            {
                // The image is stored as a clone, so the control keeps its own copy even if the
                // caller later disposes the original. The getter returns that stored copy itself.
                // A null value clears the image.
                _normalImageLargeSize = (value != null) ? (Image)value.Clone() : null;
                UpdateControl();
            }
        }

        public Image DisableImageLargeSize
        {
            get { return _disableImageLargeSize; }
            set
            {
                _disableImageLargeSize = (value != null) ? (Image)value.Clone() : null;
                UpdateControl();
            }
        }

        public Image StatusOnImageLargeSize
        {
            get { return _statusOnImageLargeSize; }
            set
            {
                _statusOnImageLargeSize = (value != null) ? (Image)value.Clone() : null;
                UpdateControl();
            }
        }

        public Image NormalImage
        {
            get { return _normalImage; }
            set
            {
                _normalImage = (value != null) ? (Image)value.Clone() : null;
                UpdateControl();
            }
        }

        public Image DisableImage
        {
            get { return _disableImage; }
            set
            {
                _disableImage = (value != null) ? (Image)value.Clone() : null;
                UpdateControl();
            }
        }

        public Image StatusOnImage
        {
            get { return _statusOnImage; }
            set
            {
                _statusOnImage = (value != null) ? (Image)value.Clone() : null;
                UpdateControl();
            }
        }

        public SystemOperationButton()
        {
            InitializeComponent();                  //コンポーネント初期化
            UpdateControl();                        //コントロール更新
        }

        /// <summary>
        /// Disposes each image copy that is not null, since the control owns these clones.
        /// </summary>
        ~SystemOperationButton()
        {
            if (_disableImage != null)
            {
                _disableImage.Dispose();
            }
            if (_disableImageLargeSize != null)
            {
                _disableImageLargeSize.Dispose();
            }
            if (_normalImage != null)
            {
                _normalImage.Dispose();
            }
            if (_normalImageLargeSize != null)
            {
                _normalImageLargeSize.Dispose();
            }
            if (_statusOnImage != null)
            {
                _statusOnImage.Dispose();
            }
            if (_statusOnImageLargeSize != null)
            {
                _statusOnImageLargeSize.Dispose();
            }
        }

        /// <summary>
        /// For example, with IsStatusOn true but StatusOnImage null, the enabled branch shows the
        /// normal image with a transparent background. The check uses the normal-size StatusOnImage
        /// even when the large size is active.
        /// </summary>
        private void UpdateControl()
        {
            if (Enabled)  //操作可能
            {
                _ultraButton.Appearance.BorderColor = NormalButtonBorderColor;
                if (IsStatusOn && StatusOnImage != null)
                {
                    _ultraButton.Appearance.Image = (_currentSize == EnumTileSize.Normal) ? StatusOnImage : StatusOnImageLargeSize;
                    // The status-on color fills the margin around the button as a frame.
                    // BringToFront raises the control above overlapping siblings so the frame
                    // stays visible.
                    BackColor = StatusOnButtonBorderColor;
                    BringToFront();
                }
                else
                {
                    _ultraButton.Appearance.Image = (_currentSize == EnumTileSize.Normal) ? NormalImage : NormalImageLargeSize;
                    BackColor = Color.Transparent;
                }
            }
            else //操作不可
            {
                _ultraButton.Appearance.BorderColor = DisableButtonBorderColor;
                // The regular image is cleared so that only ImageBackgroundDisabled is drawn. In
                // the disabled state the status-on frame does not depend on any image being set.
                _ultraButton.Appearance.Image = null;
                _ultraButton.Appearance.ImageBackgroundDisabled = (_currentSize == EnumTileSize.Normal) ? DisableImage : DisableImageLargeSize;
                if (IsStatusOn) //ステータスがオンのとき
                {
                    BackColor = StatusOnButtonBorderColor;
                    BringToFront();
                }
                else
                {
                    BackColor = Color.Transparent;
                }
            }
        }

        private void SystemOperationButton_EnabledChanged(object sender, EventArgs e)
        {
            UpdateControl();        //コントロール更新
        }

        /// <summary>
        /// This event is raised from the inner button's click handler. The sender passed on is the
        /// inner button, not this control.
        /// </summary>
        public event EventHandler Click;

        private void _ultraButton_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// パネルのサイズを変更する
        /// </summary>
        /// <param name="panelSize">パネルサイズ</param>
        internal void ResizePanel(EnumTileSize panelSize)
        {
            // The size is stored before resizing so that the UpdateControl call at the end picks
            // images for the new size.
            _currentSize = panelSize;
            switch (panelSize)
            {
                // Normal makes the control 32x32 with a 30x30 button and 24x24 images. Large makes
                // it 42x42 with a 40x40 button and 32x32 images. In both cases this leaves a
                // one-pixel frame on each side.
                case EnumTileSize.Normal:
                    Size = MinimumSize;
                    _ultraButton.Size = _ultraButton.MinimumSize;
                    _ultraButton.ImageSize = new Size(24, 24);
                    break;
                case EnumTileSize.Large:
                    Size = MaximumSize;
                    _ultraButton.Size = _ultraButton.MaximumSize;
                    _ultraButton.ImageSize = new Size(32, 32);
                    break;
            }
            UpdateControl();        //コントロール更新
        }
    }
}
