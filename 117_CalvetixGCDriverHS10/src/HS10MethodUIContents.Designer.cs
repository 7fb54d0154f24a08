using Calvetix.GCGenericUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS10
{
    partial class HS10MethodUIContents
    {
        private IViewModelStruct _viewModel;
        private List<ErrorInfomation> _errorList;

        private class ErrorInfomation
        {
            public String ID
            {
                get;
                set;
            }

            public Int32 TabOrder
            {
                get;
                set;
            }

            public String ErrorText
            {
                get;
                set;
            }
        }

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public HS10MethodUIContents()
        {
            _errorList = new List<ErrorInfomation>();
            InitializeComponent();
            SetupUIResource();
            UseCustomStyle();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HS10MethodUIContents));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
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
            this._batchData_analysisMode = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_AnalysisMode_Radio = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._batchData_GCReady = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_GCReadyExtendTime = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._batchData_GCReady_Radio = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
            this._batchData_SystemReady = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._batchData_SystemReady_Radio = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._agitationEquilibriumTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._agitationTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._transferLineTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._sampleLineTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._ovenTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._agitationLevel = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._vialGasPressure = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._GCCycleTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._injectTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._loadEquilibriumTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._loadTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pressurizeEquilibriumTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pressurizationTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._thermostaticTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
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
            ((System.ComponentModel.ISupportInitialize)(this._batchData_analysisMode)).BeginInit();
            this._batchData_analysisMode.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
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
            this._actionSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._actionSettings.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._actionSettings, "_actionSettings");
            this._actionSettings.ExpandedSize = new System.Drawing.Size(493, 454);
            appearance4.BackColor = System.Drawing.Color.Silver;
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            resources.ApplyResources(appearance4, "appearance4");
            this._actionSettings.HeaderAppearance = appearance4;
            this._actionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomInsideBorder;
            this._actionSettings.Name = "_actionSettings";
            this._actionSettings.TabStop = false;
            this._actionSettings.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_NoVialAction);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_analysisMode);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_GCReady);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._batchData_SystemReady);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _batchData_NoVialAction
            // 
            this._batchData_NoVialAction.BindDisplayName = true;
            this._batchData_NoVialAction.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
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
            // _batchData_analysisMode
            // 
            this._batchData_analysisMode.BindDisplayName = true;
            this._batchData_analysisMode.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._batchData_analysisMode.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            this._batchData_analysisMode.DisplayString = "customExpandableGroupBox1";
            resources.ApplyResources(this._batchData_analysisMode, "_batchData_analysisMode");
            this._batchData_analysisMode.Expanded = false;
            this._batchData_analysisMode.ExpandedSize = new System.Drawing.Size(472, 58);
            this._batchData_analysisMode.ID = "BatchData_AnalysisMode";
            this._batchData_analysisMode.Name = "_batchData_analysisMode";
            this._batchData_analysisMode.ReadOnly = false;
            this._batchData_analysisMode.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this._batchData_AnalysisMode_Radio);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            // 
            // _batchData_AnalysisMode_Radio
            // 
            this._batchData_AnalysisMode_Radio.DisplayString = "lbKey";
            this._batchData_AnalysisMode_Radio.ID = "BatchData_AnalysisMode";
            this._batchData_AnalysisMode_Radio.LabelWidth = 0;
            resources.ApplyResources(this._batchData_AnalysisMode_Radio, "_batchData_AnalysisMode_Radio");
            this._batchData_AnalysisMode_Radio.Name = "_batchData_AnalysisMode_Radio";
            this._batchData_AnalysisMode_Radio.ReadOnly = false;
            // 
            // _batchData_GCReady
            // 
            this._batchData_GCReady.BindDisplayName = true;
            this._batchData_GCReady.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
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
            this._batchData_GCReadyExtendTime.OverrideDisplayString = HS10AuditTrailFormat.Moved;
            this._batchData_GCReadyExtendTime.ReadOnly = false;
            this._batchData_GCReadyExtendTime.TextBoxWidth = 60;
            this._batchData_GCReadyExtendTime.UseOverrideDisplayString = false;
            this._batchData_GCReadyExtendTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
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
            this._batchData_SystemReady.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._batchData_SystemReady.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this._batchData_SystemReady.DisplayString = "customExpandableGroupBox1";
            resources.ApplyResources(this._batchData_SystemReady, "_batchData_SystemReady");
            this._batchData_SystemReady.Expanded = false;
            this._batchData_SystemReady.ExpandedSize = new System.Drawing.Size(472, 58);
            this._batchData_SystemReady.ID = "BatchData_SystemReady";
            this._batchData_SystemReady.Name = "_batchData_SystemReady";
            this._batchData_SystemReady.ReadOnly = false;
            this._batchData_SystemReady.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this._expandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._batchData_SystemReady_Radio);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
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
            this.tableLayoutPanel3.Controls.Add(this._ultraPanelOverlap, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.tableLayoutPanel1);
            this.ultraPanel3.ClientArea.Controls.Add(this.tableLayoutPanel2);
            // 
            // ultraPanel3
            // 
            resources.ApplyResources(this.ultraPanel3, "ultraPanel3");
            this.ultraPanel3.Name = "ultraPanel3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._agitationEquilibriumTime, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this._agitationTime, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this._transferLineTemp, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._sampleLineTemp, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._ovenTemp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._agitationLevel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._vialGasPressure, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _agitationEquilibriumTime
            // 
            this._agitationEquilibriumTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._agitationEquilibriumTime.DisplayString = "lbKey";
            this._agitationEquilibriumTime.ID = "AgitationEquilibriumTime";
            this._agitationEquilibriumTime.LabelWidth = 140;
            resources.ApplyResources(this._agitationEquilibriumTime, "_agitationEquilibriumTime");
            this._agitationEquilibriumTime.Name = "_agitationEquilibriumTime";
            this._agitationEquilibriumTime.ReadOnly = false;
            this._agitationEquilibriumTime.TextBoxWidth = 80;
            this._agitationEquilibriumTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
            // 
            // _agitationTime
            // 
            this._agitationTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._agitationTime.DisplayString = "lbKey";
            this._agitationTime.ID = "AgitationTime";
            this._agitationTime.LabelWidth = 140;
            resources.ApplyResources(this._agitationTime, "_agitationTime");
            this._agitationTime.Name = "_agitationTime";
            this._agitationTime.ReadOnly = false;
            this._agitationTime.TextBoxWidth = 80;
            this._agitationTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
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
            this._transferLineTemp.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
            // 
            // _sampleLineTemp
            // 
            this._sampleLineTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._sampleLineTemp.DisplayString = "lbKey";
            this._sampleLineTemp.ID = "SampleLineTemp";
            this._sampleLineTemp.LabelWidth = 140;
            resources.ApplyResources(this._sampleLineTemp, "_sampleLineTemp");
            this._sampleLineTemp.Name = "_sampleLineTemp";
            this._sampleLineTemp.ReadOnly = false;
            this._sampleLineTemp.TextBoxWidth = 80;
            this._sampleLineTemp.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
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
            this._ovenTemp.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
            // 
            // _agitationLevel
            // 
            this._agitationLevel.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._agitationLevel.ComboBoxWidth = 100;
            this._agitationLevel.DisplayString = "lbKey";
            this._agitationLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._agitationLevel.ID = "AgitationLevel";
            this._agitationLevel.LabelWidth = 140;
            resources.ApplyResources(this._agitationLevel, "_agitationLevel");
            this._agitationLevel.Name = "_agitationLevel";
            this._agitationLevel.ReadOnly = false;
            // 
            // _vialGasPressure
            // 
            this._vialGasPressure.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._vialGasPressure.DisplayString = "lbKey";
            this._vialGasPressure.ID = "VialGasPressure";
            this._vialGasPressure.LabelWidth = 140;
            resources.ApplyResources(this._vialGasPressure, "_vialGasPressure");
            this._vialGasPressure.Name = "_vialGasPressure";
            this._vialGasPressure.ReadOnly = false;
            this._vialGasPressure.TextBoxWidth = 80;
            this._vialGasPressure.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this._GCCycleTime, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this._injectTime, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this._loadEquilibriumTime, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this._loadTime, 0, 3);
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
            this._GCCycleTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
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
            this._injectTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
            // 
            // _loadEquilibriumTime
            // 
            this._loadEquilibriumTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._loadEquilibriumTime.DisplayString = "lbKey";
            this._loadEquilibriumTime.ID = "LoadEquilibriumTime";
            this._loadEquilibriumTime.LabelWidth = 140;
            resources.ApplyResources(this._loadEquilibriumTime, "_loadEquilibriumTime");
            this._loadEquilibriumTime.Name = "_loadEquilibriumTime";
            this._loadEquilibriumTime.ReadOnly = false;
            this._loadEquilibriumTime.TextBoxWidth = 80;
            this._loadEquilibriumTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
            // 
            // _loadTime
            // 
            this._loadTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._loadTime.DisplayString = "lbKey";
            this._loadTime.ID = "LoadTime";
            this._loadTime.LabelWidth = 140;
            resources.ApplyResources(this._loadTime, "_loadTime");
            this._loadTime.Name = "_loadTime";
            this._loadTime.ReadOnly = false;
            this._loadTime.TextBoxWidth = 80;
            this._loadTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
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
            this._pressurizeEquilibriumTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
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
            this._pressurizationTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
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
            this._thermostaticTime.UIValueChanged += new Calvetix.GCDriver.GCUIControl.OnUIValueChangedEventHandler(this._setError);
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
            appearance5.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance5.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(appearance5, "appearance5");
            this._labelOverlapMessage.Appearance = appearance5;
            resources.ApplyResources(this._labelOverlapMessage, "_labelOverlapMessage");
            this._labelOverlapMessage.Name = "_labelOverlapMessage";
            // 
            // _labelOverlap
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._labelOverlap.Appearance = appearance6;
            resources.ApplyResources(this._labelOverlap, "_labelOverlap");
            this._labelOverlap.Name = "_labelOverlap";
            // 
            // _ultraPanelFooter
            // 
            resources.ApplyResources(this._ultraPanelFooter, "_ultraPanelFooter");
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraPanelFooter.Appearance = appearance7;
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
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.White;
            resources.ApplyResources(appearance8, "appearance8");
            this._labelBack.Appearance = appearance8;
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
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            appearance9.ForeColor = System.Drawing.Color.White;
            appearance9.ForeColorDisabled = System.Drawing.Color.White;
            resources.ApplyResources(appearance9, "appearance9");
            this._labelError.Appearance = appearance9;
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
            // HS10MethodUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this._ultraPanelFooter);
            this.Controls.Add(this._ultraPanelHeader);
            resources.ApplyResources(this, "$this");
            this.Name = "HS10MethodUIContents";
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
            ((System.ComponentModel.ISupportInitialize)(this._batchData_analysisMode)).EndInit();
            this._batchData_analysisMode.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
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
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private GCUIControl.DoubleUI _ovenTemp;
        private GCUIControl.DoubleUI _vialGasPressure;
        private GCUIControl.DoubleUI _transferLineTemp;
        private GCUIControl.DoubleUI _sampleLineTemp;
        private GCUIControl.EnumDropDownUI _agitationLevel;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _actionSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private GCUIControl.DoubleUI _GCCycleTime;
        private GCUIControl.DoubleUI _injectTime;
        private GCUIControl.DoubleUI _loadEquilibriumTime;
        private GCUIControl.DoubleUI _loadTime;
        private GCUIControl.DoubleUI _pressurizeEquilibriumTime;
        private GCUIControl.DoubleUI _pressurizationTime;
        private GCUIControl.DoubleUI _thermostaticTime;
        private GCUIControl.CustomExpandableGroupBox _batchData_SystemReady;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private GCUIControl.BoolRadioUI _batchData_SystemReady_Radio;
        private GCUIControl.CustomExpandableGroupBox _batchData_GCReady;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private GCUIControl.IntUI _batchData_GCReadyExtendTime;
        private GCUIControl.BoolRadioUI _batchData_GCReady_Radio;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureDeviceIcon;
        private Infragistics.Win.Misc.UltraLabel _labelSubHeader;
        private Infragistics.Win.Misc.UltraLabel _labelHeader;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelFooter;
        private Infragistics.Win.Misc.UltraLabel _labelBack;
        private Infragistics.Win.Misc.UltraLabel _labelError;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureErrorIcon;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelOverlap;
        private Infragistics.Win.Misc.UltraLabel _labelOverlapMessage;
        private Infragistics.Win.Misc.UltraLabel _labelOverlap;
        private GCUIControl.DoubleUI _agitationEquilibriumTime;
        private GCUIControl.DoubleUI _agitationTime;
        private GCUIControl.CustomExpandableGroupBox _batchData_NoVialAction;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
        private GCUIControl.EnumRadioUI _batchData_NoVialAction_Radio;
        private GCUIControl.CustomExpandableGroupBox _batchData_analysisMode;
        private GCUIControl.EnumRadioUI _batchData_AnalysisMode_Radio;
    }
}
