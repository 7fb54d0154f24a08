namespace Calvetix.GCDriver.HS20
{
    partial class HS20MethodUIContents
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        Calvetix.GCDriver.GCUIControl.EnumRadioUI _loopTrapMode;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HS20MethodUIContents));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPictureDeviceIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._labelSubHeader = new Infragistics.Win.Misc.UltraLabel();
            this._labelHeader = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._actionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_NoVialAction = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel7 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_NoVialAction_Radio = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._batchData_PressureProfileErrorAction = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_PressureProfileErrorAction_Radio = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._batchData_SkipTimesThreshold = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._batchData_NeedleCheck = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_NeedleCheck_Radio = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
            this._batchData_TrapCoolingReady = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_TrapReadyExtendTime = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._batchData_TrapCoolingReady_Radio = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
            this._batchData_GCReady = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_GCReadyExtendTime = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._batchData_GCReady_Radio = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
            this._batchData_SystemReady = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_SystemReadyExtendTime = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._batchData_SystemReady_Radio = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._labelStandaloneUse_PurgegasPressure = new Infragistics.Win.Misc.UltraLabel();
            this._ventGasPressure = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._trapEquilibriumTemperature = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._trapHeatingTemperature = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._trapCoolingTemperature = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._transferLineTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._valveTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._ovenTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._agitationLevel = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this.intDropDownUI1 = new Calvetix.GCDriver.GCUIControl.IntDropDownUI();
            this._labelStandaloneUse_VentGasePressure = new Infragistics.Win.Misc.UltraLabel();
            this._dryPurgeGasPressure = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._GCCycleTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._needleFlushTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._injectTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._dryPurgeTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._ventEquilibriumTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._ventTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pressurizeEquilibriumTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pressurizationTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._thermostaticTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._loopTrapMode = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._ultraPanelOverlap = new Infragistics.Win.Misc.UltraPanel();
            this._labelOverlapMessage = new Infragistics.Win.Misc.UltraLabel();
            this._labelOverlap = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelFooter = new Infragistics.Win.Misc.UltraPanel();
            this._labelBack = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPictureErrorIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._labelError = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._actionSettings)).BeginInit();
            this._actionSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._batchData_NoVialAction)).BeginInit();
            this._batchData_NoVialAction.SuspendLayout();
            this.ultraExpandableGroupBoxPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._batchData_PressureProfileErrorAction)).BeginInit();
            this._batchData_PressureProfileErrorAction.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._batchData_NeedleCheck)).BeginInit();
            this._batchData_NeedleCheck.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._batchData_TrapCoolingReady)).BeginInit();
            this._batchData_TrapCoolingReady.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._batchData_GCReady)).BeginInit();
            this._batchData_GCReady.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._batchData_SystemReady)).BeginInit();
            this._batchData_SystemReady.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this._ultraPanelOverlap.ClientArea.SuspendLayout();
            this._ultraPanelOverlap.SuspendLayout();
            this._ultraPanelFooter.ClientArea.SuspendLayout();
            this._ultraPanelFooter.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelHeader
            // 
            resources.ApplyResources(this._ultraPanelHeader, "_ultraPanelHeader");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraPanelHeader.Appearance = appearance1;
            this._ultraPanelHeader.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraPictureDeviceIcon);
            this._ultraPanelHeader.ClientArea.Controls.Add(this._labelSubHeader);
            this._ultraPanelHeader.ClientArea.Controls.Add(this._labelHeader);
            this._ultraPanelHeader.ForeColor = System.Drawing.Color.DimGray;
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            this._ultraPanelHeader.TabStop = false;
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.BackColor = System.Drawing.Color.Transparent;
            this._ultraPictureDeviceIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureDeviceIcon.Image = ((object)(resources.GetObject("_ultraPictureDeviceIcon.Image")));
            this._ultraPictureDeviceIcon.ImageTransparentColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this._ultraPictureDeviceIcon, "_ultraPictureDeviceIcon");
            this._ultraPictureDeviceIcon.Name = "_ultraPictureDeviceIcon";
            // 
            // _labelSubHeader
            // 
            resources.ApplyResources(this._labelSubHeader, "_labelSubHeader");
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._labelSubHeader.Appearance = appearance2;
            this._labelSubHeader.Name = "_labelSubHeader";
            // 
            // _labelHeader
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._labelHeader.Appearance = appearance3;
            resources.ApplyResources(this._labelHeader, "_labelHeader");
            this._labelHeader.Name = "_labelHeader";
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._actionSettings);
            this.ultraPanel1.ClientArea.Controls.Add(this.tableLayoutPanel3);
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // _actionSettings
            // 
            this._actionSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this._actionSettings.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._actionSettings, "_actionSettings");
            this._actionSettings.ExpandedSize = new System.Drawing.Size(493, 454);
            appearance4.BackColor = System.Drawing.Color.Silver;
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            resources.ApplyResources(appearance4, "appearance4");
            this._actionSettings.HeaderAppearance = appearance4;
            this._actionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.Outside;
            this._actionSettings.Name = "_actionSettings";
            this._actionSettings.TabStop = false;
            this._actionSettings.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_NoVialAction);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_PressureProfileErrorAction);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_NeedleCheck);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_TrapCoolingReady);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_GCReady);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_SystemReady);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _batchData_NoVialAction
            // 
            this._batchData_NoVialAction.BindDisplayName = true;
            this._batchData_NoVialAction.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this._batchData_NoVialAction.Controls.Add(this.ultraExpandableGroupBoxPanel7);
            this._batchData_NoVialAction.DisplayString = "customExpandableGroupBox1";
            resources.ApplyResources(this._batchData_NoVialAction, "_batchData_NoVialAction");
            this._batchData_NoVialAction.Expanded = false;
            this._batchData_NoVialAction.ExpandedSize = new System.Drawing.Size(472, 59);
            this._batchData_NoVialAction.ID = "BatchData_NoVialAction";
            this._batchData_NoVialAction.Name = "_batchData_NoVialAction";
            this._batchData_NoVialAction.ReadOnly = false;
            this._batchData_NoVialAction.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel7
            // 
            this.ultraExpandableGroupBoxPanel7.Controls.Add(this._batchData_NoVialAction_Radio);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel7, "ultraExpandableGroupBoxPanel7");
            this.ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
            // 
            // _batchData_NoVialAction_Radio
            // 
            this._batchData_NoVialAction_Radio.DisplayString = "lbKey";
            this._batchData_NoVialAction_Radio.ID = "BatchData_NoVialAction";
            this._batchData_NoVialAction_Radio.LabelWidth = 0;
            resources.ApplyResources(this._batchData_NoVialAction_Radio, "_batchData_NoVialAction_Radio");
            this._batchData_NoVialAction_Radio.Name = "_batchData_NoVialAction_Radio";
            this._batchData_NoVialAction_Radio.ReadOnly = false;
            // 
            // _batchData_PressureProfileErrorAction
            // 
            this._batchData_PressureProfileErrorAction.BindDisplayName = true;
            this._batchData_PressureProfileErrorAction.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this._batchData_PressureProfileErrorAction.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            this._batchData_PressureProfileErrorAction.DisplayString = "customExpandableGroupBox1";
            resources.ApplyResources(this._batchData_PressureProfileErrorAction, "_batchData_PressureProfileErrorAction");
            this._batchData_PressureProfileErrorAction.Expanded = false;
            this._batchData_PressureProfileErrorAction.ExpandedSize = new System.Drawing.Size(472, 92);
            this._batchData_PressureProfileErrorAction.ID = "BatchData_PressureProfileErrorAction";
            this._batchData_PressureProfileErrorAction.Name = "_batchData_PressureProfileErrorAction";
            this._batchData_PressureProfileErrorAction.ReadOnly = false;
            this._batchData_PressureProfileErrorAction.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this._batchData_PressureProfileErrorAction_Radio);
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this._batchData_SkipTimesThreshold);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            // 
            // _batchData_PressureProfileErrorAction_Radio
            // 
            this._batchData_PressureProfileErrorAction_Radio.DisplayString = "lbKey";
            this._batchData_PressureProfileErrorAction_Radio.ID = "BatchData_PressureProfileErrorAction";
            this._batchData_PressureProfileErrorAction_Radio.LabelWidth = 0;
            resources.ApplyResources(this._batchData_PressureProfileErrorAction_Radio, "_batchData_PressureProfileErrorAction_Radio");
            this._batchData_PressureProfileErrorAction_Radio.Name = "_batchData_PressureProfileErrorAction_Radio";
            this._batchData_PressureProfileErrorAction_Radio.ReadOnly = false;
            // 
            // _batchData_SkipTimesThreshold
            // 
            this._batchData_SkipTimesThreshold.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._batchData_SkipTimesThreshold.DisplayString = "lbKey";
            this._batchData_SkipTimesThreshold.ID = "BatchData_SkipTimesThreshold";
            this._batchData_SkipTimesThreshold.LabelVisible = true;
            this._batchData_SkipTimesThreshold.LabelWidth = 120;
            resources.ApplyResources(this._batchData_SkipTimesThreshold, "_batchData_SkipTimesThreshold");
            this._batchData_SkipTimesThreshold.Name = "_batchData_SkipTimesThreshold";
            this._batchData_SkipTimesThreshold.OverrideDisplayString = global::Calvetix.GCDriver.HS20.HS20AuditTrailFormat.Moved;
            this._batchData_SkipTimesThreshold.ReadOnly = false;
            this._batchData_SkipTimesThreshold.TextBoxWidth = 60;
            this._batchData_SkipTimesThreshold.UseOverrideDisplayString = false;
            this._batchData_SkipTimesThreshold.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _batchData_NeedleCheck
            // 
            this._batchData_NeedleCheck.BindDisplayName = true;
            this._batchData_NeedleCheck.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this._batchData_NeedleCheck.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            this._batchData_NeedleCheck.DisplayString = "customExpandableGroupBox1";
            resources.ApplyResources(this._batchData_NeedleCheck, "_batchData_NeedleCheck");
            this._batchData_NeedleCheck.Expanded = false;
            this._batchData_NeedleCheck.ExpandedSize = new System.Drawing.Size(472, 58);
            this._batchData_NeedleCheck.ID = "BatchData_NeedleCheck";
            this._batchData_NeedleCheck.Name = "_batchData_NeedleCheck";
            this._batchData_NeedleCheck.ReadOnly = false;
            this._batchData_NeedleCheck.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this._batchData_NeedleCheck_Radio);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            // 
            // _batchData_NeedleCheck_Radio
            // 
            this._batchData_NeedleCheck_Radio.DisplayString = "lbKey";
            this._batchData_NeedleCheck_Radio.ID = "BatchData_NeedleCheck";
            this._batchData_NeedleCheck_Radio.LabelWidth = 0;
            resources.ApplyResources(this._batchData_NeedleCheck_Radio, "_batchData_NeedleCheck_Radio");
            this._batchData_NeedleCheck_Radio.Name = "_batchData_NeedleCheck_Radio";
            this._batchData_NeedleCheck_Radio.RadioFalseDisplayText = "No";
            this._batchData_NeedleCheck_Radio.RadioTrueDisplayText = "Yes";
            this._batchData_NeedleCheck_Radio.ReadOnly = false;
            // 
            // _batchData_TrapCoolingReady
            // 
            this._batchData_TrapCoolingReady.BindDisplayName = true;
            this._batchData_TrapCoolingReady.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this._batchData_TrapCoolingReady.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this._batchData_TrapCoolingReady.DisplayString = "customExpandableGroupBox1";
            resources.ApplyResources(this._batchData_TrapCoolingReady, "_batchData_TrapCoolingReady");
            this._batchData_TrapCoolingReady.Expanded = false;
            this._batchData_TrapCoolingReady.ExpandedSize = new System.Drawing.Size(472, 92);
            this._batchData_TrapCoolingReady.ID = "BatchData_TrapCoolingReady";
            this._batchData_TrapCoolingReady.Name = "_batchData_TrapCoolingReady";
            this._batchData_TrapCoolingReady.ReadOnly = false;
            this._batchData_TrapCoolingReady.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._batchData_TrapReadyExtendTime);
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._batchData_TrapCoolingReady_Radio);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _batchData_TrapReadyExtendTime
            // 
            this._batchData_TrapReadyExtendTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._batchData_TrapReadyExtendTime.DisplayString = "lbKey";
            this._batchData_TrapReadyExtendTime.ID = "BatchData_TrapReadyExtendTime";
            this._batchData_TrapReadyExtendTime.LabelVisible = true;
            this._batchData_TrapReadyExtendTime.LabelWidth = 210;
            resources.ApplyResources(this._batchData_TrapReadyExtendTime, "_batchData_TrapReadyExtendTime");
            this._batchData_TrapReadyExtendTime.Name = "_batchData_TrapReadyExtendTime";
            this._batchData_TrapReadyExtendTime.OverrideDisplayString = global::Calvetix.GCDriver.HS20.HS20AuditTrailFormat.Moved;
            this._batchData_TrapReadyExtendTime.ReadOnly = false;
            this._batchData_TrapReadyExtendTime.TextBoxWidth = 60;
            this._batchData_TrapReadyExtendTime.UseOverrideDisplayString = false;
            this._batchData_TrapReadyExtendTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _batchData_TrapCoolingReady_Radio
            // 
            this._batchData_TrapCoolingReady_Radio.DisplayString = "lbKey";
            this._batchData_TrapCoolingReady_Radio.ID = "BatchData_TrapCoolingReady";
            this._batchData_TrapCoolingReady_Radio.LabelWidth = 0;
            resources.ApplyResources(this._batchData_TrapCoolingReady_Radio, "_batchData_TrapCoolingReady_Radio");
            this._batchData_TrapCoolingReady_Radio.Name = "_batchData_TrapCoolingReady_Radio";
            this._batchData_TrapCoolingReady_Radio.RadioFalseDisplayText = "No";
            this._batchData_TrapCoolingReady_Radio.RadioTrueDisplayText = "Yes";
            this._batchData_TrapCoolingReady_Radio.ReadOnly = false;
            // 
            // _batchData_GCReady
            // 
            this._batchData_GCReady.BindDisplayName = true;
            this._batchData_GCReady.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this._batchData_GCReady.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this._batchData_GCReady.DisplayString = "customExpandableGroupBox1";
            resources.ApplyResources(this._batchData_GCReady, "_batchData_GCReady");
            this._batchData_GCReady.Expanded = false;
            this._batchData_GCReady.ExpandedSize = new System.Drawing.Size(472, 92);
            this._batchData_GCReady.ID = "BatchData_GCReady";
            this._batchData_GCReady.Name = "_batchData_GCReady";
            this._batchData_GCReady.ReadOnly = false;
            this._batchData_GCReady.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._batchData_GCReadyExtendTime);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._batchData_GCReady_Radio);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // _batchData_GCReadyExtendTime
            // 
            this._batchData_GCReadyExtendTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._batchData_GCReadyExtendTime.DisplayString = "lbKey";
            this._batchData_GCReadyExtendTime.ID = "BatchData_GCReadyExtendTime";
            this._batchData_GCReadyExtendTime.LabelVisible = true;
            this._batchData_GCReadyExtendTime.LabelWidth = 210;
            resources.ApplyResources(this._batchData_GCReadyExtendTime, "_batchData_GCReadyExtendTime");
            this._batchData_GCReadyExtendTime.Name = "_batchData_GCReadyExtendTime";
            this._batchData_GCReadyExtendTime.OverrideDisplayString = global::Calvetix.GCDriver.HS20.HS20AuditTrailFormat.Moved;
            this._batchData_GCReadyExtendTime.ReadOnly = false;
            this._batchData_GCReadyExtendTime.TextBoxWidth = 60;
            this._batchData_GCReadyExtendTime.UseOverrideDisplayString = false;
            this._batchData_GCReadyExtendTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _batchData_GCReady_Radio
            // 
            this._batchData_GCReady_Radio.DisplayString = "lbKey";
            this._batchData_GCReady_Radio.ID = "BatchData_GCReady";
            this._batchData_GCReady_Radio.LabelWidth = 0;
            resources.ApplyResources(this._batchData_GCReady_Radio, "_batchData_GCReady_Radio");
            this._batchData_GCReady_Radio.Name = "_batchData_GCReady_Radio";
            this._batchData_GCReady_Radio.RadioFalseDisplayText = "No";
            this._batchData_GCReady_Radio.RadioTrueDisplayText = "Yes";
            this._batchData_GCReady_Radio.ReadOnly = false;
            // 
            // _batchData_SystemReady
            // 
            this._batchData_SystemReady.BindDisplayName = true;
            this._batchData_SystemReady.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this._batchData_SystemReady.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this._batchData_SystemReady.DisplayString = "customExpandableGroupBox1";
            resources.ApplyResources(this._batchData_SystemReady, "_batchData_SystemReady");
            this._batchData_SystemReady.Expanded = false;
            this._batchData_SystemReady.ExpandedSize = new System.Drawing.Size(472, 92);
            this._batchData_SystemReady.ID = "BatchData_SystemReady";
            this._batchData_SystemReady.Name = "_batchData_SystemReady";
            this._batchData_SystemReady.ReadOnly = false;
            this._batchData_SystemReady.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._batchData_SystemReadyExtendTime);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._batchData_SystemReady_Radio);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _batchData_SystemReadyExtendTime
            // 
            this._batchData_SystemReadyExtendTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._batchData_SystemReadyExtendTime.DisplayString = "lbKey";
            this._batchData_SystemReadyExtendTime.ID = "BatchData_SystemReadyExtendTime";
            this._batchData_SystemReadyExtendTime.LabelVisible = true;
            this._batchData_SystemReadyExtendTime.LabelWidth = 210;
            resources.ApplyResources(this._batchData_SystemReadyExtendTime, "_batchData_SystemReadyExtendTime");
            this._batchData_SystemReadyExtendTime.Name = "_batchData_SystemReadyExtendTime";
            this._batchData_SystemReadyExtendTime.OverrideDisplayString = global::Calvetix.GCDriver.HS20.HS20AuditTrailFormat.Moved;
            this._batchData_SystemReadyExtendTime.ReadOnly = false;
            this._batchData_SystemReadyExtendTime.TextBoxWidth = 60;
            this._batchData_SystemReadyExtendTime.UseOverrideDisplayString = false;
            this._batchData_SystemReadyExtendTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _batchData_SystemReady_Radio
            // 
            this._batchData_SystemReady_Radio.DisplayString = "lbKey";
            this._batchData_SystemReady_Radio.ID = "BatchData_SystemReady";
            this._batchData_SystemReady_Radio.LabelWidth = 0;
            resources.ApplyResources(this._batchData_SystemReady_Radio, "_batchData_SystemReady_Radio");
            this._batchData_SystemReady_Radio.Name = "_batchData_SystemReady_Radio";
            this._batchData_SystemReady_Radio.RadioFalseDisplayText = "No";
            this._batchData_SystemReady_Radio.RadioTrueDisplayText = "Yes";
            this._batchData_SystemReady_Radio.ReadOnly = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.ultraPanel3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this._loopTrapMode, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this._ultraPanelOverlap, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.tableLayoutPanel1);
            this.ultraPanel3.ClientArea.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.ultraPanel3, "ultraPanel3");
            this.ultraPanel3.Name = "ultraPanel3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._labelStandaloneUse_PurgegasPressure, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this._ventGasPressure, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this._trapEquilibriumTemperature, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this._trapHeatingTemperature, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._trapCoolingTemperature, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._transferLineTemp, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._valveTemp, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._ovenTemp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._agitationLevel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.intDropDownUI1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this._labelStandaloneUse_VentGasePressure, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this._dryPurgeGasPressure, 0, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _labelStandaloneUse_PurgegasPressure
            // 
            appearance5.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance5.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(appearance5, "appearance5");
            this._labelStandaloneUse_PurgegasPressure.Appearance = appearance5;
            resources.ApplyResources(this._labelStandaloneUse_PurgegasPressure, "_labelStandaloneUse_PurgegasPressure");
            this._labelStandaloneUse_PurgegasPressure.Name = "_labelStandaloneUse_PurgegasPressure";
            // 
            // _ventGasPressure
            // 
            this._ventGasPressure.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._ventGasPressure.DisplayString = "lbKey";
            this._ventGasPressure.ID = "VentGasPressure";
            this._ventGasPressure.LabelWidth = 140;
            resources.ApplyResources(this._ventGasPressure, "_ventGasPressure");
            this._ventGasPressure.Name = "_ventGasPressure";
            this._ventGasPressure.ReadOnly = false;
            this._ventGasPressure.TextBoxWidth = 80;
            this._ventGasPressure.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _trapEquilibriumTemperature
            // 
            this._trapEquilibriumTemperature.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._trapEquilibriumTemperature.DisplayString = "lbKey";
            this._trapEquilibriumTemperature.ID = "TrapEquilibriumTemperature";
            this._trapEquilibriumTemperature.LabelWidth = 140;
            resources.ApplyResources(this._trapEquilibriumTemperature, "_trapEquilibriumTemperature");
            this._trapEquilibriumTemperature.Name = "_trapEquilibriumTemperature";
            this._trapEquilibriumTemperature.ReadOnly = false;
            this._trapEquilibriumTemperature.TextBoxWidth = 80;
            this._trapEquilibriumTemperature.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _trapHeatingTemperature
            // 
            this._trapHeatingTemperature.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._trapHeatingTemperature.DisplayString = "lbKey";
            this._trapHeatingTemperature.ID = "TrapHeatingTemperature";
            this._trapHeatingTemperature.LabelWidth = 140;
            resources.ApplyResources(this._trapHeatingTemperature, "_trapHeatingTemperature");
            this._trapHeatingTemperature.Name = "_trapHeatingTemperature";
            this._trapHeatingTemperature.ReadOnly = false;
            this._trapHeatingTemperature.TextBoxWidth = 80;
            this._trapHeatingTemperature.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _trapCoolingTemperature
            // 
            this._trapCoolingTemperature.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._trapCoolingTemperature.DisplayString = "lbKey";
            this._trapCoolingTemperature.ID = "TrapCoolingTemperature";
            this._trapCoolingTemperature.LabelWidth = 140;
            resources.ApplyResources(this._trapCoolingTemperature, "_trapCoolingTemperature");
            this._trapCoolingTemperature.Name = "_trapCoolingTemperature";
            this._trapCoolingTemperature.ReadOnly = false;
            this._trapCoolingTemperature.TextBoxWidth = 80;
            this._trapCoolingTemperature.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _transferLineTemp
            // 
            this._transferLineTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._transferLineTemp.DisplayString = "lbKey";
            this._transferLineTemp.ID = "TransferLineTemp";
            this._transferLineTemp.LabelWidth = 140;
            resources.ApplyResources(this._transferLineTemp, "_transferLineTemp");
            this._transferLineTemp.Name = "_transferLineTemp";
            this._transferLineTemp.ReadOnly = false;
            this._transferLineTemp.TextBoxWidth = 80;
            this._transferLineTemp.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _valveTemp
            // 
            this._valveTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._valveTemp.DisplayString = "lbKey";
            this._valveTemp.ID = "ValveTemp";
            this._valveTemp.LabelWidth = 140;
            resources.ApplyResources(this._valveTemp, "_valveTemp");
            this._valveTemp.Name = "_valveTemp";
            this._valveTemp.ReadOnly = false;
            this._valveTemp.TextBoxWidth = 80;
            this._valveTemp.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _ovenTemp
            // 
            this._ovenTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._ovenTemp.DisplayString = "lbKey";
            this._ovenTemp.ID = "OvenTemp";
            this._ovenTemp.LabelWidth = 140;
            resources.ApplyResources(this._ovenTemp, "_ovenTemp");
            this._ovenTemp.Name = "_ovenTemp";
            this._ovenTemp.ReadOnly = false;
            this._ovenTemp.TextBoxWidth = 80;
            this._ovenTemp.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _agitationLevel
            // 
            this._agitationLevel.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._agitationLevel.ComboBoxWidth = 100;
            this._agitationLevel.DisplayString = "lbKey";
            this._agitationLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._agitationLevel.ID = "AgitationLevel";
            this._agitationLevel.LabelWidth = 140;
            resources.ApplyResources(this._agitationLevel, "_agitationLevel");
            this._agitationLevel.Name = "_agitationLevel";
            this._agitationLevel.ReadOnly = false;
            // 
            // intDropDownUI1
            // 
            this.intDropDownUI1.ComboBoxWidth = 100;
            this.intDropDownUI1.DisplayString = "lbKey";
            this.intDropDownUI1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.intDropDownUI1.ID = "MHITimes";
            this.intDropDownUI1.LabelWidth = 140;
            resources.ApplyResources(this.intDropDownUI1, "intDropDownUI1");
            this.intDropDownUI1.Name = "intDropDownUI1";
            this.intDropDownUI1.ReadOnly = false;
            // 
            // _labelStandaloneUse_VentGasePressure
            // 
            appearance6.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance6.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(appearance6, "appearance6");
            this._labelStandaloneUse_VentGasePressure.Appearance = appearance6;
            resources.ApplyResources(this._labelStandaloneUse_VentGasePressure, "_labelStandaloneUse_VentGasePressure");
            this._labelStandaloneUse_VentGasePressure.Name = "_labelStandaloneUse_VentGasePressure";
            // 
            // _dryPurgeGasPressure
            // 
            this._dryPurgeGasPressure.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dryPurgeGasPressure.DisplayString = "lbKey";
            this._dryPurgeGasPressure.ID = "DryPurgeGasPressure";
            this._dryPurgeGasPressure.LabelWidth = 140;
            resources.ApplyResources(this._dryPurgeGasPressure, "_dryPurgeGasPressure");
            this._dryPurgeGasPressure.Name = "_dryPurgeGasPressure";
            this._dryPurgeGasPressure.ReadOnly = false;
            this._dryPurgeGasPressure.TextBoxWidth = 80;
            this._dryPurgeGasPressure.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this._GCCycleTime, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this._needleFlushTime, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this._injectTime, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this._dryPurgeTime, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this._ventEquilibriumTime, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this._ventTime, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this._pressurizeEquilibriumTime, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this._pressurizationTime, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this._thermostaticTime, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // _GCCycleTime
            // 
            this._GCCycleTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._GCCycleTime.DisplayString = "lbKey";
            this._GCCycleTime.ID = "GCCycleTime";
            this._GCCycleTime.LabelWidth = 140;
            resources.ApplyResources(this._GCCycleTime, "_GCCycleTime");
            this._GCCycleTime.Name = "_GCCycleTime";
            this._GCCycleTime.ReadOnly = false;
            this._GCCycleTime.TextBoxWidth = 80;
            this._GCCycleTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _needleFlushTime
            // 
            this._needleFlushTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._needleFlushTime.DisplayString = "lbKey";
            this._needleFlushTime.ID = "NeedleFlushTime";
            this._needleFlushTime.LabelWidth = 140;
            resources.ApplyResources(this._needleFlushTime, "_needleFlushTime");
            this._needleFlushTime.Name = "_needleFlushTime";
            this._needleFlushTime.ReadOnly = false;
            this._needleFlushTime.TextBoxWidth = 80;
            this._needleFlushTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _injectTime
            // 
            this._injectTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._injectTime.DisplayString = "lbKey";
            this._injectTime.ID = "InjectTime";
            this._injectTime.LabelWidth = 140;
            resources.ApplyResources(this._injectTime, "_injectTime");
            this._injectTime.Name = "_injectTime";
            this._injectTime.ReadOnly = false;
            this._injectTime.TextBoxWidth = 80;
            this._injectTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _dryPurgeTime
            // 
            this._dryPurgeTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dryPurgeTime.DisplayString = "lbKey";
            this._dryPurgeTime.ID = "DryPurgeTime";
            this._dryPurgeTime.LabelWidth = 140;
            resources.ApplyResources(this._dryPurgeTime, "_dryPurgeTime");
            this._dryPurgeTime.Name = "_dryPurgeTime";
            this._dryPurgeTime.ReadOnly = false;
            this._dryPurgeTime.TextBoxWidth = 80;
            this._dryPurgeTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _ventEquilibriumTime
            // 
            this._ventEquilibriumTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._ventEquilibriumTime.DisplayString = "lbKey";
            this._ventEquilibriumTime.ID = "VentEquilibriumTime";
            this._ventEquilibriumTime.LabelWidth = 140;
            resources.ApplyResources(this._ventEquilibriumTime, "_ventEquilibriumTime");
            this._ventEquilibriumTime.Name = "_ventEquilibriumTime";
            this._ventEquilibriumTime.ReadOnly = false;
            this._ventEquilibriumTime.TextBoxWidth = 80;
            this._ventEquilibriumTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _ventTime
            // 
            this._ventTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._ventTime.DisplayString = "lbKey";
            this._ventTime.ID = "VentTime";
            this._ventTime.LabelWidth = 140;
            resources.ApplyResources(this._ventTime, "_ventTime");
            this._ventTime.Name = "_ventTime";
            this._ventTime.ReadOnly = false;
            this._ventTime.TextBoxWidth = 80;
            this._ventTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _pressurizeEquilibriumTime
            // 
            this._pressurizeEquilibriumTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pressurizeEquilibriumTime.DisplayString = "lbKey";
            this._pressurizeEquilibriumTime.ID = "PressurizeEquilibriumTime";
            this._pressurizeEquilibriumTime.LabelWidth = 140;
            resources.ApplyResources(this._pressurizeEquilibriumTime, "_pressurizeEquilibriumTime");
            this._pressurizeEquilibriumTime.Name = "_pressurizeEquilibriumTime";
            this._pressurizeEquilibriumTime.ReadOnly = false;
            this._pressurizeEquilibriumTime.TextBoxWidth = 80;
            this._pressurizeEquilibriumTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _pressurizationTime
            // 
            this._pressurizationTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pressurizationTime.DisplayString = "lbKey";
            this._pressurizationTime.ID = "PressurizationTime";
            this._pressurizationTime.LabelWidth = 140;
            resources.ApplyResources(this._pressurizationTime, "_pressurizationTime");
            this._pressurizationTime.Name = "_pressurizationTime";
            this._pressurizationTime.ReadOnly = false;
            this._pressurizationTime.TextBoxWidth = 80;
            this._pressurizationTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _thermostaticTime
            // 
            this._thermostaticTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._thermostaticTime.DisplayString = "lbKey";
            this._thermostaticTime.ID = "ThermostaticTime";
            this._thermostaticTime.LabelWidth = 140;
            resources.ApplyResources(this._thermostaticTime, "_thermostaticTime");
            this._thermostaticTime.Name = "_thermostaticTime";
            this._thermostaticTime.ReadOnly = false;
            this._thermostaticTime.TextBoxWidth = 80;
            this._thermostaticTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(_setError);
            // 
            // _loopTrapMode
            // 
            this._loopTrapMode.DisplayString = "lbKey";
            this._loopTrapMode.ID = "LoopTrapMode";
            this._loopTrapMode.LabelWidth = 140;
            resources.ApplyResources(this._loopTrapMode, "_loopTrapMode");
            this._loopTrapMode.Name = "_loopTrapMode";
            this._loopTrapMode.ReadOnly = false;
            // 
            // _ultraPanelOverlap
            // 
            resources.ApplyResources(this._ultraPanelOverlap, "_ultraPanelOverlap");
            this._ultraPanelOverlap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelOverlap.ClientArea
            // 
            this._ultraPanelOverlap.ClientArea.Controls.Add(this._labelOverlapMessage);
            this._ultraPanelOverlap.ClientArea.Controls.Add(this._labelOverlap);
            this._ultraPanelOverlap.Name = "_ultraPanelOverlap";
            // 
            // _labelOverlapMessage
            // 
            appearance7.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance7.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(appearance7, "appearance7");
            this._labelOverlapMessage.Appearance = appearance7;
            resources.ApplyResources(this._labelOverlapMessage, "_labelOverlapMessage");
            this._labelOverlapMessage.Name = "_labelOverlapMessage";
            // 
            // _labelOverlap
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._labelOverlap.Appearance = appearance8;
            resources.ApplyResources(this._labelOverlap, "_labelOverlap");
            this._labelOverlap.Name = "_labelOverlap";
            // 
            // _ultraPanelFooter
            // 
            resources.ApplyResources(this._ultraPanelFooter, "_ultraPanelFooter");
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraPanelFooter.Appearance = appearance9;
            this._ultraPanelFooter.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelFooter.ClientArea
            // 
            this._ultraPanelFooter.ClientArea.Controls.Add(this._labelBack);
            this._ultraPanelFooter.ClientArea.Controls.Add(this._ultraPictureErrorIcon);
            this._ultraPanelFooter.ClientArea.Controls.Add(this._labelError);
            this._ultraPanelFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._ultraPanelFooter.Name = "_ultraPanelFooter";
            this._ultraPanelFooter.TabStop = false;
            // 
            // _labelBack
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.White;
            resources.ApplyResources(appearance10, "appearance10");
            this._labelBack.Appearance = appearance10;
            resources.ApplyResources(this._labelBack, "_labelBack");
            this._labelBack.Name = "_labelBack";
            // 
            // _ultraPictureErrorIcon
            // 
            this._ultraPictureErrorIcon.BackColor = System.Drawing.Color.Transparent;
            this._ultraPictureErrorIcon.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureErrorIcon, "_ultraPictureErrorIcon");
            this._ultraPictureErrorIcon.Name = "_ultraPictureErrorIcon";
            // 
            // _labelError
            // 
            resources.ApplyResources(this._labelError, "_labelError");
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            appearance11.ForeColor = System.Drawing.Color.White;
            appearance11.ForeColorDisabled = System.Drawing.Color.White;
            resources.ApplyResources(appearance11, "appearance11");
            this._labelError.Appearance = appearance11;
            this._errorProvider.SetIconAlignment(this._labelError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_labelError.IconAlignment"))));
            this._labelError.Name = "_labelError";
            // 
            // ultraPanel2
            // 
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "Expand_Left");
            this._imageList.Images.SetKeyName(1, "Expand_Down");
            this._imageList.Images.SetKeyName(2, "Expand_Right");
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // HS20MethodUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this._ultraPanelFooter);
            this.Controls.Add(this._ultraPanelHeader);
            resources.ApplyResources(this, "$this");
            this.Name = "HS20MethodUIContents";
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._actionSettings)).EndInit();
            this._actionSettings.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._batchData_NoVialAction)).EndInit();
            this._batchData_NoVialAction.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._batchData_PressureProfileErrorAction)).EndInit();
            this._batchData_PressureProfileErrorAction.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._batchData_NeedleCheck)).EndInit();
            this._batchData_NeedleCheck.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._batchData_TrapCoolingReady)).EndInit();
            this._batchData_TrapCoolingReady.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._batchData_GCReady)).EndInit();
            this._batchData_GCReady.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._batchData_SystemReady)).EndInit();
            this._batchData_SystemReady.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this._ultraPanelOverlap.ClientArea.ResumeLayout(false);
            this._ultraPanelOverlap.ClientArea.PerformLayout();
            this._ultraPanelOverlap.ResumeLayout(false);
            this._ultraPanelOverlap.PerformLayout();
            this._ultraPanelFooter.ClientArea.ResumeLayout(false);
            this._ultraPanelFooter.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureDeviceIcon;
        private Infragistics.Win.Misc.UltraLabel _labelSubHeader;
        private Infragistics.Win.Misc.UltraLabel _labelHeader;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelFooter;
        private Infragistics.Win.Misc.UltraLabel _labelBack;
        private Infragistics.Win.Misc.UltraLabel _labelError;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureErrorIcon;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _actionSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.ImageList _imageList;
        private Calvetix.GCDriver.GCUIControl.IntDropDownUI intDropDownUI1;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _thermostaticTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _needleFlushTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _injectTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dryPurgeTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _ventEquilibriumTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _ventTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _pressurizeEquilibriumTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _pressurizationTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _GCCycleTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _ventGasPressure;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _trapEquilibriumTemperature;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _trapHeatingTemperature;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _trapCoolingTemperature;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dryPurgeGasPressure;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _transferLineTemp;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _valveTemp;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _ovenTemp;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _agitationLevel;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _batchData_SystemReady;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Calvetix.GCDriver.GCUIControl.IntUI _batchData_SystemReadyExtendTime;
        private Calvetix.GCDriver.GCUIControl.BoolRadioUI _batchData_SystemReady_Radio;
        private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _batchData_GCReady;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Calvetix.GCDriver.GCUIControl.IntUI _batchData_GCReadyExtendTime;
        private Calvetix.GCDriver.GCUIControl.BoolRadioUI _batchData_GCReady_Radio;
        private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _batchData_TrapCoolingReady;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private Calvetix.GCDriver.GCUIControl.IntUI _batchData_TrapReadyExtendTime;
        private Calvetix.GCDriver.GCUIControl.BoolRadioUI _batchData_TrapCoolingReady_Radio;
        private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _batchData_NeedleCheck;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private Calvetix.GCDriver.GCUIControl.BoolRadioUI _batchData_NeedleCheck_Radio;
        private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _batchData_NoVialAction;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _batchData_NoVialAction_Radio;
        private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _batchData_PressureProfileErrorAction;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private Calvetix.GCDriver.GCUIControl.EnumRadioUI _batchData_PressureProfileErrorAction_Radio;
        private Calvetix.GCDriver.GCUIControl.IntUI _batchData_SkipTimesThreshold;
        private Infragistics.Win.Misc.UltraLabel _labelStandaloneUse_PurgegasPressure;
        private Infragistics.Win.Misc.UltraLabel _labelStandaloneUse_VentGasePressure;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelOverlap;
        private Infragistics.Win.Misc.UltraLabel _labelOverlapMessage;
        private Infragistics.Win.Misc.UltraLabel _labelOverlap;

    }
}
