namespace Calvetix.LCDriver.LC2030.Pump
{
    using Infragistics.Win.UltraWinEditors;

    partial class MobilePhaseSettingsUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UltraCheckEditor _ultraCheckCompressibilitySetting;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelNotice;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelCustomize;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelSettings;
        private PumpMobilePhaseSettingsUI _mobilePhaseA;
        private PumpMobilePhaseSettingsUI _mobilePhaseD;
        private PumpMobilePhaseSettingsUI _mobilePhaseC2;
        private PumpMobilePhaseSettingsUI _mobilePhaseC;
        private PumpMobilePhaseSettingsUI _mobilePhaseB2;
        private PumpMobilePhaseSettingsUI _mobilePhaseB;
        private PumpMobilePhaseSettingsUI _mobilePhaseA2;
        private PumpMobilePhaseSettingsUI _mobilePhaseD2;
        private System.Windows.Forms.BindingSource _bindingSource;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelComp;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobilePhaseSettingsUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraPanelCustomize = new Infragistics.Win.Misc.UltraPanel();
            this._tableLayoutPanelSettings = new System.Windows.Forms.TableLayoutPanel();
            this._mobilePhaseD2 = new PumpMobilePhaseSettingsUI();
            this._mobilePhaseD = new PumpMobilePhaseSettingsUI();
            this._mobilePhaseC2 = new PumpMobilePhaseSettingsUI();
            this._mobilePhaseC = new PumpMobilePhaseSettingsUI();
            this._mobilePhaseB2 = new PumpMobilePhaseSettingsUI();
            this._mobilePhaseB = new PumpMobilePhaseSettingsUI();
            this._mobilePhaseA2 = new PumpMobilePhaseSettingsUI();
            this._mobilePhaseA = new PumpMobilePhaseSettingsUI();
            this._ultraCheckCompressibilitySetting = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraLabelNotice = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelComp = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCustomize.ClientArea.SuspendLayout();
            this._ultraPanelCustomize.SuspendLayout();
            this._tableLayoutPanelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCompressibilitySetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCustomize
            // 
            resources.ApplyResources(this._ultraPanelCustomize, "_ultraPanelCustomize");
            // 
            // _ultraPanelCustomize.ClientArea
            // 
            this._ultraPanelCustomize.ClientArea.Controls.Add(this._tableLayoutPanelSettings);
            this._ultraPanelCustomize.Name = "_ultraPanelCustomize";
            // 
            // _tableLayoutPanelSettings
            // 
            resources.ApplyResources(this._tableLayoutPanelSettings, "_tableLayoutPanelSettings");
            this._tableLayoutPanelSettings.Controls.Add(this._mobilePhaseD2, 0, 7);
            this._tableLayoutPanelSettings.Controls.Add(this._mobilePhaseD, 0, 6);
            this._tableLayoutPanelSettings.Controls.Add(this._mobilePhaseC2, 0, 5);
            this._tableLayoutPanelSettings.Controls.Add(this._mobilePhaseC, 0, 4);
            this._tableLayoutPanelSettings.Controls.Add(this._mobilePhaseB2, 0, 3);
            this._tableLayoutPanelSettings.Controls.Add(this._mobilePhaseB, 0, 2);
            this._tableLayoutPanelSettings.Controls.Add(this._mobilePhaseA2, 0, 1);
            this._tableLayoutPanelSettings.Controls.Add(this._mobilePhaseA, 0, 0);
            this._tableLayoutPanelSettings.Name = "_tableLayoutPanelSettings";
            // 
            // _mobilePhaseD2
            // 
            this._mobilePhaseD2.BindingData = null;
            this._mobilePhaseD2.CompressibilityType = Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
            this._mobilePhaseD2.CompressibilityValue = 0D;
            this._mobilePhaseD2.DataBindings.Add(new System.Windows.Forms.Binding("CompressibilityType", this._bindingSource, "CompressD2_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseD2.IsSubPhase = true;
            resources.ApplyResources(this._mobilePhaseD2, "_mobilePhaseD2");
            this._mobilePhaseD2.MobilePhase = Calvetix.LCDriver.LC2030.Pump.MethodUIData.EnumMobilePhase.None;
            this._mobilePhaseD2.MobilePhaseName = "";
            this._mobilePhaseD2.MobilePhaseType = Calvetix.LCDriver.LC2030.Pump.PumpMobilePhaseSettingsUI.EnumMobilePhaseType.D;
            this._mobilePhaseD2.Name = "_mobilePhaseD2";
            this._mobilePhaseD2.VisibleCompresibilitySetting = false;
            // 
            // _mobilePhaseD
            // 
            this._mobilePhaseD.BindingData = null;
            this._mobilePhaseD.CompressibilityType = Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
            this._mobilePhaseD.CompressibilityValue = 0D;
            this._mobilePhaseD.DataBindings.Add(new System.Windows.Forms.Binding("CompressibilityType", this._bindingSource, "CompressD1_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseD.IsSubPhase = false;
            resources.ApplyResources(this._mobilePhaseD, "_mobilePhaseD");
            this._mobilePhaseD.MobilePhase = Calvetix.LCDriver.LC2030.Pump.MethodUIData.EnumMobilePhase.None;
            this._mobilePhaseD.MobilePhaseName = "";
            this._mobilePhaseD.MobilePhaseType = Calvetix.LCDriver.LC2030.Pump.PumpMobilePhaseSettingsUI.EnumMobilePhaseType.D;
            this._mobilePhaseD.Name = "_mobilePhaseD";
            this._mobilePhaseD.VisibleCompresibilitySetting = false;
            // 
            // _mobilePhaseC2
            // 
            this._mobilePhaseC2.BindingData = null;
            this._mobilePhaseC2.CompressibilityType = Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
            this._mobilePhaseC2.CompressibilityValue = 0D;
            this._mobilePhaseC2.DataBindings.Add(new System.Windows.Forms.Binding("CompressibilityType", this._bindingSource, "CompressC2_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseC2.IsSubPhase = true;
            resources.ApplyResources(this._mobilePhaseC2, "_mobilePhaseC2");
            this._mobilePhaseC2.MobilePhase = Calvetix.LCDriver.LC2030.Pump.MethodUIData.EnumMobilePhase.None;
            this._mobilePhaseC2.MobilePhaseName = "";
            this._mobilePhaseC2.MobilePhaseType = Calvetix.LCDriver.LC2030.Pump.PumpMobilePhaseSettingsUI.EnumMobilePhaseType.C;
            this._mobilePhaseC2.Name = "_mobilePhaseC2";
            this._mobilePhaseC2.VisibleCompresibilitySetting = false;
            // 
            // _mobilePhaseC
            // 
            this._mobilePhaseC.BindingData = null;
            this._mobilePhaseC.CompressibilityType = Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
            this._mobilePhaseC.CompressibilityValue = 0D;
            this._mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("CompressibilityType", this._bindingSource, "CompressC1_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseC.IsSubPhase = false;
            resources.ApplyResources(this._mobilePhaseC, "_mobilePhaseC");
            this._mobilePhaseC.MobilePhase = Calvetix.LCDriver.LC2030.Pump.MethodUIData.EnumMobilePhase.None;
            this._mobilePhaseC.MobilePhaseName = "";
            this._mobilePhaseC.MobilePhaseType = Calvetix.LCDriver.LC2030.Pump.PumpMobilePhaseSettingsUI.EnumMobilePhaseType.C;
            this._mobilePhaseC.Name = "_mobilePhaseC";
            this._mobilePhaseC.VisibleCompresibilitySetting = false;
            // 
            // _mobilePhaseB2
            // 
            this._mobilePhaseB2.BindingData = null;
            this._mobilePhaseB2.CompressibilityType = Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
            this._mobilePhaseB2.CompressibilityValue = 0D;
            this._mobilePhaseB2.DataBindings.Add(new System.Windows.Forms.Binding("CompressibilityType", this._bindingSource, "CompressB2_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseB2.IsSubPhase = true;
            resources.ApplyResources(this._mobilePhaseB2, "_mobilePhaseB2");
            this._mobilePhaseB2.MobilePhase = Calvetix.LCDriver.LC2030.Pump.MethodUIData.EnumMobilePhase.None;
            this._mobilePhaseB2.MobilePhaseName = "";
            this._mobilePhaseB2.MobilePhaseType = Calvetix.LCDriver.LC2030.Pump.PumpMobilePhaseSettingsUI.EnumMobilePhaseType.B;
            this._mobilePhaseB2.Name = "_mobilePhaseB2";
            this._mobilePhaseB2.VisibleCompresibilitySetting = false;
            // 
            // _mobilePhaseB
            // 
            this._mobilePhaseB.BindingData = null;
            this._mobilePhaseB.CompressibilityType = Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
            this._mobilePhaseB.CompressibilityValue = 0D;
            this._mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("CompressibilityType", this._bindingSource, "CompressB1_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseB.IsSubPhase = false;
            resources.ApplyResources(this._mobilePhaseB, "_mobilePhaseB");
            this._mobilePhaseB.MobilePhase = Calvetix.LCDriver.LC2030.Pump.MethodUIData.EnumMobilePhase.None;
            this._mobilePhaseB.MobilePhaseName = "";
            this._mobilePhaseB.MobilePhaseType = Calvetix.LCDriver.LC2030.Pump.PumpMobilePhaseSettingsUI.EnumMobilePhaseType.B;
            this._mobilePhaseB.Name = "_mobilePhaseB";
            this._mobilePhaseB.VisibleCompresibilitySetting = false;
            // 
            // _mobilePhaseA2
            // 
            this._mobilePhaseA2.BindingData = null;
            this._mobilePhaseA2.CompressibilityType = Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
            this._mobilePhaseA2.CompressibilityValue = 0D;
            this._mobilePhaseA2.DataBindings.Add(new System.Windows.Forms.Binding("CompressibilityType", this._bindingSource, "CompressA2_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseA2.IsSubPhase = true;
            resources.ApplyResources(this._mobilePhaseA2, "_mobilePhaseA2");
            this._mobilePhaseA2.MobilePhase = Calvetix.LCDriver.LC2030.Pump.MethodUIData.EnumMobilePhase.None;
            this._mobilePhaseA2.MobilePhaseName = "";
            this._mobilePhaseA2.MobilePhaseType = Calvetix.LCDriver.LC2030.Pump.PumpMobilePhaseSettingsUI.EnumMobilePhaseType.A;
            this._mobilePhaseA2.Name = "_mobilePhaseA2";
            this._mobilePhaseA2.VisibleCompresibilitySetting = false;
            // 
            // _mobilePhaseA
            // 
            this._mobilePhaseA.BindingData = null;
            this._mobilePhaseA.CompressibilityType = Calvetix.LCDriver.LC2030.Pump.MethodData.EnumCompressibilityComposition.Water;
            this._mobilePhaseA.CompressibilityValue = 0.36;
            this._mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("CompressibilityType", this._bindingSource, "CompressA1_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseA.IsSubPhase = false;
            resources.ApplyResources(this._mobilePhaseA, "_mobilePhaseA");
            this._mobilePhaseA.MobilePhase = Calvetix.LCDriver.LC2030.Pump.MethodUIData.EnumMobilePhase.None;
            this._mobilePhaseA.MobilePhaseName = "";
            this._mobilePhaseA.MobilePhaseType = Calvetix.LCDriver.LC2030.Pump.PumpMobilePhaseSettingsUI.EnumMobilePhaseType.A;
            this._mobilePhaseA.Name = "_mobilePhaseA";
            this._mobilePhaseA.VisibleCompresibilitySetting = false;
            // 
            // _ultraCheckCompressibilitySetting
            // 
            this._ultraCheckCompressibilitySetting.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "UseCompressibilitySetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckCompressibilitySetting, "_ultraCheckCompressibilitySetting");
            this._ultraCheckCompressibilitySetting.Name = "_ultraCheckCompressibilitySetting";
            this._ultraCheckCompressibilitySetting.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckCompressibilitySetting_ValidateCheckState);
            this._ultraCheckCompressibilitySetting.CheckedChanged += new System.EventHandler(this._ultraCheckCompressibilitySetting_CheckedChanged);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelCustomize, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraLabelNotice
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelNotice.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelNotice, "_ultraLabelNotice");
            this._ultraLabelNotice.Name = "_ultraLabelNotice";
            // 
            // _ultraLabelComp
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelComp.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelComp, "_ultraLabelComp");
            this._ultraLabelComp.Name = "_ultraLabelComp";
            // 
            // MobilePhaseSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelComp);
            this.Controls.Add(this._ultraLabelNotice);
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._ultraCheckCompressibilitySetting);
            this.Name = "MobilePhaseSettingsUI";
            this._ultraPanelCustomize.ClientArea.ResumeLayout(false);
            this._ultraPanelCustomize.ClientArea.PerformLayout();
            this._ultraPanelCustomize.ResumeLayout(false);
            this._ultraPanelCustomize.PerformLayout();
            this._tableLayoutPanelSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCompressibilitySetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
