using Calvetix.GCDriver.GC2030UI.Status.DirectControl;

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    partial class ActionFrameUI
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel _pnlBase;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private Infragistics.Win.Misc.UltraPanel _pnlViewArea;
        private IDirectControlUIFactory _directControlUIfactory;
        private IDirectControlUI _directControlUI;
        private System.Drawing.Point _startMouseLocation;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._pnlBase = new Infragistics.Win.Misc.UltraPanel();
            this._pnlViewArea = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._pnlBase.ClientArea.SuspendLayout();
            this._pnlBase.SuspendLayout();
            this._pnlViewArea.SuspendLayout();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBase
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._pnlBase.Appearance = appearance1;
            this._pnlBase.AutoSize = true;
            this._pnlBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlBase.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _pnlBase.ClientArea
            // 
            this._pnlBase.ClientArea.Controls.Add(this._pnlViewArea);
            this._pnlBase.ClientArea.Controls.Add(this._ultraPanelHeader);
            this._pnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlBase.Location = new System.Drawing.Point(0, 0);
            this._pnlBase.Margin = new System.Windows.Forms.Padding(0);
            this._pnlBase.Name = "_pnlBase";
            this._pnlBase.Size = new System.Drawing.Size(170, 109);
            this._pnlBase.TabIndex = 31;
            // 
            // _pnlViewArea
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            this._pnlViewArea.Appearance = appearance2;
            this._pnlViewArea.AutoSize = true;
            this._pnlViewArea.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlViewArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlViewArea.Location = new System.Drawing.Point(0, 19);
            this._pnlViewArea.Name = "_pnlViewArea";
            this._pnlViewArea.Size = new System.Drawing.Size(168, 88);
            this._pnlViewArea.TabIndex = 33;
            // 
            // _ultraPanelHeader
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._ultraPanelHeader.Appearance = appearance4;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelTitle);
            this._ultraPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._ultraPanelHeader.Location = new System.Drawing.Point(0, 0);
            this._ultraPanelHeader.MaximumSize = new System.Drawing.Size(0, 19);
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            this._ultraPanelHeader.Size = new System.Drawing.Size(168, 19);
            this._ultraPanelHeader.TabIndex = 32;
            // 
            // _ultraLabelTitle
            // 
            appearance5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._ultraLabelTitle.Appearance = appearance5;
            this._ultraLabelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ultraLabelTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelTitle.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            this._ultraLabelTitle.Size = new System.Drawing.Size(168, 19);
            this._ultraLabelTitle.TabIndex = 2;
            this._ultraLabelTitle.Text = "Parameter settings";
            this._ultraLabelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseDown);
            this._ultraLabelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseMove);
            // 
            // ActionFrameUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(170, 109);
            this.Controls.Add(this._pnlBase);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionFrameUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ActionFrameUI";
            this.Load += new System.EventHandler(this.ActionFrameUI_Load);
            this._pnlBase.ClientArea.ResumeLayout(false);
            this._pnlBase.ClientArea.PerformLayout();
            this._pnlBase.ResumeLayout(false);
            this._pnlBase.PerformLayout();
            this._pnlViewArea.ResumeLayout(false);
            this._pnlViewArea.PerformLayout();
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
