using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.LC2030.Pump.Properties;

namespace Calvetix.LCDriver.LC2030.Pump
{
    partial class MethodUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource _bindingSource;

        /// <summary>
        /// LCStopTime(min)
        /// </summary>
        private CalvetixNumericEditor _ultraNumericLCStopTime;
        private UltraPanel _ultraPanelGraph;
        private UltraExpandableGroupBox _ultraExpandableGraph;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxGraph;
        private GradientGraphUI _gradientGraphUI;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelGeneral;           //General
        private UltraPanel _ultraPanelGeneralparameter;
        private System.Windows.Forms.TableLayoutPanel _InitFlowLayoutPanel;

        private UltraGroupBox _ultraGroupBox;


        private CalvetixNumericEditor _ultraNumericMaxPressure;
        private CalvetixNumericEditor _ultraNumericMinPressure;
        private UltraLabel _ultraLabelPressureUnitMin;
        private UltraLabel _ultraLabelPressureUnitMax;
        private CalvetixNumericEditor _ultraNumericEditorFlow;
        private PumpInitFlowSettingUI _pumpDInitFlowSettingUI;
        private PumpInitFlowSettingUI _pumpCInitFlowSettingUI;
        private PumpInitFlowSettingUI _pumpAInitFlowSettingUI;
        private PumpInitFlowSettingUI _pumpBInitFlowSettingUI;
        private UltraExpandableGroupBox _ultraExpandableFlowProgarm;
        private UltraExpandableGroupBoxPanel _ultraExpandableFlowProgramPanel;
        private UltraPanel _ultraPanelGradient;
        private UltraPanel _ultraPanelGradientSetting;
        private UltraOptionSet _ultraOptionSetGradientMode;
        private UltraExpandableGroupBox _ultraExpandableSolenoidValve;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxSolenoidValve;
        private UltraExpandableGroupBox _ultraExpandableCompressibirity;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupCompressibirity;
        private UltraExpandableGroupBox _ultraExpandableAutoPurge;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxAutoPurge;
        private SimpleGradientSettingsUI _simpleGradientSettingsUI;
        private AdvancedGradientSettingsUI _advancedGradientSettingsUI;
        private MobilePhaseSettingsUI _mobilePhaseSettingsUI;
        private AutoPurgeSettingsUI _autoPurgeSettingsUI;
        private UltraComboEditor _ultraComboMode;
        private SolenoidValveUI _solenoidValveUI;
        private UltraExpandableGroupBox _ultraExpandableAdvanced;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;

        /// <summary>
        /// ポンプ比例制御及び減圧制御タブで使用するコントロール群
        /// </summary>
        private AdvancedUI _advancedUI;

        /// <summary>
        /// ErrorProviderコントロール。
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;

        private UltraLabel _ultraLabelLCStopTime;
        private UltraLabel _ultraLabelLCStopTimeUnit;

        private FlowPathSettingUI _flowPathSettingUI;

        /// <summary>
        /// グラジエント補正
        /// </summary>
        private UltraExpandableGroupBox _ultraExpandableGroupBoxGradientStartAdjustment;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private GradientStartAdjustmentUI _gradientStartAdjustmentUI;

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel ultraLabelMode;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelMin;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelMax;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelFlow;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelFlowUnit;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            this._ultraLabelLCStopTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelLCStopTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGraph = new Infragistics.Win.Misc.UltraPanel();
            this._tableLayoutPanelGeneral = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelGeneralparameter = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource();
            this._InitFlowLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._pumpDInitFlowSettingUI = new PumpInitFlowSettingUI();
            this._pumpCInitFlowSettingUI = new PumpInitFlowSettingUI();
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraNumericMaxPressure = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericMinPressure = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelPressureUnitMin = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPressureUnitMax = new Infragistics.Win.Misc.UltraLabel();
            this._pumpAInitFlowSettingUI = new PumpInitFlowSettingUI();
            this._pumpBInitFlowSettingUI = new PumpInitFlowSettingUI();
            this._ultraNumericEditorFlow = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraExpandableGraph = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxGraph = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gradientGraphUI = new Calvetix.LCDriver.LC2030.Pump.GradientGraphUI();
            this._flowPathSettingUI = new Calvetix.LCDriver.LC2030.Pump.FlowPathSettingUI();
            this._ultraPanelGradient = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelGradientSetting = new Infragistics.Win.Misc.UltraPanel();
            this._advancedGradientSettingsUI = new AdvancedGradientSettingsUI();
            this._simpleGradientSettingsUI = new SimpleGradientSettingsUI();
            this._ultraOptionSetGradientMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraNumericLCStopTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraExpandableFlowProgarm = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableFlowProgramPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraExpandableSolenoidValve = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxSolenoidValve = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._solenoidValveUI = new SolenoidValveUI();
            this._ultraExpandableCompressibirity = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupCompressibirity = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._mobilePhaseSettingsUI = new MobilePhaseSettingsUI();
            this._ultraExpandableAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._autoPurgeSettingsUI = new AutoPurgeSettingsUI();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._advancedUI = new AdvancedUI();
            this._errorProvider = new System.Windows.Forms.ErrorProvider();
            this._ultraExpandableGroupBoxGradientStartAdjustment = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gradientStartAdjustmentUI = new GradientStartAdjustmentUI();
            ultraLabelMode = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelMin = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelMax = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this._ultraPanelGraph.ClientArea.SuspendLayout();
            this._ultraPanelGraph.SuspendLayout();
            this._tableLayoutPanelGeneral.SuspendLayout();
            this._ultraPanelGeneralparameter.ClientArea.SuspendLayout();
            this._ultraPanelGeneralparameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this._InitFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).BeginInit();
            this._ultraExpandableGraph.SuspendLayout();
            this._ultraExpandableGroupBoxGraph.SuspendLayout();
            this._ultraPanelGradient.ClientArea.SuspendLayout();
            this._ultraPanelGradient.SuspendLayout();
            this._ultraPanelGradientSetting.ClientArea.SuspendLayout();
            this._ultraPanelGradientSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradientMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableFlowProgarm)).BeginInit();
            this._ultraExpandableFlowProgarm.SuspendLayout();
            this._ultraExpandableFlowProgramPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSolenoidValve)).BeginInit();
            this._ultraExpandableSolenoidValve.SuspendLayout();
            this._ultraExpandableGroupBoxSolenoidValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCompressibirity)).BeginInit();
            this._ultraExpandableCompressibirity.SuspendLayout();
            this._ultraExpandableGroupCompressibirity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).BeginInit();
            this._ultraExpandableAutoPurge.SuspendLayout();
            this._ultraExpandableGroupBoxAutoPurge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGroupBoxGradientStartAdjustment)).BeginInit();
            this._ultraExpandableGroupBoxGradientStartAdjustment.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.MethodUI_Pump;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraNumericLCStopTime);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraLabelLCStopTime);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraLabelLCStopTimeUnit);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelGraph);
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAutoPurge);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvanced);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableGroupBoxGradientStartAdjustment);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableCompressibirity);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableSolenoidValve);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableFlowProgarm);
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            this._ultraExpandableTimeProgramUI.Expanded = false;
            // 
            // ultraLabelMode
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelMode.Appearance = appearance12;
            resources.ApplyResources(ultraLabelMode, "_ultraLabelMode");
            ultraLabelMode.Name = "_ultraLabelMode";
            // 
            // ultraLabelMin
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelMin.Appearance = appearance8;
            resources.ApplyResources(ultraLabelMin, "_ultraLabelMin");
            ultraLabelMin.Name = "_ultraLabelMin";
            // 
            // ultraLabelMax
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelMax.Appearance = appearance2;
            resources.ApplyResources(ultraLabelMax, "_ultraLabelMax");
            ultraLabelMax.Name = "_ultraLabelMax";
            // 
            // ultraLabelFlow
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelFlow.Appearance = appearance11;
            resources.ApplyResources(ultraLabelFlow, "_ultraLabelFlow");
            ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // ultraLabelFlowUnit
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelFlowUnit.Appearance = appearance14;
            resources.ApplyResources(ultraLabelFlowUnit, "_ultraLabelFlowUnit");
            ultraLabelFlowUnit.Name = "_ultraLabelFlowUnit";
            // 
            // _ultraLabelLCStopTimeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelLCStopTimeUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelLCStopTimeUnit, "_ultraLabelLCStopTimeUnit");
            this._ultraLabelLCStopTimeUnit.Name = "_ultraLabelLCStopTimeUnit";
            // 
            // _ultraLabelLCStopTime
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelLCStopTime.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelLCStopTime, "_ultraLabelLCStopTime");
            this._ultraLabelLCStopTime.Name = "_ultraLabelLCStopTime";
            // 
            // _ultraPanelGraph
            // 
            this._ultraPanelGraph.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // _ultraPanelGraph.ClientArea
            // 
            this._ultraPanelGraph.ClientArea.Controls.Add(this._tableLayoutPanelGeneral);
            this._ultraPanelGraph.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelGraph, "_ultraPanelGraph");
            this._ultraPanelGraph.Name = "_ultraPanelGraph";
            // 
            // _tableLayoutPanelGeneral
            // 
            resources.ApplyResources(this._tableLayoutPanelGeneral, "_tableLayoutPanelGeneral");
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraPanelGeneralparameter, 0, 2);
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraExpandableGraph, 0, 0);
            this._tableLayoutPanelGeneral.Controls.Add(this._flowPathSettingUI, 0, 1);
            this._tableLayoutPanelGeneral.Name = "_tableLayoutPanelGeneral";
            this._tableLayoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this._tableLayoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this._tableLayoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // _ultraPanelGeneralparameter.ClientArea
            // 
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraComboMode);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelMode);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._InitFlowLayoutPanel);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericEditorFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelFlowUnit);
            resources.ApplyResources(this._ultraPanelGeneralparameter, "_ultraPanelGeneralparameter");
            this._ultraPanelGeneralparameter.Name = "_ultraPanelGeneralparameter";
            // 
            // _ultraComboMode
            // 
            this._ultraComboMode.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "GradientMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboMode, "_ultraComboMode");
            this._ultraComboMode.Name = "_ultraComboMode";
            this._ultraComboMode.SelectionChanged += new System.EventHandler(this._ultraComboMode_SelectionChanged);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Pump.MethodUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentItemChanged);
            // 
            // _InitFlowLayoutPanel
            // 
            resources.ApplyResources(this._InitFlowLayoutPanel, "_InitFlowLayoutPanel");
            this._InitFlowLayoutPanel.Controls.Add(this._pumpDInitFlowSettingUI, 0, 3);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpCInitFlowSettingUI, 0, 2);
            this._InitFlowLayoutPanel.Controls.Add(this._ultraGroupBox, 0, 4);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpAInitFlowSettingUI, 0, 0);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpBInitFlowSettingUI, 0, 1);
            this._InitFlowLayoutPanel.Name = "_InitFlowLayoutPanel";
            // 
            // _pumpDInitFlowSettingUI
            // 
            this._pumpDInitFlowSettingUI.AdvanvedGradientUI = null;
            this._pumpDInitFlowSettingUI.Conc = "0";
            this._pumpDInitFlowSettingUI.ConcError = "";
            this._pumpDInitFlowSettingUI.Curve = "0";
            this._pumpDInitFlowSettingUI.CurveError = "";
            this._pumpDInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("Conc", this._bindingSource, "PercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpDInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("ConcError", this._bindingSource, "PercentDError", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpDInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("Curve", this._bindingSource, "CurveD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpDInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("CurveError", this._bindingSource, "CurveDError", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpDInitFlowSettingUI.FormErrorBaseIndex = 0;
            this._pumpDInitFlowSettingUI.IsDirty = false;
            this._pumpDInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpDInitFlowSettingUI, "_pumpDInitFlowSettingUI");
            this._pumpDInitFlowSettingUI.Name = "_pumpDInitFlowSettingUI";
            this._pumpDInitFlowSettingUI.PumpPort = Calvetix.LCDriver.CommonData.EnumModulePort.D;
            this._pumpDInitFlowSettingUI.VisibleCurve = true;
            // 
            // _pumpCInitFlowSettingUI
            // 
            this._pumpCInitFlowSettingUI.AdvanvedGradientUI = null;
            this._pumpCInitFlowSettingUI.Conc = "0";
            this._pumpCInitFlowSettingUI.ConcError = "";
            this._pumpCInitFlowSettingUI.Curve = "0";
            this._pumpCInitFlowSettingUI.CurveError = "";
            this._pumpCInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("Conc", this._bindingSource, "PercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpCInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("ConcError", this._bindingSource, "PercentCError", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpCInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("Curve", this._bindingSource, "CurveC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpCInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("CurveError", this._bindingSource, "CurveCError", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpCInitFlowSettingUI.FormErrorBaseIndex = 0;
            this._pumpCInitFlowSettingUI.IsDirty = false;
            this._pumpCInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpCInitFlowSettingUI, "_pumpCInitFlowSettingUI");
            this._pumpCInitFlowSettingUI.Name = "_pumpCInitFlowSettingUI";
            this._pumpCInitFlowSettingUI.PumpPort = Calvetix.LCDriver.CommonData.EnumModulePort.C;
            this._pumpCInitFlowSettingUI.VisibleCurve = true;
            // 
            // _ultraGroupBox
            // 
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBox.Appearance = appearance15;
            this._ultraGroupBox.Controls.Add(this._ultraNumericMaxPressure);
            this._ultraGroupBox.Controls.Add(this._ultraNumericMinPressure);
            this._ultraGroupBox.Controls.Add(this._ultraLabelPressureUnitMin);
            this._ultraGroupBox.Controls.Add(ultraLabelMin);
            this._ultraGroupBox.Controls.Add(ultraLabelMax);
            this._ultraGroupBox.Controls.Add(this._ultraLabelPressureUnitMax);
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // appearance6
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericMaxPressure.Appearance = appearance6;
            this._ultraNumericMaxPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MaximumPressureLimit", true));
            this._ultraNumericMaxPressure.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMaxPressure, "_ultraNumericMaxPressure");
            this._ultraNumericMaxPressure.MaxLength = 15;
            this._ultraNumericMaxPressure.MaxValue = null;
            this._ultraNumericMaxPressure.MinValue = null;
            this._ultraNumericMaxPressure.Name = "_ultraNumericMaxPressure";
            this._ultraNumericMaxPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMaxPressure.PromptChar = ' ';
            this._ultraNumericMaxPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // appearance7
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericMinPressure.Appearance = appearance7;
            this._ultraNumericMinPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MinimumPressureLimit", true));
            this._ultraNumericMinPressure.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMinPressure, "_ultraNumericMinPressure");
            this._ultraNumericMinPressure.MaxLength = 15;
            this._ultraNumericMinPressure.MaxValue = null;
            this._ultraNumericMinPressure.MinValue = null;
            this._ultraNumericMinPressure.Name = "_ultraNumericMinPressure";
            this._ultraNumericMinPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMinPressure.PromptChar = ' ';
            this._ultraNumericMinPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // _ultraLabelPressureUnitMin
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPressureUnitMin.Appearance = appearance9;
            this._ultraLabelPressureUnitMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "PressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPressureUnitMin, "_ultraLabelPressureUnitMin");
            this._ultraLabelPressureUnitMin.Name = "_ultraLabelPressureUnitMin";
            // 
            // _ultraLabelPressureUnitMax
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPressureUnitMax.Appearance = appearance10;
            this._ultraLabelPressureUnitMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "PressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPressureUnitMax, "_ultraLabelPressureUnitMax");
            this._ultraLabelPressureUnitMax.Name = "_ultraLabelPressureUnitMax";
            // 
            // _pumpAInitFlowSettingUI
            // 
            this._pumpAInitFlowSettingUI.AdvanvedGradientUI = null;
            this._pumpAInitFlowSettingUI.Conc = "0";
            this._pumpAInitFlowSettingUI.ConcError = "";
            this._pumpAInitFlowSettingUI.Curve = "0";
            this._pumpAInitFlowSettingUI.CurveError = "";
            this._pumpAInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("Conc", this._bindingSource, "PercentA", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpAInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("ConcError", this._bindingSource, "PercentAError", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpAInitFlowSettingUI.FormErrorBaseIndex = 0;
            this._pumpAInitFlowSettingUI.IsDirty = false;
            this._pumpAInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpAInitFlowSettingUI, "_pumpAInitFlowSettingUI");
            this._pumpAInitFlowSettingUI.Name = "_pumpAInitFlowSettingUI";
            this._pumpAInitFlowSettingUI.PumpPort = Calvetix.LCDriver.CommonData.EnumModulePort.A;
            this._pumpAInitFlowSettingUI.VisibleCurve = false;
            // 
            // _pumpBInitFlowSettingUI
            // 
            this._pumpBInitFlowSettingUI.AdvanvedGradientUI = null;
            this._pumpBInitFlowSettingUI.Conc = "0";
            this._pumpBInitFlowSettingUI.ConcError = "";
            this._pumpBInitFlowSettingUI.Curve = "0";
            this._pumpBInitFlowSettingUI.CurveError = "";
            this._pumpBInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("Conc", this._bindingSource, "PercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpBInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("ConcError", this._bindingSource, "PercentBError", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpBInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("Curve", this._bindingSource, "CurveB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpBInitFlowSettingUI.DataBindings.Add(new System.Windows.Forms.Binding("CurveError", this._bindingSource, "CurveBError", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pumpBInitFlowSettingUI.FormErrorBaseIndex = 0;
            this._pumpBInitFlowSettingUI.IsDirty = false;
            this._pumpBInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpBInitFlowSettingUI, "_pumpBInitFlowSettingUI");
            this._pumpBInitFlowSettingUI.Name = "_pumpBInitFlowSettingUI";
            this._pumpBInitFlowSettingUI.PumpPort = Calvetix.LCDriver.CommonData.EnumModulePort.B;
            this._pumpBInitFlowSettingUI.VisibleCurve = true;
            // 
            // appearance13
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraNumericEditorFlow.Appearance = appearance13;
            this._ultraNumericEditorFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Flow", true));
            this._ultraNumericEditorFlow.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEditorFlow, "_ultraNumericEditorFlow");
            this._ultraNumericEditorFlow.MaskInput = "nn.nnnn";
            this._ultraNumericEditorFlow.MaxLength = 15;
            this._ultraNumericEditorFlow.MaxValue = null;
            this._ultraNumericEditorFlow.MinValue = null;
            this._ultraNumericEditorFlow.Name = "_ultraNumericEditorFlow";
            this._ultraNumericEditorFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEditorFlow.PromptChar = ' ';
            this._ultraNumericEditorFlow.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericEditorFlow.Validated += new System.EventHandler(this._ultraNumericEditorFlow_Validated);
            // 
            // _ultraExpandableGraph
            // 
            this._ultraExpandableGraph.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableGraph.Controls.Add(this._ultraExpandableGroupBoxGraph);
            resources.ApplyResources(this._ultraExpandableGraph, "_ultraExpandableGraph");
            this._ultraExpandableGraph.ExpandedSize = new System.Drawing.Size(367, 218);
            this._ultraExpandableGraph.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableGraph.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableGraph.Name = "_ultraExpandableGraph";
            this._ultraExpandableGraph.ShowFocus = false;
            this._ultraExpandableGraph.TabStop = false;
            this._ultraExpandableGraph.UseAppStyling = false;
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
            // 
            // _flowPathSettingUI
            // 
            this._flowPathSettingUI.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._flowPathSettingUI, "_flowPathSettingUI");
            this._flowPathSettingUI.Name = "_flowPathSettingUI";
            // 
            // _ultraPanelGradient
            // 
            this._ultraPanelGradient.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelGradient.ClientArea
            // 
            this._ultraPanelGradient.ClientArea.Controls.Add(this._ultraPanelGradientSetting);
            this._ultraPanelGradient.ClientArea.Controls.Add(this._ultraOptionSetGradientMode);
            resources.ApplyResources(this._ultraPanelGradient, "_ultraPanelGradient");
            this._ultraPanelGradient.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelGradient.Name = "_ultraPanelGradient";
            // 
            // _ultraPanelGradientSetting
            // 
            resources.ApplyResources(this._ultraPanelGradientSetting, "_ultraPanelGradientSetting");
            this._ultraPanelGradientSetting.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // _ultraPanelGradientSetting.ClientArea
            // 
            this._ultraPanelGradientSetting.ClientArea.Controls.Add(this._advancedGradientSettingsUI);
            this._ultraPanelGradientSetting.ClientArea.Controls.Add(this._simpleGradientSettingsUI);
            this._ultraPanelGradientSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelGradientSetting.Name = "_ultraPanelGradientSetting";
            // 
            // _advancedGradientSettingsUI
            // 
            this._advancedGradientSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            resources.ApplyResources(this._advancedGradientSettingsUI, "_advancedGradientSettingsUI");
            this._advancedGradientSettingsUI.FastLC = false;
            this._advancedGradientSettingsUI.GraphUI = null;
            this._advancedGradientSettingsUI.IsDirty = false;
            this._advancedGradientSettingsUI.Name = "_advancedGradientSettingsUI";
            this._advancedGradientSettingsUI.PumpOperationMode = LCDriver.CommonData.EnumPumpMode.ISO;
            this._advancedGradientSettingsUI.DirtyEvent += new DirtyEventHandler(this._advancedGradientSettingsUI_DirtyEvent);
            this._advancedGradientSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _simpleGradientSettingsUI
            // 
            this._simpleGradientSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            resources.ApplyResources(this._simpleGradientSettingsUI, "_simpleGradientSettingsUI");
            this._simpleGradientSettingsUI.GraphUI = null;
            this._simpleGradientSettingsUI.IsDirty = false;
            this._simpleGradientSettingsUI.LCStopTime = 0;
            this._simpleGradientSettingsUI.Name = "_simpleGradientSettingsUI";
            this._simpleGradientSettingsUI.DirtyEvent += new DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._simpleGradientSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            this._simpleGradientSettingsUI.ChangeTotalTime += new Calvetix.LCDriver.LC2030.Pump.SimpleGradientSettingsUI.ChangeTotalTimeEventHandler(this._simpleGradientSettingsUI_ChangeTotalTime);
            this._simpleGradientSettingsUI.UpdateSimpleGdadientSetting += new Calvetix.LCDriver.LC2030.Pump.SimpleGradientSettingsUI.UpdateSimpleGradientSettingEventHandler(this._simpleGradientSettingsUI_UpdateSimpleGdadientSetting);
            this._simpleGradientSettingsUI.UpdatedInitFlow += new System.EventHandler<Calvetix.LCDriver.LC2030.Pump.PumpInitFlowSettingUI.ChangeInitFlowEventArgs>(this.UpdatedInitFlow);
            // 
            // _ultraOptionSetGradientMode
            // 
            appearance20.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            this._ultraOptionSetGradientMode.Appearance = appearance20;
            this._ultraOptionSetGradientMode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetGradientMode.CheckedIndex = 0;
            this._ultraOptionSetGradientMode.ItemOrigin = new System.Drawing.Point(3, 3);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetGradientMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this._ultraOptionSetGradientMode, "_ultraOptionSetGradientMode");
            this._ultraOptionSetGradientMode.Name = "_ultraOptionSetGradientMode";
            this._ultraOptionSetGradientMode.ValueChanged += new System.EventHandler(this._ultraOptionSetGradientMode_ValueChanged);
            // 
            // appearance1
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraNumericLCStopTime.Appearance = appearance1;
            this._ultraNumericLCStopTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "StopTime", true));
            this._ultraNumericLCStopTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericLCStopTime, "_ultraNumericLCStopTime");
            this._ultraNumericLCStopTime.MaskInput = "nnnn.nn";
            this._ultraNumericLCStopTime.MaxLength = 15;
            this._ultraNumericLCStopTime.MaxValue = null;
            this._ultraNumericLCStopTime.MinValue = null;
            this._ultraNumericLCStopTime.Name = "_ultraNumericLCStopTime";
            this._ultraNumericLCStopTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericLCStopTime.PromptChar = ' ';
            this._ultraNumericLCStopTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericLCStopTime.Leave += new System.EventHandler(this._ultraNumericLCStopTime_Leave);
            this._ultraNumericLCStopTime.Validated += new System.EventHandler(this._ultraNumericLCStopTime_Validated);
            // 
            // _ultraExpandableFlowProgarm
            // 
            this._ultraExpandableFlowProgarm.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableFlowProgarm.Controls.Add(this._ultraExpandableFlowProgramPanel);
            resources.ApplyResources(this._ultraExpandableFlowProgarm, "_ultraExpandableFlowProgarm");
            this._ultraExpandableFlowProgarm.Expanded = false;
            this._ultraExpandableFlowProgarm.ExpandedSize = new System.Drawing.Size(349, 231);
            this._ultraExpandableFlowProgarm.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableFlowProgarm.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableFlowProgarm.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableFlowProgarm.Name = "_ultraExpandableFlowProgarm";
            // 
            // _ultraExpandableFlowProgramPanel
            // 
            resources.ApplyResources(this._ultraExpandableFlowProgramPanel, "_ultraExpandableFlowProgramPanel");
            this._ultraExpandableFlowProgramPanel.Controls.Add(this._ultraPanelGradient);
            this._ultraExpandableFlowProgramPanel.Name = "_ultraExpandableFlowProgramPanel";
            // 
            // _ultraExpandableSolenoidValve
            // 
            this._ultraExpandableSolenoidValve.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableSolenoidValve.Controls.Add(this._ultraExpandableGroupBoxSolenoidValve);
            resources.ApplyResources(this._ultraExpandableSolenoidValve, "_ultraExpandableSolenoidValve");
            this._ultraExpandableSolenoidValve.Expanded = false;
            this._ultraExpandableSolenoidValve.ExpandedSize = new System.Drawing.Size(349, 202);
            this._ultraExpandableSolenoidValve.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this._ultraExpandableSolenoidValve.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableSolenoidValve.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableSolenoidValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableSolenoidValve.Name = "_ultraExpandableSolenoidValve";
            this._ultraExpandableSolenoidValve.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxSolenoidValve
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxSolenoidValve, "_ultraExpandableGroupBoxSolenoidValve");
            this._ultraExpandableGroupBoxSolenoidValve.Controls.Add(this._solenoidValveUI);
            this._ultraExpandableGroupBoxSolenoidValve.Name = "_ultraExpandableGroupBoxSolenoidValve";
            // 
            // _solenoidValveUI
            // 
            this._solenoidValveUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._solenoidValveUI.IsDirty = false;
            resources.ApplyResources(this._solenoidValveUI, "_solenoidValveUI");
            this._solenoidValveUI.Name = "_solenoidValveUI";
            this._solenoidValveUI.SizeChanged += new System.EventHandler(this.ChildUI_SizeChanged);
            // 
            // _ultraExpandableCompressibirity
            // 
            this._ultraExpandableCompressibirity.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableCompressibirity.Controls.Add(this._ultraExpandableGroupCompressibirity);
            resources.ApplyResources(this._ultraExpandableCompressibirity, "_ultraExpandableCompressibirity");
            this._ultraExpandableCompressibirity.Expanded = false;
            this._ultraExpandableCompressibirity.ExpandedSize = new System.Drawing.Size(349, 270);
            this._ultraExpandableCompressibirity.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this._ultraExpandableCompressibirity.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableCompressibirity.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableCompressibirity.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableCompressibirity.Name = "_ultraExpandableCompressibirity";
            this._ultraExpandableCompressibirity.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupCompressibirity
            // 
            resources.ApplyResources(this._ultraExpandableGroupCompressibirity, "_ultraExpandableGroupCompressibirity");
            this._ultraExpandableGroupCompressibirity.Controls.Add(this._mobilePhaseSettingsUI);
            this._ultraExpandableGroupCompressibirity.Name = "_ultraExpandableGroupCompressibirity";
            // 
            // _mobilePhaseSettingsUI
            // 
            this._mobilePhaseSettingsUI.BindingData = null;
            resources.ApplyResources(this._mobilePhaseSettingsUI, "_mobilePhaseSettingsUI");
            this._mobilePhaseSettingsUI.Name = "_mobilePhaseSettingsUI";
            this._mobilePhaseSettingsUI.SizeChanged += new System.EventHandler(this.ChildUI_SizeChanged);
            // 
            // _ultraExpandableAutoPurge
            // 
            this._ultraExpandableAutoPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAutoPurge.Controls.Add(this._ultraExpandableGroupBoxAutoPurge);
            resources.ApplyResources(this._ultraExpandableAutoPurge, "_ultraExpandableAutoPurge");
            this._ultraExpandableAutoPurge.Expanded = false;
            this._ultraExpandableAutoPurge.ExpandedSize = new System.Drawing.Size(349, 222);
            this._ultraExpandableAutoPurge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this._ultraExpandableAutoPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableAutoPurge.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAutoPurge.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAutoPurge.Name = "_ultraExpandableAutoPurge";
            this._ultraExpandableAutoPurge.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxAutoPurge
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxAutoPurge, "_ultraExpandableGroupBoxAutoPurge");
            this._ultraExpandableGroupBoxAutoPurge.Controls.Add(this._autoPurgeSettingsUI);
            this._ultraExpandableGroupBoxAutoPurge.Name = "_ultraExpandableGroupBoxAutoPurge";
            // 
            // _autoPurgeSettingsUI
            // 
            resources.ApplyResources(this._autoPurgeSettingsUI, "_autoPurgeSettingsUI");
            this._autoPurgeSettingsUI.Name = "_autoPurgeSettingsUI";
            this._autoPurgeSettingsUI.SizeChanged += new System.EventHandler(this.ChildUI_SizeChanged);
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAdvanced.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(349, 81);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            this._ultraExpandableAdvanced.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._advancedUI);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _advancedUI
            // 
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.SizeChanged += new System.EventHandler(this.ChildUI_SizeChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _ultraExpandableGroupBoxGradientStartAdjustment
            // 
            this._ultraExpandableGroupBoxGradientStartAdjustment.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableGroupBoxGradientStartAdjustment.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this._ultraExpandableGroupBoxGradientStartAdjustment.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "GradientAdjustSettingsVisible", true));
            resources.ApplyResources(this._ultraExpandableGroupBoxGradientStartAdjustment, "_ultraExpandableGroupBoxGradientStartAdjustment");
            this._ultraExpandableGroupBoxGradientStartAdjustment.Expanded = false;
            this._ultraExpandableGroupBoxGradientStartAdjustment.ExpandedSize = new System.Drawing.Size(349, 60);
            this._ultraExpandableGroupBoxGradientStartAdjustment.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this._ultraExpandableGroupBoxGradientStartAdjustment.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableGroupBoxGradientStartAdjustment.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableGroupBoxGradientStartAdjustment.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableGroupBoxGradientStartAdjustment.Name = "_ultraExpandableGroupBoxGradientStartAdjustment";
            this._ultraExpandableGroupBoxGradientStartAdjustment.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._gradientStartAdjustmentUI);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _gradientStartAdjustmentUI
            // 
            resources.ApplyResources(this._gradientStartAdjustmentUI, "_gradientStartAdjustmentUI");
            this._gradientStartAdjustmentUI.Name = "_gradientStartAdjustmentUI";
            this._gradientStartAdjustmentUI.SizeChanged += new System.EventHandler(this.ChildUI_SizeChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DataBindings.Add(new System.Windows.Forms.Binding("ErrorMessageWithErrorProvider", this._bindingSource, "ErrorText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeaderIcon = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.MethodUI_Pump;
            this.Name = "MethodUI";
            this.Load += new System.EventHandler(this.MethodUI_Load);
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.PerformLayout();
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this._ultraPanelGraph.ClientArea.ResumeLayout(false);
            this._ultraPanelGraph.ResumeLayout(false);
            this._tableLayoutPanelGeneral.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.PerformLayout();
            this._ultraPanelGeneralparameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this._InitFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            this._ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).EndInit();
            this._ultraExpandableGraph.ResumeLayout(false);
            this._ultraExpandableGroupBoxGraph.ResumeLayout(false);
            this._ultraPanelGradient.ClientArea.ResumeLayout(false);
            this._ultraPanelGradient.ResumeLayout(false);
            this._ultraPanelGradientSetting.ClientArea.ResumeLayout(false);
            this._ultraPanelGradientSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradientMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableFlowProgarm)).EndInit();
            this._ultraExpandableFlowProgarm.ResumeLayout(false);
            this._ultraExpandableFlowProgarm.PerformLayout();
            this._ultraExpandableFlowProgramPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSolenoidValve)).EndInit();
            this._ultraExpandableSolenoidValve.ResumeLayout(false);
            this._ultraExpandableSolenoidValve.PerformLayout();
            this._ultraExpandableGroupBoxSolenoidValve.ResumeLayout(false);
            this._ultraExpandableGroupBoxSolenoidValve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCompressibirity)).EndInit();
            this._ultraExpandableCompressibirity.ResumeLayout(false);
            this._ultraExpandableCompressibirity.PerformLayout();
            this._ultraExpandableGroupCompressibirity.ResumeLayout(false);
            this._ultraExpandableGroupCompressibirity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).EndInit();
            this._ultraExpandableAutoPurge.ResumeLayout(false);
            this._ultraExpandableAutoPurge.PerformLayout();
            this._ultraExpandableGroupBoxAutoPurge.ResumeLayout(false);
            this._ultraExpandableGroupBoxAutoPurge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGroupBoxGradientStartAdjustment)).EndInit();
            this._ultraExpandableGroupBoxGradientStartAdjustment.ResumeLayout(false);
            this._ultraExpandableGroupBoxGradientStartAdjustment.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
