namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    partial class SystemOperationButton
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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

        #endregion

        private Infragistics.Win.Misc.UltraButton _ultraButton;
        private System.Windows.Forms.ToolTip _toolTip;
    }
}
