namespace Calvetix.GCDriver.GCInstallInfoUI
{
    partial class GCZInstallInfoForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this._ultraTabPageControlGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._gczGeneralControl = new Calvetix.GCDriver.GCInstallInfoUI.General.GCZGeneralControl();
            this._ultraTabPageControlHeaterUnit = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._gczHeaterUnitControl = new Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl.GCZHeaterUnitControl();
            this._ultraTabPageControlFlowUnit = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._gczFlowUnitControl = new Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl.GCZFlowUnitControl();
            this._ultraTabPageControlInjectionPort = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._gczInjectionPortControl = new Calvetix.GCDriver.GCInstallInfoUI.InjectionPortControl.GCZInjectionPortControl();
            this._ultraTabPageControlDetector = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._gczDetectorControl = new Calvetix.GCDriver.GCInstallInfoUI.DetectorControl.GCZDetectorControl();
            this._ultraTabPageControlAFT = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._gczAFTControl = new Calvetix.GCDriver.GCInstallInfoUI.AFTControl.GCZAFTControl();
            this._ultraTabControlInstallInfo = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraTabPageControlGeneral.SuspendLayout();
            this._ultraTabPageControlHeaterUnit.SuspendLayout();
            this._ultraTabPageControlFlowUnit.SuspendLayout();
            this._ultraTabPageControlInjectionPort.SuspendLayout();
            this._ultraTabPageControlDetector.SuspendLayout();
            this._ultraTabPageControlAFT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTabControlInstallInfo)).BeginInit();
            this._ultraTabControlInstallInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraTabPageControlGeneral
            // 
            this._ultraTabPageControlGeneral.Controls.Add(this._gczGeneralControl);
            this._ultraTabPageControlGeneral.Location = new System.Drawing.Point(78, 1);
            this._ultraTabPageControlGeneral.Name = "_ultraTabPageControlGeneral";
            this._ultraTabPageControlGeneral.Size = new System.Drawing.Size(753, 560);
            // 
            // _gczGeneralControl
            // 
            this._gczGeneralControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gczGeneralControl.Location = new System.Drawing.Point(0, 0);
            this._gczGeneralControl.Name = "_gczGeneralControl";
            this._gczGeneralControl.Size = new System.Drawing.Size(753, 560);
            this._gczGeneralControl.TabIndex = 0;
            // 
            // _ultraTabPageControlHeaterUnit
            // 
            this._ultraTabPageControlHeaterUnit.Controls.Add(this._gczHeaterUnitControl);
            this._ultraTabPageControlHeaterUnit.Location = new System.Drawing.Point(-10000, -10000);
            this._ultraTabPageControlHeaterUnit.Name = "_ultraTabPageControlHeaterUnit";
            this._ultraTabPageControlHeaterUnit.Size = new System.Drawing.Size(753, 560);
            // 
            // _gczHeaterUnitControl
            // 
            this._gczHeaterUnitControl.AutoSize = true;
            this._gczHeaterUnitControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gczHeaterUnitControl.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._gczHeaterUnitControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gczHeaterUnitControl.Location = new System.Drawing.Point(0, 0);
            this._gczHeaterUnitControl.Name = "_gczHeaterUnitControl";
            this._gczHeaterUnitControl.Size = new System.Drawing.Size(753, 560);
            this._gczHeaterUnitControl.TabIndex = 0;
            // 
            // _ultraTabPageControlFlowUnit
            // 
            this._ultraTabPageControlFlowUnit.Controls.Add(this._gczFlowUnitControl);
            this._ultraTabPageControlFlowUnit.Location = new System.Drawing.Point(-10000, -10000);
            this._ultraTabPageControlFlowUnit.Name = "_ultraTabPageControlFlowUnit";
            this._ultraTabPageControlFlowUnit.Size = new System.Drawing.Size(753, 560);
            // 
            // _gczFlowUnitControl
            // 
            this._gczFlowUnitControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gczFlowUnitControl.Location = new System.Drawing.Point(0, 0);
            this._gczFlowUnitControl.Name = "_gczFlowUnitControl";
            this._gczFlowUnitControl.Size = new System.Drawing.Size(753, 560);
            this._gczFlowUnitControl.TabIndex = 0;
            // 
            // _ultraTabPageControlInjectionPort
            // 
            this._ultraTabPageControlInjectionPort.Controls.Add(this._gczInjectionPortControl);
            this._ultraTabPageControlInjectionPort.Location = new System.Drawing.Point(-10000, -10000);
            this._ultraTabPageControlInjectionPort.Name = "_ultraTabPageControlInjectionPort";
            this._ultraTabPageControlInjectionPort.Size = new System.Drawing.Size(753, 560);
            // 
            // _gczInjectionPortControl
            // 
            this._gczInjectionPortControl.AutoSize = true;
            this._gczInjectionPortControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gczInjectionPortControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gczInjectionPortControl.Location = new System.Drawing.Point(0, 0);
            this._gczInjectionPortControl.Name = "_gczInjectionPortControl";
            this._gczInjectionPortControl.Size = new System.Drawing.Size(753, 560);
            this._gczInjectionPortControl.TabIndex = 0;
            // 
            // _ultraTabPageControlDetector
            // 
            this._ultraTabPageControlDetector.Controls.Add(this._gczDetectorControl);
            this._ultraTabPageControlDetector.Location = new System.Drawing.Point(-10000, -10000);
            this._ultraTabPageControlDetector.Name = "_ultraTabPageControlDetector";
            this._ultraTabPageControlDetector.Size = new System.Drawing.Size(753, 560);
            // 
            // _gczDetectorControl
            // 
            this._gczDetectorControl.AutoSize = true;
            this._gczDetectorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gczDetectorControl.Location = new System.Drawing.Point(0, 0);
            this._gczDetectorControl.Name = "_gczDetectorControl";
            this._gczDetectorControl.Size = new System.Drawing.Size(753, 560);
            this._gczDetectorControl.TabIndex = 0;
            // 
            // _ultraTabPageControlAFT
            // 
            this._ultraTabPageControlAFT.Controls.Add(this._gczAFTControl);
            this._ultraTabPageControlAFT.Location = new System.Drawing.Point(-10000, -10000);
            this._ultraTabPageControlAFT.Name = "_ultraTabPageControlAFT";
            this._ultraTabPageControlAFT.Size = new System.Drawing.Size(753, 560);
            // 
            // _gczAFTControl
            // 
            this._gczAFTControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gczAFTControl.Location = new System.Drawing.Point(0, 0);
            this._gczAFTControl.Name = "_gczAFTControl";
            this._gczAFTControl.Size = new System.Drawing.Size(753, 560);
            this._gczAFTControl.TabIndex = 0;
            // 
            // _ultraTabControlInstallInfo
            // 
            this._ultraTabControlInstallInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ultraTabControlInstallInfo.Controls.Add(this.ultraTabSharedControlsPage1);
            this._ultraTabControlInstallInfo.Controls.Add(this._ultraTabPageControlHeaterUnit);
            this._ultraTabControlInstallInfo.Controls.Add(this._ultraTabPageControlFlowUnit);
            this._ultraTabControlInstallInfo.Controls.Add(this._ultraTabPageControlInjectionPort);
            this._ultraTabControlInstallInfo.Controls.Add(this._ultraTabPageControlDetector);
            this._ultraTabControlInstallInfo.Controls.Add(this._ultraTabPageControlGeneral);
            this._ultraTabControlInstallInfo.Controls.Add(this._ultraTabPageControlAFT);
            this._ultraTabControlInstallInfo.Location = new System.Drawing.Point(12, 12);
            this._ultraTabControlInstallInfo.Name = "_ultraTabControlInstallInfo";
            this._ultraTabControlInstallInfo.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this._ultraTabControlInstallInfo.Size = new System.Drawing.Size(834, 564);
            this._ultraTabControlInstallInfo.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Excel;
            this._ultraTabControlInstallInfo.TabIndex = 0;
            this._ultraTabControlInstallInfo.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab1.TabPage = this._ultraTabPageControlGeneral;
            ultraTab1.Text = "General";
            ultraTab2.TabPage = this._ultraTabPageControlHeaterUnit;
            ultraTab2.Text = "Heater";
            ultraTab3.TabPage = this._ultraTabPageControlFlowUnit;
            ultraTab3.Text = "Flow";
            ultraTab4.TabPage = this._ultraTabPageControlInjectionPort;
            ultraTab4.Text = "Injection port";
            ultraTab5.TabPage = this._ultraTabPageControlDetector;
            ultraTab5.Text = "Detector";
            ultraTab6.TabPage = this._ultraTabPageControlAFT;
            ultraTab6.Text = "AFT";
            this._ultraTabControlInstallInfo.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this._ultraTabControlInstallInfo.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this._ultraTabControlInstallInfo.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.ultraTabControl1_SelectedTabChanging);
            this._ultraTabControlInstallInfo.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.ultraTabControl1_ActiveTabChanging);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(753, 560);
            // 
            // _ultraButtonOK
            // 
            this._ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ultraButtonOK.Location = new System.Drawing.Point(703, 582);
            this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Size = new System.Drawing.Size(75, 23);
            this._ultraButtonOK.TabIndex = 1;
            this._ultraButtonOK.Text = "OK";
            this._ultraButtonOK.Click += new System.EventHandler(this._ultraButtonOK_Click);
            // 
            // _ultraButtonCancel
            // 
            this._ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ultraButtonCancel.Location = new System.Drawing.Point(784, 582);
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            this._ultraButtonCancel.Size = new System.Drawing.Size(75, 23);
            this._ultraButtonCancel.TabIndex = 2;
            this._ultraButtonCancel.Text = "Cancel";
            this._ultraButtonCancel.Click += new System.EventHandler(this._ultraButtonCancel_Click);
            // 
            // GCZInstallInfoForm
            // 
            this.AcceptButton = this._ultraButtonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._ultraButtonCancel;
            this.ClientSize = new System.Drawing.Size(871, 617);
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this._ultraTabControlInstallInfo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GCZInstallInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Set install info";
            this.Load += new System.EventHandler(this.GCZInstallInfoForm_Load);
            this._ultraTabPageControlGeneral.ResumeLayout(false);
            this._ultraTabPageControlHeaterUnit.ResumeLayout(false);
            this._ultraTabPageControlHeaterUnit.PerformLayout();
            this._ultraTabPageControlFlowUnit.ResumeLayout(false);
            this._ultraTabPageControlInjectionPort.ResumeLayout(false);
            this._ultraTabPageControlInjectionPort.PerformLayout();
            this._ultraTabPageControlDetector.ResumeLayout(false);
            this._ultraTabPageControlDetector.PerformLayout();
            this._ultraTabPageControlAFT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTabControlInstallInfo)).EndInit();
            this._ultraTabControlInstallInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl _ultraTabControlInstallInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlHeaterUnit;
        private HeatUnitControl.GCZHeaterUnitControl _gczHeaterUnitControl;
        private Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlFlowUnit;
        private FlowUnitControl.GCZFlowUnitControl _gczFlowUnitControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlInjectionPort;
        private InjectionPortControl.GCZInjectionPortControl _gczInjectionPortControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlDetector;
        private DetectorControl.GCZDetectorControl _gczDetectorControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlGeneral;
        private General.GCZGeneralControl _gczGeneralControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPageControlAFT;
        private AFTControl.GCZAFTControl _gczAFTControl;
    }
}
