using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// SystemOperationButton
    /// </summary>
    [DefaultEvent("Click")]
    public class SystemOperationButton : UserControl
    {
        /// <summary>
        /// Normal button border color.
        /// </summary>
        private static readonly Color InitialNormalBorderColor = Color.FromArgb(33, 36, 38);

        /// <summary>
        /// Disable button border color.
        /// </summary>
        private static readonly Color InitialDisabledBorderColor = Color.FromArgb(69, 72, 76);

        /// <summary>
        /// The outer border color of button when status is on(when the button is clicked).
        /// </summary>
        private static readonly Color InitialOuterBorderStatusOn = Color.FromArgb(152, 205, 255);

        /// <summary>
        /// Handles the Click event of the base control.
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// Tip to show when mouse hover over the button.
        /// </summary>
        [Localizable(true)]
        public string ToolTipText
        {
            get
            {
                // The tip is attached to the inner button, which covers the whole control except
                // its 1-pixel outer ring.
                return this._toolTip.GetToolTip(this._ultraButton);
            }

            set
            {
                this._toolTip.SetToolTip(this._ultraButton, value);
            }
        }

        /// <summary>
        /// Gets or sets if status on.
        /// </summary>
        /// <value>
        /// <c>True</c> if button state is on (The button is clicked); otherwise, <c>false</c>.
        /// </value>
        public bool IsStatusOn
        {
            get
            {
                return this._isStatusOn;
            }

            set
            {
                // Every appearance setter redraws at once, so images and colors can be assigned in
                // any order.
                this._isStatusOn = value;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// Gets or sets the border color of normal buttons.
        /// </summary>
        /// <value>
        /// The border color of normal buttons.
        /// </value>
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
        /// Gets or sets the border color of disable buttons.
        /// </summary>
        /// <value>
        /// The border color of disable buttons.
        /// </value>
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
        /// Gets or sets the border color of status on buttons.
        /// </summary>
        /// <value>
        /// The border color of status on buttons.
        /// </value>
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
        /// The normal image large size
        /// </summary>
        private Image _normalImageLargeSize;

        /// <summary>
        /// Gets or sets the normal image large size.
        /// </summary>
        /// <value>
        /// The normal image large size.
        /// </value>
        public Image NormalImageLargeSize
        {
            get
            {
                return this._normalImageLargeSize;
            }

            set
            {
                this._normalImageLargeSize = (value != null) ? (Image)value.Clone() : null;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// The disable image large size
        /// </summary>
        private Image _disableImageLargeSize;

        /// <summary>
        /// Gets or sets the disable image large size.
        /// </summary>
        /// <value>
        /// The disable image large size.
        /// </value>
        public Image DisableImageLargeSize
        {
            get
            {
                return this._disableImageLargeSize;
            }

            set
            {
                this._disableImageLargeSize = (value != null) ? (Image)value.Clone() : null;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// The status on image large size
        /// </summary>
        private Image _statusOnImageLargeSize;

        /// <summary>
        /// Gets or sets the status on image large size.
        /// </summary>
        /// <value>
        /// The status on image large size.
        /// </value>
        public Image StatusOnImageLargeSize
        {
            get
            {
                return this._statusOnImageLargeSize;
            }

            set
            {
                this._statusOnImageLargeSize = (value != null) ? (Image)value.Clone() : null;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// The normal image
        /// </summary>
        private Image _normalImage;

        /// <summary>
        /// Gets or sets the normal image.
        /// </summary>
        /// <value>
        /// The normal image.
        /// </value>
        public Image NormalImage
        {
            get
            {
                return this._normalImage;
            }

            set
            {
                this._normalImage = (value != null) ? (Image)value.Clone() : null;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// The disable image
        /// </summary>
        private Image _disableImage;

        /// <summary>
        /// Gets or sets the disable image.
        /// </summary>
        /// <value>
        /// The disable image.
        /// </value>
        public Image DisableImage
        {
            get
            {
                return this._disableImage;
            }

            set
            {
                this._disableImage = (value != null) ? (Image)value.Clone() : null;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// The status on image
        /// </summary>
        private Image _statusOnImage;

        /// <summary>
        /// Gets or sets the status on image.
        /// </summary>
        /// <value>
        /// The status on image.
        /// </value>
        public Image StatusOnImage
        {
            get
            {
                return this._statusOnImage;
            }

            set
            {
                this._statusOnImage = (value != null) ? (Image)value.Clone() : null;
                this.UpdateControl();
            }
        }

        /// <summary>
        /// Whether the button status is on.
        /// </summary>
        private bool _isStatusOn;

        /// <summary>
        /// The normal button border color
        /// </summary>
        private Color _normalButtonBorderColor = SystemOperationButton.InitialNormalBorderColor;

        /// <summary>
        /// The disable button border color
        /// </summary>
        private Color _disableButtonBorderColor = SystemOperationButton.InitialDisabledBorderColor;

        /// <summary>
        /// The status on button border color
        /// </summary>
        private Color _statusOnButtonBorderColor = SystemOperationButton.InitialOuterBorderStatusOn;

        /// <summary>
        /// The current size mode.
        /// </summary>
        private EnumTileSize _currentSize = EnumTileSize.Normal;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemOperationButton"/> class.
        /// </summary>
        public SystemOperationButton()
        {
            this.InitializeComponent();
            // Runs before any image is assigned, so a new button shows the border colors and no
            // image until the image properties are set.
            this.UpdateControl();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="SystemOperationButton"/> class.
        /// </summary>
        ~SystemOperationButton()
        {
            // The image properties keep copies of the images given to them, so only those copies
            // are disposed here; an image shared with anything that outlives this instance stays
            // usable.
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

        /// <summary>
        /// Updates the control.
        /// </summary>
        private void UpdateControl()
        {
            // Enabled is re-read on every call, and the EnabledChanged handler calls this method
            // again.
            if (this.Enabled == true)
            {
                this._ultraButton.Appearance.BorderColor = this.NormalButtonBorderColor;
                // Only the small status-on image decides whether the status-on image is used. If
                // it is null, the normal image is shown even in large mode. If it is set but the
                // large one is null, large mode shows no image.
                if (this.IsStatusOn == true && this.StatusOnImage != null)
                {
                    this._ultraButton.Appearance.Image = this._currentSize == EnumTileSize.Normal ? this.StatusOnImage : this.StatusOnImageLargeSize;
                    // The inner button sits at (1,1) and is 2 pixels smaller than this control (30
                    // in 32, 40 in 42). This back color therefore shows as a 1-pixel ring around
                    // it.
                    this.BackColor = this.StatusOnButtonBorderColor;
                    // Brought forward so that overlapping siblings do not hide the ring.
                    this.BringToFront();
                }
                else
                {
                    this._ultraButton.Appearance.Image = this._currentSize == EnumTileSize.Normal ? this.NormalImage : this.NormalImageLargeSize;
                    this.BackColor = Color.Transparent;
                }
            }
            else
            {
                this._ultraButton.Appearance.BorderColor = this.DisableButtonBorderColor;
                // The image is cleared so the disabled look comes only from
                // ImageBackgroundDisabled, which the appearance stretches over the button.
                this._ultraButton.Appearance.Image = null;
                this._ultraButton.Appearance.ImageBackgroundDisabled = this._currentSize == EnumTileSize.Normal ? this.DisableImage : this.DisableImageLargeSize;

                // In the disabled state the status-on ring is drawn whether or not any status-on
                // image exists.
                if (this.IsStatusOn == true)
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

        #region EventHandler

        /// <summary>
        /// Handles the EnabledChanged event of the SystemOperationButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SystemOperationButton_EnabledChanged(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        /// <summary>
        /// Handles the Click event of the _ultraButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _ultraButton_Click(object sender, EventArgs e)
        {
            if (this.Click != null)
            {
                // The sender is the inner button, not this control, and a fresh EventArgs is
                // passed on.
                this.Click(sender, new EventArgs());
            }
        }

        #endregion EventHandler

        #region Function

        /// <summary>
        /// Size change to large.
        /// </summary>
        /// <param name="panelSize">Size of the panel. Small or Large</param>
        public void ResizePanel(EnumTileSize panelSize)
        {
            // The size is stored before the switch so that the UpdateControl call below picks
            // images of the matching size. Any value other than SmallSize is treated as large
            // there.
            this._currentSize = panelSize;
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    // Small is 32x32 outside and 30x30 inside with 24x24 images. Large is 42x42
                    // and 40x40 with 32x32 images. Both keep the 1-pixel ring.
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

            this.UpdateControl();
        }

        #endregion Function

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The inner button.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton _ultraButton;

        /// <summary>
        /// The tool tip of the inner button.
        /// </summary>
        private System.Windows.Forms.ToolTip _toolTip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraButton = new Infragistics.Win.Misc.UltraButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ultraButton
            // 
            this._ultraButton.AcceptsFocus = false;
            appearance1.BackColor = System.Drawing.Color.FromArgb(106, 110, 113);
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(91, 95, 98);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(33, 36, 38);
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButton.Appearance = appearance1;
            this._ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = System.Drawing.Color.FromArgb(76, 90, 131);
            this._ultraButton.HotTrackAppearance = appearance2;
            this._ultraButton.ImageSize = new System.Drawing.Size(24, 24);
            this._ultraButton.Location = new System.Drawing.Point(1, 1);
            this._ultraButton.MaximumSize = new System.Drawing.Size(40, 40);
            this._ultraButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._ultraButton.Name = "_ultraButton";
            appearance3.BackColor = System.Drawing.Color.FromArgb(48, 82, 179);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(33, 36, 38);
            this._ultraButton.PressedAppearance = appearance3;
            this._ultraButton.Size = new System.Drawing.Size(30, 30);
            this._ultraButton.TabIndex = 0;
            this._ultraButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButton.Click += new System.EventHandler(this._ultraButton_Click);
            // 
            // SystemOperationButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._ultraButton);
            this.MaximumSize = new System.Drawing.Size(42, 42);
            this.MinimumSize = new System.Drawing.Size(32, 32);
            this.Name = "SystemOperationButton";
            this.Size = new System.Drawing.Size(32, 32);
            this.EnabledChanged += new System.EventHandler(this.SystemOperationButton_EnabledChanged);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
