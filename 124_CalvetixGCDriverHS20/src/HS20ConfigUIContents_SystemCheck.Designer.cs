namespace Calvetix.GCDriver.HS20
{
    partial class HS20ConfigUIContents_SystemCheck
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
            this._loopTrap = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._loadInject = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._operationTimes = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._needleCheckPressure = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._panelNeedleCheckPressure = new System.Windows.Forms.Panel();
            this._referencePressureUI = new Calvetix.GCDriver.HS20.ReferencePressureUI();
            this._tableLayoutPanel.SuspendLayout();
            this._panelNeedleCheckPressure.SuspendLayout();
            this.SuspendLayout();
            // 
            // _loopTrap
            // 
            this._loopTrap.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._loopTrap.DisplayString = "lbKey";
            this._loopTrap.ID = "HS20Config_LoopTrap";
            this._loopTrap.LabelVisible = true;
            this._loopTrap.LabelWidth = 210;
            this._loopTrap.Location = new System.Drawing.Point(1, 49);
            this._loopTrap.Margin = new System.Windows.Forms.Padding(1);
            this._loopTrap.Name = "_loopTrap";
            this._loopTrap.ReadOnly = false;
            this._loopTrap.Size = new System.Drawing.Size(341, 22);
            this._loopTrap.TabIndex = 1;
            this._loopTrap.TextBoxWidth = 80;
            // 
            // _loadInject
            // 
            this._loadInject.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._loadInject.DisplayString = "lbKey";
            this._loadInject.ID = "HS20Config_LoadInject";
            this._loadInject.LabelVisible = true;
            this._loadInject.LabelWidth = 210;
            this._loadInject.Location = new System.Drawing.Point(1, 25);
            this._loadInject.Margin = new System.Windows.Forms.Padding(1);
            this._loadInject.Name = "_loadInject";
            this._loadInject.ReadOnly = false;
            this._loadInject.Size = new System.Drawing.Size(341, 22);
            this._loadInject.TabIndex = 2;
            this._loadInject.TextBoxWidth = 80;
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.AutoSize = true;
            this._tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._panelNeedleCheckPressure, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._operationTimes, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._loadInject, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._loopTrap, 0, 2);
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 4;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.Size = new System.Drawing.Size(411, 94);
            this._tableLayoutPanel.TabIndex = 4;
            // 
            // _operationTimes
            // 
            this._operationTimes.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._operationTimes.DisplayString = "lbKey";
            this._operationTimes.ID = "HS20Config_OperationTimes";
            this._operationTimes.LabelVisible = true;
            this._operationTimes.LabelWidth = 210;
            this._operationTimes.Location = new System.Drawing.Point(1, 1);
            this._operationTimes.Margin = new System.Windows.Forms.Padding(1);
            this._operationTimes.Name = "_operationTimes";
            this._operationTimes.ReadOnly = false;
            this._operationTimes.Size = new System.Drawing.Size(341, 22);
            this._operationTimes.TabIndex = 0;
            this._operationTimes.TextBoxWidth = 80;
            // 
            // _needleCheckPressure
            // 
            this._needleCheckPressure.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._needleCheckPressure.DisplayString = "lbKey";
            this._needleCheckPressure.ID = "HS20Config_NeedleCheckPressure";
            this._needleCheckPressure.LabelWidth = 210;
            this._needleCheckPressure.Location = new System.Drawing.Point(1, 0);
            this._needleCheckPressure.Margin = new System.Windows.Forms.Padding(1);
            this._needleCheckPressure.Name = "_needleCheckPressure";
            this._needleCheckPressure.ReadOnly = false;
            this._needleCheckPressure.Size = new System.Drawing.Size(341, 22);
            this._needleCheckPressure.TabIndex = 3;
            this._needleCheckPressure.TextBoxWidth = 80;
            // 
            // _panelNeedleCheckPressure
            // 
            this._panelNeedleCheckPressure.Controls.Add(this._referencePressureUI);
            this._panelNeedleCheckPressure.Controls.Add(this._needleCheckPressure);
            this._panelNeedleCheckPressure.Location = new System.Drawing.Point(0, 72);
            this._panelNeedleCheckPressure.Margin = new System.Windows.Forms.Padding(0);
            this._panelNeedleCheckPressure.Name = "_panelNeedleCheckPressure";
            this._panelNeedleCheckPressure.Size = new System.Drawing.Size(411, 22);
            this._panelNeedleCheckPressure.TabIndex = 5;
            // 
            // _referencePressureUI
            // 
            this._referencePressureUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._referencePressureUI.ID = "";
            this._referencePressureUI.Location = new System.Drawing.Point(345, 0);
            this._referencePressureUI.Name = "_referencePressureUI";
            this._referencePressureUI.ReadOnly = true;
            this._referencePressureUI.Size = new System.Drawing.Size(63, 22);
            this._referencePressureUI.TabIndex = 4;
            // 
            // HS20ConfigUIContents_SystemCheck
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "HS20ConfigUIContents_SystemCheck";
            this.Size = new System.Drawing.Size(414, 97);
            this._tableLayoutPanel.ResumeLayout(false);
            this._panelNeedleCheckPressure.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Calvetix.GCDriver.GCUIControl.IntUI _loopTrap;
        private Calvetix.GCDriver.GCUIControl.IntUI _loadInject;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Calvetix.GCDriver.GCUIControl.IntUI _operationTimes;
        private System.Windows.Forms.Panel _panelNeedleCheckPressure;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _needleCheckPressure;
        private Calvetix.GCDriver.HS20.ReferencePressureUI _referencePressureUI;
    }
}
