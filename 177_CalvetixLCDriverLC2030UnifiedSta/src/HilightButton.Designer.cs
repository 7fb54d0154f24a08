namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    partial class HilightButton
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // _ultraButton
            // 
            this._ultraButton.AcceptsFocus = false;
            this._ultraButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(222, 224, 227);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            appearance1.FontData.Name = "Segoe UI";
            appearance1.FontData.SizeInPoints = 9F;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.None;
            this._ultraButton.Appearance = appearance1;
            this._ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance2.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance2.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButton.HotTrackAppearance = appearance2;
            this._ultraButton.Location = new System.Drawing.Point(1, 1);
            this._ultraButton.Margin = new System.Windows.Forms.Padding(0);
            this._ultraButton.MaximumSize = new System.Drawing.Size(36, 21);
            this._ultraButton.MinimumSize = new System.Drawing.Size(26, 15);
            this._ultraButton.Name = "_ultraButton";
            appearance3.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButton.PressedAppearance = appearance3;
            this._ultraButton.ShowFocusRect = false;
            this._ultraButton.ShowOutline = false;
            this._ultraButton.Size = new System.Drawing.Size(26, 15);
            this._ultraButton.TabIndex = 9;
            this._ultraButton.Text = "PDA";
            this._ultraButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButton.WrapText = false;
            this._ultraButton.Click += new System.EventHandler(this._ultraButton_Click);
            // 
            // HilightButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._ultraButton);
            this.MaximumSize = new System.Drawing.Size(38, 23);
            this.MinimumSize = new System.Drawing.Size(28, 17);
            this.Name = "HilightButton";
            this.Size = new System.Drawing.Size(28, 17);
            this.EnabledChanged += new System.EventHandler(this.SystemOperationButton_EnabledChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton _ultraButton;
    }
}
