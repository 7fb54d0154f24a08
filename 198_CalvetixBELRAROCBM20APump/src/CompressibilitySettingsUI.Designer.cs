namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class CompressibilitySettingsUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckCompressibilitySetting;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCompressibirity;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelNotice;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private PumpCompressibilitySettingsUI _pumpCompressibilityA;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPumpA;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPumpB;
        private PumpCompressibilitySettingsUI _pumpCompressibilityB;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPumpC;
        private PumpCompressibilitySettingsUI _pumpCompressibilityC;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompressibilitySettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraPanelPumpA = new Infragistics.Win.Misc.UltraPanel();
            this._pumpCompressibilityA = new Calvetix.BELRARO.CBM20A.Pump.PumpCompressibilitySettingsUI();
            this._ultraPanelPumpC = new Infragistics.Win.Misc.UltraPanel();
            this._pumpCompressibilityC = new Calvetix.BELRARO.CBM20A.Pump.PumpCompressibilitySettingsUI();
            this._ultraPanelPumpB = new Infragistics.Win.Misc.UltraPanel();
            this._pumpCompressibilityB = new Calvetix.BELRARO.CBM20A.Pump.PumpCompressibilitySettingsUI();
            this._ultraCheckCompressibilitySetting = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelCompressibirity = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelNotice = new Infragistics.Win.Misc.UltraLabel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelPumpA.ClientArea.SuspendLayout();
            this._ultraPanelPumpA.SuspendLayout();
            this._ultraPanelPumpC.ClientArea.SuspendLayout();
            this._ultraPanelPumpC.SuspendLayout();
            this._ultraPanelPumpB.ClientArea.SuspendLayout();
            this._ultraPanelPumpB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCompressibilitySetting)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelPumpA
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelPumpA.Appearance = appearance1;
            resources.ApplyResources(this._ultraPanelPumpA, "_ultraPanelPumpA");
            this._ultraPanelPumpA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelPumpA.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelPumpA.ClientArea
            // 
            this._ultraPanelPumpA.ClientArea.Controls.Add(this._pumpCompressibilityA);
            this._ultraPanelPumpA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelPumpA.Name = "_ultraPanelPumpA";
            // 
            // _pumpCompressibilityA
            // 
            this._pumpCompressibilityA.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpCompressibilityA.BackColor = System.Drawing.Color.Transparent;
            this._pumpCompressibilityA.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pumpCompressibilityA.IsDirty = false;
            this._pumpCompressibilityA.IsLPGE = false;
            resources.ApplyResources(this._pumpCompressibilityA, "_pumpCompressibilityA");
            this._pumpCompressibilityA.MobilePhaseMixing = true;
            this._pumpCompressibilityA.Name = "_pumpCompressibilityA";
            this._pumpCompressibilityA.PumpLabel = "A";
            this._pumpCompressibilityA.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.PumpCompressibility_DirtyEvent);
            this._pumpCompressibilityA.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpCompressibilityA_AddErrorEvent);
            // 
            // _ultraPanelPumpC
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelPumpC.Appearance = appearance2;
            resources.ApplyResources(this._ultraPanelPumpC, "_ultraPanelPumpC");
            this._ultraPanelPumpC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelPumpC.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelPumpC.ClientArea
            // 
            this._ultraPanelPumpC.ClientArea.Controls.Add(this._pumpCompressibilityC);
            this._ultraPanelPumpC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelPumpC.Name = "_ultraPanelPumpC";
            // 
            // _pumpCompressibilityC
            // 
            this._pumpCompressibilityC.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpCompressibilityC.BackColor = System.Drawing.Color.Transparent;
            this._pumpCompressibilityC.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pumpCompressibilityC.IsDirty = false;
            this._pumpCompressibilityC.IsLPGE = false;
            resources.ApplyResources(this._pumpCompressibilityC, "_pumpCompressibilityC");
            this._pumpCompressibilityC.MobilePhaseMixing = true;
            this._pumpCompressibilityC.Name = "_pumpCompressibilityC";
            this._pumpCompressibilityC.PumpLabel = "C";
            this._pumpCompressibilityC.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.PumpCompressibility_DirtyEvent);
            this._pumpCompressibilityC.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpCompressibilityC_AddErrorEvent);
            // 
            // _ultraPanelPumpB
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraPanelPumpB.Appearance = appearance3;
            resources.ApplyResources(this._ultraPanelPumpB, "_ultraPanelPumpB");
            this._ultraPanelPumpB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelPumpB.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelPumpB.ClientArea
            // 
            this._ultraPanelPumpB.ClientArea.Controls.Add(this._pumpCompressibilityB);
            this._ultraPanelPumpB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelPumpB.Name = "_ultraPanelPumpB";
            // 
            // _pumpCompressibilityB
            // 
            this._pumpCompressibilityB.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpCompressibilityB.BackColor = System.Drawing.Color.Transparent;
            this._pumpCompressibilityB.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pumpCompressibilityB.IsDirty = false;
            this._pumpCompressibilityB.IsLPGE = false;
            resources.ApplyResources(this._pumpCompressibilityB, "_pumpCompressibilityB");
            this._pumpCompressibilityB.MobilePhaseMixing = true;
            this._pumpCompressibilityB.Name = "_pumpCompressibilityB";
            this._pumpCompressibilityB.PumpLabel = "B";
            this._pumpCompressibilityB.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.PumpCompressibility_DirtyEvent);
            this._pumpCompressibilityB.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpCompressibilityB_AddErrorEvent);
            // 
            // _ultraCheckCompressibilitySetting
            // 
            resources.ApplyResources(this._ultraCheckCompressibilitySetting, "_ultraCheckCompressibilitySetting");
            this._ultraCheckCompressibilitySetting.Name = "_ultraCheckCompressibilitySetting";
            this._ultraCheckCompressibilitySetting.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckCompressibilitySetting_ValidateCheckState);
            this._ultraCheckCompressibilitySetting.CheckedChanged += new System.EventHandler(this._ultraCheckCompressibilitySetting_CheckedChanged);
            this._ultraCheckCompressibilitySetting.CheckStateChanged += new System.EventHandler(this._ultraCheckCompressibiritySetting_CheckStateChanged);
            // 
            // _ultraLabelCompressibirity
            // 
            resources.ApplyResources(this._ultraLabelCompressibirity, "_ultraLabelCompressibirity");
            this._ultraLabelCompressibirity.Name = "_ultraLabelCompressibirity";
            // 
            // _ultraLabelNotice
            // 
            resources.ApplyResources(this._ultraLabelNotice, "_ultraLabelNotice");
            this._ultraLabelNotice.Name = "_ultraLabelNotice";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPumpA, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPumpC, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPumpB, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // CompressibilitySettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._ultraLabelCompressibirity);
            this.Controls.Add(this._ultraCheckCompressibilitySetting);
            this.Controls.Add(this._ultraLabelNotice);
            this.Name = "CompressibilitySettingsUI";
            this._ultraPanelPumpA.ClientArea.ResumeLayout(false);
            this._ultraPanelPumpA.ResumeLayout(false);
            this._ultraPanelPumpA.PerformLayout();
            this._ultraPanelPumpC.ClientArea.ResumeLayout(false);
            this._ultraPanelPumpC.ResumeLayout(false);
            this._ultraPanelPumpC.PerformLayout();
            this._ultraPanelPumpB.ClientArea.ResumeLayout(false);
            this._ultraPanelPumpB.ResumeLayout(false);
            this._ultraPanelPumpB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCompressibilitySetting)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
