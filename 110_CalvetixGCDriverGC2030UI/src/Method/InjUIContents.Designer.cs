using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class InjUIContents
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InjUIContents));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this._contentPanel = new Infragistics.Win.Misc.UltraPanel();
            this._crgPanel = new Infragistics.Win.Misc.UltraPanel();
            this._bChkCRG = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._refGroupPanel = new Infragistics.Win.Misc.UltraPanel();
            this._grpRefGas = new Infragistics.Win.Misc.UltraGroupBox();
            this._btnCopyColumnFlow = new Infragistics.Win.Misc.UltraButton();
            this._dblRefFlow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._carGroupPanel = new Infragistics.Win.Misc.UltraPanel();
            this._grpCarGas = new Infragistics.Win.Misc.UltraGroupBox();
            this._carGasPanel = new Infragistics.Win.Misc.UltraPanel();
            this._splitRatioPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblSplitRatio = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._purgeFlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblPurgeFlow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._linearVelocityPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblLinearVelocity = new Calvetix.GCDriver.GCUIControl.DoubleUIHideValueOnDisable();
            this._columnFlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblColumnFlow = new Calvetix.GCDriver.GCUIControl.DoubleUIHideValueOnDisable();
            this._totalFlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblTotalFlow = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblPressure = new Calvetix.GCDriver.GCUIControl.DoubleUIHideValueOnDisable();
            this._ctrlModePanel = new Infragistics.Win.Misc.UltraPanel();
            this._eFlowCtrl = new Calvetix.GCDriver.GC2030UI.Method.EnumDropDownWithChngEvntUI();
            this._samplingTimePanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblSamplingTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._injModePanel = new Infragistics.Win.Misc.UltraPanel();
            this._eInjMode = new Calvetix.GCDriver.GC2030UI.Method.EnumDropDownWithChngEvntUI();
            this._temperaturePanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblTemperature = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._expandTempPrg = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxTempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridTempPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandPressPrg = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridPressurePrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandSplitPrg = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxSplitRatioPrg = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridSplitRatioPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.SplitProgramGridUI();
            this._expandFan = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxFan = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._bRadioFanMode = new Calvetix.GCDriver.GCUIControl.BoolRadioUI();
            this._dblFanTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._expandSpliterHold = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxSplitterHold = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._dblSplitterHoldTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._eRadioSplitterHoldMode = new Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI();
            this._expandCarrierGasSaver = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxCarrierGasSaver = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._dblCarrierGasTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._dblCarrierGasSplitRatio = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._eRadioCarrierGasMode = new Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI();
            this._expandHighPressureInjection = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxHighPress = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._dblHighPressTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._dblHighPress = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._eRadioHighPressMode = new Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI();
            this._expandReferenceFlowProgram = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxRefFlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridReferenceFlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandPurgeFlowProgram = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxPurgeFlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridPurgeFlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandColumnFlowProgram = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxColumnFlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridColumnFlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandLinearVelocityProgram = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxLinearVelocityPrg = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridLinearVelocityPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandTotalFlowPrg = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxTotalFlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridTotalFlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.ClientArea.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this._contentPanel.ClientArea.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this._crgPanel.ClientArea.SuspendLayout();
            this._crgPanel.SuspendLayout();
            this._refGroupPanel.ClientArea.SuspendLayout();
            this._refGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpRefGas)).BeginInit();
            this._grpRefGas.SuspendLayout();
            this._carGroupPanel.ClientArea.SuspendLayout();
            this._carGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpCarGas)).BeginInit();
            this._grpCarGas.SuspendLayout();
            this._carGasPanel.ClientArea.SuspendLayout();
            this._carGasPanel.SuspendLayout();
            this._splitRatioPanel.ClientArea.SuspendLayout();
            this._splitRatioPanel.SuspendLayout();
            this._purgeFlowPanel.ClientArea.SuspendLayout();
            this._purgeFlowPanel.SuspendLayout();
            this._linearVelocityPanel.ClientArea.SuspendLayout();
            this._linearVelocityPanel.SuspendLayout();
            this._columnFlowPanel.ClientArea.SuspendLayout();
            this._columnFlowPanel.SuspendLayout();
            this._totalFlowPanel.ClientArea.SuspendLayout();
            this._totalFlowPanel.SuspendLayout();
            this._pressPanel.ClientArea.SuspendLayout();
            this._pressPanel.SuspendLayout();
            this._ctrlModePanel.ClientArea.SuspendLayout();
            this._ctrlModePanel.SuspendLayout();
            this._samplingTimePanel.ClientArea.SuspendLayout();
            this._samplingTimePanel.SuspendLayout();
            this._injModePanel.ClientArea.SuspendLayout();
            this._injModePanel.SuspendLayout();
            this._temperaturePanel.ClientArea.SuspendLayout();
            this._temperaturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandTempPrg)).BeginInit();
            this._expandTempPrg.SuspendLayout();
            this._eGroupBoxTempPrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandPressPrg)).BeginInit();
            this._expandPressPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandSplitPrg)).BeginInit();
            this._expandSplitPrg.SuspendLayout();
            this._eGroupBoxSplitRatioPrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandFan)).BeginInit();
            this._expandFan.SuspendLayout();
            this._eGroupBoxFan.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandSpliterHold)).BeginInit();
            this._expandSpliterHold.SuspendLayout();
            this._eGroupBoxSplitterHold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandCarrierGasSaver)).BeginInit();
            this._expandCarrierGasSaver.SuspendLayout();
            this._eGroupBoxCarrierGasSaver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandHighPressureInjection)).BeginInit();
            this._expandHighPressureInjection.SuspendLayout();
            this._eGroupBoxHighPress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandReferenceFlowProgram)).BeginInit();
            this._expandReferenceFlowProgram.SuspendLayout();
            this._eGroupBoxRefFlowPrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandPurgeFlowProgram)).BeginInit();
            this._expandPurgeFlowProgram.SuspendLayout();
            this._eGroupBoxPurgeFlowPrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandColumnFlowProgram)).BeginInit();
            this._expandColumnFlowProgram.SuspendLayout();
            this._eGroupBoxColumnFlowPrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandLinearVelocityProgram)).BeginInit();
            this._expandLinearVelocityProgram.SuspendLayout();
            this._eGroupBoxLinearVelocityPrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandTotalFlowPrg)).BeginInit();
            this._expandTotalFlowPrg.SuspendLayout();
            this._eGroupBoxTotalFlowPrg.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAdvance.ClientArea
            // 
            this._pnlAdvance.ClientArea.Controls.Add(this._expandSplitPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandFan);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandSpliterHold);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandCarrierGasSaver);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandHighPressureInjection);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandReferenceFlowProgram);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandPurgeFlowProgram);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandColumnFlowProgram);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandLinearVelocityProgram);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandTotalFlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandPressPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandTempPrg);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            // 
            // _pnlNormal.ClientArea
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._contentPanel);
            // 
            // _contentPanel
            // 
            resources.ApplyResources(this._contentPanel, "_contentPanel");
            // 
            // _contentPanel.ClientArea
            // 
            this._contentPanel.ClientArea.Controls.Add(this._crgPanel);
            this._contentPanel.ClientArea.Controls.Add(this._refGroupPanel);
            this._contentPanel.ClientArea.Controls.Add(this._carGroupPanel);
            this._contentPanel.ClientArea.Controls.Add(this._samplingTimePanel);
            this._contentPanel.ClientArea.Controls.Add(this._injModePanel);
            this._contentPanel.ClientArea.Controls.Add(this._temperaturePanel);
            this._contentPanel.Name = "_contentPanel";
            // 
            // _crgPanel
            // 
            resources.ApplyResources(this._crgPanel, "_crgPanel");
            // 
            // _crgPanel.ClientArea
            // 
            this._crgPanel.ClientArea.Controls.Add(this._bChkCRG);
            this._crgPanel.Name = "_crgPanel";
            // 
            // _bChkCRG
            // 
            this._bChkCRG.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bChkCRG.DisplayNameFormat = MethodUIResources.ECategory_Common;
            this._bChkCRG.DisplayString = "CRG";
            this._bChkCRG.ID = null;
            resources.ApplyResources(this._bChkCRG, "_bChkCRG");
            this._bChkCRG.Name = "_bChkCRG";
            this._bChkCRG.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._bChkCRG.ReadOnly = false;
            this._bChkCRG.UseOverrideDisplayString = false;
            // 
            // _refGroupPanel
            // 
            resources.ApplyResources(this._refGroupPanel, "_refGroupPanel");
            // 
            // _refGroupPanel.ClientArea
            // 
            this._refGroupPanel.ClientArea.Controls.Add(this._grpRefGas);
            this._refGroupPanel.Name = "_refGroupPanel";
            // 
            // _grpRefGas
            // 
            this._grpRefGas.Controls.Add(this._btnCopyColumnFlow);
            this._grpRefGas.Controls.Add(this._dblRefFlow);
            resources.ApplyResources(this._grpRefGas, "_grpRefGas");
            this._grpRefGas.Name = "_grpRefGas";
            // 
            // _btnCopyColumnFlow
            // 
            resources.ApplyResources(this._btnCopyColumnFlow, "_btnCopyColumnFlow");
            this._btnCopyColumnFlow.Name = "_btnCopyColumnFlow";
            this._btnCopyColumnFlow.Click += new System.EventHandler(this._btnCopyColumnFlow_Click);
            // 
            // _dblRefFlow
            // 
            this._dblRefFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblRefFlow.DisplayString = "Reference gas flow:";
            this._dblRefFlow.ID = null;
            this._dblRefFlow.LabelWidth = 150;
            resources.ApplyResources(this._dblRefFlow, "_dblRefFlow");
            this._dblRefFlow.Name = "_dblRefFlow";
            this._dblRefFlow.ReadOnly = false;
            this._dblRefFlow.TextBoxWidth = 80;
            // 
            // _carGroupPanel
            // 
            resources.ApplyResources(this._carGroupPanel, "_carGroupPanel");
            // 
            // _carGroupPanel.ClientArea
            // 
            this._carGroupPanel.ClientArea.Controls.Add(this._grpCarGas);
            this._carGroupPanel.Name = "_carGroupPanel";
            // 
            // _grpCarGas
            // 
            this._grpCarGas.Controls.Add(this._carGasPanel);
            resources.ApplyResources(this._grpCarGas, "_grpCarGas");
            this._grpCarGas.Name = "_grpCarGas";
            // 
            // _carGasPanel
            // 
            // 
            // _carGasPanel.ClientArea
            // 
            this._carGasPanel.ClientArea.Controls.Add(this._splitRatioPanel);
            this._carGasPanel.ClientArea.Controls.Add(this._purgeFlowPanel);
            this._carGasPanel.ClientArea.Controls.Add(this._linearVelocityPanel);
            this._carGasPanel.ClientArea.Controls.Add(this._columnFlowPanel);
            this._carGasPanel.ClientArea.Controls.Add(this._totalFlowPanel);
            this._carGasPanel.ClientArea.Controls.Add(this._pressPanel);
            this._carGasPanel.ClientArea.Controls.Add(this._ctrlModePanel);
            resources.ApplyResources(this._carGasPanel, "_carGasPanel");
            this._carGasPanel.Name = "_carGasPanel";
            // 
            // _splitRatioPanel
            // 
            // 
            // _splitRatioPanel.ClientArea
            // 
            this._splitRatioPanel.ClientArea.Controls.Add(this._dblSplitRatio);
            resources.ApplyResources(this._splitRatioPanel, "_splitRatioPanel");
            this._splitRatioPanel.Name = "_splitRatioPanel";
            // 
            // _dblSplitRatio
            // 
            this._dblSplitRatio.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblSplitRatio.DisplayString = "Split ratio:";
            this._dblSplitRatio.ID = null;
            this._dblSplitRatio.LabelWidth = 150;
            resources.ApplyResources(this._dblSplitRatio, "_dblSplitRatio");
            this._dblSplitRatio.Name = "_dblSplitRatio";
            this._dblSplitRatio.ReadOnly = false;
            this._dblSplitRatio.TextBoxWidth = 80;
            // 
            // _purgeFlowPanel
            // 
            // 
            // _purgeFlowPanel.ClientArea
            // 
            this._purgeFlowPanel.ClientArea.Controls.Add(this._dblPurgeFlow);
            resources.ApplyResources(this._purgeFlowPanel, "_purgeFlowPanel");
            this._purgeFlowPanel.Name = "_purgeFlowPanel";
            // 
            // _dblPurgeFlow
            // 
            this._dblPurgeFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblPurgeFlow.DisplayString = "Purge flow:";
            this._dblPurgeFlow.ID = null;
            this._dblPurgeFlow.LabelWidth = 150;
            resources.ApplyResources(this._dblPurgeFlow, "_dblPurgeFlow");
            this._dblPurgeFlow.Name = "_dblPurgeFlow";
            this._dblPurgeFlow.ReadOnly = false;
            this._dblPurgeFlow.TextBoxWidth = 80;
            // 
            // _linearVelocityPanel
            // 
            // 
            // _linearVelocityPanel.ClientArea
            // 
            this._linearVelocityPanel.ClientArea.Controls.Add(this._dblLinearVelocity);
            resources.ApplyResources(this._linearVelocityPanel, "_linearVelocityPanel");
            this._linearVelocityPanel.Name = "_linearVelocityPanel";
            // 
            // _dblLinearVelocity
            // 
            this._dblLinearVelocity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblLinearVelocity.DisplayString = "Linear velocity:";
            this._dblLinearVelocity.ID = null;
            this._dblLinearVelocity.LabelWidth = 150;
            resources.ApplyResources(this._dblLinearVelocity, "_dblLinearVelocity");
            this._dblLinearVelocity.Name = "_dblLinearVelocity";
            this._dblLinearVelocity.ReadOnly = false;
            this._dblLinearVelocity.TextBoxWidth = 80;
            this._dblLinearVelocity.UIEnabled = true;
            // 
            // _columnFlowPanel
            // 
            // 
            // _columnFlowPanel.ClientArea
            // 
            this._columnFlowPanel.ClientArea.Controls.Add(this._dblColumnFlow);
            resources.ApplyResources(this._columnFlowPanel, "_columnFlowPanel");
            this._columnFlowPanel.Name = "_columnFlowPanel";
            // 
            // _dblColumnFlow
            // 
            this._dblColumnFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblColumnFlow.DisplayString = "Column flow:";
            this._dblColumnFlow.ID = null;
            this._dblColumnFlow.LabelWidth = 150;
            resources.ApplyResources(this._dblColumnFlow, "_dblColumnFlow");
            this._dblColumnFlow.Name = "_dblColumnFlow";
            this._dblColumnFlow.ReadOnly = false;
            this._dblColumnFlow.TextBoxWidth = 80;
            this._dblColumnFlow.UIEnabled = true;
            // 
            // _totalFlowPanel
            // 
            // 
            // _totalFlowPanel.ClientArea
            // 
            this._totalFlowPanel.ClientArea.Controls.Add(this._dblTotalFlow);
            resources.ApplyResources(this._totalFlowPanel, "_totalFlowPanel");
            this._totalFlowPanel.Name = "_totalFlowPanel";
            // 
            // _dblTotalFlow
            // 
            this._dblTotalFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTotalFlow.DisplayString = "Total flow:";
            this._dblTotalFlow.ID = null;
            this._dblTotalFlow.LabelWidth = 150;
            resources.ApplyResources(this._dblTotalFlow, "_dblTotalFlow");
            this._dblTotalFlow.Name = "_dblTotalFlow";
            this._dblTotalFlow.ReadOnly = false;
            this._dblTotalFlow.TextBoxWidth = 80;
            // 
            // _pressPanel
            // 
            // 
            // _pressPanel.ClientArea
            // 
            this._pressPanel.ClientArea.Controls.Add(this._dblPressure);
            resources.ApplyResources(this._pressPanel, "_pressPanel");
            this._pressPanel.Name = "_pressPanel";
            // 
            // _dblPressure
            // 
            this._dblPressure.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblPressure.DisplayString = "Pressure:";
            this._dblPressure.ID = null;
            this._dblPressure.LabelWidth = 150;
            resources.ApplyResources(this._dblPressure, "_dblPressure");
            this._dblPressure.Name = "_dblPressure";
            this._dblPressure.ReadOnly = false;
            this._dblPressure.TextBoxWidth = 80;
            this._dblPressure.UIEnabled = true;
            // 
            // _ctrlModePanel
            // 
            // 
            // _ctrlModePanel.ClientArea
            // 
            this._ctrlModePanel.ClientArea.Controls.Add(this._eFlowCtrl);
            resources.ApplyResources(this._ctrlModePanel, "_ctrlModePanel");
            this._ctrlModePanel.Name = "_ctrlModePanel";
            // 
            // _eFlowCtrl
            // 
            this._eFlowCtrl.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eFlowCtrl.ComboBoxWidth = 100;
            this._eFlowCtrl.DisplayString = "Flow control mode:";
            this._eFlowCtrl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._eFlowCtrl.ID = null;
            this._eFlowCtrl.LabelWidth = 150;
            resources.ApplyResources(this._eFlowCtrl, "_eFlowCtrl");
            this._eFlowCtrl.Name = "_eFlowCtrl";
            this._eFlowCtrl.ReadOnly = false;
            // 
            // _samplingTimePanel
            // 
            // 
            // _samplingTimePanel.ClientArea
            // 
            this._samplingTimePanel.ClientArea.Controls.Add(this._dblSamplingTime);
            resources.ApplyResources(this._samplingTimePanel, "_samplingTimePanel");
            this._samplingTimePanel.Name = "_samplingTimePanel";
            // 
            // _dblSamplingTime
            // 
            this._dblSamplingTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblSamplingTime.DisplayString = "Sampling Time:";
            this._dblSamplingTime.ID = null;
            this._dblSamplingTime.LabelWidth = 150;
            resources.ApplyResources(this._dblSamplingTime, "_dblSamplingTime");
            this._dblSamplingTime.Name = "_dblSamplingTime";
            this._dblSamplingTime.ReadOnly = false;
            this._dblSamplingTime.TextBoxWidth = 80;
            // 
            // _injModePanel
            // 
            // 
            // _injModePanel.ClientArea
            // 
            this._injModePanel.ClientArea.Controls.Add(this._eInjMode);
            resources.ApplyResources(this._injModePanel, "_injModePanel");
            this._injModePanel.Name = "_injModePanel";
            // 
            // _eInjMode
            // 
            this._eInjMode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eInjMode.ComboBoxWidth = 100;
            this._eInjMode.DisplayString = "Injection mode:";
            this._eInjMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._eInjMode.ID = null;
            this._eInjMode.LabelWidth = 150;
            resources.ApplyResources(this._eInjMode, "_eInjMode");
            this._eInjMode.Name = "_eInjMode";
            this._eInjMode.ReadOnly = false;
            // 
            // _temperaturePanel
            // 
            // 
            // _temperaturePanel.ClientArea
            // 
            this._temperaturePanel.ClientArea.Controls.Add(this._dblTemperature);
            resources.ApplyResources(this._temperaturePanel, "_temperaturePanel");
            this._temperaturePanel.Name = "_temperaturePanel";
            // 
            // _dblTemperature
            // 
            this._dblTemperature.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTemperature.DisplayString = "Temperature:";
            this._dblTemperature.ID = null;
            this._dblTemperature.LabelWidth = 150;
            resources.ApplyResources(this._dblTemperature, "_dblTemperature");
            this._dblTemperature.Name = "_dblTemperature";
            this._dblTemperature.ReadOnly = false;
            this._dblTemperature.TextBoxWidth = 80;
            // 
            // _expandTempPrg
            // 
            this._expandTempPrg.BindDisplayName = false;
            this._expandTempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandTempPrg.Controls.Add(this._eGroupBoxTempPrg);
            this._expandTempPrg.DisplayString = "Temperature program";
            resources.ApplyResources(this._expandTempPrg, "_expandTempPrg");
            this._expandTempPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandTempPrg.HeaderAppearance = appearance1;
            this._expandTempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandTempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandTempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandTempPrg.ID = null;
            this._expandTempPrg.Name = "_expandTempPrg";
            this._expandTempPrg.ReadOnly = false;
            this._expandTempPrg.TabStop = false;
            this._expandTempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxTempPrg
            // 
            this._eGroupBoxTempPrg.Controls.Add(this._gridTempPrg);
            resources.ApplyResources(this._eGroupBoxTempPrg, "_eGroupBoxTempPrg");
            this._eGroupBoxTempPrg.Name = "_eGroupBoxTempPrg";
            // 
            // _gridTempPrg
            // 
            this._gridTempPrg.DisplayRowNum = 8;
            this._gridTempPrg.ID = null;
            resources.ApplyResources(this._gridTempPrg, "_gridTempPrg");
            this._gridTempPrg.Name = "_gridTempPrg";
            this._gridTempPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridTempPrg.ReadOnly = false;
            this._gridTempPrg.ValueName = null;
            // 
            // _expandPressPrg
            // 
            this._expandPressPrg.BindDisplayName = false;
            this._expandPressPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandPressPrg.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this._expandPressPrg.DisplayString = "Pressure program";
            resources.ApplyResources(this._expandPressPrg, "_expandPressPrg");
            this._expandPressPrg.Expanded = false;
            this._expandPressPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandPressPrg.HeaderAppearance = appearance2;
            this._expandPressPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandPressPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandPressPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandPressPrg.ID = null;
            this._expandPressPrg.Name = "_expandPressPrg";
            this._expandPressPrg.ReadOnly = false;
            this._expandPressPrg.TabStop = false;
            this._expandPressPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._gridPressurePrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _gridPressurePrg
            // 
            this._gridPressurePrg.DisplayRowNum = 8;
            this._gridPressurePrg.ID = null;
            resources.ApplyResources(this._gridPressurePrg, "_gridPressurePrg");
            this._gridPressurePrg.Name = "_gridPressurePrg";
            this._gridPressurePrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridPressurePrg.ReadOnly = false;
            this._gridPressurePrg.ValueName = null;
            // 
            // _expandSplitPrg
            // 
            this._expandSplitPrg.BindDisplayName = false;
            this._expandSplitPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandSplitPrg.Controls.Add(this._eGroupBoxSplitRatioPrg);
            this._expandSplitPrg.DisplayString = "Split ratio program";
            resources.ApplyResources(this._expandSplitPrg, "_expandSplitPrg");
            this._expandSplitPrg.Expanded = false;
            this._expandSplitPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance3.BackColor2 = System.Drawing.Color.Silver;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandSplitPrg.HeaderAppearance = appearance3;
            this._expandSplitPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandSplitPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandSplitPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandSplitPrg.ID = null;
            this._expandSplitPrg.Name = "_expandSplitPrg";
            this._expandSplitPrg.ReadOnly = false;
            this._expandSplitPrg.TabStop = false;
            this._expandSplitPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxSplitRatioPrg
            // 
            this._eGroupBoxSplitRatioPrg.Controls.Add(this._gridSplitRatioPrg);
            resources.ApplyResources(this._eGroupBoxSplitRatioPrg, "_eGroupBoxSplitRatioPrg");
            this._eGroupBoxSplitRatioPrg.Name = "_eGroupBoxSplitRatioPrg";
            // 
            // _gridSplitRatioPrg
            // 
            this._gridSplitRatioPrg.DisplayRowNum = 7;
            this._gridSplitRatioPrg.ID = null;
            resources.ApplyResources(this._gridSplitRatioPrg, "_gridSplitRatioPrg");
            this._gridSplitRatioPrg.Name = "_gridSplitRatioPrg";
            this._gridSplitRatioPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridSplitRatioPrg.ReadOnly = false;
            // 
            // _expandFan
            // 
            this._expandFan.BindDisplayName = false;
            this._expandFan.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandFan.Controls.Add(this._eGroupBoxFan);
            this._expandFan.DisplayString = "Fan";
            resources.ApplyResources(this._expandFan, "_expandFan");
            this._expandFan.Expanded = false;
            this._expandFan.ExpandedSize = new System.Drawing.Size(440, 75);
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance4.BackColor2 = System.Drawing.Color.Silver;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandFan.HeaderAppearance = appearance4;
            this._expandFan.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandFan.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandFan.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandFan.ID = null;
            this._expandFan.Name = "_expandFan";
            this._expandFan.ReadOnly = false;
            this._expandFan.TabStop = false;
            this._expandFan.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxFan
            // 
            this._eGroupBoxFan.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this._eGroupBoxFan, "_eGroupBoxFan");
            this._eGroupBoxFan.Name = "_eGroupBoxFan";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._bRadioFanMode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._dblFanTemp, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _bRadioFanMode
            // 
            this._bRadioFanMode.DisplayString = "lbKey";
            this._bRadioFanMode.ID = null;
            this._bRadioFanMode.LabelWidth = 0;
            resources.ApplyResources(this._bRadioFanMode, "_bRadioFanMode");
            this._bRadioFanMode.Name = "_bRadioFanMode";
            this._bRadioFanMode.RadioFalseDisplayText = "Off";
            this._bRadioFanMode.RadioTrueDisplayText = "On";
            this._bRadioFanMode.ReadOnly = false;
            // 
            // _dblFanTemp
            // 
            this._dblFanTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblFanTemp.DisplayString = "Temperature:";
            this._dblFanTemp.ID = null;
            this._dblFanTemp.LabelWidth = 150;
            resources.ApplyResources(this._dblFanTemp, "_dblFanTemp");
            this._dblFanTemp.Name = "_dblFanTemp";
            this._dblFanTemp.ReadOnly = false;
            this._dblFanTemp.TextBoxWidth = 80;
            // 
            // _expandSpliterHold
            // 
            this._expandSpliterHold.BindDisplayName = false;
            this._expandSpliterHold.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandSpliterHold.Controls.Add(this._eGroupBoxSplitterHold);
            this._expandSpliterHold.DisplayString = "Splitter hold";
            resources.ApplyResources(this._expandSpliterHold, "_expandSpliterHold");
            this._expandSpliterHold.Expanded = false;
            this._expandSpliterHold.ExpandedSize = new System.Drawing.Size(440, 75);
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance5.BackColor2 = System.Drawing.Color.Silver;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandSpliterHold.HeaderAppearance = appearance5;
            this._expandSpliterHold.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandSpliterHold.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandSpliterHold.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandSpliterHold.ID = null;
            this._expandSpliterHold.Name = "_expandSpliterHold";
            this._expandSpliterHold.ReadOnly = false;
            this._expandSpliterHold.TabStop = false;
            this._expandSpliterHold.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxSplitterHold
            // 
            this._eGroupBoxSplitterHold.Controls.Add(this._dblSplitterHoldTime);
            this._eGroupBoxSplitterHold.Controls.Add(this._eRadioSplitterHoldMode);
            resources.ApplyResources(this._eGroupBoxSplitterHold, "_eGroupBoxSplitterHold");
            this._eGroupBoxSplitterHold.Name = "_eGroupBoxSplitterHold";
            // 
            // _dblSplitterHoldTime
            // 
            this._dblSplitterHoldTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblSplitterHoldTime.DisplayString = "Time:";
            this._dblSplitterHoldTime.ID = null;
            this._dblSplitterHoldTime.LabelWidth = 150;
            resources.ApplyResources(this._dblSplitterHoldTime, "_dblSplitterHoldTime");
            this._dblSplitterHoldTime.Name = "_dblSplitterHoldTime";
            this._dblSplitterHoldTime.ReadOnly = false;
            this._dblSplitterHoldTime.TextBoxWidth = 80;
            // 
            // _eRadioSplitterHoldMode
            // 
            this._eRadioSplitterHoldMode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eRadioSplitterHoldMode.DisplayString = null;
            this._eRadioSplitterHoldMode.ID = null;
            resources.ApplyResources(this._eRadioSplitterHoldMode, "_eRadioSplitterHoldMode");
            this._eRadioSplitterHoldMode.Name = "_eRadioSplitterHoldMode";
            this._eRadioSplitterHoldMode.radioVerticalSpace = 10;
            this._eRadioSplitterHoldMode.ReadOnly = false;
            // 
            // _expandCarrierGasSaver
            // 
            this._expandCarrierGasSaver.BindDisplayName = false;
            this._expandCarrierGasSaver.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandCarrierGasSaver.Controls.Add(this._eGroupBoxCarrierGasSaver);
            this._expandCarrierGasSaver.DisplayString = "Carrier gas saver";
            resources.ApplyResources(this._expandCarrierGasSaver, "_expandCarrierGasSaver");
            this._expandCarrierGasSaver.Expanded = false;
            this._expandCarrierGasSaver.ExpandedSize = new System.Drawing.Size(440, 100);
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance6.BackColor2 = System.Drawing.Color.Silver;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandCarrierGasSaver.HeaderAppearance = appearance6;
            this._expandCarrierGasSaver.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandCarrierGasSaver.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandCarrierGasSaver.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandCarrierGasSaver.ID = null;
            this._expandCarrierGasSaver.Name = "_expandCarrierGasSaver";
            this._expandCarrierGasSaver.ReadOnly = false;
            this._expandCarrierGasSaver.TabStop = false;
            this._expandCarrierGasSaver.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxCarrierGasSaver
            // 
            this._eGroupBoxCarrierGasSaver.Controls.Add(this._dblCarrierGasTime);
            this._eGroupBoxCarrierGasSaver.Controls.Add(this._dblCarrierGasSplitRatio);
            this._eGroupBoxCarrierGasSaver.Controls.Add(this._eRadioCarrierGasMode);
            resources.ApplyResources(this._eGroupBoxCarrierGasSaver, "_eGroupBoxCarrierGasSaver");
            this._eGroupBoxCarrierGasSaver.Name = "_eGroupBoxCarrierGasSaver";
            // 
            // _dblCarrierGasTime
            // 
            this._dblCarrierGasTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblCarrierGasTime.DisplayString = "Time:";
            this._dblCarrierGasTime.ID = null;
            this._dblCarrierGasTime.LabelWidth = 150;
            resources.ApplyResources(this._dblCarrierGasTime, "_dblCarrierGasTime");
            this._dblCarrierGasTime.Name = "_dblCarrierGasTime";
            this._dblCarrierGasTime.ReadOnly = false;
            this._dblCarrierGasTime.TextBoxWidth = 80;
            // 
            // _dblCarrierGasSplitRatio
            // 
            this._dblCarrierGasSplitRatio.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblCarrierGasSplitRatio.DisplayString = "Split ratio:";
            this._dblCarrierGasSplitRatio.ID = null;
            this._dblCarrierGasSplitRatio.LabelWidth = 150;
            resources.ApplyResources(this._dblCarrierGasSplitRatio, "_dblCarrierGasSplitRatio");
            this._dblCarrierGasSplitRatio.Name = "_dblCarrierGasSplitRatio";
            this._dblCarrierGasSplitRatio.ReadOnly = false;
            this._dblCarrierGasSplitRatio.TextBoxWidth = 80;
            // 
            // _eRadioCarrierGasMode
            // 
            this._eRadioCarrierGasMode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eRadioCarrierGasMode.DisplayString = null;
            this._eRadioCarrierGasMode.ID = null;
            resources.ApplyResources(this._eRadioCarrierGasMode, "_eRadioCarrierGasMode");
            this._eRadioCarrierGasMode.Name = "_eRadioCarrierGasMode";
            this._eRadioCarrierGasMode.radioVerticalSpace = 10;
            this._eRadioCarrierGasMode.ReadOnly = false;
            // 
            // _expandHighPressureInjection
            // 
            this._expandHighPressureInjection.BindDisplayName = false;
            this._expandHighPressureInjection.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandHighPressureInjection.Controls.Add(this._eGroupBoxHighPress);
            this._expandHighPressureInjection.DisplayString = "High pressure injection";
            resources.ApplyResources(this._expandHighPressureInjection, "_expandHighPressureInjection");
            this._expandHighPressureInjection.Expanded = false;
            this._expandHighPressureInjection.ExpandedSize = new System.Drawing.Size(440, 100);
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance7.BackColor2 = System.Drawing.Color.Silver;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandHighPressureInjection.HeaderAppearance = appearance7;
            this._expandHighPressureInjection.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandHighPressureInjection.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandHighPressureInjection.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandHighPressureInjection.ID = null;
            this._expandHighPressureInjection.Name = "_expandHighPressureInjection";
            this._expandHighPressureInjection.ReadOnly = false;
            this._expandHighPressureInjection.TabStop = false;
            this._expandHighPressureInjection.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxHighPress
            // 
            this._eGroupBoxHighPress.Controls.Add(this._dblHighPressTime);
            this._eGroupBoxHighPress.Controls.Add(this._dblHighPress);
            this._eGroupBoxHighPress.Controls.Add(this._eRadioHighPressMode);
            resources.ApplyResources(this._eGroupBoxHighPress, "_eGroupBoxHighPress");
            this._eGroupBoxHighPress.Name = "_eGroupBoxHighPress";
            // 
            // _dblHighPressTime
            // 
            this._dblHighPressTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblHighPressTime.DisplayString = "Time:";
            this._dblHighPressTime.ID = null;
            this._dblHighPressTime.LabelWidth = 150;
            resources.ApplyResources(this._dblHighPressTime, "_dblHighPressTime");
            this._dblHighPressTime.Name = "_dblHighPressTime";
            this._dblHighPressTime.ReadOnly = false;
            this._dblHighPressTime.TextBoxWidth = 80;
            // 
            // _dblHighPress
            // 
            this._dblHighPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblHighPress.DisplayString = "Pressure:";
            this._dblHighPress.ID = null;
            this._dblHighPress.LabelWidth = 150;
            resources.ApplyResources(this._dblHighPress, "_dblHighPress");
            this._dblHighPress.Name = "_dblHighPress";
            this._dblHighPress.ReadOnly = false;
            this._dblHighPress.TextBoxWidth = 80;
            // 
            // _eRadioHighPressMode
            // 
            this._eRadioHighPressMode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eRadioHighPressMode.DisplayString = null;
            this._eRadioHighPressMode.ID = null;
            resources.ApplyResources(this._eRadioHighPressMode, "_eRadioHighPressMode");
            this._eRadioHighPressMode.Name = "_eRadioHighPressMode";
            this._eRadioHighPressMode.radioVerticalSpace = 10;
            this._eRadioHighPressMode.ReadOnly = false;
            // 
            // _expandReferenceFlowProgram
            // 
            this._expandReferenceFlowProgram.BindDisplayName = false;
            this._expandReferenceFlowProgram.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandReferenceFlowProgram.Controls.Add(this._eGroupBoxRefFlowPrg);
            this._expandReferenceFlowProgram.DisplayString = "Reference flow program";
            resources.ApplyResources(this._expandReferenceFlowProgram, "_expandReferenceFlowProgram");
            this._expandReferenceFlowProgram.Expanded = false;
            this._expandReferenceFlowProgram.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance8.BackColor2 = System.Drawing.Color.Silver;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandReferenceFlowProgram.HeaderAppearance = appearance8;
            this._expandReferenceFlowProgram.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandReferenceFlowProgram.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandReferenceFlowProgram.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandReferenceFlowProgram.ID = null;
            this._expandReferenceFlowProgram.Name = "_expandReferenceFlowProgram";
            this._expandReferenceFlowProgram.ReadOnly = false;
            this._expandReferenceFlowProgram.TabStop = false;
            this._expandReferenceFlowProgram.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxRefFlowPrg
            // 
            this._eGroupBoxRefFlowPrg.Controls.Add(this._gridReferenceFlowPrg);
            resources.ApplyResources(this._eGroupBoxRefFlowPrg, "_eGroupBoxRefFlowPrg");
            this._eGroupBoxRefFlowPrg.Name = "_eGroupBoxRefFlowPrg";
            // 
            // _gridReferenceFlowPrg
            // 
            this._gridReferenceFlowPrg.DisplayRowNum = 8;
            this._gridReferenceFlowPrg.ID = null;
            resources.ApplyResources(this._gridReferenceFlowPrg, "_gridReferenceFlowPrg");
            this._gridReferenceFlowPrg.Name = "_gridReferenceFlowPrg";
            this._gridReferenceFlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridReferenceFlowPrg.ReadOnly = false;
            this._gridReferenceFlowPrg.ValueName = null;
            // 
            // _expandPurgeFlowProgram
            // 
            this._expandPurgeFlowProgram.BindDisplayName = false;
            this._expandPurgeFlowProgram.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandPurgeFlowProgram.Controls.Add(this._eGroupBoxPurgeFlowPrg);
            this._expandPurgeFlowProgram.DisplayString = "Purge flow program";
            resources.ApplyResources(this._expandPurgeFlowProgram, "_expandPurgeFlowProgram");
            this._expandPurgeFlowProgram.Expanded = false;
            this._expandPurgeFlowProgram.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance9.BackColor2 = System.Drawing.Color.Silver;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandPurgeFlowProgram.HeaderAppearance = appearance9;
            this._expandPurgeFlowProgram.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandPurgeFlowProgram.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandPurgeFlowProgram.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandPurgeFlowProgram.ID = null;
            this._expandPurgeFlowProgram.Name = "_expandPurgeFlowProgram";
            this._expandPurgeFlowProgram.ReadOnly = false;
            this._expandPurgeFlowProgram.TabStop = false;
            this._expandPurgeFlowProgram.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxPurgeFlowPrg
            // 
            this._eGroupBoxPurgeFlowPrg.Controls.Add(this._gridPurgeFlowPrg);
            resources.ApplyResources(this._eGroupBoxPurgeFlowPrg, "_eGroupBoxPurgeFlowPrg");
            this._eGroupBoxPurgeFlowPrg.Name = "_eGroupBoxPurgeFlowPrg";
            // 
            // _gridPurgeFlowPrg
            // 
            this._gridPurgeFlowPrg.DisplayRowNum = 8;
            this._gridPurgeFlowPrg.ID = null;
            resources.ApplyResources(this._gridPurgeFlowPrg, "_gridPurgeFlowPrg");
            this._gridPurgeFlowPrg.Name = "_gridPurgeFlowPrg";
            this._gridPurgeFlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridPurgeFlowPrg.ReadOnly = false;
            this._gridPurgeFlowPrg.ValueName = null;
            // 
            // _expandColumnFlowProgram
            // 
            this._expandColumnFlowProgram.BindDisplayName = false;
            this._expandColumnFlowProgram.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandColumnFlowProgram.Controls.Add(this._eGroupBoxColumnFlowPrg);
            this._expandColumnFlowProgram.DisplayString = "Column flow program";
            resources.ApplyResources(this._expandColumnFlowProgram, "_expandColumnFlowProgram");
            this._expandColumnFlowProgram.Expanded = false;
            this._expandColumnFlowProgram.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance10.BackColor2 = System.Drawing.Color.Silver;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandColumnFlowProgram.HeaderAppearance = appearance10;
            this._expandColumnFlowProgram.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandColumnFlowProgram.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandColumnFlowProgram.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandColumnFlowProgram.ID = null;
            this._expandColumnFlowProgram.Name = "_expandColumnFlowProgram";
            this._expandColumnFlowProgram.ReadOnly = false;
            this._expandColumnFlowProgram.TabStop = false;
            this._expandColumnFlowProgram.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxColumnFlowPrg
            // 
            this._eGroupBoxColumnFlowPrg.Controls.Add(this._gridColumnFlowPrg);
            resources.ApplyResources(this._eGroupBoxColumnFlowPrg, "_eGroupBoxColumnFlowPrg");
            this._eGroupBoxColumnFlowPrg.Name = "_eGroupBoxColumnFlowPrg";
            // 
            // _gridColumnFlowPrg
            // 
            this._gridColumnFlowPrg.DisplayRowNum = 8;
            this._gridColumnFlowPrg.ID = null;
            resources.ApplyResources(this._gridColumnFlowPrg, "_gridColumnFlowPrg");
            this._gridColumnFlowPrg.Name = "_gridColumnFlowPrg";
            this._gridColumnFlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridColumnFlowPrg.ReadOnly = false;
            this._gridColumnFlowPrg.ValueName = null;
            // 
            // _expandLinearVelocityProgram
            // 
            this._expandLinearVelocityProgram.BindDisplayName = false;
            this._expandLinearVelocityProgram.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandLinearVelocityProgram.Controls.Add(this._eGroupBoxLinearVelocityPrg);
            this._expandLinearVelocityProgram.DisplayString = "Linear velocity program";
            resources.ApplyResources(this._expandLinearVelocityProgram, "_expandLinearVelocityProgram");
            this._expandLinearVelocityProgram.Expanded = false;
            this._expandLinearVelocityProgram.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance11.BackColor2 = System.Drawing.Color.Silver;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandLinearVelocityProgram.HeaderAppearance = appearance11;
            this._expandLinearVelocityProgram.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandLinearVelocityProgram.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandLinearVelocityProgram.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandLinearVelocityProgram.ID = null;
            this._expandLinearVelocityProgram.Name = "_expandLinearVelocityProgram";
            this._expandLinearVelocityProgram.ReadOnly = false;
            this._expandLinearVelocityProgram.TabStop = false;
            this._expandLinearVelocityProgram.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxLinearVelocityPrg
            // 
            this._eGroupBoxLinearVelocityPrg.Controls.Add(this._gridLinearVelocityPrg);
            resources.ApplyResources(this._eGroupBoxLinearVelocityPrg, "_eGroupBoxLinearVelocityPrg");
            this._eGroupBoxLinearVelocityPrg.Name = "_eGroupBoxLinearVelocityPrg";
            // 
            // _gridLinearVelocityPrg
            // 
            this._gridLinearVelocityPrg.DisplayRowNum = 8;
            this._gridLinearVelocityPrg.ID = null;
            resources.ApplyResources(this._gridLinearVelocityPrg, "_gridLinearVelocityPrg");
            this._gridLinearVelocityPrg.Name = "_gridLinearVelocityPrg";
            this._gridLinearVelocityPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridLinearVelocityPrg.ReadOnly = false;
            this._gridLinearVelocityPrg.ValueName = null;
            // 
            // _expandTotalFlowPrg
            // 
            this._expandTotalFlowPrg.BindDisplayName = false;
            this._expandTotalFlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._expandTotalFlowPrg.Controls.Add(this._eGroupBoxTotalFlowPrg);
            this._expandTotalFlowPrg.DisplayString = "Total flow program";
            resources.ApplyResources(this._expandTotalFlowPrg, "_expandTotalFlowPrg");
            this._expandTotalFlowPrg.Expanded = false;
            this._expandTotalFlowPrg.ExpandedSize = new System.Drawing.Size(440, 170);
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance12.BackColor2 = System.Drawing.Color.Silver;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandTotalFlowPrg.HeaderAppearance = appearance12;
            this._expandTotalFlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandTotalFlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandTotalFlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandTotalFlowPrg.ID = null;
            this._expandTotalFlowPrg.Name = "_expandTotalFlowPrg";
            this._expandTotalFlowPrg.ReadOnly = false;
            this._expandTotalFlowPrg.TabStop = false;
            this._expandTotalFlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // _eGroupBoxTotalFlowPrg
            // 
            this._eGroupBoxTotalFlowPrg.Controls.Add(this._gridTotalFlowPrg);
            resources.ApplyResources(this._eGroupBoxTotalFlowPrg, "_eGroupBoxTotalFlowPrg");
            this._eGroupBoxTotalFlowPrg.Name = "_eGroupBoxTotalFlowPrg";
            // 
            // _gridTotalFlowPrg
            // 
            this._gridTotalFlowPrg.DisplayRowNum = 8;
            this._gridTotalFlowPrg.ID = null;
            resources.ApplyResources(this._gridTotalFlowPrg, "_gridTotalFlowPrg");
            this._gridTotalFlowPrg.Name = "_gridTotalFlowPrg";
            this._gridTotalFlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridTotalFlowPrg.ReadOnly = false;
            this._gridTotalFlowPrg.ValueName = null;
            // 
            // InjUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.MethodUITitle = "InjectionPort";
            this.Name = "InjUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this._contentPanel.ClientArea.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this._crgPanel.ClientArea.ResumeLayout(false);
            this._crgPanel.ResumeLayout(false);
            this._refGroupPanel.ClientArea.ResumeLayout(false);
            this._refGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpRefGas)).EndInit();
            this._grpRefGas.ResumeLayout(false);
            this._carGroupPanel.ClientArea.ResumeLayout(false);
            this._carGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpCarGas)).EndInit();
            this._grpCarGas.ResumeLayout(false);
            this._carGasPanel.ClientArea.ResumeLayout(false);
            this._carGasPanel.ResumeLayout(false);
            this._splitRatioPanel.ClientArea.ResumeLayout(false);
            this._splitRatioPanel.ResumeLayout(false);
            this._purgeFlowPanel.ClientArea.ResumeLayout(false);
            this._purgeFlowPanel.ResumeLayout(false);
            this._linearVelocityPanel.ClientArea.ResumeLayout(false);
            this._linearVelocityPanel.ResumeLayout(false);
            this._columnFlowPanel.ClientArea.ResumeLayout(false);
            this._columnFlowPanel.ResumeLayout(false);
            this._totalFlowPanel.ClientArea.ResumeLayout(false);
            this._totalFlowPanel.ResumeLayout(false);
            this._pressPanel.ClientArea.ResumeLayout(false);
            this._pressPanel.ResumeLayout(false);
            this._ctrlModePanel.ClientArea.ResumeLayout(false);
            this._ctrlModePanel.ResumeLayout(false);
            this._samplingTimePanel.ClientArea.ResumeLayout(false);
            this._samplingTimePanel.ResumeLayout(false);
            this._injModePanel.ClientArea.ResumeLayout(false);
            this._injModePanel.ResumeLayout(false);
            this._temperaturePanel.ClientArea.ResumeLayout(false);
            this._temperaturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandTempPrg)).EndInit();
            this._expandTempPrg.ResumeLayout(false);
            this._eGroupBoxTempPrg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandPressPrg)).EndInit();
            this._expandPressPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandSplitPrg)).EndInit();
            this._expandSplitPrg.ResumeLayout(false);
            this._eGroupBoxSplitRatioPrg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandFan)).EndInit();
            this._expandFan.ResumeLayout(false);
            this._eGroupBoxFan.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandSpliterHold)).EndInit();
            this._expandSpliterHold.ResumeLayout(false);
            this._eGroupBoxSplitterHold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandCarrierGasSaver)).EndInit();
            this._expandCarrierGasSaver.ResumeLayout(false);
            this._eGroupBoxCarrierGasSaver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandHighPressureInjection)).EndInit();
            this._expandHighPressureInjection.ResumeLayout(false);
            this._eGroupBoxHighPress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandReferenceFlowProgram)).EndInit();
            this._expandReferenceFlowProgram.ResumeLayout(false);
            this._eGroupBoxRefFlowPrg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandPurgeFlowProgram)).EndInit();
            this._expandPurgeFlowProgram.ResumeLayout(false);
            this._eGroupBoxPurgeFlowPrg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandColumnFlowProgram)).EndInit();
            this._expandColumnFlowProgram.ResumeLayout(false);
            this._eGroupBoxColumnFlowPrg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandLinearVelocityProgram)).EndInit();
            this._expandLinearVelocityProgram.ResumeLayout(false);
            this._eGroupBoxLinearVelocityPrg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandTotalFlowPrg)).EndInit();
            this._expandTotalFlowPrg.ResumeLayout(false);
            this._eGroupBoxTotalFlowPrg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _expandTempPrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxTempPrg;
        private Infragistics.Win.Misc.UltraPanel _contentPanel;
        private Infragistics.Win.Misc.UltraPanel _temperaturePanel;
        private DoubleUI _dblTemperature;
        private Infragistics.Win.Misc.UltraPanel _samplingTimePanel;
        private DoubleUI _dblSamplingTime;
        private Infragistics.Win.Misc.UltraPanel _carGroupPanel;
        private Infragistics.Win.Misc.UltraPanel _carGasPanel;
        private Infragistics.Win.Misc.UltraPanel _ctrlModePanel;
        private global::Calvetix.GCDriver.GC2030UI.Method.EnumDropDownWithChngEvntUI _eFlowCtrl;
        private Infragistics.Win.Misc.UltraPanel _pressPanel;
        private DoubleUIHideValueOnDisable _dblPressure;
        private Infragistics.Win.Misc.UltraPanel _totalFlowPanel;
        private DoubleUI _dblTotalFlow;
        private Infragistics.Win.Misc.UltraPanel _columnFlowPanel;
        private DoubleUIHideValueOnDisable _dblColumnFlow;
        private Infragistics.Win.Misc.UltraPanel _linearVelocityPanel;
        private DoubleUIHideValueOnDisable _dblLinearVelocity;
        private Infragistics.Win.Misc.UltraPanel _purgeFlowPanel;
        private DoubleUI _dblPurgeFlow;
        private Infragistics.Win.Misc.UltraPanel _splitRatioPanel;
        private DoubleUI _dblSplitRatio;
        private Infragistics.Win.Misc.UltraPanel _crgPanel;
        private BoolCheckBoxUI _bChkCRG;
        private Infragistics.Win.Misc.UltraPanel _injModePanel;
        private global::Calvetix.GCDriver.GC2030UI.Method.EnumDropDownWithChngEvntUI _eInjMode;
        private CustomExpandableGroupBox _expandPressPrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private CustomExpandableGroupBox _expandSplitPrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxSplitRatioPrg;
        private CustomExpandableGroupBox _expandFan;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxFan;
        private DoubleUI _dblFanTemp;
        private CustomExpandableGroupBox _expandSpliterHold;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxSplitterHold;
        private DoubleUI _dblSplitterHoldTime;
        private EnumRadio_NonLabelUI _eRadioSplitterHoldMode;
        private CustomExpandableGroupBox _expandCarrierGasSaver;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxCarrierGasSaver;
        private DoubleUI _dblCarrierGasTime;
        private DoubleUI _dblCarrierGasSplitRatio;
        private EnumRadio_NonLabelUI _eRadioCarrierGasMode;
        private CustomExpandableGroupBox _expandHighPressureInjection;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxHighPress;
        private DoubleUI _dblHighPressTime;
        private DoubleUI _dblHighPress;
        private EnumRadio_NonLabelUI _eRadioHighPressMode;
        private CustomExpandableGroupBox _expandReferenceFlowProgram;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxRefFlowPrg;
        private CustomExpandableGroupBox _expandPurgeFlowProgram;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxPurgeFlowPrg;
        private CustomExpandableGroupBox _expandColumnFlowProgram;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxColumnFlowPrg;
        private CustomExpandableGroupBox _expandLinearVelocityProgram;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxLinearVelocityPrg;
        private CustomExpandableGroupBox _expandTotalFlowPrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxTotalFlowPrg;
        private UIControl.ProgramGridCommonUI _gridPressurePrg;
        private UIControl.ProgramGridCommonUI _gridTempPrg;
        private UIControl.ProgramGridCommonUI _gridTotalFlowPrg;
        private UIControl.ProgramGridCommonUI _gridLinearVelocityPrg;
        private UIControl.ProgramGridCommonUI _gridColumnFlowPrg;
        private UIControl.ProgramGridCommonUI _gridPurgeFlowPrg;
        private UIControl.ProgramGridCommonUI _gridReferenceFlowPrg;
        private UIControl.SplitProgramGridUI _gridSplitRatioPrg;
        private BoolRadioUI _bRadioFanMode;
        private Infragistics.Win.Misc.UltraPanel _refGroupPanel;
        private global::Infragistics.Win.Misc.UltraButton _btnCopyColumnFlow;
        private DoubleUI _dblRefFlow;
        private Infragistics.Win.Misc.UltraGroupBox _grpRefGas;
        private Infragistics.Win.Misc.UltraGroupBox _grpCarGas;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
