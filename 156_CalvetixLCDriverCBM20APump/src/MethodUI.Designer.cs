using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Pump.Properties;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    partial class MethodUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableGraph を表します。
        /// </summary>
        private UltraExpandableGroupBox _ultraExpandableGraph;
        /// <summary>
        /// Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxGraph を表します。 
        /// </summary>
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxGraph;

        /// <summary>
        /// Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEditorFlow を表します。 
        /// </summary>
        private CalvetixNumericEditor _ultraNumericEditorFlow;
        /// <summary>
        /// Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericLCStopTime を表します。 
        /// </summary>
        private CalvetixNumericEditor _ultraNumericLCStopTime;
        /// <summary>
        /// Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMaxPressure を表します。 
        /// </summary>
        private CalvetixNumericEditor _ultraNumericMaxPressure;
        /// <summary>
        /// Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMinPressure を表します。 
        /// </summary>
        private CalvetixNumericEditor _ultraNumericMinPressure;
        /// <summary>
        /// Infragistics.Win.Misc.UltraPanel _ultraPanelGraph を表します。 
        /// </summary>
        private UltraPanel _ultraPanelGraph;

        /// <summary>
        /// Infragistics.Win.Misc.UltraPanel _ultraPanelGradient を表します。 
        /// </summary>
        private UltraPanel _ultraPanelGradient;

        /// <summary>
        /// Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableSolenoidValve を表します。 
        /// </summary>
        private UltraExpandableGroupBox _ultraExpandableSolenoidValve;

        /// <summary>
        /// Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxSolenoidValve を表します。 
        /// </summary>
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxSolenoidValve;

        /// <summary>
        /// Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableCompressibirity を表します。
        /// </summary>
        private UltraExpandableGroupBox _ultraExpandableCompressibirity;

        /// <summary>
        /// Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupCompressibirity を表します。
        /// </summary>
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupCompressibirity;

        /// <summary>
        /// UltraOptionSet _ultraOptionSetGradientMode を表します。
        /// </summary>
        private UltraOptionSet _ultraOptionSetGradientMode;
        /// <summary>
        /// Infragistics.Win.Misc.UltraPanel _ultraPanelGradientSetting を表します。 
        /// </summary>
        private UltraPanel _ultraPanelGradientSetting;


        /// <summary>
        /// GradientGraphUI _gradientGraphUI を表します。 
        /// </summary>
        private GradientGraphUI _gradientGraphUI;

        /// <summary>
        /// 溶媒電磁弁設定の SolenoidvalveUI _solenoidvalveUI を表します。 
        /// </summary>
        private SolenoidvalveUI _solenoidvalveUI;

        /// <summary>
        /// 圧縮率設定の CompressibilitySettingsUI _compressibilitySettingsUI を表します。 
        /// </summary>
        private CompressibilitySettingsUI _compressibilitySettingsUI;

        /// <summary>
        /// ErrorProvider _errorProvider を表します。 
        /// </summary>
        private ErrorProvider _errorProvider;

        /// <summary>
        /// UltraLabel _ultraLabelPressureUnitMax を表します。
        /// </summary>
        private UltraLabel _ultraLabelPressureUnitMax;
        private UltraLabel _ultraLabelPressureUnitMin;

        /// <summary>
        /// UltraPanel _ultraPanelGeneralparameter を表します。
        /// </summary>
        private UltraPanel _ultraPanelGeneralparameter;

        /// <summary>
        /// オートパージ設定の <see cref="Infragistics.Win.Misc.UltraExpandableGroupBox"/> オブジェクトを表します。 
        /// </summary>
        private UltraExpandableGroupBox _ultraExpandableAutoPurge;

        /// <summary>
        /// オートパージ設定の <see cref="Infragistics.Win.Misc.UltraExpandableGroupBoxPanel"/> オブジェクトを表します。 
        /// </summary>
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxAutoPurge;

        /// <summary>
        /// オートパージ設定の <see cref="AutoPurgeSettingsUI"/> オブジェクトを表します。 
        /// </summary>
        private AutoPurgeSettingsUI _autoPurgeUI;

        /// <summary>
        /// フロープログラム設定の <see cref="UltraExpandableGroupBox"/> オブジェクトを表します。 
        /// </summary>
        private UltraExpandableGroupBox _ultraExpandableFlowProgarm;

        /// <summary>
        /// フロープログラム設定の <see cref="UltraExpandableGroupBoxPanel"/> オブジェクトを表します。 
        /// </summary>
        private UltraExpandableGroupBoxPanel _ultraExpandableFlowProgramPanel;

        /// <summary>
        /// 初期流量設定のタブレイアウトの <see cref="TableLayoutPanel"/> オブジェクトを表します。 
        /// </summary>
        private TableLayoutPanel _InitFlowLayoutPanel;

        /// <summary>
        /// 初期流量設定の <see cref="PumpInitFlowSettingUI"/> オブジェクトを表します。
        /// </summary>
        private PumpInitFlowSettingUI _pumpAInitFlowSettingUI;

        /// <summary>
        /// 初期流量設定の <see cref="PumpInitFlowSettingUI"/> オブジェクトを表します。
        /// </summary>
        private PumpInitFlowSettingUI _pumpDInitFlowSettingUI;

        /// <summary>
        /// 初期流量設定の <see cref="PumpInitFlowSettingUI"/> オブジェクトを表します。
        /// </summary>
        private PumpInitFlowSettingUI _pumpCInitFlowSettingUI;

        /// <summary>
        /// 初期流量設定の <see cref="PumpInitFlowSettingUI"/> オブジェクトを表します。
        /// </summary>
        private PumpInitFlowSettingUI _pumpBInitFlowSettingUI;
        private UltraGroupBox _ultraGroupBox;
        private UltraLabel _ultraLabelLCStopTimeUnit;
        private UltraLabel _ultraLabelLCStopTime;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel ultralabel_Max;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultralabel_Min;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlowUnit;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlow;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _ultraOptionSetGradientModeControlAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this._ultraLabelLCStopTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelLCStopTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPressureUnitMax = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPressureUnitMin = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGraph = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelGeneralparameter = new Infragistics.Win.Misc.UltraPanel();
            this._InitFlowLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._pumpDInitFlowSettingUI = new Calvetix.LCDriver.CBM20A.Pump.PumpInitFlowSettingUI();
            this._pumpCInitFlowSettingUI = new Calvetix.LCDriver.CBM20A.Pump.PumpInitFlowSettingUI();
            this._pumpBInitFlowSettingUI = new Calvetix.LCDriver.CBM20A.Pump.PumpInitFlowSettingUI();
            this._pumpAInitFlowSettingUI = new Calvetix.LCDriver.CBM20A.Pump.PumpInitFlowSettingUI();
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraNumericMaxPressure = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericMinPressure = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericEditorFlow = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraExpandableGraph = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxGraph = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gradientGraphUI = new Calvetix.LCDriver.CBM20A.Pump.GradientGraphUI();
            this._ultraNumericLCStopTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelGradient = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelGradientSetting = new Infragistics.Win.Misc.UltraPanel();
            this._ultraOptionSetGradientMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraExpandableSolenoidValve = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxSolenoidValve = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._solenoidvalveUI = new Calvetix.LCDriver.CBM20A.Pump.SolenoidvalveUI();
            this._ultraExpandableCompressibirity = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupCompressibirity = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._compressibilitySettingsUI = new Calvetix.LCDriver.CBM20A.Pump.CompressibilitySettingsUI();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraExpandableAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._autoPurgeUI = new Calvetix.LCDriver.CBM20A.Pump.AutoPurgeSettingsUI();
            this._ultraExpandableFlowProgarm = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableFlowProgramPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultralabel_Max = new Infragistics.Win.Misc.UltraLabel();
            ultralabel_Min = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this._ultraPanelGraph.ClientArea.SuspendLayout();
            this._ultraPanelGraph.SuspendLayout();
            this._ultraPanelGeneralparameter.ClientArea.SuspendLayout();
            this._ultraPanelGeneralparameter.SuspendLayout();
            this._InitFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).BeginInit();
            this._ultraExpandableGraph.SuspendLayout();
            this._ultraExpandableGroupBoxGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).BeginInit();
            this._ultraPanelGradient.ClientArea.SuspendLayout();
            this._ultraPanelGradient.SuspendLayout();
            this._ultraPanelGradientSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradientMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSolenoidValve)).BeginInit();
            this._ultraExpandableSolenoidValve.SuspendLayout();
            this._ultraExpandableGroupBoxSolenoidValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCompressibirity)).BeginInit();
            this._ultraExpandableCompressibirity.SuspendLayout();
            this._ultraExpandableGroupCompressibirity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).BeginInit();
            this._ultraExpandableAutoPurge.SuspendLayout();
            this._ultraExpandableGroupBoxAutoPurge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableFlowProgarm)).BeginInit();
            this._ultraExpandableFlowProgarm.SuspendLayout();
            this._ultraExpandableFlowProgramPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.icon_pump;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraLabelLCStopTimeUnit);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraNumericLCStopTime);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraLabelLCStopTime);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelGraph);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAutoPurge);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableCompressibirity);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableSolenoidValve);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableFlowProgarm);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            this._timeProgramUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            // 
            // ultralabel_Max
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            ultralabel_Max.Appearance = appearance9;
            resources.ApplyResources(ultralabel_Max, "_ultraLabelMax");
            ultralabel_Max.Name = "_ultraLabelMax";
            // 
            // ultralabel_Min
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            ultralabel_Min.Appearance = appearance8;
            resources.ApplyResources(ultralabel_Min, "_ultraLabelMin");
            ultralabel_Min.Name = "_ultraLabelMin";
            // 
            // _ultraLabelFlowUnit
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            _ultraLabelFlowUnit.Appearance = appearance13;
            resources.ApplyResources(_ultraLabelFlowUnit, "_ultraLabelFlowUnit");
            _ultraLabelFlowUnit.Name = "_ultraLabelFlowUnit";
            // 
            // _ultraLabelLCStopTimeUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelLCStopTimeUnit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelLCStopTimeUnit, "_ultraLabelLCStopTimeUnit");
            this._ultraLabelLCStopTimeUnit.Name = "_ultraLabelLCStopTimeUnit";
            // 
            // _ultraLabelLCStopTime
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelLCStopTime.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelLCStopTime, "_ultraLabelLCStopTime");
            this._ultraLabelLCStopTime.Name = "_ultraLabelLCStopTime";
            // 
            // _ultraLabelFlow
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelFlow.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelFlow, "_ultraLabelFlow");
            _ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // _ultraLabelPressureUnitMax
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelPressureUnitMax.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelPressureUnitMax, "_ultraLabelPressureUnitMax");
            this._ultraLabelPressureUnitMax.Name = "_ultraLabelPressureUnitMax";
            // 
            // _ultraLabelPressureUnitMin
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelPressureUnitMin.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelPressureUnitMin, "_ultraLabelPressureUnitMin");
            this._ultraLabelPressureUnitMin.Name = "_ultraLabelPressureUnitMin";
            // 
            // _ultraPanelGraph
            // 
            this._ultraPanelGraph.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // _ultraPanelGraph.ClientArea
            // 
            this._ultraPanelGraph.ClientArea.Controls.Add(this._ultraPanelGeneralparameter);
            this._ultraPanelGraph.ClientArea.Controls.Add(this._ultraExpandableGraph);
            this._ultraPanelGraph.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelGraph, "_ultraPanelGraph");
            this._ultraPanelGraph.Name = "_ultraPanelGraph";
            // 
            // _ultraPanelGeneralparameter.ClientArea
            // 
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._InitFlowLayoutPanel);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericEditorFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelFlowUnit);
            resources.ApplyResources(this._ultraPanelGeneralparameter, "_ultraPanelGeneralparameter");
            this._ultraPanelGeneralparameter.Name = "_ultraPanelGeneralparameter";
            // 
            // _InitFlowLayoutPanel
            // 
            resources.ApplyResources(this._InitFlowLayoutPanel, "_InitFlowLayoutPanel");
            this._InitFlowLayoutPanel.Controls.Add(this._pumpDInitFlowSettingUI, 0, 3);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpCInitFlowSettingUI, 0, 2);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpBInitFlowSettingUI, 0, 1);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpAInitFlowSettingUI, 0, 0);
            this._InitFlowLayoutPanel.Controls.Add(this._ultraGroupBox, 0, 4);
            this._InitFlowLayoutPanel.Name = "_InitFlowLayoutPanel";
            // 
            // _pumpDInitFlowSettingUI
            // 
            this._pumpDInitFlowSettingUI.Conc = 0D;
            this._pumpDInitFlowSettingUI.Curve = 0;
            this._pumpDInitFlowSettingUI.FormErrorBaseIndex = 50;
            this._pumpDInitFlowSettingUI.IsDirty = false;
            this._pumpDInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpDInitFlowSettingUI, "_pumpDInitFlowSettingUI");
            this._pumpDInitFlowSettingUI.Name = "_pumpDInitFlowSettingUI";
            this._pumpDInitFlowSettingUI.PumpPort = Calvetix.LCDriver.CommonData.EnumModulePort.D;
            this._pumpDInitFlowSettingUI.VisibleCurve = true;
            this._pumpDInitFlowSettingUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.InitFlowControl_FireDirtyEvent);
            this._pumpDInitFlowSettingUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _pumpCInitFlowSettingUI
            // 
            this._pumpCInitFlowSettingUI.Conc = 0D;
            this._pumpCInitFlowSettingUI.Curve = 0;
            this._pumpCInitFlowSettingUI.FormErrorBaseIndex = 40;
            this._pumpCInitFlowSettingUI.IsDirty = false;
            this._pumpCInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpCInitFlowSettingUI, "_pumpCInitFlowSettingUI");
            this._pumpCInitFlowSettingUI.Name = "_pumpCInitFlowSettingUI";
            this._pumpCInitFlowSettingUI.PumpPort = Calvetix.LCDriver.CommonData.EnumModulePort.C;
            this._pumpCInitFlowSettingUI.VisibleCurve = true;
            this._pumpCInitFlowSettingUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.InitFlowControl_FireDirtyEvent);
            this._pumpCInitFlowSettingUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _pumpBInitFlowSettingUI
            // 
            this._pumpBInitFlowSettingUI.Conc = 0D;
            this._pumpBInitFlowSettingUI.Curve = 0;
            this._pumpBInitFlowSettingUI.FormErrorBaseIndex = 30;
            this._pumpBInitFlowSettingUI.IsDirty = false;
            this._pumpBInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpBInitFlowSettingUI, "_pumpBInitFlowSettingUI");
            this._pumpBInitFlowSettingUI.Name = "_pumpBInitFlowSettingUI";
            this._pumpBInitFlowSettingUI.PumpPort = Calvetix.LCDriver.CommonData.EnumModulePort.B;
            this._pumpBInitFlowSettingUI.VisibleCurve = true;
            this._pumpBInitFlowSettingUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.InitFlowControl_FireDirtyEvent);
            this._pumpBInitFlowSettingUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _pumpAInitFlowSettingUI
            // 
            this._pumpAInitFlowSettingUI.Conc = 0D;
            this._pumpAInitFlowSettingUI.Curve = 0;
            this._pumpAInitFlowSettingUI.FormErrorBaseIndex = 20;
            this._pumpAInitFlowSettingUI.IsDirty = false;
            this._pumpAInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpAInitFlowSettingUI, "_pumpAInitFlowSettingUI");
            this._pumpAInitFlowSettingUI.Name = "_pumpAInitFlowSettingUI";
            this._pumpAInitFlowSettingUI.PumpPort = Calvetix.LCDriver.CommonData.EnumModulePort.A;
            this._pumpAInitFlowSettingUI.VisibleCurve = false;
            this._pumpAInitFlowSettingUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraGroupBox
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBox.Appearance = appearance4;
            this._ultraGroupBox.Controls.Add(this._ultraNumericMaxPressure);
            this._ultraGroupBox.Controls.Add(this._ultraNumericMinPressure);
            this._ultraGroupBox.Controls.Add(this._ultraLabelPressureUnitMin);
            this._ultraGroupBox.Controls.Add(ultralabel_Min);
            this._ultraGroupBox.Controls.Add(ultralabel_Max);
            this._ultraGroupBox.Controls.Add(this._ultraLabelPressureUnitMax);
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // _ultraNumericMaxPressure
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericMaxPressure.Appearance = appearance5;
            this._ultraNumericMaxPressure.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMaxPressure, "_ultraNumericMaxPressure");
            this._ultraNumericMaxPressure.MaxLength = 15;
            this._ultraNumericMaxPressure.MaxValue = null;
            this._ultraNumericMaxPressure.MinValue = null;
            this._ultraNumericMaxPressure.Name = "_ultraNumericMaxPressure";
            this._ultraNumericMaxPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMaxPressure.PromptChar = ' ';
            this._ultraNumericMaxPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMaxPressure.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericMaxPressure.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericMinPressure
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericMinPressure.Appearance = appearance6;
            this._ultraNumericMinPressure.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMinPressure, "_ultraNumericMinPressure");
            this._ultraNumericMinPressure.MaxLength = 15;
            this._ultraNumericMinPressure.MaxValue = null;
            this._ultraNumericMinPressure.MinValue = null;
            this._ultraNumericMinPressure.Name = "_ultraNumericMinPressure";
            this._ultraNumericMinPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMinPressure.PromptChar = ' ';
            this._ultraNumericMinPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMinPressure.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericMinPressure.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericEditorFlow
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraNumericEditorFlow.Appearance = appearance12;
            this._ultraNumericEditorFlow.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEditorFlow, "_ultraNumericEditorFlow");
            this._ultraNumericEditorFlow.MaskInput = "nn.nnnn";
            this._ultraNumericEditorFlow.MaxLength = 15;
            this._ultraNumericEditorFlow.MaxValue = null;
            this._ultraNumericEditorFlow.MinValue = null;
            this._ultraNumericEditorFlow.Name = "_ultraNumericEditorFlow";
            this._ultraNumericEditorFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEditorFlow.PromptChar = ' ';
            this._ultraNumericEditorFlow.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEditorFlow.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericEditorFlow.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraExpandableGraph
            // 
            this._ultraExpandableGraph.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableGraph.Controls.Add(this._ultraExpandableGroupBoxGraph);
            this._ultraExpandableGraph.ExpandedSize = new System.Drawing.Size(369, 218);
            this._ultraExpandableGraph.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableGraph.ExpansionIndicatorCollapsed = global::Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.icon_expand_down;
            this._ultraExpandableGraph.ExpansionIndicatorExpanded = global::Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.icon_expand_up;
            this._ultraExpandableGraph.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraExpandableGraph, "_ultraExpandableGraph");
            this._ultraExpandableGraph.Name = "_ultraExpandableGraph";
            this._ultraExpandableGraph.ShowFocus = false;
            this._ultraExpandableGraph.TabStop = false;
            this._ultraExpandableGraph.UseAppStyling = false;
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
            // _ultraNumericLCStopTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericLCStopTime.Appearance = appearance2;
            this._ultraNumericLCStopTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericLCStopTime, "_ultraNumericLCStopTime");
            this._ultraNumericLCStopTime.MaskInput = "nnnn.nn";
            this._ultraNumericLCStopTime.MaxLength = 15;
            this._ultraNumericLCStopTime.MaxValue = null;
            this._ultraNumericLCStopTime.MinValue = null;
            this._ultraNumericLCStopTime.Name = "_ultraNumericLCStopTime";
            this._ultraNumericLCStopTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericLCStopTime.PromptChar = ' ';
            this._ultraNumericLCStopTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLCStopTime.ValueChanged += new System.EventHandler(this._ultraNumericLCStopTime_ValueChanged);
            this._ultraNumericLCStopTime.Leave += new System.EventHandler(this._ultraNumericLCStopTime_Leave);
            // 
            // _ultraPanelGradient
            // 
            this._ultraPanelGradient.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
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
            this._ultraPanelGradientSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelGradientSetting.Name = "_ultraPanelGradientSetting";
            // 
            // _ultraOptionSetGradientMode
            // 
            _ultraOptionSetGradientModeControlAppearance.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            this._ultraOptionSetGradientMode.Appearance = _ultraOptionSetGradientModeControlAppearance;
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
            // _ultraExpandableSolenoidValve
            // 
            this._ultraExpandableSolenoidValve.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableSolenoidValve.Controls.Add(this._ultraExpandableGroupBoxSolenoidValve);
            resources.ApplyResources(this._ultraExpandableSolenoidValve, "_ultraExpandableSolenoidValve");
            this._ultraExpandableSolenoidValve.Expanded = false;
            this._ultraExpandableSolenoidValve.ExpandedSize = new System.Drawing.Size(349, 231);
            this._ultraExpandableSolenoidValve.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Far;
            this._ultraExpandableSolenoidValve.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableSolenoidValve.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableSolenoidValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableSolenoidValve.Name = "_ultraExpandableSolenoidValve";
            this._ultraExpandableSolenoidValve.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxSolenoidValve
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxSolenoidValve, "_ultraExpandableGroupBoxSolenoidValve");
            this._ultraExpandableGroupBoxSolenoidValve.Controls.Add(this._solenoidvalveUI);
            this._ultraExpandableGroupBoxSolenoidValve.Name = "_ultraExpandableGroupBoxSolenoidValve";
            // 
            // _solenoidvalveUI
            // 
            resources.ApplyResources(this._solenoidvalveUI, "_solenoidvalveUI");
            this._solenoidvalveUI.Name = "_solenoidvalveUI";
            this._solenoidvalveUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._solenoidvalveUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableCompressibirity
            // 
            this._ultraExpandableCompressibirity.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableCompressibirity.Controls.Add(this._ultraExpandableGroupCompressibirity);
            resources.ApplyResources(this._ultraExpandableCompressibirity, "_ultraExpandableCompressibirity");
            this._ultraExpandableCompressibirity.Expanded = false;
            this._ultraExpandableCompressibirity.ExpandedSize = new System.Drawing.Size(349, 465);
            this._ultraExpandableCompressibirity.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Far;
            this._ultraExpandableCompressibirity.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this._ultraExpandableCompressibirity.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableCompressibirity.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableCompressibirity.Name = "_ultraExpandableCompressibirity";
            this._ultraExpandableCompressibirity.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupCompressibirity
            // 
            resources.ApplyResources(this._ultraExpandableGroupCompressibirity, "_ultraExpandableGroupCompressibirity");
            this._ultraExpandableGroupCompressibirity.Controls.Add(this._compressibilitySettingsUI);
            this._ultraExpandableGroupCompressibirity.Name = "_ultraExpandableGroupCompressibirity";
            // 
            // _compressibilitySettingsUI
            // 
            resources.ApplyResources(this._compressibilitySettingsUI, "_compressibilitySettingsUI");
            this._compressibilitySettingsUI.Name = "_compressibilitySettingsUI";
            this._compressibilitySettingsUI.PumpOperationMode = Calvetix.LCDriver.CommonData.EnumPumpMode.TGE;
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpA = false;
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpB = false;
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpC = false;
            this._compressibilitySettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._compressibilitySettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            this._compressibilitySettingsUI.SizeChanged += new System.EventHandler(this._compressibilitySettingsUI_SizeChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraExpandableAutoPurge
            // 
            this._ultraExpandableAutoPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAutoPurge.Controls.Add(this._ultraExpandableGroupBoxAutoPurge);
            resources.ApplyResources(this._ultraExpandableAutoPurge, "_ultraExpandableAutoPurge");
            this._ultraExpandableAutoPurge.Expanded = false;
            this._ultraExpandableAutoPurge.ExpandedSize = new System.Drawing.Size(349, 222);
            this._ultraExpandableAutoPurge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Far;
            this._ultraExpandableAutoPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this._ultraExpandableAutoPurge.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAutoPurge.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAutoPurge.Name = "_ultraExpandableAutoPurge";
            this._ultraExpandableAutoPurge.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxAutoPurge
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxAutoPurge, "_ultraExpandableGroupBoxAutoPurge");
            this._ultraExpandableGroupBoxAutoPurge.Controls.Add(this._autoPurgeUI);
            this._ultraExpandableGroupBoxAutoPurge.Name = "_ultraExpandableGroupBoxAutoPurge";
            // 
            // _autoPurgeUI
            // 
            resources.ApplyResources(this._autoPurgeUI, "_autoPurgeUI");
            this._autoPurgeUI.EnableSettings = false;
            this._autoPurgeUI.FormErrorBaseIndex = 4000;
            this._autoPurgeUI.IsDirty = true;
            this._autoPurgeUI.Name = "_autoPurgeUI";
            this._autoPurgeUI.OperationMode = Calvetix.LCDriver.CommonData.EnumPumpMode.ISO;
            this._autoPurgeUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._autoPurgeUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableFlowProgarm
            // 
            this._ultraExpandableFlowProgarm.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableFlowProgarm.Controls.Add(this._ultraExpandableFlowProgramPanel);
            resources.ApplyResources(this._ultraExpandableFlowProgarm, "_ultraExpandableFlowProgarm");
            this._ultraExpandableFlowProgarm.Expanded = false;
            this._ultraExpandableFlowProgarm.ExpandedSize = new System.Drawing.Size(349, 231);
            this._ultraExpandableFlowProgarm.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Far;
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
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.icon_pump;
            this.HeaderSubText = "Ternary Gradient";
            this.HeaderText = "A:LC3-0AD  B:LC-30AD  C:LC-30AD";
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.PerformLayout();
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this._ultraPanelGraph.ClientArea.ResumeLayout(false);
            this._ultraPanelGraph.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.PerformLayout();
            this._ultraPanelGeneralparameter.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).EndInit();
            this._ultraPanelGradient.ClientArea.ResumeLayout(false);
            this._ultraPanelGradient.ResumeLayout(false);
            this._ultraPanelGradientSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradientMode)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).EndInit();
            this._ultraExpandableAutoPurge.ResumeLayout(false);
            this._ultraExpandableAutoPurge.PerformLayout();
            this._ultraExpandableGroupBoxAutoPurge.ResumeLayout(false);
            this._ultraExpandableGroupBoxAutoPurge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableFlowProgarm)).EndInit();
            this._ultraExpandableFlowProgarm.ResumeLayout(false);
            this._ultraExpandableFlowProgarm.PerformLayout();
            this._ultraExpandableFlowProgramPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
