using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CBM20A.Pump.Properties;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    partial class SimpleMethodUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SimpleMethodUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelMax;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMin;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnit;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlowUnit;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelLCStopTimeUnit;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelLCStopTime;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlow;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            _ultraLabelMax = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMin = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPressureUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelLCStopTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelLCStopTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPressureUnitMax = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPressureUnitMin = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGraph = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelGeneralparameter = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericEditorFlow = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericMinPressure = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericLCStopTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericMaxPressure = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraExpandableGraph = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxGraph = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gradientGraphUI = new GradientGraphUI();
            this._ultraPanelGradient = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckGradient = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelGradientSetting = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new ErrorProvider(this.components);
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this._ultraPanelGraph.ClientArea.SuspendLayout();
            this._ultraPanelGraph.SuspendLayout();
            this._ultraPanelGeneralparameter.ClientArea.SuspendLayout();
            this._ultraPanelGeneralparameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).BeginInit();
            this._ultraExpandableGraph.SuspendLayout();
            this._ultraExpandableGroupBoxGraph.SuspendLayout();
            this._ultraPanelGradient.ClientArea.SuspendLayout();
            this._ultraPanelGradient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckGradient)).BeginInit();
            this._ultraPanelGradientSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.icon_pump;
            resources.ApplyResources(this._ultraPictureDeviceIcon, "_ultraPictureDeviceIcon");
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelGradient);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelGraph);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPictureErrorIcon
            // 
            resources.ApplyResources(this._ultraPictureErrorIcon, "_ultraPictureErrorIcon");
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
            // _ultraLabelMax
            // 
            resources.ApplyResources(_ultraLabelMax, "_ultraLabelMax");
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelMax.Appearance = appearance10;
            _ultraLabelMax.Name = "_ultraLabelMax";
            // 
            // _ultraLabelMin
            // 
            resources.ApplyResources(_ultraLabelMin, "_ultraLabelMin");
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelMin.Appearance = appearance12;
            _ultraLabelMin.Name = "_ultraLabelMin";
            // 
            // _ultraLabelPressureUnit
            // 
            resources.ApplyResources(_ultraLabelPressureUnit, "_ultraLabelPressureUnit");
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance15, "appearance15");
            _ultraLabelPressureUnit.Appearance = appearance15;
            _ultraLabelPressureUnit.Name = "_ultraLabelPressureUnit";
            // 
            // _ultraLabelFlowUnit
            // 
            resources.ApplyResources(_ultraLabelFlowUnit, "_ultraLabelFlowUnit");
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            _ultraLabelFlowUnit.Appearance = appearance13;
            _ultraLabelFlowUnit.Name = "_ultraLabelFlowUnit";
            // 
            // _ultraLabelLCStopTimeUnit
            // 
            resources.ApplyResources(_ultraLabelLCStopTimeUnit, "_ultraLabelLCStopTimeUnit");
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelLCStopTimeUnit.Appearance = appearance11;
            _ultraLabelLCStopTimeUnit.Name = "_ultraLabelLCStopTimeUnit";
            // 
            // _ultraLabelLCStopTime
            // 
            resources.ApplyResources(_ultraLabelLCStopTime, "_ultraLabelLCStopTime");
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelLCStopTime.Appearance = appearance7;
            _ultraLabelLCStopTime.Name = "_ultraLabelLCStopTime";
            // 
            // _ultraLabelFlow
            // 
            resources.ApplyResources(_ultraLabelFlow, "_ultraLabelFlow");
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelFlow.Appearance = appearance5;
            _ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // _ultraLabelPressureUnitMax
            // 
            resources.ApplyResources(this._ultraLabelPressureUnitMax, "_ultraLabelPressureUnitMax");
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelPressureUnitMax.Appearance = appearance4;
            this._ultraLabelPressureUnitMax.Name = "_ultraLabelPressureUnitMax";
            // 
            // _ultraLabelPressureUnitMin
            // 
            resources.ApplyResources(this._ultraLabelPressureUnitMin, "_ultraLabelPressureUnitMin");
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelPressureUnitMin.Appearance = appearance6;
            this._ultraLabelPressureUnitMin.Name = "_ultraLabelPressureUnitMin";
            // 
            // _ultraPanelGraph
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelGraph.Appearance = appearance1;
            this._ultraPanelGraph.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanelGraph.ClientArea
            // 
            this._ultraPanelGraph.ClientArea.Controls.Add(this._ultraPanelGeneralparameter);
            this._ultraPanelGraph.ClientArea.Controls.Add(this._ultraExpandableGraph);
            this._ultraPanelGraph.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelGraph, "_ultraPanelGraph");
            this._ultraPanelGraph.Name = "_ultraPanelGraph";
            // 
            // _ultraPanelGeneralparameter
            // 
            // 
            // _ultraPanelGeneralparameter.ClientArea
            // 
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericEditorFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraLabelPressureUnitMax);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraLabelPressureUnitMin);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelLCStopTime);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericMinPressure);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericLCStopTime);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelMax);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelLCStopTimeUnit);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelMin);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelFlowUnit);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericMaxPressure);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelPressureUnit);
            resources.ApplyResources(this._ultraPanelGeneralparameter, "_ultraPanelGeneralparameter");
            this._ultraPanelGeneralparameter.Name = "_ultraPanelGeneralparameter";
            // 
            // _ultraNumericEditorFlow
            // 
            resources.ApplyResources(this._ultraNumericEditorFlow, "_ultraNumericEditorFlow");
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericEditorFlow.Appearance = appearance3;
            this._ultraNumericEditorFlow.IsRoundDigit = false;
            this._ultraNumericEditorFlow.MaskInput = "nn.nnnn";
            this._ultraNumericEditorFlow.MaxValue = null;
            this._ultraNumericEditorFlow.MinValue = null;
            this._ultraNumericEditorFlow.Name = "_ultraNumericEditorFlow";
            this._ultraNumericEditorFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEditorFlow.PromptChar = ' ';
            this._ultraNumericEditorFlow.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEditorFlow.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericEditorFlow.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericMinPressure
            // 
            resources.ApplyResources(this._ultraNumericMinPressure, "_ultraNumericMinPressure");
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericMinPressure.Appearance = appearance8;
            this._ultraNumericMinPressure.IsRoundDigit = false;
            this._ultraNumericMinPressure.MaxValue = null;
            this._ultraNumericMinPressure.MinValue = null;
            this._ultraNumericMinPressure.Name = "_ultraNumericMinPressure";
            this._ultraNumericMinPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMinPressure.PromptChar = ' ';
            this._ultraNumericMinPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMinPressure.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericMinPressure.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericLCStopTime
            // 
            resources.ApplyResources(this._ultraNumericLCStopTime, "_ultraNumericLCStopTime");
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericLCStopTime.Appearance = appearance9;
            this._ultraNumericLCStopTime.IsRoundDigit = false;
            this._ultraNumericLCStopTime.MaskInput = "nnnn.nn";
            this._ultraNumericLCStopTime.MaxValue = null;
            this._ultraNumericLCStopTime.MinValue = null;
            this._ultraNumericLCStopTime.Name = "_ultraNumericLCStopTime";
            this._ultraNumericLCStopTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericLCStopTime.PromptChar = ' ';
            this._ultraNumericLCStopTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLCStopTime.ValueChanged += new System.EventHandler(this._ultraNumericLCStopTime_ValueChanged);
            this._ultraNumericLCStopTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericMaxPressure
            // 
            resources.ApplyResources(this._ultraNumericMaxPressure, "_ultraNumericMaxPressure");
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraNumericMaxPressure.Appearance = appearance14;
            this._ultraNumericMaxPressure.IsRoundDigit = false;
            this._ultraNumericMaxPressure.MaxValue = null;
            this._ultraNumericMaxPressure.MinValue = null;
            this._ultraNumericMaxPressure.Name = "_ultraNumericMaxPressure";
            this._ultraNumericMaxPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMaxPressure.PromptChar = ' ';
            this._ultraNumericMaxPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMaxPressure.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericMaxPressure.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraExpandableGraph
            // 
            this._ultraExpandableGraph.Controls.Add(this._ultraExpandableGroupBoxGraph);
            this._ultraExpandableGraph.ExpandedSize = new System.Drawing.Size(373, 208);
            this._ultraExpandableGraph.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this._ultraExpandableGraph.ExpansionIndicatorCollapsed = global::Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.icon_expand_down;
            this._ultraExpandableGraph.ExpansionIndicatorExpanded = global::Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.icon_expand_up;
            this._ultraExpandableGraph.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            resources.ApplyResources(this._ultraExpandableGraph, "_ultraExpandableGraph");
            this._ultraExpandableGraph.Name = "_ultraExpandableGraph";
            this._ultraExpandableGraph.ShowFocus = false;
            this._ultraExpandableGraph.TabStop = false;
            this._ultraExpandableGraph.ExpandedStateChanged += new System.EventHandler(this.ExpandableGraph_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxGraph
            // 
            this._ultraExpandableGroupBoxGraph.Controls.Add(this._gradientGraphUI);
            resources.ApplyResources(this._ultraExpandableGroupBoxGraph, "_ultraExpandableGroupBoxGraph");
            this._ultraExpandableGroupBoxGraph.Name = "_ultraExpandableGroupBoxGraph";
            // 
            // _gradientGraphUI
            // 
            this._gradientGraphUI.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._gradientGraphUI, "_gradientGraphUI");
            this._gradientGraphUI.Name = "_gradientGraphUI";
            this._gradientGraphUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraPanelGradient
            // 
            this._ultraPanelGradient.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanelGradient.ClientArea
            // 
            this._ultraPanelGradient.ClientArea.Controls.Add(this._ultraCheckGradient);
            this._ultraPanelGradient.ClientArea.Controls.Add(this._ultraPanelGradientSetting);
            this._ultraPanelGradient.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelGradient, "_ultraPanelGradient");
            this._ultraPanelGradient.Name = "_ultraPanelGradient";
            // 
            // _ultraCheckGradient
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckGradient.Appearance = appearance2;
            resources.ApplyResources(this._ultraCheckGradient, "_ultraCheckGradient");
            this._ultraCheckGradient.Name = "_ultraCheckGradient";
            this._ultraCheckGradient.CheckedChanged += new System.EventHandler(this._ultraCheckGradient_CheckedChanged);
            // 
            // _ultraPanelGradientSetting
            // 
            resources.ApplyResources(this._ultraPanelGradientSetting, "_ultraPanelGradientSetting");
            this._ultraPanelGradientSetting.Name = "_ultraPanelGradientSetting";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SimpleMethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.icon_pump;
            this.HeaderSubText = "Ternary Gradient";
            this.HeaderText = "A:LC3-0AD  B:LC-30AD  C:LC-30AD";
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this._ultraPanelGraph.ClientArea.ResumeLayout(false);
            this._ultraPanelGraph.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.PerformLayout();
            this._ultraPanelGeneralparameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).EndInit();
            this._ultraExpandableGraph.ResumeLayout(false);
            this._ultraExpandableGroupBoxGraph.ResumeLayout(false);
            this._ultraPanelGradient.ClientArea.ResumeLayout(false);
            this._ultraPanelGradient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckGradient)).EndInit();
            this._ultraPanelGradientSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 単位系表示ラベル
        /// </summary>
        private UltraLabel _ultraLabelPressureUnitMax;

        /// <summary>
        /// 単位系表示ラベル
        /// </summary>
        private UltraLabel _ultraLabelPressureUnitMin;

        /// <summary>
        /// UltraExpandableGroupBoxフロー数値エディタ
        /// </summary>
        private CalvetixNumericEditor _ultraNumericEditorFlow;

        /// <summary>
        /// UltraExpandableGroupBox停止時間数値エディタ
        /// </summary>
        private CalvetixNumericEditor _ultraNumericLCStopTime;

        /// <summary>
        /// UltraExpandableGroupBox最大圧力数値エディタ
        /// </summary>
        private CalvetixNumericEditor _ultraNumericMaxPressure;

        /// <summary>
        /// UltraExpandableGroupBox最小圧力数値エディタ
        /// </summary>
        private CalvetixNumericEditor _ultraNumericMinPressure;

        /// <summary>
        /// UltraPanelグラフ
        /// </summary>
        private UltraPanel _ultraPanelGraph;

        /// <summary>
        /// UltraPanelグラデーションパネル
        /// </summary>
        private UltraPanel _ultraPanelGradient;

        /// <summary>
        /// UltraPanelグラデーション設定パネル
        /// </summary>
        private UltraPanel _ultraPanelGradientSetting;

        /// <summary>
        /// エラープロパイダ
        /// </summary>
        private ErrorProvider _errorProvider;

        /// <summary>
        /// UltraExpandableGroupBoxグラフ
        /// </summary>
        private UltraExpandableGroupBox _ultraExpandableGraph;

        /// <summary>
        /// UltraExpandableGroupBoxグラフバネル
        /// </summary>
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxGraph;

        /// <summary>
        /// グラフ
        /// </summary>
        private GradientGraphUI _gradientGraphUI;

        /// <summary>
        /// グラデーションチェック
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckGradient;

        /// <summary>
        /// UltraPanel一般パラメータ
        /// </summary>
        private UltraPanel _ultraPanelGeneralparameter; 
    }
}
