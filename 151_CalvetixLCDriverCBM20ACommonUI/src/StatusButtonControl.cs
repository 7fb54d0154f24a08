/*
 * A WinForms user control that wraps one Infragistics UltraButton and switches between a normal
 * look and a status look. The Status flag picks which of two back colors the control paints around
 * the button and which of two images the button shows. Assigning a new Status value repaints both
 * through OnStatusChanged, while setting a single color or image repaints only if it belongs to
 * the current state. The inner button is resized with the control, and its clicks are raised again
 * as this control's Click event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// A SVP ステータスボタンと LNG ステータスボタンの機能を持ったボタンコントロール
    /// </summary>
    [System.ComponentModel.DefaultEvent("Click")]
    public class StatusButtonControl : UserControl
    {
        /// <summary>
        /// Back color while Status is false; it matches the BackColor set in InitializeComponent,
        /// so the first paint agrees with this field.
        /// </summary>
        private Color _normalColor = Color.FromArgb( 222, 224, 227 );
        private Color _statusColor = Color.FromArgb( 63, 171, 255 );

        /// <summary>
        /// Starts false, so the normal color and image apply first; assigning false before any
        /// change causes no repaint.
        /// </summary>
        private bool _status = false;
        
        private Image _normalImage;     // 通常時イメージ
        private Image _statusImage;     // 状態時イメージ

        private IContainer components;
        private Infragistics.Win.Misc.UltraButton ultraButton;
        private ToolTip toolTip;

        /// <summary>
        /// ボタンコントロールのコンストラクタ
        /// </summary>
        public StatusButtonControl()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ツールチップ文字列
        /// </summary>
        [Localizable( true ), DefaultValue( "" )]
        public string ToolTipText
        {
            // The tooltip is registered on the inner button, because that button covers almost the
            // whole control and receives the mouse.
            get { return toolTip.GetToolTip( ultraButton ); }
            set { toolTip.SetToolTip( ultraButton, value ); }
        }

        /// <summary>
        /// ステータス
        /// </summary>
        public bool Status
        {
            get { return _status; }
            set
            {
                // Only a real change repaints; assigning the current value does nothing.
                if ( _status != value )
                {
                    _status = value;
                    OnStatusChanged();
                }
            }
        }

        /// <summary>
        /// 通常時イメージ
        /// </summary>
        public Image Image
        {
            get { return _normalImage; }
            set
            {
                _normalImage = value;
                // The image is always stored but shown only while its state is active; otherwise
                // OnStatusChanged applies it when Status switches.
                if ( !_status )
                {
                    ultraButton.Appearance.Image = _normalImage;
                }
            }
        }

        /// <summary>
        /// 通常時の色
        /// </summary>
        public Color Color
        {
            get { return _normalColor; }
            set 
            {
                _normalColor = value;

                if ( !_status )
                {
                    this.BackColor = _normalColor;
                }
            }
        }
         
        /// <summary>
        /// 状態時イメージ
        /// </summary>
        public Image StatusImage
        {
            get { return _statusImage; }
            set 
            {
                _statusImage = value;
                if ( _status )
                {
                    ultraButton.Appearance.Image = _statusImage;
                }
            }
        }

        /// <summary>
        /// 状態時の色
        /// </summary>
        public Color StatusColor
        {
            get { return _statusColor; }
            set
            {
                _statusColor = value;
                if ( _status )
                {
                    this.BackColor = _statusColor;
                }            
            }
        }

        /// <summary>
        /// サイズ変更が行われたとき
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Keeps a one-pixel rim of the control's BackColor on each side: a 32x29 control gives
            // a 30x27 button at (1,1) with a 28x25 image area, the sizes InitializeComponent sets.
            ultraButton.ImageSize = new Size(this.Size.Width - 4, this.Size.Height - 4);
            ultraButton.Size = new Size(this.Size.Width - 2, this.Size.Height - 2);

            base.OnSizeChanged(e);
        }

        /// <summary>
        /// ステータスが切り替わったとき
        /// </summary>
        private void OnStatusChanged()
        {

            if ( _status )
            {
                this.BackColor = _statusColor;
                ultraButton.Appearance.Image = _statusImage; 
            }
            else
            {
                this.BackColor = _normalColor;
                ultraButton.Appearance.Image = _normalImage;
            }
        }

        /// <summary>
        /// ボタンがクリックされたとき
        /// </summary>
        private void ultraButton_Click( object sender, EventArgs e )
        {
            // Without this, handlers attached to this control's Click would not run when the inner
            // button is clicked.
            OnClick( e );
        }

        /// <summary>
        /// 解放
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container owns the ToolTip; the inner button is in Controls and is released by
            // the base call.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets the button's normal, hot-track and pressed looks, and turns off focus and the focus
        /// rectangle so the button never takes focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance normalAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance hotTrackAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance pressedAppearance = new Infragistics.Win.Appearance();
            this.ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.toolTip = new ToolTip( this.components );
            this.SuspendLayout();
            // 
            // ultraButton
            // 
            this.ultraButton.AcceptsFocus = false;
            normalAppearance.BackColor = Color.FromArgb( 236, 237, 239 );
            normalAppearance.BorderColor = Color.FromArgb( 137, 140, 143 );
            this.ultraButton.Appearance = normalAppearance;
            this.ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            hotTrackAppearance.BackColor = Color.FromArgb( 217, 234, 255 );
            hotTrackAppearance.BorderColor = Color.FromArgb( 137, 140, 143 );
            this.ultraButton.HotTrackAppearance = hotTrackAppearance;
            this.ultraButton.ImageSize = new Size( 28, 25 );
            this.ultraButton.Location = new Point( 1, 1 );
            this.ultraButton.Margin = new Padding( 0 );
            this.ultraButton.Name = "ultraButton";
            pressedAppearance.BackColor = Color.FromArgb( 195, 222, 255 );
            pressedAppearance.BorderColor = Color.FromArgb( 137, 140, 143 );
            this.ultraButton.PressedAppearance = pressedAppearance;
            this.ultraButton.ShowFocusRect = false;
            this.ultraButton.ShowOutline = false;
            this.ultraButton.Size = new Size( 30, 27 );
            this.ultraButton.TabIndex = 0;
            this.ultraButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton.Click += new EventHandler( this.ultraButton_Click );
            // 
            // StatusButtonControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb( 222, 224, 227 );
            this.Controls.Add( this.ultraButton );
            this.Font = new Font( "Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.Name = "StatusButtonControl";
            this.Size = new Size( 32, 29 );
            this.ResumeLayout( false );
        }
    }
}
