namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
  partial class AutoConfigForm
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this._pnlAutoConfigUI = new System.Windows.Forms.Panel();
      this._pnlButtons = new System.Windows.Forms.Panel();
      this._btHelp = new System.Windows.Forms.Button();
      this._btCancel = new System.Windows.Forms.Button();
      this._btOK = new System.Windows.Forms.Button();
      this._flowLayoutPanel.SuspendLayout();
      this._pnlButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // _flowLayoutPanel
      // 
      this._flowLayoutPanel.Controls.Add(this._pnlAutoConfigUI);
      this._flowLayoutPanel.Controls.Add(this._pnlButtons);
      this._flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this._flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this._flowLayoutPanel.Name = "_flowLayoutPanel";
      this._flowLayoutPanel.Size = new System.Drawing.Size(457, 75);
      this._flowLayoutPanel.TabIndex = 4;
      // 
      // _pnlAutoConfigUI
      // 
      this._pnlAutoConfigUI.AutoSize = true;
      this._pnlAutoConfigUI.Location = new System.Drawing.Point(3, 3);
      this._pnlAutoConfigUI.MinimumSize = new System.Drawing.Size(450, 30);
      this._pnlAutoConfigUI.Name = "_pnlAutoConfigUI";
      this._pnlAutoConfigUI.Size = new System.Drawing.Size(450, 30);
      this._pnlAutoConfigUI.TabIndex = 5;
      // 
      // _pnlButtons
      // 
      this._pnlButtons.Controls.Add(this._btHelp);
      this._pnlButtons.Controls.Add(this._btCancel);
      this._pnlButtons.Controls.Add(this._btOK);
      this._pnlButtons.Location = new System.Drawing.Point(3, 39);
      this._pnlButtons.Name = "_pnlButtons";
      this._pnlButtons.Size = new System.Drawing.Size(450, 30);
      this._pnlButtons.TabIndex = 4;
      // 
      // _btHelp
      // 
      this._btHelp.Location = new System.Drawing.Point(367, 3);
      this._btHelp.Name = "_btHelp";
      this._btHelp.Size = new System.Drawing.Size(75, 23);
      this._btHelp.TabIndex = 5;
      this._btHelp.Text = "Help";
      this._btHelp.UseVisualStyleBackColor = true;
      this._btHelp.Click += new System.EventHandler(this._btHelp_Click);
      // 
      // _btCancel
      // 
      this._btCancel.Location = new System.Drawing.Point(286, 3);
      this._btCancel.Name = "_btCancel";
      this._btCancel.Size = new System.Drawing.Size(75, 23);
      this._btCancel.TabIndex = 4;
      this._btCancel.Text = "Cancel";
      this._btCancel.UseVisualStyleBackColor = true;
      this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
      // 
      // _btOK
      // 
      this._btOK.Location = new System.Drawing.Point(205, 3);
      this._btOK.Name = "_btOK";
      this._btOK.Size = new System.Drawing.Size(75, 23);
      this._btOK.TabIndex = 3;
      this._btOK.Text = "OK";
      this._btOK.UseVisualStyleBackColor = true;
      this._btOK.Click += new System.EventHandler(this._btOK_Click);
      // 
      // AutoConfigForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(457, 75);
      this.Controls.Add(this._flowLayoutPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AutoConfigForm";
      this.ShowIcon = false;
      this.Text = "Auto Configuration";
      this._flowLayoutPanel.ResumeLayout(false);
      this._flowLayoutPanel.PerformLayout();
      this._pnlButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
    private System.Windows.Forms.Panel _pnlAutoConfigUI;
    private System.Windows.Forms.Panel _pnlButtons;
    private System.Windows.Forms.Button _btCancel;
    private System.Windows.Forms.Button _btOK;
    private System.Windows.Forms.Button _btHelp;
  }
}
