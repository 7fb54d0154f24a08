namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class SignalIndicator
    {
        /// <summary> 
        /// 必要なデザイン変数です。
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容は 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraLabelChannel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSignal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSubChannel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelSubSignal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSubChannel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelSepareter = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWavelength = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSubChannel.ClientArea.SuspendLayout();
            this._ultraPanelSubChannel.SuspendLayout();
            this._ultraPanelSettings.ClientArea.SuspendLayout();
            this._ultraPanelSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelChannel
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._ultraLabelChannel.Appearance = appearance1;
            this._ultraLabelChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelChannel.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelChannel.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelChannel.Name = "_ultraLabelChannel";
            this._ultraLabelChannel.Size = new System.Drawing.Size(25, 20);
            this._ultraLabelChannel.TabIndex = 1;
            this._ultraLabelChannel.Text = "Ch1";
            // 
            // _ultraLabelSignal
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this._ultraLabelSignal.Appearance = appearance2;
            this._ultraLabelSignal.Font = new System.Drawing.Font("Segoe UI", 12F);
            this._ultraLabelSignal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelSignal.Location = new System.Drawing.Point(20, 0);
            this._ultraLabelSignal.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelSignal.Name = "_ultraLabelSignal";
            this._ultraLabelSignal.Size = new System.Drawing.Size(60, 20);
            this._ultraLabelSignal.TabIndex = 2;
            this._ultraLabelSignal.Text = "9999.9";
            this._ultraLabelSignal.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // _ultraPanelSubChannel
            // 
            // 
            // _ultraPanelSubChannel.ClientArea
            // 
            this._ultraPanelSubChannel.ClientArea.Controls.Add(this._ultraLabelSubChannel);
            this._ultraPanelSubChannel.ClientArea.Controls.Add(this._ultraLabelSubSignal);
            this._ultraPanelSubChannel.Location = new System.Drawing.Point(90, 20);
            this._ultraPanelSubChannel.Margin = new System.Windows.Forms.Padding(0);
            this._ultraPanelSubChannel.Name = "_ultraPanelSubChannel";
            this._ultraPanelSubChannel.Size = new System.Drawing.Size(90, 20);
            this._ultraPanelSubChannel.TabIndex = 26;
            // 
            // _ultraLabelSubSignal
            // 
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this._ultraLabelSubSignal.Appearance = appearance3;
            this._ultraLabelSubSignal.Font = new System.Drawing.Font("Segoe UI", 12F);
            this._ultraLabelSubSignal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelSubSignal.Location = new System.Drawing.Point(20, 0);
            this._ultraLabelSubSignal.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelSubSignal.Name = "_ultraLabelSubSignal";
            this._ultraLabelSubSignal.Size = new System.Drawing.Size(60, 20);
            this._ultraLabelSubSignal.TabIndex = 27;
            this._ultraLabelSubSignal.Text = "9999.9";
            this._ultraLabelSubSignal.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // _ultraLabelSubChannel
            // 
            appearance4.TextVAlignAsString = "Middle";
            this._ultraLabelSubChannel.Appearance = appearance4;
            this._ultraLabelSubChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelSubChannel.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelSubChannel.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelSubChannel.Name = "_ultraLabelSubChannel";
            this._ultraLabelSubChannel.Size = new System.Drawing.Size(25, 20);
            this._ultraLabelSubChannel.TabIndex = 28;
            this._ultraLabelSubChannel.Text = "Ch5";
            // 
            // _ultraPanelSettings
            // 
            // 
            // _ultraPanelSettings.ClientArea
            // 
            this._ultraPanelSettings.ClientArea.Controls.Add(this._ultraLabelSepareter);
            this._ultraPanelSettings.ClientArea.Controls.Add(this._ultraLabelWavelength);
            this._ultraPanelSettings.Location = new System.Drawing.Point(80, 0);
            this._ultraPanelSettings.Name = "_ultraPanelSettings";
            this._ultraPanelSettings.Size = new System.Drawing.Size(97, 20);
            this._ultraPanelSettings.TabIndex = 27;
            // 
            // _ultraLabelSepareter
            // 
            this._ultraLabelSepareter.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._ultraLabelSepareter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelSepareter.Location = new System.Drawing.Point(0, -1);
            this._ultraLabelSepareter.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelSepareter.Name = "_ultraLabelSepareter";
            this._ultraLabelSepareter.Size = new System.Drawing.Size(10, 21);
            this._ultraLabelSepareter.TabIndex = 3;
            this._ultraLabelSepareter.Text = "/";
            // 
            // _ultraLabelWavelength
            // 
            appearance5.TextVAlignAsString = "Middle";
            this._ultraLabelWavelength.Appearance = appearance5;
            this._ultraLabelWavelength.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelWavelength.Location = new System.Drawing.Point(10, 0);
            this._ultraLabelWavelength.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelWavelength.Name = "_ultraLabelWavelength";
            this._ultraLabelWavelength.Size = new System.Drawing.Size(87, 20);
            this._ultraLabelWavelength.TabIndex = 4;
            this._ultraLabelWavelength.Text = "100 - 200[Ref.]";
            // 
            // SignalIndicator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelChannel);
            this.Controls.Add(this._ultraLabelSignal);
            this.Controls.Add(this._ultraPanelSubChannel);
            this.Controls.Add(this._ultraPanelSettings);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "SignalIndicator";
            this.Size = new System.Drawing.Size(180, 20);
            this._ultraPanelSubChannel.ClientArea.ResumeLayout(false);
            this._ultraPanelSubChannel.ResumeLayout(false);
            this._ultraPanelSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected Infragistics.Win.Misc.UltraLabel _ultraLabelChannel;
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelSignal;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelSubChannel;
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelSubChannel;
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelSubSignal;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelSettings;
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelWavelength;
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelSepareter;
    }
}
