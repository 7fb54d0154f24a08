namespace Calvetix.GCDriver.GC2030UI.Method
{
    using Infragistics.Win.Misc;
    using Calvetix.GCGenericUI;
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCDriver.GC2030UI.Method.UIControl;
    using Calvetix.GCDriver.GC2030Method;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCGenericData;
    using Calvetix.TalleDex.GC2Def;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class DetectorUIContents
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        // メイクアップフローUI

        private UltraExpandableGroupBox _expandMakeUpPrg;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;

        private UltraPanel _pnlDetItem;

        private UltraPanel _pnlDataAcquisition;
        private UltraPanel _pnlDataAcquisitionItem;
        private GroupLabelUI _grpLabelDataAcquisition;

        private UltraPanel _pnlCommonDataAcquisition;

        private UltraPanel _pnlStopTime;
        private DoubleUI _dblStoptime;

        private UltraPanel _pnlDelayTime;
        private DoubleUI _dblDelayTime;

        private UltraPanel _pnlSubtractDet;
        private EnumDropDownUI _eDropSubstractDet;

        // Detector method
        private UltraPanel _pnlTemp;
        private UltraPanel _pnlTempPre;
        private DoubleUI _dblPreTemp;
        private UltraPanel _pnlCurrent;
        private DoubleUI _dblCurrent;
        private UltraPanel _pnlPolarity;
        private EnumRadioUI _eRadioPolarity;
        private UltraPanel _pnlFTDCurrent;
        private DoubleUI _dblFTDCurrent;
        private EnumRadio_NonLabelUI _eRadioFTDCurrent;
        private IntUI _intVoltage;
        private DoubleUI _dblTemp;


        private UltraPanel _pnlMakeUpGas;
        private UltraPanel _pnlMkupFlow;
        private UltraPanel _pnlRefGas;
        private UltraPanel _pnlDetFlowConstMode;
        private CustomBoolCheckBoxUI _bCheckDetFlowConstMode;
        private UltraPanel _pnlRefGasFlow;
        private UltraPanel _pnlH2Flow;
        private DoubleUI _dblH2Flow;
        private UltraPanel _pnlAirFlow;
        private UltraPanel _pnlDischargeGas;
        private ReadOnlyLabelUI _stringLabelRefGas;
        private UltraPanel _pnlDischargeGasFlow;
        private DoubleUI _dblDischargeGasFlow;
        private ReadOnlyLabelUI _stringLabelMkupGas;
        private DoubleUI _dblMkupFlow;
        private DoubleUI _dblRefGasFlow;
        private DoubleUI _dblAirFlow;
        private ReadOnlyLabelUI _stringLabelDischargeGas;

        private UltraExpandableGroupBox _expandRefGasPrg;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;

        private UltraExpandableGroupBox _expandH2FlowPrg;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;

        private UltraExpandableGroupBox _expandAirFlowPrg;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;

        private UltraExpandableGroupBox _expandDischargeGasPrg;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;

        private UltraExpandableGroupBox _expandECDGasPrg;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;

        private UltraPanel _pnlECDGas;
        private ReadOnlyLabelUI _stringLabelECDGas;
        private UltraPanel _pnlECDGasFlow;
        private DoubleUI _dblECDGasFlow;
        private ProgramGridCommonUI _gridMkUpFlowPrg;
        private ProgramGridCommonUI _gridRefGasFlowPrg;
        private ProgramGridCommonUI _gridH2FlowPrg;
        private ProgramGridCommonUI _gridAirFlowPrg;
        private ProgramGridCommonUI _gridDischargeGasPrg;
        private ProgramGridCommonUI _gridEcdGasPrg;
        private SamplingRateUI _samplingRateUI;
        private UltraPanel _pnlFPDFilter;
        private ReadOnlyLabelUI _stringLabelFPDFilter;

        private ELineNo _lineNo;
        private DetNo _port;

        private Dictionary<Infragistics.Win.Misc.UltraExpandableGroupBox, ProgramGridCommonUI> _expandPrgDic = new Dictionary<UltraExpandableGroupBox, ProgramGridCommonUI>();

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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetectorUIContents));

            this._pnlDetItem = new Infragistics.Win.Misc.UltraPanel();
            this._pnlDischargeGasFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblDischargeGasFlow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlDischargeGas = new Infragistics.Win.Misc.UltraPanel();
            this._stringLabelDischargeGas = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ReadOnlyLabelUI();
            this._pnlAirFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblAirFlow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlH2Flow = new Infragistics.Win.Misc.UltraPanel();
            this._dblH2Flow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlRefGasFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblRefGasFlow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlRefGas = new Infragistics.Win.Misc.UltraPanel();
            this._stringLabelRefGas = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ReadOnlyLabelUI();
            this._pnlDetFlowConstMode = new Infragistics.Win.Misc.UltraPanel();
            this._bCheckDetFlowConstMode = new Calvetix.GCDriver.GC2030UI.Method.CustomBoolCheckBoxUI();
            this._pnlECDGasFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblECDGasFlow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlECDGas = new Infragistics.Win.Misc.UltraPanel();
            this._stringLabelECDGas = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ReadOnlyLabelUI();
            this._pnlMkupFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblMkupFlow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlMakeUpGas = new Infragistics.Win.Misc.UltraPanel();
            this._stringLabelMkupGas = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ReadOnlyLabelUI();
            this._pnlFPDFilter = new Infragistics.Win.Misc.UltraPanel();
            this._stringLabelFPDFilter = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ReadOnlyLabelUI();
            this._pnlFTDCurrent = new Infragistics.Win.Misc.UltraPanel();
            this._intVoltage = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._dblFTDCurrent = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._eRadioFTDCurrent = new Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI();
            this._pnlPolarity = new Infragistics.Win.Misc.UltraPanel();
            this._eRadioPolarity = new Calvetix.GCDriver.GCUIControl.EnumRadioUI();
            this._pnlCurrent = new Infragistics.Win.Misc.UltraPanel();
            this._dblCurrent = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTempPre = new Infragistics.Win.Misc.UltraPanel();
            this._dblPreTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlTemp = new Infragistics.Win.Misc.UltraPanel();
            this._dblTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlDataAcquisition = new Infragistics.Win.Misc.UltraPanel();
            this._pnlDataAcquisitionItem = new Infragistics.Win.Misc.UltraPanel();
            this._pnlSubtractDet = new Infragistics.Win.Misc.UltraPanel();
            this._eDropSubstractDet = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlDelayTime = new Infragistics.Win.Misc.UltraPanel();
            this._dblDelayTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlStopTime = new Infragistics.Win.Misc.UltraPanel();
            this._dblStoptime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlCommonDataAcquisition = new Infragistics.Win.Misc.UltraPanel();
            this._samplingRateUI = new Calvetix.GCDriver.GC2030UI.Method.UIControl.SamplingRateUI();
            this._grpLabelDataAcquisition = new Calvetix.GCDriver.GCUIControl.GroupLabelUI();
            this._expandMakeUpPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridMkUpFlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandRefGasPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridRefGasFlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandH2FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridH2FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAirFlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAirFlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandDischargeGasPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridDischargeGasPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandECDGasPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridEcdGasPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.ClientArea.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this._pnlDetItem.ClientArea.SuspendLayout();
            this._pnlDetItem.SuspendLayout();
            this._pnlDischargeGasFlow.ClientArea.SuspendLayout();
            this._pnlDischargeGasFlow.SuspendLayout();
            this._pnlDischargeGas.ClientArea.SuspendLayout();
            this._pnlDischargeGas.SuspendLayout();
            this._pnlAirFlow.ClientArea.SuspendLayout();
            this._pnlAirFlow.SuspendLayout();
            this._pnlH2Flow.ClientArea.SuspendLayout();
            this._pnlH2Flow.SuspendLayout();
            this._pnlRefGasFlow.ClientArea.SuspendLayout();
            this._pnlRefGasFlow.SuspendLayout();
            this._pnlRefGas.ClientArea.SuspendLayout();
            this._pnlRefGas.SuspendLayout();
            this._pnlDetFlowConstMode.ClientArea.SuspendLayout();
            this._pnlDetFlowConstMode.SuspendLayout();
            this._pnlECDGasFlow.ClientArea.SuspendLayout();
            this._pnlECDGasFlow.SuspendLayout();
            this._pnlECDGas.ClientArea.SuspendLayout();
            this._pnlECDGas.SuspendLayout();
            this._pnlMkupFlow.ClientArea.SuspendLayout();
            this._pnlMkupFlow.SuspendLayout();
            this._pnlMakeUpGas.ClientArea.SuspendLayout();
            this._pnlMakeUpGas.SuspendLayout();
            this._pnlFPDFilter.ClientArea.SuspendLayout();
            this._pnlFPDFilter.SuspendLayout();
            this._pnlFTDCurrent.ClientArea.SuspendLayout();
            this._pnlFTDCurrent.SuspendLayout();
            this._pnlPolarity.ClientArea.SuspendLayout();
            this._pnlPolarity.SuspendLayout();
            this._pnlCurrent.ClientArea.SuspendLayout();
            this._pnlCurrent.SuspendLayout();
            this._pnlTempPre.ClientArea.SuspendLayout();
            this._pnlTempPre.SuspendLayout();
            this._pnlTemp.ClientArea.SuspendLayout();
            this._pnlTemp.SuspendLayout();
            this._pnlDataAcquisition.ClientArea.SuspendLayout();
            this._pnlDataAcquisition.SuspendLayout();
            this._pnlDataAcquisitionItem.ClientArea.SuspendLayout();
            this._pnlDataAcquisitionItem.SuspendLayout();
            this._pnlSubtractDet.ClientArea.SuspendLayout();
            this._pnlSubtractDet.SuspendLayout();
            this._pnlDelayTime.ClientArea.SuspendLayout();
            this._pnlDelayTime.SuspendLayout();
            this._pnlStopTime.ClientArea.SuspendLayout();
            this._pnlStopTime.SuspendLayout();
            this._pnlCommonDataAcquisition.ClientArea.SuspendLayout();
            this._pnlCommonDataAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandMakeUpPrg)).BeginInit();
            this._expandMakeUpPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandRefGasPrg)).BeginInit();
            this._expandRefGasPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandH2FlowPrg)).BeginInit();
            this._expandH2FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAirFlowPrg)).BeginInit();
            this._expandAirFlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandDischargeGasPrg)).BeginInit();
            this._expandDischargeGasPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandECDGasPrg)).BeginInit();
            this._expandECDGasPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAdvance.ClientArea
            // 
            this._pnlAdvance.ClientArea.Controls.Add(this._expandECDGasPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandDischargeGasPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAirFlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandH2FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandRefGasPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandMakeUpPrg);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            // 
            // _pnlNormal.ClientArea
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._pnlDetItem);
            // 
            // _pnlDetItem
            // 
            this._pnlDetItem.AutoScroll = true;
            // 
            // _pnlDetItem.ClientArea
            // 
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlDischargeGasFlow);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlDischargeGas);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlAirFlow);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlH2Flow);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlRefGasFlow);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlRefGas);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlDetFlowConstMode);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlECDGasFlow);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlECDGas);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlMkupFlow);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlMakeUpGas);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlFPDFilter);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlFTDCurrent);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlPolarity);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlCurrent);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlTempPre);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlTemp);
            this._pnlDetItem.ClientArea.Controls.Add(this._pnlDataAcquisition);
            resources.ApplyResources(this._pnlDetItem, "_pnlDetItem");
            this._pnlDetItem.Name = "_pnlDetItem";
            // 
            // _pnlDischargeGasFlow.ClientArea
            // 
            this._pnlDischargeGasFlow.ClientArea.Controls.Add(this._dblDischargeGasFlow);
            resources.ApplyResources(this._pnlDischargeGasFlow, "_pnlDischargeGasFlow");
            this._pnlDischargeGasFlow.Name = "_pnlDischargeGasFlow";
            // 
            // _dblDischargeGasFlow
            // 
            this._dblDischargeGasFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblDischargeGasFlow.DisplayString = "Discharge gas flow:";
            this._dblDischargeGasFlow.ID = null;
            this._dblDischargeGasFlow.LabelWidth = 140;
            resources.ApplyResources(this._dblDischargeGasFlow, "_dblDischargeGasFlow");
            this._dblDischargeGasFlow.Name = "_dblDischargeGasFlow";
            this._dblDischargeGasFlow.ReadOnly = false;
            this._dblDischargeGasFlow.TextBoxWidth = 80;
            // 
            // _pnlDischargeGas.ClientArea
            // 
            this._pnlDischargeGas.ClientArea.Controls.Add(this._stringLabelDischargeGas);
            resources.ApplyResources(this._pnlDischargeGas, "_pnlDischargeGas");
            this._pnlDischargeGas.Name = "_pnlDischargeGas";
            // 
            // _stringLabelDischargeGas
            // 
            this._stringLabelDischargeGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._stringLabelDischargeGas.DisplayString = "Discharge gas :";
            this._stringLabelDischargeGas.ID = null;
            this._stringLabelDischargeGas.LabelWidth = 140;
            resources.ApplyResources(this._stringLabelDischargeGas, "_stringLabelDischargeGas");
            this._stringLabelDischargeGas.Name = "_stringLabelDischargeGas";
            this._stringLabelDischargeGas.ReadOnly = true;
            this._stringLabelDischargeGas.TextBoxWidth = 80;
            // 
            // _pnlAirFlow.ClientArea
            // 
            this._pnlAirFlow.ClientArea.Controls.Add(this._dblAirFlow);
            resources.ApplyResources(this._pnlAirFlow, "_pnlAirFlow");
            this._pnlAirFlow.Name = "_pnlAirFlow";
            // 
            // _dblAirFlow
            // 
            this._dblAirFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblAirFlow.DisplayString = "Air flow:";
            this._dblAirFlow.ID = null;
            this._dblAirFlow.LabelWidth = 140;
            resources.ApplyResources(this._dblAirFlow, "_dblAirFlow");
            this._dblAirFlow.Name = "_dblAirFlow";
            this._dblAirFlow.ReadOnly = false;
            this._dblAirFlow.TextBoxWidth = 80;
            // 
            // _pnlH2Flow.ClientArea
            // 
            this._pnlH2Flow.ClientArea.Controls.Add(this._dblH2Flow);
            resources.ApplyResources(this._pnlH2Flow, "_pnlH2Flow");
            this._pnlH2Flow.Name = "_pnlH2Flow";
            // 
            // _dblH2Flow
            // 
            this._dblH2Flow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblH2Flow.DisplayString = "H2 flow :";
            this._dblH2Flow.ID = null;
            this._dblH2Flow.LabelWidth = 140;
            resources.ApplyResources(this._dblH2Flow, "_dblH2Flow");
            this._dblH2Flow.Name = "_dblH2Flow";
            this._dblH2Flow.ReadOnly = false;
            this._dblH2Flow.TextBoxWidth = 80;
            // 
            // _pnlRefGasFlow.ClientArea
            // 
            this._pnlRefGasFlow.ClientArea.Controls.Add(this._dblRefGasFlow);
            resources.ApplyResources(this._pnlRefGasFlow, "_pnlRefGasFlow");
            this._pnlRefGasFlow.Name = "_pnlRefGasFlow";
            // 
            // _dblRefGasFlow
            // 
            this._dblRefGasFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblRefGasFlow.DisplayString = "Reference Gas Flow :";
            this._dblRefGasFlow.ID = null;
            this._dblRefGasFlow.LabelWidth = 140;
            resources.ApplyResources(this._dblRefGasFlow, "_dblRefGasFlow");
            this._dblRefGasFlow.Name = "_dblRefGasFlow";
            this._dblRefGasFlow.ReadOnly = false;
            this._dblRefGasFlow.TextBoxWidth = 80;
            // 
            // _pnlRefGas.ClientArea
            // 
            this._pnlRefGas.ClientArea.Controls.Add(this._stringLabelRefGas);
            resources.ApplyResources(this._pnlRefGas, "_pnlRefGas");
            this._pnlRefGas.Name = "_pnlRefGas";
            // 
            // _stringLabelRefGas
            // 
            this._stringLabelRefGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._stringLabelRefGas.DisplayString = "Reference Gas :";
            this._stringLabelRefGas.ID = null;
            this._stringLabelRefGas.LabelWidth = 140;
            resources.ApplyResources(this._stringLabelRefGas, "_stringLabelRefGas");
            this._stringLabelRefGas.Name = "_stringLabelRefGas";
            this._stringLabelRefGas.ReadOnly = true;
            this._stringLabelRefGas.TextBoxWidth = 80;
            // 
            // _pnlDetFlowConstMode.ClientArea
            // 
            this._pnlDetFlowConstMode.ClientArea.Controls.Add(this._bCheckDetFlowConstMode);
            resources.ApplyResources(this._pnlDetFlowConstMode, "_pnlDetFlowConstMode");
            this._pnlDetFlowConstMode.Name = "_pnlDetFlowConstMode";
            // 
            // _bCheckDetFlowConstMode
            // 
            this._bCheckDetFlowConstMode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bCheckDetFlowConstMode.DisplayString = "Detector Flow Const Mode";
            this._bCheckDetFlowConstMode.ID = null;
            resources.ApplyResources(this._bCheckDetFlowConstMode, "_bCheckDetFlowConstMode");
            this._bCheckDetFlowConstMode.Name = "_bCheckDetFlowConstMode";
            this._bCheckDetFlowConstMode.ReadOnly = false;
            // 
            // _pnlECDGasFlow.ClientArea
            // 
            this._pnlECDGasFlow.ClientArea.Controls.Add(this._dblECDGasFlow);
            resources.ApplyResources(this._pnlECDGasFlow, "_pnlECDGasFlow");
            this._pnlECDGasFlow.Name = "_pnlECDGasFlow";
            // 
            // _dblECDGasFlow
            // 
            this._dblECDGasFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblECDGasFlow.DisplayString = "ECD Gas Flow:";
            this._dblECDGasFlow.ID = null;
            this._dblECDGasFlow.LabelWidth = 140;
            resources.ApplyResources(this._dblECDGasFlow, "_dblECDGasFlow");
            this._dblECDGasFlow.Name = "_dblECDGasFlow";
            this._dblECDGasFlow.ReadOnly = false;
            this._dblECDGasFlow.TextBoxWidth = 80;
            // 
            // _pnlECDGas.ClientArea
            // 
            this._pnlECDGas.ClientArea.Controls.Add(this._stringLabelECDGas);
            resources.ApplyResources(this._pnlECDGas, "_pnlECDGas");
            this._pnlECDGas.Name = "_pnlECDGas";
            // 
            // _stringLabelECDGas
            // 
            this._stringLabelECDGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._stringLabelECDGas.DisplayString = "ECD Gas :";
            this._stringLabelECDGas.ID = null;
            this._stringLabelECDGas.LabelWidth = 140;
            resources.ApplyResources(this._stringLabelECDGas, "_stringLabelECDGas");
            this._stringLabelECDGas.Name = "_stringLabelECDGas";
            this._stringLabelECDGas.ReadOnly = true;
            this._stringLabelECDGas.TextBoxWidth = 80;
            // 
            // _pnlMkupFlow.ClientArea
            // 
            this._pnlMkupFlow.ClientArea.Controls.Add(this._dblMkupFlow);
            resources.ApplyResources(this._pnlMkupFlow, "_pnlMkupFlow");
            this._pnlMkupFlow.Name = "_pnlMkupFlow";
            // 
            // _dblMkupFlow
            // 
            this._dblMkupFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblMkupFlow.DisplayString = "Makeup Flow:";
            this._dblMkupFlow.ID = null;
            this._dblMkupFlow.LabelWidth = 140;
            resources.ApplyResources(this._dblMkupFlow, "_dblMkupFlow");
            this._dblMkupFlow.Name = "_dblMkupFlow";
            this._dblMkupFlow.ReadOnly = false;
            this._dblMkupFlow.TextBoxWidth = 80;
            // 
            // _pnlMakeUpGas.ClientArea
            // 
            this._pnlMakeUpGas.ClientArea.Controls.Add(this._stringLabelMkupGas);
            resources.ApplyResources(this._pnlMakeUpGas, "_pnlMakeUpGas");
            this._pnlMakeUpGas.Name = "_pnlMakeUpGas";
            // 
            // _stringLabelMkupGas
            // 
            this._stringLabelMkupGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._stringLabelMkupGas.DisplayString = "Meakeup gas:";
            this._stringLabelMkupGas.ID = null;
            this._stringLabelMkupGas.LabelWidth = 140;
            resources.ApplyResources(this._stringLabelMkupGas, "_stringLabelMkupGas");
            this._stringLabelMkupGas.Name = "_stringLabelMkupGas";
            this._stringLabelMkupGas.ReadOnly = true;
            this._stringLabelMkupGas.TextBoxWidth = 80;
            // 
            // _pnlFPDFilter.ClientArea
            // 
            this._pnlFPDFilter.ClientArea.Controls.Add(this._stringLabelFPDFilter);
            resources.ApplyResources(this._pnlFPDFilter, "_pnlFPDFilter");
            this._pnlFPDFilter.Name = "_pnlFPDFilter";
            // 
            // _stringLabelFPDFilter
            // 
            this._stringLabelFPDFilter.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._stringLabelFPDFilter.DisplayString = "Filter:";
            this._stringLabelFPDFilter.ID = null;
            this._stringLabelFPDFilter.LabelWidth = 140;
            resources.ApplyResources(this._stringLabelFPDFilter, "_stringLabelFPDFilter");
            this._stringLabelFPDFilter.Name = "_stringLabelFPDFilter";
            this._stringLabelFPDFilter.ReadOnly = true;
            this._stringLabelFPDFilter.TextBoxWidth = 80;
            // 
            // _pnlFTDCurrent.ClientArea
            // 
            this._pnlFTDCurrent.ClientArea.Controls.Add(this._intVoltage);
            this._pnlFTDCurrent.ClientArea.Controls.Add(this._dblFTDCurrent);
            this._pnlFTDCurrent.ClientArea.Controls.Add(this._eRadioFTDCurrent);
            resources.ApplyResources(this._pnlFTDCurrent, "_pnlFTDCurrent");
            this._pnlFTDCurrent.Name = "_pnlFTDCurrent";
            // 
            // _intVoltage
            // 
            this._intVoltage.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intVoltage.DisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._intVoltage.ID = null;
            this._intVoltage.LabelVisible = true;
            this._intVoltage.LabelWidth = 0;
            resources.ApplyResources(this._intVoltage, "_intVoltage");
            this._intVoltage.Name = "_intVoltage";
            this._intVoltage.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._intVoltage.ReadOnly = false;
            this._intVoltage.TextBoxWidth = 80;
            this._intVoltage.UseOverrideDisplayString = false;
            // 
            // _dblFTDCurrent
            // 
            this._dblFTDCurrent.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblFTDCurrent.DisplayString = "lbKey";
            this._dblFTDCurrent.ID = null;
            this._dblFTDCurrent.LabelWidth = 0;
            resources.ApplyResources(this._dblFTDCurrent, "_dblFTDCurrent");
            this._dblFTDCurrent.Name = "_dblFTDCurrent";
            this._dblFTDCurrent.ReadOnly = false;
            this._dblFTDCurrent.TextBoxWidth = 80;
            // 
            // _eRadioFTDCurrent
            // 
            this._eRadioFTDCurrent.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eRadioFTDCurrent.DisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._eRadioFTDCurrent.ID = null;
            resources.ApplyResources(this._eRadioFTDCurrent, "_eRadioFTDCurrent");
            this._eRadioFTDCurrent.Name = "_eRadioFTDCurrent";
            this._eRadioFTDCurrent.radioVerticalSpace = 12;
            this._eRadioFTDCurrent.ReadOnly = false;
            // 
            // _pnlPolarity.ClientArea
            // 
            this._pnlPolarity.ClientArea.Controls.Add(this._eRadioPolarity);
            resources.ApplyResources(this._pnlPolarity, "_pnlPolarity");
            this._pnlPolarity.Name = "_pnlPolarity";
            // 
            // _eRadioPolarity
            // 
            this._eRadioPolarity.DisplayString = "Polarity:";
            this._eRadioPolarity.ID = null;
            this._eRadioPolarity.LabelWidth = 140;
            resources.ApplyResources(this._eRadioPolarity, "_eRadioPolarity");
            this._eRadioPolarity.Name = "_eRadioPolarity";
            this._eRadioPolarity.ReadOnly = false;
            // 
            // _pnlCurrent.ClientArea
            // 
            this._pnlCurrent.ClientArea.Controls.Add(this._dblCurrent);
            resources.ApplyResources(this._pnlCurrent, "_pnlCurrent");
            this._pnlCurrent.Name = "_pnlCurrent";
            // 
            // _dblCurrent
            // 
            this._dblCurrent.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblCurrent.DisplayString = "Current:";
            this._dblCurrent.ID = null;
            this._dblCurrent.LabelWidth = 140;
            resources.ApplyResources(this._dblCurrent, "_dblCurrent");
            this._dblCurrent.Name = "_dblCurrent";
            this._dblCurrent.ReadOnly = false;
            this._dblCurrent.TextBoxWidth = 80;
            // 
            // _pnlTempPre.ClientArea
            // 
            this._pnlTempPre.ClientArea.Controls.Add(this._dblPreTemp);
            resources.ApplyResources(this._pnlTempPre, "_pnlTempPre");
            this._pnlTempPre.Name = "_pnlTempPre";
            // 
            // _dblPreTemp
            // 
            this._dblPreTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblPreTemp.DisplayString = "Temperature(pre):";
            this._dblPreTemp.ID = null;
            this._dblPreTemp.LabelWidth = 140;
            resources.ApplyResources(this._dblPreTemp, "_dblPreTemp");
            this._dblPreTemp.Name = "_dblPreTemp";
            this._dblPreTemp.ReadOnly = false;
            this._dblPreTemp.TextBoxWidth = 80;
            // 
            // _pnlTemp.ClientArea
            // 
            this._pnlTemp.ClientArea.Controls.Add(this._dblTemp);
            resources.ApplyResources(this._pnlTemp, "_pnlTemp");
            this._pnlTemp.Name = "_pnlTemp";
            // 
            // _dblTemp
            // 
            this._dblTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTemp.DisplayString = "Temperature:";
            this._dblTemp.ID = null;
            this._dblTemp.LabelWidth = 140;
            resources.ApplyResources(this._dblTemp, "_dblTemp");
            this._dblTemp.Name = "_dblTemp";
            this._dblTemp.ReadOnly = false;
            this._dblTemp.TextBoxWidth = 80;
            // 
            // _pnlDataAcquisition.ClientArea
            // 
            this._pnlDataAcquisition.ClientArea.Controls.Add(this._pnlDataAcquisitionItem);
            this._pnlDataAcquisition.ClientArea.Controls.Add(this._grpLabelDataAcquisition);
            resources.ApplyResources(this._pnlDataAcquisition, "_pnlDataAcquisition");
            this._pnlDataAcquisition.Name = "_pnlDataAcquisition";
            // 
            // _pnlDataAcquisitionItem.ClientArea
            // 
            this._pnlDataAcquisitionItem.ClientArea.Controls.Add(this._pnlSubtractDet);
            this._pnlDataAcquisitionItem.ClientArea.Controls.Add(this._pnlDelayTime);
            this._pnlDataAcquisitionItem.ClientArea.Controls.Add(this._pnlStopTime);
            this._pnlDataAcquisitionItem.ClientArea.Controls.Add(this._pnlCommonDataAcquisition);
            resources.ApplyResources(this._pnlDataAcquisitionItem, "_pnlDataAcquisitionItem");
            this._pnlDataAcquisitionItem.Name = "_pnlDataAcquisitionItem";
            // 
            // _pnlSubtractDet.ClientArea
            // 
            this._pnlSubtractDet.ClientArea.Controls.Add(this._eDropSubstractDet);
            resources.ApplyResources(this._pnlSubtractDet, "_pnlSubtractDet");
            this._pnlSubtractDet.Name = "_pnlSubtractDet";
            // 
            // _eDropSubstractDet
            // 
            this._eDropSubstractDet.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eDropSubstractDet.ComboBoxWidth = 100;
            this._eDropSubstractDet.DisplayString = "Subtract detector:";
            this._eDropSubstractDet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._eDropSubstractDet.ID = null;
            this._eDropSubstractDet.LabelWidth = 140;
            resources.ApplyResources(this._eDropSubstractDet, "_eDropSubstractDet");
            this._eDropSubstractDet.Name = "_eDropSubstractDet";
            this._eDropSubstractDet.ReadOnly = false;
            // 
            // _pnlDelayTime.ClientArea
            // 
            this._pnlDelayTime.ClientArea.Controls.Add(this._dblDelayTime);
            resources.ApplyResources(this._pnlDelayTime, "_pnlDelayTime");
            this._pnlDelayTime.Name = "_pnlDelayTime";
            // 
            // _dblDelayTime
            // 
            this._dblDelayTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblDelayTime.DisplayString = "Delay time:";
            this._dblDelayTime.ID = null;
            this._dblDelayTime.LabelWidth = 140;
            resources.ApplyResources(this._dblDelayTime, "_dblDelayTime");
            this._dblDelayTime.Name = "_dblDelayTime";
            this._dblDelayTime.ReadOnly = false;
            this._dblDelayTime.TextBoxWidth = 80;
            // 
            // _pnlStopTime.ClientArea
            // 
            this._pnlStopTime.ClientArea.Controls.Add(this._dblStoptime);
            resources.ApplyResources(this._pnlStopTime, "_pnlStopTime");
            this._pnlStopTime.Name = "_pnlStopTime";
            // 
            // _dblStoptime
            // 
            this._dblStoptime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblStoptime.DisplayString = "Stop time:";
            this._dblStoptime.ID = null;
            this._dblStoptime.LabelWidth = 140;
            resources.ApplyResources(this._dblStoptime, "_dblStoptime");
            this._dblStoptime.Name = "_dblStoptime";
            this._dblStoptime.ReadOnly = false;
            this._dblStoptime.TextBoxWidth = 80;
            // 
            // _pnlCommonDataAcquisition.ClientArea
            // 
            this._pnlCommonDataAcquisition.ClientArea.Controls.Add(this._samplingRateUI);
            resources.ApplyResources(this._pnlCommonDataAcquisition, "_pnlCommonDataAcquisition");
            this._pnlCommonDataAcquisition.Name = "_pnlCommonDataAcquisition";
            // 
            // _samplingRateUI
            // 
            this._samplingRateUI.ComboBoxWidth = 80;
            this._samplingRateUI.DisplayString = "(no use)";
            this._samplingRateUI.ID = null;
            this._samplingRateUI.IsEmabledFreq = true;
            this._samplingRateUI.LabelWidth = 97;
            resources.ApplyResources(this._samplingRateUI, "_samplingRateUI");
            this._samplingRateUI.Name = "_samplingRateUI";
            this._samplingRateUI.ReadOnly = false;
            // 
            // _grpLabelDataAcquisition
            // 
            this._grpLabelDataAcquisition.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._grpLabelDataAcquisition.DisplayString = "Data acquisition";
            this._grpLabelDataAcquisition.ID = null;
            resources.ApplyResources(this._grpLabelDataAcquisition, "_grpLabelDataAcquisition");
            this._grpLabelDataAcquisition.Name = "_grpLabelDataAcquisition";
            this._grpLabelDataAcquisition.ReadOnly = false;
            // 
            // _expandMakeUpPrg
            // 
            this._expandMakeUpPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.VS2005MonthCalendar;
            this._expandMakeUpPrg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._expandMakeUpPrg, "_expandMakeUpPrg");
            this._expandMakeUpPrg.Expanded = false;
            this._expandMakeUpPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance4.BackColor2 = System.Drawing.Color.Silver;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandMakeUpPrg.HeaderAppearance = appearance4;
            this._expandMakeUpPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandMakeUpPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandMakeUpPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandMakeUpPrg.Name = "_expandMakeUpPrg";
            this._expandMakeUpPrg.TabStop = false;
            this._expandMakeUpPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._gridMkUpFlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _gridMkUpFlowPrg
            // 
            this._gridMkUpFlowPrg.DisplayRowNum = 8;
            this._gridMkUpFlowPrg.ID = null;
            resources.ApplyResources(this._gridMkUpFlowPrg, "_gridMkUpFlowPrg");
            this._gridMkUpFlowPrg.Name = "_gridMkUpFlowPrg";
            this._gridMkUpFlowPrg.OverallErrorMessage = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._gridMkUpFlowPrg.ReadOnly = false;
            this._gridMkUpFlowPrg.ValueName = null;
            // 
            // _expandRefGasPrg
            // 
            this._expandRefGasPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.VS2005MonthCalendar;
            this._expandRefGasPrg.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._expandRefGasPrg, "_expandRefGasPrg");
            this._expandRefGasPrg.Expanded = false;
            this._expandRefGasPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandRefGasPrg.HeaderAppearance = appearance1;
            this._expandRefGasPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandRefGasPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandRefGasPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandRefGasPrg.Name = "_expandRefGasPrg";
            this._expandRefGasPrg.TabStop = false;
            this._expandRefGasPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._gridRefGasFlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _gridRefGasFlowPrg
            // 
            this._gridRefGasFlowPrg.DisplayRowNum = 8;
            this._gridRefGasFlowPrg.ID = null;
            resources.ApplyResources(this._gridRefGasFlowPrg, "_gridRefGasFlowPrg");
            this._gridRefGasFlowPrg.Name = "_gridRefGasFlowPrg";
            this._gridRefGasFlowPrg.OverallErrorMessage = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._gridRefGasFlowPrg.ReadOnly = false;
            this._gridRefGasFlowPrg.ValueName = null;
            // 
            // _expandH2FlowPrg
            // 
            this._expandH2FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.VS2005MonthCalendar;
            this._expandH2FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._expandH2FlowPrg, "_expandH2FlowPrg");
            this._expandH2FlowPrg.Expanded = false;
            this._expandH2FlowPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandH2FlowPrg.HeaderAppearance = appearance2;
            this._expandH2FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandH2FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandH2FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandH2FlowPrg.Name = "_expandH2FlowPrg";
            this._expandH2FlowPrg.TabStop = false;
            this._expandH2FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._gridH2FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // _gridH2FlowPrg
            // 
            this._gridH2FlowPrg.DisplayRowNum = 8;
            this._gridH2FlowPrg.ID = null;
            resources.ApplyResources(this._gridH2FlowPrg, "_gridH2FlowPrg");
            this._gridH2FlowPrg.Name = "_gridH2FlowPrg";
            this._gridH2FlowPrg.OverallErrorMessage = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._gridH2FlowPrg.ReadOnly = false;
            this._gridH2FlowPrg.ValueName = null;
            // 
            // _expandAirFlowPrg
            // 
            this._expandAirFlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.VS2005MonthCalendar;
            this._expandAirFlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._expandAirFlowPrg, "_expandAirFlowPrg");
            this._expandAirFlowPrg.Expanded = false;
            this._expandAirFlowPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance3.BackColor2 = System.Drawing.Color.Silver;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAirFlowPrg.HeaderAppearance = appearance3;
            this._expandAirFlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAirFlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAirFlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAirFlowPrg.Name = "_expandAirFlowPrg";
            this._expandAirFlowPrg.TabStop = false;
            this._expandAirFlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._gridAirFlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _gridAirFlowPrg
            // 
            this._gridAirFlowPrg.DisplayRowNum = 8;
            this._gridAirFlowPrg.ID = null;
            resources.ApplyResources(this._gridAirFlowPrg, "_gridAirFlowPrg");
            this._gridAirFlowPrg.Name = "_gridAirFlowPrg";
            this._gridAirFlowPrg.OverallErrorMessage = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._gridAirFlowPrg.ReadOnly = false;
            this._gridAirFlowPrg.ValueName = null;
            // 
            // _expandDischargeGasPrg
            // 
            this._expandDischargeGasPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.VS2005MonthCalendar;
            this._expandDischargeGasPrg.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            resources.ApplyResources(this._expandDischargeGasPrg, "_expandDischargeGasPrg");
            this._expandDischargeGasPrg.Expanded = false;
            this._expandDischargeGasPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance5.BackColor2 = System.Drawing.Color.Silver;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandDischargeGasPrg.HeaderAppearance = appearance5;
            this._expandDischargeGasPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandDischargeGasPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandDischargeGasPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandDischargeGasPrg.Name = "_expandDischargeGasPrg";
            this._expandDischargeGasPrg.TabStop = false;
            this._expandDischargeGasPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this._gridDischargeGasPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            // 
            // _gridDischargeGasPrg
            // 
            this._gridDischargeGasPrg.DisplayRowNum = 8;
            this._gridDischargeGasPrg.ID = null;
            resources.ApplyResources(this._gridDischargeGasPrg, "_gridDischargeGasPrg");
            this._gridDischargeGasPrg.Name = "_gridDischargeGasPrg";
            this._gridDischargeGasPrg.OverallErrorMessage = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._gridDischargeGasPrg.ReadOnly = false;
            this._gridDischargeGasPrg.ValueName = null;
            // 
            // _expandECDGasPrg
            // 
            this._expandECDGasPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.VS2005MonthCalendar;
            this._expandECDGasPrg.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            resources.ApplyResources(this._expandECDGasPrg, "_expandECDGasPrg");
            this._expandECDGasPrg.Expanded = false;
            this._expandECDGasPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance6.BackColor2 = System.Drawing.Color.Silver;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandECDGasPrg.HeaderAppearance = appearance6;
            this._expandECDGasPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandECDGasPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandECDGasPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandECDGasPrg.Name = "_expandECDGasPrg";
            this._expandECDGasPrg.TabStop = false;
            this._expandECDGasPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this._gridEcdGasPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            // 
            // _gridEcdGasPrg
            // 
            this._gridEcdGasPrg.DisplayRowNum = 8;
            this._gridEcdGasPrg.ID = null;
            resources.ApplyResources(this._gridEcdGasPrg, "_gridEcdGasPrg");
            this._gridEcdGasPrg.Name = "_gridEcdGasPrg";
            this._gridEcdGasPrg.OverallErrorMessage = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._gridEcdGasPrg.ReadOnly = false;
            this._gridEcdGasPrg.ValueName = null;
            // 
            // DetectorUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.MethodUITitle = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this.Name = "DetectorUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this._pnlDetItem.ClientArea.ResumeLayout(false);
            this._pnlDetItem.ResumeLayout(false);
            this._pnlDischargeGasFlow.ClientArea.ResumeLayout(false);
            this._pnlDischargeGasFlow.ResumeLayout(false);
            this._pnlDischargeGas.ClientArea.ResumeLayout(false);
            this._pnlDischargeGas.ResumeLayout(false);
            this._pnlAirFlow.ClientArea.ResumeLayout(false);
            this._pnlAirFlow.ResumeLayout(false);
            this._pnlH2Flow.ClientArea.ResumeLayout(false);
            this._pnlH2Flow.ResumeLayout(false);
            this._pnlRefGasFlow.ClientArea.ResumeLayout(false);
            this._pnlRefGasFlow.ResumeLayout(false);
            this._pnlRefGas.ClientArea.ResumeLayout(false);
            this._pnlRefGas.ResumeLayout(false);
            this._pnlDetFlowConstMode.ClientArea.ResumeLayout(false);
            this._pnlDetFlowConstMode.ResumeLayout(false);
            this._pnlECDGasFlow.ClientArea.ResumeLayout(false);
            this._pnlECDGasFlow.ResumeLayout(false);
            this._pnlECDGas.ClientArea.ResumeLayout(false);
            this._pnlECDGas.ResumeLayout(false);
            this._pnlMkupFlow.ClientArea.ResumeLayout(false);
            this._pnlMkupFlow.ResumeLayout(false);
            this._pnlMakeUpGas.ClientArea.ResumeLayout(false);
            this._pnlMakeUpGas.ResumeLayout(false);
            this._pnlFPDFilter.ClientArea.ResumeLayout(false);
            this._pnlFPDFilter.ResumeLayout(false);
            this._pnlFTDCurrent.ClientArea.ResumeLayout(false);
            this._pnlFTDCurrent.ResumeLayout(false);
            this._pnlPolarity.ClientArea.ResumeLayout(false);
            this._pnlPolarity.ResumeLayout(false);
            this._pnlCurrent.ClientArea.ResumeLayout(false);
            this._pnlCurrent.ResumeLayout(false);
            this._pnlTempPre.ClientArea.ResumeLayout(false);
            this._pnlTempPre.ResumeLayout(false);
            this._pnlTemp.ClientArea.ResumeLayout(false);
            this._pnlTemp.ResumeLayout(false);
            this._pnlDataAcquisition.ClientArea.ResumeLayout(false);
            this._pnlDataAcquisition.ResumeLayout(false);
            this._pnlDataAcquisitionItem.ClientArea.ResumeLayout(false);
            this._pnlDataAcquisitionItem.ResumeLayout(false);
            this._pnlSubtractDet.ClientArea.ResumeLayout(false);
            this._pnlSubtractDet.ResumeLayout(false);
            this._pnlDelayTime.ClientArea.ResumeLayout(false);
            this._pnlDelayTime.ResumeLayout(false);
            this._pnlStopTime.ClientArea.ResumeLayout(false);
            this._pnlStopTime.ResumeLayout(false);
            this._pnlCommonDataAcquisition.ClientArea.ResumeLayout(false);
            this._pnlCommonDataAcquisition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandMakeUpPrg)).EndInit();
            this._expandMakeUpPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandRefGasPrg)).EndInit();
            this._expandRefGasPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandH2FlowPrg)).EndInit();
            this._expandH2FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAirFlowPrg)).EndInit();
            this._expandAirFlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandDischargeGasPrg)).EndInit();
            this._expandDischargeGasPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandECDGasPrg)).EndInit();
            this._expandECDGasPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
