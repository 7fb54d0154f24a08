/*
 * This is the same selectable Ex "/" Em display as the larger control, scaled down to 78x25. The
 * Ex panel covers x = 1..35, the "/" panel x = 35..43 and the Em panel x = 43..77, on top of a
 * bordered outer label. The value labels set no font of their own, so they appear to take the
 * control's 14.25-point font. Selected recolours the outer label and all panels at once, and
 * clicks on the inner labels are raised as this control's Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;


namespace Calvetix.LCDriver.CBM20A.FLD
{
	/// <summary>
	/// 波長値／スペアラベル表示器
	/// </summary>
    [DefaultEvent("Click")]
	public class L_WavelengthControl_4ch : System.Windows.Forms.UserControl
    {
        #region Members
		private System.ComponentModel.IContainer components = null;
        private UltraLabel ultraLabelOuter;
        private UltraPanel ultraPanelEx;
        private UltraLabel ultraLabelEx;
        private UltraPanel ultraPanelInner;
        private UltraLabel ultraLabelInner;
        private UltraPanel ultraPanelEm;
        private UltraLabel ultraLabelEm;
        private bool _selected;
        /// <summary>
        /// The highlight colour goes on the outer label's background and border and on the three
        /// panel backgrounds.
        /// </summary>
        private Color _selectedColor = Color.FromArgb(117, 191, 249);
        #endregion

        #region Properties
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // Repeated assignments of the same value skip the repaint.
                if (_selected != value)
                {
                    _selected = value;
                    this.OnSelectedChanged();
                }
            }
        }

        public string ExText
        {
            get { return this.ultraLabelEx.Text; }
            // The label spans x = -7..35 in a 34-wide panel with right alignment, so its text is
            // clipped on the left when it overflows.
            set { this.ultraLabelEx.Text = value; }
        }
        public string EmText
        {
            get { return this.ultraLabelEm.Text; }
            set { this.ultraLabelEm.Text = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// 波長値／スペアラベル表示器
        /// </summary>
        public L_WavelengthControl_4ch()
        {
            // この呼び出しは、デザイナで必要です。
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Every panel must take the same colour as the outer label, or the frame and the panels
        /// will not read as one block.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (_selected)
            {
                this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                ultraPanelInner.Appearance.BackColor = _selectedColor;
                ultraPanelEx.Appearance.BackColor = _selectedColor;
                ultraPanelEm.Appearance.BackColor = _selectedColor;
            }
            else
            {
                this.ultraLabelOuter.Appearance.BackColor = Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = Color.White;
                ultraPanelInner.Appearance.BackColor = Color.White;
                ultraPanelEx.Appearance.BackColor = Color.White;
                ultraPanelEm.Appearance.BackColor = Color.White;
            }
        }

        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Clicks on the child labels would otherwise stay with those labels. Forwarding them makes
        /// the Click event, the designer default, fire for this control.
        /// </summary>
        void OnChildClick(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
        #endregion

        #region Dispose処理
        /// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true。マネージ リソースが破棄されない場合はfalse。</param>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on the managed path. The base class then finishes
			// cleanup.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
            this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelEx = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelEx = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelInner = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelInner = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelEm = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelEm = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelEx.ClientArea.SuspendLayout();
            this.ultraPanelEx.SuspendLayout();
            this.ultraPanelInner.ClientArea.SuspendLayout();
            this.ultraPanelInner.SuspendLayout();
            this.ultraPanelEm.ClientArea.SuspendLayout();
            this.ultraPanelEm.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelOuter
            // 
            this.ultraLabelOuter.Appearance = ((Infragistics.Win.AppearanceBase)(new Infragistics.Win.Appearance()));
            this.ultraLabelOuter.Appearance.BackColor = System.Drawing.Color.White;
            this.ultraLabelOuter.Appearance.BorderColor = System.Drawing.Color.White;
            this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabelOuter.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelOuter.Margin = new System.Windows.Forms.Padding(0);
            this.ultraLabelOuter.Name = "ultraLabelOuter";
            this.ultraLabelOuter.Size = new System.Drawing.Size(78, 25);
            this.ultraLabelOuter.TabIndex = 0;
            // 
            // ultraPanelEx
            // 
            this.ultraPanelEx.Appearance = ((Infragistics.Win.AppearanceBase)(new Infragistics.Win.Appearance()));
            this.ultraPanelEx.Appearance.BackColor = System.Drawing.Color.White;
            // 
            // ultraPanelEx.ClientArea
            // 
            this.ultraPanelEx.ClientArea.Controls.Add(this.ultraLabelEx);
            this.ultraPanelEx.Location = new System.Drawing.Point(1, 1);
            this.ultraPanelEx.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelEx.Name = "ultraPanelEx";
            this.ultraPanelEx.Size = new System.Drawing.Size(34, 23);
            this.ultraPanelEx.TabIndex = 1;
            // 
            // ultraLabelEx
            // 
            this.ultraLabelEx.Appearance = ((Infragistics.Win.AppearanceBase)(new Infragistics.Win.Appearance()));
            this.ultraLabelEx.Appearance.TextHAlignAsString = "Right";
            this.ultraLabelEx.Location = new System.Drawing.Point(-7, -3);
            this.ultraLabelEx.Name = "ultraLabelEx";
            this.ultraLabelEx.Size = new System.Drawing.Size(42, 28);
            this.ultraLabelEx.TabIndex = 0;
            this.ultraLabelEx.Text = "000";
            this.ultraLabelEx.Click += new EventHandler(OnChildClick);
            // 
            // ultraPanelEm
            // 
            this.ultraPanelEm.Appearance = ((Infragistics.Win.AppearanceBase)(new Infragistics.Win.Appearance()));
            this.ultraPanelEm.Appearance.BackColor = System.Drawing.Color.White;
            // 
            // ultraPanelEm.ClientArea
            // 
            this.ultraPanelEm.ClientArea.Controls.Add(this.ultraLabelEm);
            this.ultraPanelEm.Location = new System.Drawing.Point(43, 1);
            this.ultraPanelEm.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelEm.Name = "ultraPanelEm";
            this.ultraPanelEm.Size = new System.Drawing.Size(34, 23);
            this.ultraPanelEm.TabIndex = 3;
            // 
            // ultraLabelEm
            // 
            this.ultraLabelEm.Appearance = ((Infragistics.Win.AppearanceBase)(new Infragistics.Win.Appearance()));
            this.ultraLabelEm.Appearance.TextHAlignAsString = "Right";
            this.ultraLabelEm.Location = new System.Drawing.Point(-7, -3);
            this.ultraLabelEm.Name = "ultraLabelEm";
            this.ultraLabelEm.Size = new System.Drawing.Size(42, 28);
            this.ultraLabelEm.TabIndex = 0;
            this.ultraLabelEm.Text = "000";
            this.ultraLabelEm.Click += new EventHandler(OnChildClick);
            // 
            // ultraPanelInner
            // 
            this.ultraPanelInner.Appearance = ((Infragistics.Win.AppearanceBase)(new Infragistics.Win.Appearance()));
            this.ultraPanelInner.Appearance.BackColor = System.Drawing.Color.White;
            // 
            // ultraPanelInner.ClientArea
            // 
            this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelInner);
            this.ultraPanelInner.Location = new System.Drawing.Point(35, 1);
            this.ultraPanelInner.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelInner.Name = "ultraPanelInner";
            this.ultraPanelInner.Size = new System.Drawing.Size(8, 23);
            this.ultraPanelInner.TabIndex = 1;
            // 
            // ultraLabelInner
            // 
            this.ultraLabelInner.Appearance = ((Infragistics.Win.AppearanceBase)(new Infragistics.Win.Appearance()));
            this.ultraLabelInner.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ultraLabelInner.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelInner.Location = new System.Drawing.Point(-1, 0);
            this.ultraLabelInner.Name = "ultraLabelInner";
            this.ultraLabelInner.Size = new System.Drawing.Size(14, 28);
            this.ultraLabelInner.TabIndex = 0;
            this.ultraLabelInner.Text = "/";
            this.ultraLabelInner.Click += new EventHandler(OnChildClick);
            // 
            // L_WavelengthControl_4ch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.ultraPanelEm);
            this.Controls.Add(this.ultraPanelEx);
            this.Controls.Add(this.ultraPanelInner);
            this.Controls.Add(this.ultraLabelOuter);
            this.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this.Name = "L_WavelengthControl_4ch";
            this.Size = new System.Drawing.Size(78, 25);
            this.ultraPanelEx.ClientArea.ResumeLayout(false);
            this.ultraPanelEx.ResumeLayout(false);
            this.ultraPanelInner.ClientArea.ResumeLayout(false);
            this.ultraPanelInner.ResumeLayout(false);
            this.ultraPanelEm.ClientArea.ResumeLayout(false);
            this.ultraPanelEm.ResumeLayout(false);
            this.ResumeLayout(false);

        }
#endregion
    }
}
