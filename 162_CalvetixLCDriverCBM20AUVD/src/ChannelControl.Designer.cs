namespace Calvetix.LCDriver.CBM20A.UVD
{
    partial class ChannelControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ultraButton
            // 
            this.ultraButton.AcceptsFocus = false;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButton.Appearance = appearance1;
            this.ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButton.HotTrackAppearance = appearance2;
            this.ultraButton.ImageSize = new System.Drawing.Size(28, 25);
            resources.ApplyResources(this.ultraButton, "ultraButton");
            this.ultraButton.Name = "ultraButton";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButton.PressedAppearance = appearance3;
            this.ultraButton.ShowFocusRect = false;
            this.ultraButton.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButton, resources.GetString("ultraButton.ToolTip"));
            this.ultraButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // ChannelControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraButton);
            resources.ApplyResources(this, "$this");
            this.Name = "ChannelControl";
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton ultraButton;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
