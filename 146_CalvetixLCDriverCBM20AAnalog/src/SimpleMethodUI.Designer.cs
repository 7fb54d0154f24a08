namespace Calvetix.LCDriver.CBM20A.Analog
{
    partial class SimpleMethodUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraCheckDataAcquisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelAcquisition = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericEndTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            this._ultraPanelAcquisition.ClientArea.SuspendLayout();
            this._ultraPanelAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.Analog.Properties.Resources.icon_detector;
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelAcquisition);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            this._ultraPanelMain.MinimumSize = new System.Drawing.Size(676, 464);
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _ultraLabelTimeUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelTimeUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            _ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // ultraLabel1
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            // 
            // _ultraCheckDataAcquisition
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance1;
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            // 
            // _ultraPanelAcquisition
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAcquisition.Appearance = appearance4;
            this._ultraPanelAcquisition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAcquisition.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            // 
            // _ultraPanelAcquisition.ClientArea
            // 
            this._ultraPanelAcquisition.ClientArea.Controls.Add(ultraLabel1);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraNumericEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(_ultraLabelTimeUnit);
            this._ultraPanelAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelAcquisition, "_ultraPanelAcquisition");
            this._ultraPanelAcquisition.Name = "_ultraPanelAcquisition";
            // 
            // _ultraNumericEndTime
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericEndTime.Appearance = appearance3;
            this._ultraNumericEndTime.IsRoundDigit = true;
            this._ultraNumericEndTime.IsShowStepInError = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericEndTime.ValueChanged += new System.EventHandler(this.ultraNumeric_ValueChanged);
            this._ultraNumericEndTime.Enter += new System.EventHandler(this._ultraNumericEndTime_Enter);
            this._ultraNumericEndTime.Leave += new System.EventHandler(this._ultraNumericEndTime_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SimpleMethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Analog.Properties.Resources.icon_detector;
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            this._ultraPanelAcquisition.ClientArea.ResumeLayout(false);
            this._ultraPanelAcquisition.ClientArea.PerformLayout();
            this._ultraPanelAcquisition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAcquisition;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndTime;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
