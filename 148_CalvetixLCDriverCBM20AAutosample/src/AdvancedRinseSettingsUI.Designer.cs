namespace Calvetix.LCDriver.CBM20A.Autosampler {
    partial class AdvancedRinseSettingsUI {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelInternalRinseVolumeUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AdvancedRinseSettingsUI ) );
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            this._ultraPanelRinseSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelPurgeVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPurgeVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinseVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinseVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsingSpeed = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelInternalRinseSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboStartTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelRinseSequence = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboRinseSequene4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRinseSequene3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRinseSequene2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRinseSequene1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelRinseSequence = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelArrow1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckR2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelArrow2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelArrow3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckR1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckR0 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelInjectionPortRinsing = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInternalRinseVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextExpectedEndTime = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelExpectedEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExpectedEndTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStartTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinseStartTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSampleLoopEquilibration = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckSampleLoopEquilibration = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelEquilibrationHoldTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelEquilibrationStartTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelEquilibrationHoldTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelEquilibrationStartTime = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this._ultraGroupRinseSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupInternalRinseSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupSampleLoopEquilibration = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraNumericPurgeVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericRinseVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericRinsingSpeed = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericInternalRinseVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericStartTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericEquilibrationStartTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericEquilibrationHoldTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            _ultraLabelInternalRinseVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinseSettings.ClientArea.SuspendLayout();
            this._ultraPanelRinseSettings.SuspendLayout();
            this._ultraPanelInternalRinseSettings.ClientArea.SuspendLayout();
            this._ultraPanelInternalRinseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboStartTime)).BeginInit();
            this._ultraPanelRinseSequence.ClientArea.SuspendLayout();
            this._ultraPanelRinseSequence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboRinseSequene4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboRinseSequene3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboRinseSequene2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboRinseSequene1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraCheckR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraCheckR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraCheckR0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraTextExpectedEndTime)).BeginInit();
            this._ultraPanelSampleLoopEquilibration.ClientArea.SuspendLayout();
            this._ultraPanelSampleLoopEquilibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._ultraCheckSampleLoopEquilibration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraGroupRinseSettings)).BeginInit();
            this._ultraGroupRinseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._ultraGroupInternalRinseSettings)).BeginInit();
            this._ultraGroupInternalRinseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._ultraGroupSampleLoopEquilibration)).BeginInit();
            this._ultraGroupSampleLoopEquilibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericPurgeVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericRinseVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericRinsingSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericInternalRinseVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericEquilibrationStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericEquilibrationHoldTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelInternalRinseVolumeUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance1, "appearance1" );
            _ultraLabelInternalRinseVolumeUnit.Appearance = appearance1;
            resources.ApplyResources( _ultraLabelInternalRinseVolumeUnit, "_ultraLabelInternalRinseVolumeUnit" );
            _ultraLabelInternalRinseVolumeUnit.Name = "_ultraLabelInternalRinseVolumeUnit";
            // 
            // _ultraPanelRinseSettings
            // 
            this._ultraPanelRinseSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraLabelPurgeVolumeUnit );
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraNumericPurgeVolume );
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraLabelPurgeVolume );
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraLabelRinseVolumeUnit );
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraNumericRinseVolume );
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraLabelRinseVolume );
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraLabelRinsingSpeedUnit );
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraNumericRinsingSpeed );
            this._ultraPanelRinseSettings.ClientArea.Controls.Add( this._ultraLabelRinsingSpeed );
            resources.ApplyResources( this._ultraPanelRinseSettings, "_ultraPanelRinseSettings" );
            this._ultraPanelRinseSettings.Name = "_ultraPanelRinseSettings";
            // 
            // _ultraLabelPurgeVolumeUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPurgeVolumeUnit.Appearance = appearance2;
            resources.ApplyResources( this._ultraLabelPurgeVolumeUnit, "_ultraLabelPurgeVolumeUnit" );
            this._ultraLabelPurgeVolumeUnit.Name = "_ultraLabelPurgeVolumeUnit";
            // 
            // _ultraLabelPurgeVolume
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance4, "appearance4" );
            this._ultraLabelPurgeVolume.Appearance = appearance4;
            resources.ApplyResources( this._ultraLabelPurgeVolume, "_ultraLabelPurgeVolume" );
            this._ultraLabelPurgeVolume.Name = "_ultraLabelPurgeVolume";
            // 
            // _ultraLabelRinseVolumeUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinseVolumeUnit.Appearance = appearance5;
            resources.ApplyResources( this._ultraLabelRinseVolumeUnit, "_ultraLabelRinseVolumeUnit" );
            this._ultraLabelRinseVolumeUnit.Name = "_ultraLabelRinseVolumeUnit";
            // 
            // _ultraLabelRinseVolume
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinseVolume.Appearance = appearance7;
            resources.ApplyResources( this._ultraLabelRinseVolume, "_ultraLabelRinseVolume" );
            this._ultraLabelRinseVolume.Name = "_ultraLabelRinseVolume";
            // 
            // _ultraLabelRinsingSpeedUnit
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance8, "appearance8" );
            this._ultraLabelRinsingSpeedUnit.Appearance = appearance8;
            resources.ApplyResources( this._ultraLabelRinsingSpeedUnit, "_ultraLabelRinsingSpeedUnit" );
            this._ultraLabelRinsingSpeedUnit.Name = "_ultraLabelRinsingSpeedUnit";
            // 
            // _ultraLabelRinsingSpeed
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinsingSpeed.Appearance = appearance10;
            resources.ApplyResources( this._ultraLabelRinsingSpeed, "_ultraLabelRinsingSpeed" );
            this._ultraLabelRinsingSpeed.Name = "_ultraLabelRinsingSpeed";
            // 
            // _ultraPanelInternalRinseSettings
            // 
            this._ultraPanelInternalRinseSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add( this._ultraComboStartTime );
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add( this._ultraPanelRinseSequence );
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add( this._ultraTextExpectedEndTime );
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add( this._ultraLabelExpectedEndTime );
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add( this._ultraLabelExpectedEndTimeUnit );
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add( this._ultraLabelStartTimeUnit );
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add( this._ultraNumericStartTime );
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add( this._ultraLabelRinseStartTime );
            resources.ApplyResources( this._ultraPanelInternalRinseSettings, "_ultraPanelInternalRinseSettings" );
            this._ultraPanelInternalRinseSettings.Name = "_ultraPanelInternalRinseSettings";
            // 
            // _ultraComboStartTime
            // 
            this._ultraComboStartTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources( this._ultraComboStartTime, "_ultraComboStartTime" );
            this._ultraComboStartTime.Name = "_ultraComboStartTime";
            this._ultraComboStartTime.ValueChanged += new System.EventHandler( this._ultraComboStartTime_ValueChanged );
            // 
            // _ultraPanelRinseSequence
            // 
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraComboRinseSequene4 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraComboRinseSequene3 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraComboRinseSequene2 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraComboRinseSequene1 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraLabelRinseSequence );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraLabelArrow1 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraCheckR2 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraLabelArrow2 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraLabelArrow3 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraCheckR1 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraCheckR0 );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraLabelInjectionPortRinsing );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( _ultraLabelInternalRinseVolumeUnit );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraLabelInternalRinseVolume );
            this._ultraPanelRinseSequence.ClientArea.Controls.Add( this._ultraNumericInternalRinseVolume );
            resources.ApplyResources( this._ultraPanelRinseSequence, "_ultraPanelRinseSequence" );
            this._ultraPanelRinseSequence.Name = "_ultraPanelRinseSequence";
            // 
            // _ultraComboRinseSequene4
            // 
            this._ultraComboRinseSequene4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources( this._ultraComboRinseSequene4, "_ultraComboRinseSequene4" );
            this._ultraComboRinseSequene4.Name = "_ultraComboRinseSequene4";
            this._ultraComboRinseSequene4.ValueChanged += new System.EventHandler( this.RinseSequence_ValueChanged );
            // 
            // _ultraComboRinseSequene3
            // 
            this._ultraComboRinseSequene3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources( this._ultraComboRinseSequene3, "_ultraComboRinseSequene3" );
            this._ultraComboRinseSequene3.Name = "_ultraComboRinseSequene3";
            this._ultraComboRinseSequene3.ValueChanged += new System.EventHandler( this.RinseSequence_ValueChanged );
            // 
            // _ultraComboRinseSequene2
            // 
            this._ultraComboRinseSequene2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources( this._ultraComboRinseSequene2, "_ultraComboRinseSequene2" );
            this._ultraComboRinseSequene2.Name = "_ultraComboRinseSequene2";
            this._ultraComboRinseSequene2.ValueChanged += new System.EventHandler( this.RinseSequence_ValueChanged );
            // 
            // _ultraComboRinseSequene1
            // 
            this._ultraComboRinseSequene1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources( this._ultraComboRinseSequene1, "_ultraComboRinseSequene1" );
            this._ultraComboRinseSequene1.Name = "_ultraComboRinseSequene1";
            this._ultraComboRinseSequene1.ValueChanged += new System.EventHandler( this.RinseSequence_ValueChanged );
            // 
            // _ultraLabelRinseSequence
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinseSequence.Appearance = appearance11;
            resources.ApplyResources( this._ultraLabelRinseSequence, "_ultraLabelRinseSequence" );
            this._ultraLabelRinseSequence.Name = "_ultraLabelRinseSequence";
            // 
            // _ultraLabelArrow1
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance12, "appearance12" );
            this._ultraLabelArrow1.Appearance = appearance12;
            resources.ApplyResources( this._ultraLabelArrow1, "_ultraLabelArrow1" );
            this._ultraLabelArrow1.Name = "_ultraLabelArrow1";
            // 
            // _ultraCheckR2
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance13, "appearance13" );
            this._ultraCheckR2.Appearance = appearance13;
            resources.ApplyResources( this._ultraCheckR2, "_ultraCheckR2" );
            this._ultraCheckR2.Name = "_ultraCheckR2";
            this._ultraCheckR2.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler( this.CheckEditor_ValidateCheckState );
            this._ultraCheckR2.CheckedChanged += new System.EventHandler( this.CheckInjectionPortRinsing_CheckedChanged );
            // 
            // _ultraLabelArrow2
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance14, "appearance14" );
            this._ultraLabelArrow2.Appearance = appearance14;
            resources.ApplyResources( this._ultraLabelArrow2, "_ultraLabelArrow2" );
            this._ultraLabelArrow2.Name = "_ultraLabelArrow2";
            // 
            // _ultraLabelArrow3
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance15, "appearance15" );
            this._ultraLabelArrow3.Appearance = appearance15;
            resources.ApplyResources( this._ultraLabelArrow3, "_ultraLabelArrow3" );
            this._ultraLabelArrow3.Name = "_ultraLabelArrow3";
            // 
            // _ultraCheckR1
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance16, "appearance16" );
            this._ultraCheckR1.Appearance = appearance16;
            resources.ApplyResources( this._ultraCheckR1, "_ultraCheckR1" );
            this._ultraCheckR1.Name = "_ultraCheckR1";
            this._ultraCheckR1.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler( this.CheckEditor_ValidateCheckState );
            this._ultraCheckR1.CheckedChanged += new System.EventHandler( this.CheckInjectionPortRinsing_CheckedChanged );
            // 
            // _ultraCheckR0
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance17, "appearance17" );
            this._ultraCheckR0.Appearance = appearance17;
            resources.ApplyResources( this._ultraCheckR0, "_ultraCheckR0" );
            this._ultraCheckR0.Name = "_ultraCheckR0";
            this._ultraCheckR0.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler( this.CheckEditor_ValidateCheckState );
            this._ultraCheckR0.CheckedChanged += new System.EventHandler( this.CheckInjectionPortRinsing_CheckedChanged );
            // 
            // _ultraLabelInjectionPortRinsing
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance18, "appearance18" );
            this._ultraLabelInjectionPortRinsing.Appearance = appearance18;
            resources.ApplyResources( this._ultraLabelInjectionPortRinsing, "_ultraLabelInjectionPortRinsing" );
            this._ultraLabelInjectionPortRinsing.Name = "_ultraLabelInjectionPortRinsing";
            // 
            // _ultraLabelInternalRinseVolume
            // 
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance19, "appearance19" );
            this._ultraLabelInternalRinseVolume.Appearance = appearance19;
            resources.ApplyResources( this._ultraLabelInternalRinseVolume, "_ultraLabelInternalRinseVolume" );
            this._ultraLabelInternalRinseVolume.Name = "_ultraLabelInternalRinseVolume";
            // 
            // _ultraTextExpectedEndTime
            // 
            resources.ApplyResources( this._ultraTextExpectedEndTime, "_ultraTextExpectedEndTime" );
            this._ultraTextExpectedEndTime.Name = "_ultraTextExpectedEndTime";
            this._ultraTextExpectedEndTime.ReadOnly = true;
            // 
            // _ultraLabelExpectedEndTime
            // 
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance21, "appearance21" );
            this._ultraLabelExpectedEndTime.Appearance = appearance21;
            resources.ApplyResources( this._ultraLabelExpectedEndTime, "_ultraLabelExpectedEndTime" );
            this._ultraLabelExpectedEndTime.Name = "_ultraLabelExpectedEndTime";
            // 
            // _ultraLabelExpectedEndTimeUnit
            // 
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance22, "appearance22" );
            this._ultraLabelExpectedEndTimeUnit.Appearance = appearance22;
            resources.ApplyResources( this._ultraLabelExpectedEndTimeUnit, "_ultraLabelExpectedEndTimeUnit" );
            this._ultraLabelExpectedEndTimeUnit.Name = "_ultraLabelExpectedEndTimeUnit";
            // 
            // _ultraLabelStartTimeUnit
            // 
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance23, "appearance23" );
            this._ultraLabelStartTimeUnit.Appearance = appearance23;
            resources.ApplyResources( this._ultraLabelStartTimeUnit, "_ultraLabelStartTimeUnit" );
            this._ultraLabelStartTimeUnit.Name = "_ultraLabelStartTimeUnit";
            // 
            // _ultraLabelRinseStartTime
            // 
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinseStartTime.Appearance = appearance25;
            resources.ApplyResources( this._ultraLabelRinseStartTime, "_ultraLabelRinseStartTime" );
            this._ultraLabelRinseStartTime.Name = "_ultraLabelRinseStartTime";
            // 
            // _ultraPanelSampleLoopEquilibration
            // 
            this._ultraPanelSampleLoopEquilibration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add( this._ultraCheckSampleLoopEquilibration );
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add( this._ultraLabelEquilibrationHoldTimeUnit );
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add( this._ultraLabelEquilibrationStartTimeUnit );
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add( this._ultraNumericEquilibrationStartTime );
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add( this._ultraLabelEquilibrationHoldTime );
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add( this._ultraNumericEquilibrationHoldTime );
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add( this._ultraLabelEquilibrationStartTime );
            resources.ApplyResources( this._ultraPanelSampleLoopEquilibration, "_ultraPanelSampleLoopEquilibration" );
            this._ultraPanelSampleLoopEquilibration.Name = "_ultraPanelSampleLoopEquilibration";
            // 
            // _ultraCheckSampleLoopEquilibration
            // 
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckSampleLoopEquilibration.Appearance = appearance26;
            this._ultraCheckSampleLoopEquilibration.Checked = true;
            this._ultraCheckSampleLoopEquilibration.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources( this._ultraCheckSampleLoopEquilibration, "_ultraCheckSampleLoopEquilibration" );
            this._ultraCheckSampleLoopEquilibration.Name = "_ultraCheckSampleLoopEquilibration";
            this._ultraCheckSampleLoopEquilibration.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler( this.CheckEditor_ValidateCheckState );
            this._ultraCheckSampleLoopEquilibration.CheckedChanged += new System.EventHandler( this._ultraCheckSampleLoopEquilibration_CheckedChanged );
            // 
            // _ultraLabelEquilibrationHoldTimeUnit
            // 
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance27, "appearance27" );
            this._ultraLabelEquilibrationHoldTimeUnit.Appearance = appearance27;
            resources.ApplyResources( this._ultraLabelEquilibrationHoldTimeUnit, "_ultraLabelEquilibrationHoldTimeUnit" );
            this._ultraLabelEquilibrationHoldTimeUnit.Name = "_ultraLabelEquilibrationHoldTimeUnit";
            // 
            // _ultraLabelEquilibrationStartTimeUnit
            // 
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance28, "appearance28" );
            this._ultraLabelEquilibrationStartTimeUnit.Appearance = appearance28;
            resources.ApplyResources( this._ultraLabelEquilibrationStartTimeUnit, "_ultraLabelEquilibrationStartTimeUnit" );
            this._ultraLabelEquilibrationStartTimeUnit.Name = "_ultraLabelEquilibrationStartTimeUnit";
            // 
            // _ultraLabelEquilibrationHoldTime
            // 
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance30, "appearance30" );
            this._ultraLabelEquilibrationHoldTime.Appearance = appearance30;
            resources.ApplyResources( this._ultraLabelEquilibrationHoldTime, "_ultraLabelEquilibrationHoldTime" );
            this._ultraLabelEquilibrationHoldTime.Name = "_ultraLabelEquilibrationHoldTime";
            // 
            // _ultraLabelEquilibrationStartTime
            // 
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance32, "appearance32" );
            this._ultraLabelEquilibrationStartTime.Appearance = appearance32;
            resources.ApplyResources( this._ultraLabelEquilibrationStartTime, "_ultraLabelEquilibrationStartTime" );
            this._ultraLabelEquilibrationStartTime.Name = "_ultraLabelEquilibrationStartTime";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraGroupRinseSettings
            // 
            appearance33.BackColor = System.Drawing.Color.FromArgb( 235, 235, 235 );
            this._ultraGroupRinseSettings.Appearance = appearance33;
            this._ultraGroupRinseSettings.Controls.Add( this._ultraPanelRinseSettings );
            this._ultraGroupRinseSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources( this._ultraGroupRinseSettings, "_ultraGroupRinseSettings" );
            this._ultraGroupRinseSettings.Name = "_ultraGroupRinseSettings";
            // 
            // _ultraGroupInternalRinseSettings
            // 
            appearance34.BackColor = System.Drawing.Color.FromArgb( 235, 235, 235 );
            this._ultraGroupInternalRinseSettings.Appearance = appearance34;
            this._ultraGroupInternalRinseSettings.Controls.Add( this._ultraPanelInternalRinseSettings );
            this._ultraGroupInternalRinseSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources( this._ultraGroupInternalRinseSettings, "_ultraGroupInternalRinseSettings" );
            this._ultraGroupInternalRinseSettings.Name = "_ultraGroupInternalRinseSettings";
            // 
            // _ultraGroupSampleLoopEquilibration
            // 
            appearance35.BackColor = System.Drawing.Color.FromArgb( 235, 235, 235 );
            this._ultraGroupSampleLoopEquilibration.Appearance = appearance35;
            this._ultraGroupSampleLoopEquilibration.Controls.Add( this._ultraPanelSampleLoopEquilibration );
            this._ultraGroupSampleLoopEquilibration.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources( this._ultraGroupSampleLoopEquilibration, "_ultraGroupSampleLoopEquilibration" );
            this._ultraGroupSampleLoopEquilibration.Name = "_ultraGroupSampleLoopEquilibration";
            // 
            // _ultraNumericPurgeVolume
            // 
            resources.ApplyResources( appearance3, "appearance3" );
            this._ultraNumericPurgeVolume.Appearance = appearance3;
            this._ultraNumericPurgeVolume.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericPurgeVolume, "_ultraNumericPurgeVolume" );
            this._ultraNumericPurgeVolume.MaskInput = "nnnn";
            this._ultraNumericPurgeVolume.MaxLength = 15;
            this._ultraNumericPurgeVolume.MaxValue = null;
            this._ultraNumericPurgeVolume.MinValue = null;
            this._ultraNumericPurgeVolume.Name = "_ultraNumericPurgeVolume";
            this._ultraNumericPurgeVolume.PromptChar = ' ';
            this._ultraNumericPurgeVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgeVolume.ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );
            this._ultraNumericPurgeVolume.Leave += new System.EventHandler( this.Numeric_Leave );
            // 
            // _ultraNumericRinseVolume
            // 
            resources.ApplyResources( appearance6, "appearance6" );
            this._ultraNumericRinseVolume.Appearance = appearance6;
            this._ultraNumericRinseVolume.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericRinseVolume, "_ultraNumericRinseVolume" );
            this._ultraNumericRinseVolume.MaskInput = "nnnn";
            this._ultraNumericRinseVolume.MaxLength = 15;
            this._ultraNumericRinseVolume.MaxValue = null;
            this._ultraNumericRinseVolume.MinValue = null;
            this._ultraNumericRinseVolume.Name = "_ultraNumericRinseVolume";
            this._ultraNumericRinseVolume.PromptChar = ' ';
            this._ultraNumericRinseVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRinseVolume.ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );
            this._ultraNumericRinseVolume.Leave += new System.EventHandler( this.Numeric_Leave );
            // 
            // _ultraNumericRinsingSpeed
            // 
            resources.ApplyResources( appearance9, "appearance9" );
            this._ultraNumericRinsingSpeed.Appearance = appearance9;
            this._ultraNumericRinsingSpeed.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericRinsingSpeed, "_ultraNumericRinsingSpeed" );
            this._ultraNumericRinsingSpeed.MaskInput = "nn";
            this._ultraNumericRinsingSpeed.MaxLength = 15;
            this._ultraNumericRinsingSpeed.MaxValue = null;
            this._ultraNumericRinsingSpeed.MinValue = null;
            this._ultraNumericRinsingSpeed.Name = "_ultraNumericRinsingSpeed";
            this._ultraNumericRinsingSpeed.PromptChar = ' ';
            this._ultraNumericRinsingSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRinsingSpeed.ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );
            this._ultraNumericRinsingSpeed.Leave += new System.EventHandler( this.Numeric_Leave );
            // 
            // _ultraNumericInternalRinseVolume
            // 
            resources.ApplyResources( appearance20, "appearance20" );
            this._ultraNumericInternalRinseVolume.Appearance = appearance20;
            this._ultraNumericInternalRinseVolume.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericInternalRinseVolume, "_ultraNumericInternalRinseVolume" );
            this._ultraNumericInternalRinseVolume.MaskInput = "nnnn";
            this._ultraNumericInternalRinseVolume.MaxLength = 15;
            this._ultraNumericInternalRinseVolume.MaxValue = null;
            this._ultraNumericInternalRinseVolume.MinValue = null;
            this._ultraNumericInternalRinseVolume.Name = "_ultraNumericInternalRinseVolume";
            this._ultraNumericInternalRinseVolume.PromptChar = ' ';
            this._ultraNumericInternalRinseVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericInternalRinseVolume.ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );
            this._ultraNumericInternalRinseVolume.Leave += new System.EventHandler( this.Numeric_Leave );
            // 
            // _ultraNumericStartTime
            // 
            resources.ApplyResources( appearance24, "appearance24" );
            this._ultraNumericStartTime.Appearance = appearance24;
            this._ultraNumericStartTime.IsRoundDigit = true;
            this._ultraNumericStartTime.IsShowStepInError = false;
            resources.ApplyResources( this._ultraNumericStartTime, "_ultraNumericStartTime" );
            this._ultraNumericStartTime.MaskInput = "nnn.nn";
            this._ultraNumericStartTime.MaxLength = 15;
            this._ultraNumericStartTime.MaxValue = null;
            this._ultraNumericStartTime.MinValue = null;
            this._ultraNumericStartTime.Name = "_ultraNumericStartTime";
            this._ultraNumericStartTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericStartTime.PromptChar = ' ';
            this._ultraNumericStartTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStartTime.ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );
            this._ultraNumericStartTime.Enter += new System.EventHandler( this.Numeric_Enter );
            this._ultraNumericStartTime.Leave += new System.EventHandler( this.Numeric_Leave );
            // 
            // _ultraNumericEquilibrationStartTime
            // 
            resources.ApplyResources( appearance29, "appearance29" );
            this._ultraNumericEquilibrationStartTime.Appearance = appearance29;
            this._ultraNumericEquilibrationStartTime.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericEquilibrationStartTime, "_ultraNumericEquilibrationStartTime" );
            this._ultraNumericEquilibrationStartTime.MaskInput = "nnn.nn";
            this._ultraNumericEquilibrationStartTime.MaxLength = 15;
            this._ultraNumericEquilibrationStartTime.MaxValue = null;
            this._ultraNumericEquilibrationStartTime.MinValue = null;
            this._ultraNumericEquilibrationStartTime.Name = "_ultraNumericEquilibrationStartTime";
            this._ultraNumericEquilibrationStartTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEquilibrationStartTime.PromptChar = ' ';
            this._ultraNumericEquilibrationStartTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEquilibrationStartTime.ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );
            this._ultraNumericEquilibrationStartTime.Enter += new System.EventHandler( this.Numeric_Enter );
            this._ultraNumericEquilibrationStartTime.Leave += new System.EventHandler( this.Numeric_Leave );
            // 
            // _ultraNumericEquilibrationHoldTime
            // 
            resources.ApplyResources( appearance31, "appearance31" );
            this._ultraNumericEquilibrationHoldTime.Appearance = appearance31;
            this._ultraNumericEquilibrationHoldTime.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericEquilibrationHoldTime, "_ultraNumericEquilibrationHoldTime" );
            this._ultraNumericEquilibrationHoldTime.MaskInput = "nnn.nn";
            this._ultraNumericEquilibrationHoldTime.MaxLength = 15;
            this._ultraNumericEquilibrationHoldTime.MaxValue = null;
            this._ultraNumericEquilibrationHoldTime.MinValue = null;
            this._ultraNumericEquilibrationHoldTime.Name = "_ultraNumericEquilibrationHoldTime";
            this._ultraNumericEquilibrationHoldTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEquilibrationHoldTime.PromptChar = ' ';
            this._ultraNumericEquilibrationHoldTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEquilibrationHoldTime.ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );
            this._ultraNumericEquilibrationHoldTime.Enter += new System.EventHandler( this.Numeric_Enter );
            this._ultraNumericEquilibrationHoldTime.Leave += new System.EventHandler( this.Numeric_Leave );
            // 
            // AdvancedRinseSettingsUI
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add( this._ultraGroupSampleLoopEquilibration );
            this.Controls.Add( this._ultraGroupInternalRinseSettings );
            this.Controls.Add( this._ultraGroupRinseSettings );
            this.Name = "AdvancedRinseSettingsUI";
            this.EnabledChanged += new System.EventHandler( this.AdvancedRinseSettingsUI_EnabledChanged );
            this._ultraPanelRinseSettings.ClientArea.ResumeLayout( false );
            this._ultraPanelRinseSettings.ClientArea.PerformLayout();
            this._ultraPanelRinseSettings.ResumeLayout( false );
            this._ultraPanelInternalRinseSettings.ClientArea.ResumeLayout( false );
            this._ultraPanelInternalRinseSettings.ClientArea.PerformLayout();
            this._ultraPanelInternalRinseSettings.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboStartTime)).EndInit();
            this._ultraPanelRinseSequence.ClientArea.ResumeLayout( false );
            this._ultraPanelRinseSequence.ClientArea.PerformLayout();
            this._ultraPanelRinseSequence.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboRinseSequene4)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboRinseSequene3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboRinseSequene2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraComboRinseSequene1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraCheckR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraCheckR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraCheckR0)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraTextExpectedEndTime)).EndInit();
            this._ultraPanelSampleLoopEquilibration.ClientArea.ResumeLayout( false );
            this._ultraPanelSampleLoopEquilibration.ClientArea.PerformLayout();
            this._ultraPanelSampleLoopEquilibration.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize) (this._ultraCheckSampleLoopEquilibration)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraGroupRinseSettings)).EndInit();
            this._ultraGroupRinseSettings.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize) (this._ultraGroupInternalRinseSettings)).EndInit();
            this._ultraGroupInternalRinseSettings.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize) (this._ultraGroupSampleLoopEquilibration)).EndInit();
            this._ultraGroupSampleLoopEquilibration.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericPurgeVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericRinseVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericRinsingSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericInternalRinseVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericEquilibrationStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._ultraNumericEquilibrationHoldTime)).EndInit();
            this.ResumeLayout( false );
        }

        #endregion

        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericRinsingSpeed;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericPurgeVolume;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericRinseVolume;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInternalRinseSettings;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStartTimeUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStartTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseStartTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseSequence;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelArrow3;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelArrow2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelArrow1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInternalRinseVolume;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericInternalRinseVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionPortRinsing;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckR0;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckR2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckR1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExpectedEndTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExpectedEndTimeUnit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextExpectedEndTime;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinseSequence;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboStartTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseSequene1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseSequene4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseSequene3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseSequene2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeed;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeedUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolume;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSampleLoopEquilibration;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSampleLoopEquilibration;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEquilibrationHoldTimeUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEquilibrationHoldTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEquilibrationHoldTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEquilibrationStartTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEquilibrationStartTime;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEquilibrationStartTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgeVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgeVolume;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupRinseSettings;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupInternalRinseSettings;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinseSettings;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupSampleLoopEquilibration;
    }
}
