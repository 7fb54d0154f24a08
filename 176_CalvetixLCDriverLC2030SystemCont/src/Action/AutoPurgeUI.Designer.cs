namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    public partial class AutoPurgeUI : global::System.Windows.Forms.UserControl
    {
        // 注意: 以下のプロシージャは Windows フォーム デザイナーで必要です。
        // Windows フォーム デザイナーを使用して変更できます。
        // コード エディターを使用して変更しないでください。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoPurgeUI));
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
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            this._ultraPanelInitConc = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelInitConcProgress = new Infragistics.Win.Misc.UltraLabel();
            this._autoPurgeUIDatabindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraButtonInitConcCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelInitConcTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInitConcTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUpPumpA = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWarmUPumpAFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpAFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPumpAFlowName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelAutosampler = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonAutosamlerPurgeOffCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelAutosamplerProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAutosamplerTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAutosamplerTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinsePort3 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelRinsePort3Name = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort3Progress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort3TimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort3Time = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinsePort2 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelRinsePort2Name = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort2Progress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort2TimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort2Time = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinsePort1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelRinsePort1Name = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort1Progress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort1TimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort1Time = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMeasuringLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelMeasuringLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMeasuringLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMeasuringLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMeasuringLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMeasuringLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelFourthLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelFourthLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFourthLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonCanselFourth = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelFourthLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFourthLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFourthLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSecondLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelSecondLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSecondLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonCanselSecond = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelSecondLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSecondLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSecondLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelThirdLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelThirdLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelThirdLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonCanselThird = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelThirdLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelThirdLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelThirdLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelFirstLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelFirstLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFirstLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonCanselFirst = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelFirstLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFirstLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFirstLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel_Remain = new Infragistics.Win.Misc.UltraPanel();
            this._ultraProgressBarRemain = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this._ultraLabelRemainTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRemainTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRemain = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelOperateButton = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._ultraPanelTurnPumpOn = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTurnPumpOnLabel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTurnPumpOn = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelTurnOvenOn = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelExecuteAfterOvenOnLabel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExecuteAfterOvenOn = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUp = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWarmUpProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonWarmUpCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWaitTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWaitTimeVal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSamplerButtons = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonAutosamlerPurgeOnSkip = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonAutosamlerPurgeOnCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraGroupBoxExecuteAfter = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxWarmUp = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxInitConc = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxAutosampler = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxPump = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraButtonCancelAll = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonRun = new Infragistics.Win.Misc.UltraButton();
            this._ultraGroupBoxRIPurge = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraPanelRIDetectorB = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonRIDetectorBPurgeOnCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelRIDetectorBPurgeProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRIDetectorBTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRIDetectorB = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRIDetectorBTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRIDetectorA = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonRIDetectorAPurgeOnCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelRIDetectorAPurgeProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRIDetectorATimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRIDetectorA = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRIDetectorATime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPumpBFlowName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpBFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpBFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUpPumpB = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelPumpCFlowName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpCFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpCFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUpPumpC = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelPumpDFlowName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpDFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpDFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUpPumpD = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelInitConc.ClientArea.SuspendLayout();
            this._ultraPanelInitConc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoPurgeUIDatabindingSource)).BeginInit();
            this._ultraPanelWarmUpPumpA.ClientArea.SuspendLayout();
            this._ultraPanelWarmUpPumpA.SuspendLayout();
            this._ultraPanelAutosampler.ClientArea.SuspendLayout();
            this._ultraPanelAutosampler.SuspendLayout();
            this._ultraPanelRinsePort3.ClientArea.SuspendLayout();
            this._ultraPanelRinsePort3.SuspendLayout();
            this._ultraPanelRinsePort2.ClientArea.SuspendLayout();
            this._ultraPanelRinsePort2.SuspendLayout();
            this._ultraPanelRinsePort1.ClientArea.SuspendLayout();
            this._ultraPanelRinsePort1.SuspendLayout();
            this._ultraPanelMeasuringLine.ClientArea.SuspendLayout();
            this._ultraPanelMeasuringLine.SuspendLayout();
            this._ultraPanelFourthLine.ClientArea.SuspendLayout();
            this._ultraPanelFourthLine.SuspendLayout();
            this._ultraPanelSecondLine.ClientArea.SuspendLayout();
            this._ultraPanelSecondLine.SuspendLayout();
            this._ultraPanelThirdLine.ClientArea.SuspendLayout();
            this._ultraPanelThirdLine.SuspendLayout();
            this._ultraPanelFirstLine.ClientArea.SuspendLayout();
            this._ultraPanelFirstLine.SuspendLayout();
            this._ultraPanel_Remain.ClientArea.SuspendLayout();
            this._ultraPanel_Remain.SuspendLayout();
            this._ultraPanelOperateButton.ClientArea.SuspendLayout();
            this._ultraPanelOperateButton.SuspendLayout();
            this._ultraPanelTurnPumpOn.ClientArea.SuspendLayout();
            this._ultraPanelTurnPumpOn.SuspendLayout();
            this._ultraPanelTurnOvenOn.ClientArea.SuspendLayout();
            this._ultraPanelTurnOvenOn.SuspendLayout();
            this._ultraPanelWarmUp.ClientArea.SuspendLayout();
            this._ultraPanelWarmUp.SuspendLayout();
            this._ultraPanelSamplerButtons.ClientArea.SuspendLayout();
            this._ultraPanelSamplerButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxExecuteAfter)).BeginInit();
            this._ultraGroupBoxExecuteAfter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxWarmUp)).BeginInit();
            this._ultraGroupBoxWarmUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxInitConc)).BeginInit();
            this._ultraGroupBoxInitConc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAutosampler)).BeginInit();
            this._ultraGroupBoxAutosampler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxPump)).BeginInit();
            this._ultraGroupBoxPump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxRIPurge)).BeginInit();
            this._ultraGroupBoxRIPurge.SuspendLayout();
            this._ultraPanelRIDetectorB.ClientArea.SuspendLayout();
            this._ultraPanelRIDetectorB.SuspendLayout();
            this._ultraPanelRIDetectorA.ClientArea.SuspendLayout();
            this._ultraPanelRIDetectorA.SuspendLayout();
            this._ultraPanelWarmUpPumpB.ClientArea.SuspendLayout();
            this._ultraPanelWarmUpPumpB.SuspendLayout();
            this._ultraPanelWarmUpPumpC.ClientArea.SuspendLayout();
            this._ultraPanelWarmUpPumpC.SuspendLayout();
            this._ultraPanelWarmUpPumpD.ClientArea.SuspendLayout();
            this._ultraPanelWarmUpPumpD.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelInitConc
            // 
            // 
            // _ultraPanelInitConc.ClientArea
            // 
            this._ultraPanelInitConc.ClientArea.Controls.Add(this._ultraLabelInitConcProgress);
            this._ultraPanelInitConc.ClientArea.Controls.Add(this._ultraButtonInitConcCancel);
            this._ultraPanelInitConc.ClientArea.Controls.Add(this._ultraLabelInitConcTimeUnit);
            this._ultraPanelInitConc.ClientArea.Controls.Add(this._ultraLabelInitConcTime);
            this._ultraPanelInitConc.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "InitConcGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelInitConc, "_ultraPanelInitConc");
            this._ultraPanelInitConc.Name = "_ultraPanelInitConc";
            this._ultraPanelInitConc.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelInitConcProgress
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelInitConcProgress.Appearance = appearance1;
            this._ultraLabelInitConcProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "InitConcProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelInitConcProgress, "_ultraLabelInitConcProgress");
            this._ultraLabelInitConcProgress.Name = "_ultraLabelInitConcProgress";
            // 
            // _autoPurgeUIDatabindingSource
            // 
            this._autoPurgeUIDatabindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.SystemController.Action.AutoPurgeUIData);
            // 
            // _ultraButtonInitConcCancel
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonInitConcCancel.Appearance = appearance2;
            this._ultraButtonInitConcCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonInitConcCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "InitConcCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonInitConcCancel.HotTrackAppearance = appearance3;
            resources.ApplyResources(this._ultraButtonInitConcCancel, "_ultraButtonInitConcCancel");
            this._ultraButtonInitConcCancel.Name = "_ultraButtonInitConcCancel";
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonInitConcCancel.PressedAppearance = appearance4;
            this._ultraButtonInitConcCancel.ShowFocusRect = false;
            this._ultraButtonInitConcCancel.ShowOutline = false;
            this._ultraButtonInitConcCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonInitConcCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonInitConcCancel.Click += new System.EventHandler(this._ultraButtonInitConcCancel_Click);
            // 
            // _ultraLabelInitConcTimeUnit
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelInitConcTimeUnit.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelInitConcTimeUnit, "_ultraLabelInitConcTimeUnit");
            this._ultraLabelInitConcTimeUnit.Name = "_ultraLabelInitConcTimeUnit";
            // 
            // _ultraLabelInitConcTime
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelInitConcTime.Appearance = appearance6;
            this._ultraLabelInitConcTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "InitConcTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelInitConcTime, "_ultraLabelInitConcTime");
            this._ultraLabelInitConcTime.Name = "_ultraLabelInitConcTime";
            // 
            // _ultraPanelWarmUpPumpA
            // 
            // 
            // _ultraPanelWarmUpPumpA.ClientArea
            // 
            this._ultraPanelWarmUpPumpA.ClientArea.Controls.Add(this._ultraLabelWarmUPumpAFlowUnit);
            this._ultraPanelWarmUpPumpA.ClientArea.Controls.Add(this._ultraLabelWarmUPumpAFlow);
            this._ultraPanelWarmUpPumpA.ClientArea.Controls.Add(this._ultraLabelPumpAFlowName);
            this._ultraPanelWarmUpPumpA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpPump1Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelWarmUpPumpA, "_ultraPanelWarmUpPumpA");
            this._ultraPanelWarmUpPumpA.Name = "_ultraPanelWarmUpPumpA";
            this._ultraPanelWarmUpPumpA.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelWarmUPumpAFlowUnit
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelWarmUPumpAFlowUnit.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelWarmUPumpAFlowUnit, "_ultraLabelWarmUPumpAFlowUnit");
            this._ultraLabelWarmUPumpAFlowUnit.Name = "_ultraLabelWarmUPumpAFlowUnit";
            // 
            // _ultraLabelWarmUPumpAFlow
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelWarmUPumpAFlow.Appearance = appearance8;
            this._ultraLabelWarmUPumpAFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump1Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUPumpAFlow, "_ultraLabelWarmUPumpAFlow");
            this._ultraLabelWarmUPumpAFlow.Name = "_ultraLabelWarmUPumpAFlow";
            // 
            // _ultraLabelPumpAFlowName
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelPumpAFlowName.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelPumpAFlowName, "_ultraLabelPumpAFlowName");
            this._ultraLabelPumpAFlowName.Name = "_ultraLabelPumpAFlowName";
            // 
            // _ultraPanelAutosampler
            // 
            // 
            // _ultraPanelAutosampler.ClientArea
            // 
            this._ultraPanelAutosampler.ClientArea.Controls.Add(this._ultraButtonAutosamlerPurgeOffCancel);
            this._ultraPanelAutosampler.ClientArea.Controls.Add(this._ultraLabelAutosamplerProgress);
            this._ultraPanelAutosampler.ClientArea.Controls.Add(this._ultraLabelAutosamplerTimeUnit);
            this._ultraPanelAutosampler.ClientArea.Controls.Add(this._ultraLabelAutosamplerTime);
            this._ultraPanelAutosampler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelAutosampler.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOffVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelAutosampler, "_ultraPanelAutosampler");
            this._ultraPanelAutosampler.Name = "_ultraPanelAutosampler";
            this._ultraPanelAutosampler.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraButtonAutosamlerPurgeOffCancel
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOffCancel.Appearance = appearance10;
            this._ultraButtonAutosamlerPurgeOffCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonAutosamlerPurgeOffCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerOffCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOffCancel.HotTrackAppearance = appearance11;
            resources.ApplyResources(this._ultraButtonAutosamlerPurgeOffCancel, "_ultraButtonAutosamlerPurgeOffCancel");
            this._ultraButtonAutosamlerPurgeOffCancel.Name = "_ultraButtonAutosamlerPurgeOffCancel";
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOffCancel.PressedAppearance = appearance12;
            this._ultraButtonAutosamlerPurgeOffCancel.ShowFocusRect = false;
            this._ultraButtonAutosamlerPurgeOffCancel.ShowOutline = false;
            this._ultraButtonAutosamlerPurgeOffCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonAutosamlerPurgeOffCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonAutosamlerPurgeOffCancel.Click += new System.EventHandler(this._ultraButtonAutosamlerPurgeOffCancel_Click);
            // 
            // _ultraLabelAutosamplerProgress
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraLabelAutosamplerProgress.Appearance = appearance13;
            this._ultraLabelAutosamplerProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOffProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelAutosamplerProgress, "_ultraLabelAutosamplerProgress");
            this._ultraLabelAutosamplerProgress.Name = "_ultraLabelAutosamplerProgress";
            // 
            // _ultraLabelAutosamplerTimeUnit
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraLabelAutosamplerTimeUnit.Appearance = appearance14;
            resources.ApplyResources(this._ultraLabelAutosamplerTimeUnit, "_ultraLabelAutosamplerTimeUnit");
            this._ultraLabelAutosamplerTimeUnit.Name = "_ultraLabelAutosamplerTimeUnit";
            // 
            // _ultraLabelAutosamplerTime
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this._ultraLabelAutosamplerTime.Appearance = appearance15;
            this._ultraLabelAutosamplerTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOffPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelAutosamplerTime, "_ultraLabelAutosamplerTime");
            this._ultraLabelAutosamplerTime.Name = "_ultraLabelAutosamplerTime";
            // 
            // _ultraPanelRinsePort3
            // 
            // 
            // _ultraPanelRinsePort3.ClientArea
            // 
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3Name);
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3Progress);
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3TimeUnit);
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3Time);
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3);
            this._ultraPanelRinsePort3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelRinsePort3.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse3Visible", true));
            resources.ApplyResources(this._ultraPanelRinsePort3, "_ultraPanelRinsePort3");
            this._ultraPanelRinsePort3.Name = "_ultraPanelRinsePort3";
            this._ultraPanelRinsePort3.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelRinsePort3Name
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this._ultraLabelRinsePort3Name.Appearance = appearance16;
            this._ultraLabelRinsePort3Name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse3Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort3Name, "_ultraLabelRinsePort3Name");
            this._ultraLabelRinsePort3Name.Name = "_ultraLabelRinsePort3Name";
            // 
            // _ultraLabelRinsePort3Progress
            // 
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraLabelRinsePort3Progress.Appearance = appearance17;
            this._ultraLabelRinsePort3Progress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse3Progress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort3Progress, "_ultraLabelRinsePort3Progress");
            this._ultraLabelRinsePort3Progress.Name = "_ultraLabelRinsePort3Progress";
            // 
            // _ultraLabelRinsePort3TimeUnit
            // 
            resources.ApplyResources(appearance18, "appearance18");
            this._ultraLabelRinsePort3TimeUnit.Appearance = appearance18;
            resources.ApplyResources(this._ultraLabelRinsePort3TimeUnit, "_ultraLabelRinsePort3TimeUnit");
            this._ultraLabelRinsePort3TimeUnit.Name = "_ultraLabelRinsePort3TimeUnit";
            // 
            // _ultraLabelRinsePort3Time
            // 
            resources.ApplyResources(appearance19, "appearance19");
            this._ultraLabelRinsePort3Time.Appearance = appearance19;
            this._ultraLabelRinsePort3Time.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse3PurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort3Time, "_ultraLabelRinsePort3Time");
            this._ultraLabelRinsePort3Time.Name = "_ultraLabelRinsePort3Time";
            // 
            // _ultraLabelRinsePort3
            // 
            resources.ApplyResources(appearance20, "appearance20");
            this._ultraLabelRinsePort3.Appearance = appearance20;
            resources.ApplyResources(this._ultraLabelRinsePort3, "_ultraLabelRinsePort3");
            this._ultraLabelRinsePort3.Name = "_ultraLabelRinsePort3";
            // 
            // _ultraPanelRinsePort2
            // 
            // 
            // _ultraPanelRinsePort2.ClientArea
            // 
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2Name);
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2Progress);
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2TimeUnit);
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2Time);
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2);
            this._ultraPanelRinsePort2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelRinsePort2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse2Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelRinsePort2, "_ultraPanelRinsePort2");
            this._ultraPanelRinsePort2.Name = "_ultraPanelRinsePort2";
            this._ultraPanelRinsePort2.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelRinsePort2Name
            // 
            resources.ApplyResources(appearance21, "appearance21");
            this._ultraLabelRinsePort2Name.Appearance = appearance21;
            this._ultraLabelRinsePort2Name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse2Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort2Name, "_ultraLabelRinsePort2Name");
            this._ultraLabelRinsePort2Name.Name = "_ultraLabelRinsePort2Name";
            // 
            // _ultraLabelRinsePort2Progress
            // 
            resources.ApplyResources(appearance22, "appearance22");
            this._ultraLabelRinsePort2Progress.Appearance = appearance22;
            this._ultraLabelRinsePort2Progress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse2Progress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort2Progress, "_ultraLabelRinsePort2Progress");
            this._ultraLabelRinsePort2Progress.Name = "_ultraLabelRinsePort2Progress";
            // 
            // _ultraLabelRinsePort2TimeUnit
            // 
            resources.ApplyResources(appearance23, "appearance23");
            this._ultraLabelRinsePort2TimeUnit.Appearance = appearance23;
            resources.ApplyResources(this._ultraLabelRinsePort2TimeUnit, "_ultraLabelRinsePort2TimeUnit");
            this._ultraLabelRinsePort2TimeUnit.Name = "_ultraLabelRinsePort2TimeUnit";
            // 
            // _ultraLabelRinsePort2Time
            // 
            resources.ApplyResources(appearance24, "appearance24");
            this._ultraLabelRinsePort2Time.Appearance = appearance24;
            this._ultraLabelRinsePort2Time.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse2PurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort2Time, "_ultraLabelRinsePort2Time");
            this._ultraLabelRinsePort2Time.Name = "_ultraLabelRinsePort2Time";
            // 
            // _ultraLabelRinsePort2
            // 
            resources.ApplyResources(appearance25, "appearance25");
            this._ultraLabelRinsePort2.Appearance = appearance25;
            resources.ApplyResources(this._ultraLabelRinsePort2, "_ultraLabelRinsePort2");
            this._ultraLabelRinsePort2.Name = "_ultraLabelRinsePort2";
            // 
            // _ultraPanelRinsePort1
            // 
            // 
            // _ultraPanelRinsePort1.ClientArea
            // 
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1Name);
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1Progress);
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1TimeUnit);
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1Time);
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1);
            this._ultraPanelRinsePort1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelRinsePort1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelRinsePort1, "_ultraPanelRinsePort1");
            this._ultraPanelRinsePort1.Name = "_ultraPanelRinsePort1";
            this._ultraPanelRinsePort1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelRinsePort1Name
            // 
            resources.ApplyResources(appearance26, "appearance26");
            this._ultraLabelRinsePort1Name.Appearance = appearance26;
            this._ultraLabelRinsePort1Name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort1Name, "_ultraLabelRinsePort1Name");
            this._ultraLabelRinsePort1Name.Name = "_ultraLabelRinsePort1Name";
            // 
            // _ultraLabelRinsePort1Progress
            // 
            resources.ApplyResources(appearance27, "appearance27");
            this._ultraLabelRinsePort1Progress.Appearance = appearance27;
            this._ultraLabelRinsePort1Progress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1Progress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort1Progress, "_ultraLabelRinsePort1Progress");
            this._ultraLabelRinsePort1Progress.Name = "_ultraLabelRinsePort1Progress";
            // 
            // _ultraLabelRinsePort1TimeUnit
            // 
            resources.ApplyResources(appearance28, "appearance28");
            this._ultraLabelRinsePort1TimeUnit.Appearance = appearance28;
            resources.ApplyResources(this._ultraLabelRinsePort1TimeUnit, "_ultraLabelRinsePort1TimeUnit");
            this._ultraLabelRinsePort1TimeUnit.Name = "_ultraLabelRinsePort1TimeUnit";
            // 
            // _ultraLabelRinsePort1Time
            // 
            resources.ApplyResources(appearance29, "appearance29");
            this._ultraLabelRinsePort1Time.Appearance = appearance29;
            this._ultraLabelRinsePort1Time.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1PurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort1Time, "_ultraLabelRinsePort1Time");
            this._ultraLabelRinsePort1Time.Name = "_ultraLabelRinsePort1Time";
            // 
            // _ultraLabelRinsePort1
            // 
            resources.ApplyResources(appearance30, "appearance30");
            this._ultraLabelRinsePort1.Appearance = appearance30;
            this._ultraLabelRinsePort1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1LabelName", true));
            resources.ApplyResources(this._ultraLabelRinsePort1, "_ultraLabelRinsePort1");
            this._ultraLabelRinsePort1.Name = "_ultraLabelRinsePort1";
            // 
            // _ultraPanelMeasuringLine
            // 
            // 
            // _ultraPanelMeasuringLine.ClientArea
            // 
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLineName);
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLineProgress);
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLineTimeUnit);
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLineTime);
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLine);
            this._ultraPanelMeasuringLine.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelMeasuringLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOnMeasuringVisible", true));
            resources.ApplyResources(this._ultraPanelMeasuringLine, "_ultraPanelMeasuringLine");
            this._ultraPanelMeasuringLine.Name = "_ultraPanelMeasuringLine";
            this._ultraPanelMeasuringLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelMeasuringLineName
            // 
            resources.ApplyResources(appearance31, "appearance31");
            this._ultraLabelMeasuringLineName.Appearance = appearance31;
            this._ultraLabelMeasuringLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnMeasuringLineName", true));
            resources.ApplyResources(this._ultraLabelMeasuringLineName, "_ultraLabelMeasuringLineName");
            this._ultraLabelMeasuringLineName.Name = "_ultraLabelMeasuringLineName";
            // 
            // _ultraLabelMeasuringLineProgress
            // 
            resources.ApplyResources(appearance32, "appearance32");
            this._ultraLabelMeasuringLineProgress.Appearance = appearance32;
            this._ultraLabelMeasuringLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnMeasuringProgress", true));
            resources.ApplyResources(this._ultraLabelMeasuringLineProgress, "_ultraLabelMeasuringLineProgress");
            this._ultraLabelMeasuringLineProgress.Name = "_ultraLabelMeasuringLineProgress";
            // 
            // _ultraLabelMeasuringLineTimeUnit
            // 
            resources.ApplyResources(appearance33, "appearance33");
            this._ultraLabelMeasuringLineTimeUnit.Appearance = appearance33;
            resources.ApplyResources(this._ultraLabelMeasuringLineTimeUnit, "_ultraLabelMeasuringLineTimeUnit");
            this._ultraLabelMeasuringLineTimeUnit.Name = "_ultraLabelMeasuringLineTimeUnit";
            // 
            // _ultraLabelMeasuringLineTime
            // 
            resources.ApplyResources(appearance34, "appearance34");
            this._ultraLabelMeasuringLineTime.Appearance = appearance34;
            this._ultraLabelMeasuringLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnMeasuringPurgeTime", true));
            resources.ApplyResources(this._ultraLabelMeasuringLineTime, "_ultraLabelMeasuringLineTime");
            this._ultraLabelMeasuringLineTime.Name = "_ultraLabelMeasuringLineTime";
            // 
            // _ultraLabelMeasuringLine
            // 
            resources.ApplyResources(appearance35, "appearance35");
            this._ultraLabelMeasuringLine.Appearance = appearance35;
            resources.ApplyResources(this._ultraLabelMeasuringLine, "_ultraLabelMeasuringLine");
            this._ultraLabelMeasuringLine.Name = "_ultraLabelMeasuringLine";
            // 
            // _ultraPanelFourthLine
            // 
            // 
            // _ultraPanelFourthLine.ClientArea
            // 
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLineName);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLineProgress);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraButtonCanselFourth);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLineTimeUnit);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLineTime);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLine);
            this._ultraPanelFourthLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpFourthLineVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelFourthLine, "_ultraPanelFourthLine");
            this._ultraPanelFourthLine.Name = "_ultraPanelFourthLine";
            this._ultraPanelFourthLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelFourthLineName
            // 
            resources.ApplyResources(appearance36, "appearance36");
            this._ultraLabelFourthLineName.Appearance = appearance36;
            this._ultraLabelFourthLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFourthPurgeName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFourthLineName, "_ultraLabelFourthLineName");
            this._ultraLabelFourthLineName.Name = "_ultraLabelFourthLineName";
            // 
            // _ultraLabelFourthLineProgress
            // 
            resources.ApplyResources(appearance37, "appearance37");
            this._ultraLabelFourthLineProgress.Appearance = appearance37;
            this._ultraLabelFourthLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFourthPurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFourthLineProgress, "_ultraLabelFourthLineProgress");
            this._ultraLabelFourthLineProgress.Name = "_ultraLabelFourthLineProgress";
            // 
            // _ultraButtonCanselFourth
            // 
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance38.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselFourth.Appearance = appearance38;
            this._ultraButtonCanselFourth.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCanselFourth.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "PumpFourthCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance39.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselFourth.HotTrackAppearance = appearance39;
            resources.ApplyResources(this._ultraButtonCanselFourth, "_ultraButtonCanselFourth");
            this._ultraButtonCanselFourth.Name = "_ultraButtonCanselFourth";
            appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance40.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselFourth.PressedAppearance = appearance40;
            this._ultraButtonCanselFourth.ShowFocusRect = false;
            this._ultraButtonCanselFourth.ShowOutline = false;
            this._ultraButtonCanselFourth.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCanselFourth.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCanselFourth.Click += new System.EventHandler(this._ultraButtonCanselFourth_Click);
            // 
            // _ultraLabelFourthLineTimeUnit
            // 
            resources.ApplyResources(appearance41, "appearance41");
            this._ultraLabelFourthLineTimeUnit.Appearance = appearance41;
            resources.ApplyResources(this._ultraLabelFourthLineTimeUnit, "_ultraLabelFourthLineTimeUnit");
            this._ultraLabelFourthLineTimeUnit.Name = "_ultraLabelFourthLineTimeUnit";
            // 
            // _ultraLabelFourthLineTime
            // 
            resources.ApplyResources(appearance42, "appearance42");
            this._ultraLabelFourthLineTime.Appearance = appearance42;
            this._ultraLabelFourthLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFourthPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFourthLineTime, "_ultraLabelFourthLineTime");
            this._ultraLabelFourthLineTime.Name = "_ultraLabelFourthLineTime";
            // 
            // _ultraLabelFourthLine
            // 
            resources.ApplyResources(appearance43, "appearance43");
            this._ultraLabelFourthLine.Appearance = appearance43;
            resources.ApplyResources(this._ultraLabelFourthLine, "_ultraLabelFourthLine");
            this._ultraLabelFourthLine.Name = "_ultraLabelFourthLine";
            // 
            // _ultraPanelSecondLine
            // 
            // 
            // _ultraPanelSecondLine.ClientArea
            // 
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLineName);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLineProgress);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraButtonCanselSecond);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLineTimeUnit);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLineTime);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLine);
            this._ultraPanelSecondLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpSecondLineVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelSecondLine, "_ultraPanelSecondLine");
            this._ultraPanelSecondLine.Name = "_ultraPanelSecondLine";
            this._ultraPanelSecondLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelSecondLineName
            // 
            resources.ApplyResources(appearance44, "appearance44");
            this._ultraLabelSecondLineName.Appearance = appearance44;
            this._ultraLabelSecondLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpSecondPurgeName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelSecondLineName, "_ultraLabelSecondLineName");
            this._ultraLabelSecondLineName.Name = "_ultraLabelSecondLineName";
            // 
            // _ultraLabelSecondLineProgress
            // 
            resources.ApplyResources(appearance45, "appearance45");
            this._ultraLabelSecondLineProgress.Appearance = appearance45;
            this._ultraLabelSecondLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpSecondPurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelSecondLineProgress, "_ultraLabelSecondLineProgress");
            this._ultraLabelSecondLineProgress.Name = "_ultraLabelSecondLineProgress";
            // 
            // _ultraButtonCanselSecond
            // 
            appearance46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance46.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselSecond.Appearance = appearance46;
            this._ultraButtonCanselSecond.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCanselSecond.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "PumpSecondCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance47.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselSecond.HotTrackAppearance = appearance47;
            resources.ApplyResources(this._ultraButtonCanselSecond, "_ultraButtonCanselSecond");
            this._ultraButtonCanselSecond.Name = "_ultraButtonCanselSecond";
            appearance48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance48.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselSecond.PressedAppearance = appearance48;
            this._ultraButtonCanselSecond.ShowFocusRect = false;
            this._ultraButtonCanselSecond.ShowOutline = false;
            this._ultraButtonCanselSecond.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCanselSecond.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCanselSecond.Click += new System.EventHandler(this._ultraButtonCanselSecond_Click);
            // 
            // _ultraLabelSecondLineTimeUnit
            // 
            resources.ApplyResources(appearance49, "appearance49");
            this._ultraLabelSecondLineTimeUnit.Appearance = appearance49;
            resources.ApplyResources(this._ultraLabelSecondLineTimeUnit, "_ultraLabelSecondLineTimeUnit");
            this._ultraLabelSecondLineTimeUnit.Name = "_ultraLabelSecondLineTimeUnit";
            // 
            // _ultraLabelSecondLineTime
            // 
            resources.ApplyResources(appearance50, "appearance50");
            this._ultraLabelSecondLineTime.Appearance = appearance50;
            this._ultraLabelSecondLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpSecondPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelSecondLineTime, "_ultraLabelSecondLineTime");
            this._ultraLabelSecondLineTime.Name = "_ultraLabelSecondLineTime";
            // 
            // _ultraLabelSecondLine
            // 
            resources.ApplyResources(appearance51, "appearance51");
            this._ultraLabelSecondLine.Appearance = appearance51;
            resources.ApplyResources(this._ultraLabelSecondLine, "_ultraLabelSecondLine");
            this._ultraLabelSecondLine.Name = "_ultraLabelSecondLine";
            // 
            // _ultraPanelThirdLine
            // 
            // 
            // _ultraPanelThirdLine.ClientArea
            // 
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLineName);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLineProgress);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraButtonCanselThird);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLineTimeUnit);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLineTime);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLine);
            this._ultraPanelThirdLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpThirdLineVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelThirdLine, "_ultraPanelThirdLine");
            this._ultraPanelThirdLine.Name = "_ultraPanelThirdLine";
            this._ultraPanelThirdLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelThirdLineName
            // 
            resources.ApplyResources(appearance52, "appearance52");
            this._ultraLabelThirdLineName.Appearance = appearance52;
            this._ultraLabelThirdLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpThirdPurgeName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelThirdLineName, "_ultraLabelThirdLineName");
            this._ultraLabelThirdLineName.Name = "_ultraLabelThirdLineName";
            // 
            // _ultraLabelThirdLineProgress
            // 
            resources.ApplyResources(appearance53, "appearance53");
            this._ultraLabelThirdLineProgress.Appearance = appearance53;
            this._ultraLabelThirdLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpThirdPurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelThirdLineProgress, "_ultraLabelThirdLineProgress");
            this._ultraLabelThirdLineProgress.Name = "_ultraLabelThirdLineProgress";
            // 
            // _ultraButtonCanselThird
            // 
            appearance54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance54.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselThird.Appearance = appearance54;
            this._ultraButtonCanselThird.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCanselThird.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "PumpThirdCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance55.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselThird.HotTrackAppearance = appearance55;
            resources.ApplyResources(this._ultraButtonCanselThird, "_ultraButtonCanselThird");
            this._ultraButtonCanselThird.Name = "_ultraButtonCanselThird";
            appearance56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance56.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselThird.PressedAppearance = appearance56;
            this._ultraButtonCanselThird.ShowFocusRect = false;
            this._ultraButtonCanselThird.ShowOutline = false;
            this._ultraButtonCanselThird.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCanselThird.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCanselThird.Click += new System.EventHandler(this._ultraButtonCanselThird_Click);
            // 
            // _ultraLabelThirdLineTimeUnit
            // 
            resources.ApplyResources(appearance57, "appearance57");
            this._ultraLabelThirdLineTimeUnit.Appearance = appearance57;
            resources.ApplyResources(this._ultraLabelThirdLineTimeUnit, "_ultraLabelThirdLineTimeUnit");
            this._ultraLabelThirdLineTimeUnit.Name = "_ultraLabelThirdLineTimeUnit";
            // 
            // _ultraLabelThirdLineTime
            // 
            resources.ApplyResources(appearance58, "appearance58");
            this._ultraLabelThirdLineTime.Appearance = appearance58;
            this._ultraLabelThirdLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpThirdPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelThirdLineTime, "_ultraLabelThirdLineTime");
            this._ultraLabelThirdLineTime.Name = "_ultraLabelThirdLineTime";
            // 
            // _ultraLabelThirdLine
            // 
            resources.ApplyResources(appearance59, "appearance59");
            this._ultraLabelThirdLine.Appearance = appearance59;
            resources.ApplyResources(this._ultraLabelThirdLine, "_ultraLabelThirdLine");
            this._ultraLabelThirdLine.Name = "_ultraLabelThirdLine";
            // 
            // _ultraPanelFirstLine
            // 
            // 
            // _ultraPanelFirstLine.ClientArea
            // 
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLineName);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLineProgress);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraButtonCanselFirst);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLineTimeUnit);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLineTime);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLine);
            this._ultraPanelFirstLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpFirstLineVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelFirstLine, "_ultraPanelFirstLine");
            this._ultraPanelFirstLine.Name = "_ultraPanelFirstLine";
            this._ultraPanelFirstLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelFirstLineName
            // 
            resources.ApplyResources(appearance60, "appearance60");
            this._ultraLabelFirstLineName.Appearance = appearance60;
            this._ultraLabelFirstLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFirstPurgeName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFirstLineName, "_ultraLabelFirstLineName");
            this._ultraLabelFirstLineName.Name = "_ultraLabelFirstLineName";
            // 
            // _ultraLabelFirstLineProgress
            // 
            resources.ApplyResources(appearance61, "appearance61");
            this._ultraLabelFirstLineProgress.Appearance = appearance61;
            this._ultraLabelFirstLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFirstPurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFirstLineProgress, "_ultraLabelFirstLineProgress");
            this._ultraLabelFirstLineProgress.Name = "_ultraLabelFirstLineProgress";
            // 
            // _ultraButtonCanselFirst
            // 
            appearance62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance62.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselFirst.Appearance = appearance62;
            this._ultraButtonCanselFirst.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCanselFirst.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "PumpFirstCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance63.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselFirst.HotTrackAppearance = appearance63;
            resources.ApplyResources(this._ultraButtonCanselFirst, "_ultraButtonCanselFirst");
            this._ultraButtonCanselFirst.Name = "_ultraButtonCanselFirst";
            appearance64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance64.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCanselFirst.PressedAppearance = appearance64;
            this._ultraButtonCanselFirst.ShowFocusRect = false;
            this._ultraButtonCanselFirst.ShowOutline = false;
            this._ultraButtonCanselFirst.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCanselFirst.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCanselFirst.Click += new System.EventHandler(this._ultraButtonCanselFirst_Click);
            // 
            // _ultraLabelFirstLineTimeUnit
            // 
            resources.ApplyResources(appearance65, "appearance65");
            this._ultraLabelFirstLineTimeUnit.Appearance = appearance65;
            resources.ApplyResources(this._ultraLabelFirstLineTimeUnit, "_ultraLabelFirstLineTimeUnit");
            this._ultraLabelFirstLineTimeUnit.Name = "_ultraLabelFirstLineTimeUnit";
            // 
            // _ultraLabelFirstLineTime
            // 
            resources.ApplyResources(appearance66, "appearance66");
            this._ultraLabelFirstLineTime.Appearance = appearance66;
            this._ultraLabelFirstLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFirstPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFirstLineTime, "_ultraLabelFirstLineTime");
            this._ultraLabelFirstLineTime.Name = "_ultraLabelFirstLineTime";
            // 
            // _ultraLabelFirstLine
            // 
            resources.ApplyResources(appearance67, "appearance67");
            this._ultraLabelFirstLine.Appearance = appearance67;
            resources.ApplyResources(this._ultraLabelFirstLine, "_ultraLabelFirstLine");
            this._ultraLabelFirstLine.Name = "_ultraLabelFirstLine";
            // 
            // _ultraPanel_Remain
            // 
            // 
            // _ultraPanel_Remain.ClientArea
            // 
            this._ultraPanel_Remain.ClientArea.Controls.Add(this._ultraProgressBarRemain);
            this._ultraPanel_Remain.ClientArea.Controls.Add(this._ultraLabelRemainTimeUnit);
            this._ultraPanel_Remain.ClientArea.Controls.Add(this._ultraLabelRemainTime);
            this._ultraPanel_Remain.ClientArea.Controls.Add(this._ultraLabelRemain);
            resources.ApplyResources(this._ultraPanel_Remain, "_ultraPanel_Remain");
            this._ultraPanel_Remain.Name = "_ultraPanel_Remain";
            // 
            // _ultraProgressBarRemain
            // 
            appearance68.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraProgressBarRemain.Appearance = appearance68;
            this._ultraProgressBarRemain.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraProgressBarRemain.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._autoPurgeUIDatabindingSource, "RemainProgressBarValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(230)))), ((int)(((byte)(89)))));
            this._ultraProgressBarRemain.FillAppearance = appearance69;
            resources.ApplyResources(this._ultraProgressBarRemain, "_ultraProgressBarRemain");
            this._ultraProgressBarRemain.Name = "_ultraProgressBarRemain";
            this._ultraProgressBarRemain.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraProgressBarRemain.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraLabelRemainTimeUnit
            // 
            resources.ApplyResources(appearance70, "appearance70");
            this._ultraLabelRemainTimeUnit.Appearance = appearance70;
            resources.ApplyResources(this._ultraLabelRemainTimeUnit, "_ultraLabelRemainTimeUnit");
            this._ultraLabelRemainTimeUnit.Name = "_ultraLabelRemainTimeUnit";
            // 
            // _ultraLabelRemainTime
            // 
            resources.ApplyResources(appearance71, "appearance71");
            this._ultraLabelRemainTime.Appearance = appearance71;
            this._ultraLabelRemainTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "RemainTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRemainTime, "_ultraLabelRemainTime");
            this._ultraLabelRemainTime.Name = "_ultraLabelRemainTime";
            // 
            // _ultraLabelRemain
            // 
            resources.ApplyResources(appearance72, "appearance72");
            this._ultraLabelRemain.Appearance = appearance72;
            resources.ApplyResources(this._ultraLabelRemain, "_ultraLabelRemain");
            this._ultraLabelRemain.Name = "_ultraLabelRemain";
            // 
            // _ultraPanelOperateButton
            // 
            // 
            // _ultraPanelOperateButton.ClientArea
            // 
            this._ultraPanelOperateButton.ClientArea.Controls.Add(this._ultraButtonClose);
            this._ultraPanelOperateButton.ClientArea.Controls.Add(this._ultraButtonHelp);
            resources.ApplyResources(this._ultraPanelOperateButton, "_ultraPanelOperateButton");
            this._ultraPanelOperateButton.Name = "_ultraPanelOperateButton";
            // 
            // _ultraButtonClose
            // 
            appearance73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance73.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.Appearance = appearance73;
            this._ultraButtonClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance74.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.HotTrackAppearance = appearance74;
            resources.ApplyResources(this._ultraButtonClose, "_ultraButtonClose");
            this._ultraButtonClose.Name = "_ultraButtonClose";
            appearance75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance75.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.PressedAppearance = appearance75;
            this._ultraButtonClose.ShowFocusRect = false;
            this._ultraButtonClose.ShowOutline = false;
            this._ultraButtonClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClose.Click += new System.EventHandler(this._ultraButtonClose_Click);
            // 
            // _ultraButtonHelp
            // 
            appearance76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance76.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.Appearance = appearance76;
            this._ultraButtonHelp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance77.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.HotTrackAppearance = appearance77;
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            appearance78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance78.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.PressedAppearance = appearance78;
            this._ultraButtonHelp.ShowFocusRect = false;
            this._ultraButtonHelp.ShowOutline = false;
            this._ultraButtonHelp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonHelp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
            // 
            // _ultraPanelTurnPumpOn
            // 
            // 
            // _ultraPanelTurnPumpOn.ClientArea
            // 
            this._ultraPanelTurnPumpOn.ClientArea.Controls.Add(this._ultraLabelTurnPumpOnLabel);
            this._ultraPanelTurnPumpOn.ClientArea.Controls.Add(this._ultraLabelTurnPumpOn);
            this._ultraPanelTurnPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpOnAfterPurgeVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelTurnPumpOn, "_ultraPanelTurnPumpOn");
            this._ultraPanelTurnPumpOn.Name = "_ultraPanelTurnPumpOn";
            this._ultraPanelTurnPumpOn.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelTurnPumpOnLabel
            // 
            resources.ApplyResources(appearance79, "appearance79");
            this._ultraLabelTurnPumpOnLabel.Appearance = appearance79;
            resources.ApplyResources(this._ultraLabelTurnPumpOnLabel, "_ultraLabelTurnPumpOnLabel");
            this._ultraLabelTurnPumpOnLabel.Name = "_ultraLabelTurnPumpOnLabel";
            // 
            // _ultraLabelTurnPumpOn
            // 
            resources.ApplyResources(appearance80, "appearance80");
            this._ultraLabelTurnPumpOn.Appearance = appearance80;
            this._ultraLabelTurnPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpOnAfterPurge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelTurnPumpOn, "_ultraLabelTurnPumpOn");
            this._ultraLabelTurnPumpOn.Name = "_ultraLabelTurnPumpOn";
            // 
            // _ultraPanelTurnOvenOn
            // 
            // 
            // _ultraPanelTurnOvenOn.ClientArea
            // 
            this._ultraPanelTurnOvenOn.ClientArea.Controls.Add(this._ultraLabelExecuteAfterOvenOnLabel);
            this._ultraPanelTurnOvenOn.ClientArea.Controls.Add(this._ultraLabelExecuteAfterOvenOn);
            this._ultraPanelTurnOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "OvenOnAfterPurgeVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelTurnOvenOn, "_ultraPanelTurnOvenOn");
            this._ultraPanelTurnOvenOn.Name = "_ultraPanelTurnOvenOn";
            this._ultraPanelTurnOvenOn.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelExecuteAfterOvenOnLabel
            // 
            resources.ApplyResources(appearance81, "appearance81");
            this._ultraLabelExecuteAfterOvenOnLabel.Appearance = appearance81;
            resources.ApplyResources(this._ultraLabelExecuteAfterOvenOnLabel, "_ultraLabelExecuteAfterOvenOnLabel");
            this._ultraLabelExecuteAfterOvenOnLabel.Name = "_ultraLabelExecuteAfterOvenOnLabel";
            // 
            // _ultraLabelExecuteAfterOvenOn
            // 
            resources.ApplyResources(appearance82, "appearance82");
            this._ultraLabelExecuteAfterOvenOn.Appearance = appearance82;
            this._ultraLabelExecuteAfterOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "OvenOnAfterPurge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelExecuteAfterOvenOn, "_ultraLabelExecuteAfterOvenOn");
            this._ultraLabelExecuteAfterOvenOn.Name = "_ultraLabelExecuteAfterOvenOn";
            // 
            // _ultraPanelWarmUp
            // 
            // 
            // _ultraPanelWarmUp.ClientArea
            // 
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraLabelWarmUpProgress);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraButtonWarmUpCancel);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraLabelWaitTimeUnit);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraLabelWaitTime);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraLabelWaitTimeVal);
            resources.ApplyResources(this._ultraPanelWarmUp, "_ultraPanelWarmUp");
            this._ultraPanelWarmUp.Name = "_ultraPanelWarmUp";
            this._ultraPanelWarmUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelWarmUpProgress
            // 
            resources.ApplyResources(appearance83, "appearance83");
            this._ultraLabelWarmUpProgress.Appearance = appearance83;
            this._ultraLabelWarmUpProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUpProgress, "_ultraLabelWarmUpProgress");
            this._ultraLabelWarmUpProgress.Name = "_ultraLabelWarmUpProgress";
            // 
            // _ultraButtonWarmUpCancel
            // 
            appearance84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance84.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonWarmUpCancel.Appearance = appearance84;
            this._ultraButtonWarmUpCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonWarmUpCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "WarmUpCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance85.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance85.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonWarmUpCancel.HotTrackAppearance = appearance85;
            resources.ApplyResources(this._ultraButtonWarmUpCancel, "_ultraButtonWarmUpCancel");
            this._ultraButtonWarmUpCancel.Name = "_ultraButtonWarmUpCancel";
            appearance86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance86.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonWarmUpCancel.PressedAppearance = appearance86;
            this._ultraButtonWarmUpCancel.ShowFocusRect = false;
            this._ultraButtonWarmUpCancel.ShowOutline = false;
            this._ultraButtonWarmUpCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonWarmUpCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonWarmUpCancel.Click += new System.EventHandler(this._ultraButtonWarmUpCancel_Click);
            // 
            // _ultraLabelWaitTimeUnit
            // 
            resources.ApplyResources(appearance87, "appearance87");
            this._ultraLabelWaitTimeUnit.Appearance = appearance87;
            resources.ApplyResources(this._ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
            this._ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
            // 
            // _ultraLabelWaitTime
            // 
            resources.ApplyResources(appearance88, "appearance88");
            this._ultraLabelWaitTime.Appearance = appearance88;
            resources.ApplyResources(this._ultraLabelWaitTime, "_ultraLabelWaitTime");
            this._ultraLabelWaitTime.Name = "_ultraLabelWaitTime";
            // 
            // _ultraLabelWaitTimeVal
            // 
            resources.ApplyResources(appearance89, "appearance89");
            this._ultraLabelWaitTimeVal.Appearance = appearance89;
            this._ultraLabelWaitTimeVal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpWaitTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWaitTimeVal, "_ultraLabelWaitTimeVal");
            this._ultraLabelWaitTimeVal.Name = "_ultraLabelWaitTimeVal";
            // 
            // _ultraPanelSamplerButtons
            // 
            // 
            // _ultraPanelSamplerButtons.ClientArea
            // 
            this._ultraPanelSamplerButtons.ClientArea.Controls.Add(this._ultraButtonAutosamlerPurgeOnSkip);
            this._ultraPanelSamplerButtons.ClientArea.Controls.Add(this._ultraButtonAutosamlerPurgeOnCancel);
            this._ultraPanelSamplerButtons.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelSamplerButtons.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerButtonsGroupVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelSamplerButtons, "_ultraPanelSamplerButtons");
            this._ultraPanelSamplerButtons.Name = "_ultraPanelSamplerButtons";
            this._ultraPanelSamplerButtons.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraButtonAutosamlerPurgeOnSkip
            // 
            appearance90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance90.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOnSkip.Appearance = appearance90;
            this._ultraButtonAutosamlerPurgeOnSkip.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonAutosamlerPurgeOnSkip.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerOnSkipButtonEnable", true));
            appearance91.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance91.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOnSkip.HotTrackAppearance = appearance91;
            resources.ApplyResources(this._ultraButtonAutosamlerPurgeOnSkip, "_ultraButtonAutosamlerPurgeOnSkip");
            this._ultraButtonAutosamlerPurgeOnSkip.Name = "_ultraButtonAutosamlerPurgeOnSkip";
            appearance92.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance92.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOnSkip.PressedAppearance = appearance92;
            this._ultraButtonAutosamlerPurgeOnSkip.ShowFocusRect = false;
            this._ultraButtonAutosamlerPurgeOnSkip.ShowOutline = false;
            this._ultraButtonAutosamlerPurgeOnSkip.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonAutosamlerPurgeOnSkip.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonAutosamlerPurgeOnSkip.Click += new System.EventHandler(this._ultraButtonAutosamlerPurgeOnSkip_Click);
            // 
            // _ultraButtonAutosamlerPurgeOnCancel
            // 
            appearance93.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance93.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOnCancel.Appearance = appearance93;
            this._ultraButtonAutosamlerPurgeOnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonAutosamlerPurgeOnCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerOnCancelButtonEnable", true));
            appearance94.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance94.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOnCancel.HotTrackAppearance = appearance94;
            resources.ApplyResources(this._ultraButtonAutosamlerPurgeOnCancel, "_ultraButtonAutosamlerPurgeOnCancel");
            this._ultraButtonAutosamlerPurgeOnCancel.Name = "_ultraButtonAutosamlerPurgeOnCancel";
            appearance95.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance95.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAutosamlerPurgeOnCancel.PressedAppearance = appearance95;
            this._ultraButtonAutosamlerPurgeOnCancel.ShowFocusRect = false;
            this._ultraButtonAutosamlerPurgeOnCancel.ShowOutline = false;
            this._ultraButtonAutosamlerPurgeOnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonAutosamlerPurgeOnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonAutosamlerPurgeOnCancel.Click += new System.EventHandler(this._ultraButtonAutosamlerPurgeOnCancel_Click);
            // 
            // _ultraGroupBoxExecuteAfter
            // 
            appearance96.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxExecuteAfter.Appearance = appearance96;
            this._ultraGroupBoxExecuteAfter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3D;
            appearance97.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxExecuteAfter.ContentAreaAppearance = appearance97;
            this._ultraGroupBoxExecuteAfter.Controls.Add(this._ultraPanelTurnPumpOn);
            this._ultraGroupBoxExecuteAfter.Controls.Add(this._ultraPanelTurnOvenOn);
            this._ultraGroupBoxExecuteAfter.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AfterPurgeGroupVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance98.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance98.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxExecuteAfter.HeaderAppearance = appearance98;
            this._ultraGroupBoxExecuteAfter.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxExecuteAfter.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxExecuteAfter, "_ultraGroupBoxExecuteAfter");
            this._ultraGroupBoxExecuteAfter.Name = "_ultraGroupBoxExecuteAfter";
            // 
            // _ultraGroupBoxWarmUp
            // 
            appearance99.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxWarmUp.Appearance = appearance99;
            this._ultraGroupBoxWarmUp.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3D;
            appearance100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxWarmUp.ContentAreaAppearance = appearance100;
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUp);
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUpPumpD);
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUpPumpA);
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUpPumpB);
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUpPumpC);
            this._ultraGroupBoxWarmUp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpGroupBoxVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance101.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxWarmUp.HeaderAppearance = appearance101;
            this._ultraGroupBoxWarmUp.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxWarmUp.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxWarmUp, "_ultraGroupBoxWarmUp");
            this._ultraGroupBoxWarmUp.Name = "_ultraGroupBoxWarmUp";
            // 
            // _ultraGroupBoxInitConc
            // 
            appearance102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxInitConc.Appearance = appearance102;
            this._ultraGroupBoxInitConc.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3D;
            appearance103.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxInitConc.ContentAreaAppearance = appearance103;
            this._ultraGroupBoxInitConc.Controls.Add(this._ultraPanelInitConc);
            this._ultraGroupBoxInitConc.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "InitConcGroupBoxVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance104.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance104.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxInitConc.HeaderAppearance = appearance104;
            this._ultraGroupBoxInitConc.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxInitConc.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxInitConc, "_ultraGroupBoxInitConc");
            this._ultraGroupBoxInitConc.Name = "_ultraGroupBoxInitConc";
            // 
            // _ultraGroupBoxAutosampler
            // 
            appearance105.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxAutosampler.Appearance = appearance105;
            this._ultraGroupBoxAutosampler.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3D;
            appearance106.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxAutosampler.ContentAreaAppearance = appearance106;
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelSamplerButtons);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelRinsePort3);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelRinsePort2);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelRinsePort1);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelMeasuringLine);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelAutosampler);
            appearance107.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance107.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxAutosampler.HeaderAppearance = appearance107;
            this._ultraGroupBoxAutosampler.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxAutosampler.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxAutosampler, "_ultraGroupBoxAutosampler");
            this._ultraGroupBoxAutosampler.Name = "_ultraGroupBoxAutosampler";
            // 
            // _ultraGroupBoxPump
            // 
            appearance108.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxPump.Appearance = appearance108;
            this._ultraGroupBoxPump.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3D;
            appearance109.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxPump.ContentAreaAppearance = appearance109;
            this._ultraGroupBoxPump.Controls.Add(this._ultraPanelSecondLine);
            this._ultraGroupBoxPump.Controls.Add(this._ultraPanelThirdLine);
            this._ultraGroupBoxPump.Controls.Add(this._ultraPanelFirstLine);
            this._ultraGroupBoxPump.Controls.Add(this._ultraPanelFourthLine);
            this._ultraGroupBoxPump.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpGroupBoxVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance110.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance110.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxPump.HeaderAppearance = appearance110;
            this._ultraGroupBoxPump.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxPump.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxPump, "_ultraGroupBoxPump");
            this._ultraGroupBoxPump.Name = "_ultraGroupBoxPump";
            // 
            // _ultraButtonCancelAll
            // 
            appearance111.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance111.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCancelAll.Appearance = appearance111;
            this._ultraButtonCancelAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCancelAll.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "CancelAllButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance112.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance112.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCancelAll.HotTrackAppearance = appearance112;
            resources.ApplyResources(this._ultraButtonCancelAll, "_ultraButtonCancelAll");
            this._ultraButtonCancelAll.Name = "_ultraButtonCancelAll";
            appearance113.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance113.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonCancelAll.PressedAppearance = appearance113;
            this._ultraButtonCancelAll.ShowFocusRect = false;
            this._ultraButtonCancelAll.ShowOutline = false;
            this._ultraButtonCancelAll.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCancelAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCancelAll.Click += new System.EventHandler(this._ultraButtonCancelAll_Click);
            // 
            // _ultraButtonRun
            // 
            appearance114.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance114.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.Appearance = appearance114;
            this._ultraButtonRun.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonRun.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RunButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance115.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance115.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.HotTrackAppearance = appearance115;
            resources.ApplyResources(this._ultraButtonRun, "_ultraButtonRun");
            this._ultraButtonRun.Name = "_ultraButtonRun";
            appearance116.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance116.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.PressedAppearance = appearance116;
            this._ultraButtonRun.ShowFocusRect = false;
            this._ultraButtonRun.ShowOutline = false;
            this._ultraButtonRun.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonRun.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonRun.Click += new System.EventHandler(this._ultraButtonRun_Click);
            // 
            // _ultraGroupBoxRIPurge
            // 
            appearance117.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxRIPurge.Appearance = appearance117;
            this._ultraGroupBoxRIPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3D;
            appearance118.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxRIPurge.ContentAreaAppearance = appearance118;
            this._ultraGroupBoxRIPurge.Controls.Add(this._ultraPanelRIDetectorB);
            this._ultraGroupBoxRIPurge.Controls.Add(this._ultraPanelRIDetectorA);
            this._ultraGroupBoxRIPurge.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "RIDetectorGroupVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance119.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance119.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxRIPurge.HeaderAppearance = appearance119;
            this._ultraGroupBoxRIPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxRIPurge.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxRIPurge, "_ultraGroupBoxRIPurge");
            this._ultraGroupBoxRIPurge.Name = "_ultraGroupBoxRIPurge";
            // 
            // _ultraPanelRIDetectorB
            // 
            // 
            // _ultraPanelRIDetectorB.ClientArea
            // 
            this._ultraPanelRIDetectorB.ClientArea.Controls.Add(this._ultraButtonRIDetectorBPurgeOnCancel);
            this._ultraPanelRIDetectorB.ClientArea.Controls.Add(this._ultraLabelRIDetectorBPurgeProgress);
            this._ultraPanelRIDetectorB.ClientArea.Controls.Add(this._ultraLabelRIDetectorBTimeUnit);
            this._ultraPanelRIDetectorB.ClientArea.Controls.Add(this._ultraLabelRIDetectorB);
            this._ultraPanelRIDetectorB.ClientArea.Controls.Add(this._ultraLabelRIDetectorBTime);
            this._ultraPanelRIDetectorB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "RIDetectorB_PurgeVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelRIDetectorB, "_ultraPanelRIDetectorB");
            this._ultraPanelRIDetectorB.Name = "_ultraPanelRIDetectorB";
            this._ultraPanelRIDetectorB.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraButtonRIDetectorBPurgeOnCancel
            // 
            appearance120.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance120.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRIDetectorBPurgeOnCancel.Appearance = appearance120;
            this._ultraButtonRIDetectorBPurgeOnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonRIDetectorBPurgeOnCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RIDetectorB_PurgeCancelButtonEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance121.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance121.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRIDetectorBPurgeOnCancel.HotTrackAppearance = appearance121;
            resources.ApplyResources(this._ultraButtonRIDetectorBPurgeOnCancel, "_ultraButtonRIDetectorBPurgeOnCancel");
            this._ultraButtonRIDetectorBPurgeOnCancel.Name = "_ultraButtonRIDetectorBPurgeOnCancel";
            appearance122.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance122.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRIDetectorBPurgeOnCancel.PressedAppearance = appearance122;
            this._ultraButtonRIDetectorBPurgeOnCancel.ShowFocusRect = false;
            this._ultraButtonRIDetectorBPurgeOnCancel.ShowOutline = false;
            this._ultraButtonRIDetectorBPurgeOnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonRIDetectorBPurgeOnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonRIDetectorBPurgeOnCancel.Click += new System.EventHandler(this.ultraButtonRIDetectorBPurgeOnCancel_Click);
            // 
            // _ultraLabelRIDetectorBPurgeProgress
            // 
            resources.ApplyResources(appearance123, "appearance131");
            this._ultraLabelRIDetectorBPurgeProgress.Appearance = appearance123;
            this._ultraLabelRIDetectorBPurgeProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "RIDetectorB_PurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraLabelRIDetectorBPurgeProgress.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RIDetectorB_PurgeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRIDetectorBPurgeProgress, "_ultraLabelRIDetectorBPurgeProgress");
            this._ultraLabelRIDetectorBPurgeProgress.Name = "_ultraLabelRIDetectorBPurgeProgress";
            // 
            // _ultraLabelRIDetectorBTimeUnit
            // 
            resources.ApplyResources(appearance124, "appearance132");
            this._ultraLabelRIDetectorBTimeUnit.Appearance = appearance124;
            this._ultraLabelRIDetectorBTimeUnit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RIDetectorB_PurgeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRIDetectorBTimeUnit, "_ultraLabelRIDetectorBTimeUnit");
            this._ultraLabelRIDetectorBTimeUnit.Name = "_ultraLabelRIDetectorBTimeUnit";
            // 
            // _ultraLabelRIDetectorB
            // 
            resources.ApplyResources(appearance125, "appearance133");
            this._ultraLabelRIDetectorB.Appearance = appearance125;
            resources.ApplyResources(this._ultraLabelRIDetectorB, "_ultraLabelRIDetectorB");
            this._ultraLabelRIDetectorB.Name = "_ultraLabelRIDetectorB";
            // 
            // _ultraLabelRIDetectorBTime
            // 
            resources.ApplyResources(appearance126, "appearance134");
            this._ultraLabelRIDetectorBTime.Appearance = appearance126;
            this._ultraLabelRIDetectorBTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "RIDetectorB_PurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraLabelRIDetectorBTime.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RIDetectorB_PurgeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRIDetectorBTime, "_ultraLabelRIDetectorBTime");
            this._ultraLabelRIDetectorBTime.Name = "_ultraLabelRIDetectorBTime";
            // 
            // _ultraPanelRIDetectorA
            // 
            // 
            // _ultraPanelRIDetectorA.ClientArea
            // 
            this._ultraPanelRIDetectorA.ClientArea.Controls.Add(this._ultraButtonRIDetectorAPurgeOnCancel);
            this._ultraPanelRIDetectorA.ClientArea.Controls.Add(this._ultraLabelRIDetectorAPurgeProgress);
            this._ultraPanelRIDetectorA.ClientArea.Controls.Add(this._ultraLabelRIDetectorATimeUnit);
            this._ultraPanelRIDetectorA.ClientArea.Controls.Add(this._ultraLabelRIDetectorA);
            this._ultraPanelRIDetectorA.ClientArea.Controls.Add(this._ultraLabelRIDetectorATime);
            this._ultraPanelRIDetectorA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "RIDetectorA_PurgeVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelRIDetectorA, "_ultraPanelRIDetectorA");
            this._ultraPanelRIDetectorA.Name = "_ultraPanelRIDetectorA";
            this._ultraPanelRIDetectorA.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraButtonRIDetectorAPurgeOnCancel
            // 
            appearance127.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance127.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRIDetectorAPurgeOnCancel.Appearance = appearance127;
            this._ultraButtonRIDetectorAPurgeOnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonRIDetectorAPurgeOnCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RIDetectorA_PurgeCancelButtonEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance128.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance128.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRIDetectorAPurgeOnCancel.HotTrackAppearance = appearance128;
            resources.ApplyResources(this._ultraButtonRIDetectorAPurgeOnCancel, "_ultraButtonRIDetectorAPurgeOnCancel");
            this._ultraButtonRIDetectorAPurgeOnCancel.Name = "_ultraButtonRIDetectorAPurgeOnCancel";
            appearance129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance129.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRIDetectorAPurgeOnCancel.PressedAppearance = appearance129;
            this._ultraButtonRIDetectorAPurgeOnCancel.ShowFocusRect = false;
            this._ultraButtonRIDetectorAPurgeOnCancel.ShowOutline = false;
            this._ultraButtonRIDetectorAPurgeOnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonRIDetectorAPurgeOnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonRIDetectorAPurgeOnCancel.Click += new System.EventHandler(this.ultraButtonRIDetectorAPurgeOnCancel_Click);
            // 
            // _ultraLabelRIDetectorAPurgeProgress
            // 
            resources.ApplyResources(appearance130, "appearance138");
            this._ultraLabelRIDetectorAPurgeProgress.Appearance = appearance130;
            this._ultraLabelRIDetectorAPurgeProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "RIDetectorA_PurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraLabelRIDetectorAPurgeProgress.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RIDetectorA_PurgeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRIDetectorAPurgeProgress, "_ultraLabelRIDetectorAPurgeProgress");
            this._ultraLabelRIDetectorAPurgeProgress.Name = "_ultraLabelRIDetectorAPurgeProgress";
            // 
            // _ultraLabelRIDetectorATimeUnit
            // 
            resources.ApplyResources(appearance131, "appearance139");
            this._ultraLabelRIDetectorATimeUnit.Appearance = appearance131;
            this._ultraLabelRIDetectorATimeUnit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RIDetectorA_PurgeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRIDetectorATimeUnit, "_ultraLabelRIDetectorATimeUnit");
            this._ultraLabelRIDetectorATimeUnit.Name = "_ultraLabelRIDetectorATimeUnit";
            // 
            // _ultraLabelRIDetectorA
            // 
            resources.ApplyResources(appearance132, "appearance140");
            this._ultraLabelRIDetectorA.Appearance = appearance132;
            resources.ApplyResources(this._ultraLabelRIDetectorA, "_ultraLabelRIDetectorA");
            this._ultraLabelRIDetectorA.Name = "_ultraLabelRIDetectorA";
            // 
            // _ultraLabelRIDetectorATime
            // 
            resources.ApplyResources(appearance133, "appearance141");
            this._ultraLabelRIDetectorATime.Appearance = appearance133;
            this._ultraLabelRIDetectorATime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "RIDetectorA_PurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraLabelRIDetectorATime.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RIDetectorA_PurgeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRIDetectorATime, "_ultraLabelRIDetectorATime");
            this._ultraLabelRIDetectorATime.Name = "_ultraLabelRIDetectorATime";
            // 
            // _ultraLabelPumpBFlowName
            // 
            resources.ApplyResources(appearance134, "appearance106");
            this._ultraLabelPumpBFlowName.Appearance = appearance134;
            this._ultraLabelPumpBFlowName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump2Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPumpBFlowName, "_ultraLabelPumpBFlowName");
            this._ultraLabelPumpBFlowName.Name = "_ultraLabelPumpBFlowName";
            // 
            // _ultraLabelWarmUPumpBFlow
            // 
            resources.ApplyResources(appearance135, "appearance105");
            this._ultraLabelWarmUPumpBFlow.Appearance = appearance135;
            this._ultraLabelWarmUPumpBFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump2Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUPumpBFlow, "_ultraLabelWarmUPumpBFlow");
            this._ultraLabelWarmUPumpBFlow.Name = "_ultraLabelWarmUPumpBFlow";
            // 
            // _ultraLabelWarmUPumpBFlowUnit
            // 
            resources.ApplyResources(appearance136, "appearance104");
            this._ultraLabelWarmUPumpBFlowUnit.Appearance = appearance136;
            resources.ApplyResources(this._ultraLabelWarmUPumpBFlowUnit, "_ultraLabelWarmUPumpBFlowUnit");
            this._ultraLabelWarmUPumpBFlowUnit.Name = "_ultraLabelWarmUPumpBFlowUnit";
            // 
            // _ultraPanelWarmUpPumpB
            // 
            // 
            // _ultraPanelWarmUpPumpB.ClientArea
            // 
            this._ultraPanelWarmUpPumpB.ClientArea.Controls.Add(this._ultraLabelWarmUPumpBFlowUnit);
            this._ultraPanelWarmUpPumpB.ClientArea.Controls.Add(this._ultraLabelWarmUPumpBFlow);
            this._ultraPanelWarmUpPumpB.ClientArea.Controls.Add(this._ultraLabelPumpBFlowName);
            this._ultraPanelWarmUpPumpB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpPump2Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelWarmUpPumpB, "_ultraPanelWarmUpPumpB");
            this._ultraPanelWarmUpPumpB.Name = "_ultraPanelWarmUpPumpB";
            this._ultraPanelWarmUpPumpB.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelPumpCFlowName
            // 
            resources.ApplyResources(appearance137, "appearance109");
            this._ultraLabelPumpCFlowName.Appearance = appearance137;
            this._ultraLabelPumpCFlowName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump3Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPumpCFlowName, "_ultraLabelPumpCFlowName");
            this._ultraLabelPumpCFlowName.Name = "_ultraLabelPumpCFlowName";
            // 
            // _ultraLabelWarmUPumpCFlow
            // 
            resources.ApplyResources(appearance138, "appearance108");
            this._ultraLabelWarmUPumpCFlow.Appearance = appearance138;
            this._ultraLabelWarmUPumpCFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump3Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUPumpCFlow, "_ultraLabelWarmUPumpCFlow");
            this._ultraLabelWarmUPumpCFlow.Name = "_ultraLabelWarmUPumpCFlow";
            // 
            // _ultraLabelWarmUPumpCFlowUnit
            // 
            resources.ApplyResources(appearance139, "appearance107");
            this._ultraLabelWarmUPumpCFlowUnit.Appearance = appearance139;
            resources.ApplyResources(this._ultraLabelWarmUPumpCFlowUnit, "_ultraLabelWarmUPumpCFlowUnit");
            this._ultraLabelWarmUPumpCFlowUnit.Name = "_ultraLabelWarmUPumpCFlowUnit";
            // 
            // _ultraPanelWarmUpPumpC
            // 
            // 
            // _ultraPanelWarmUpPumpC.ClientArea
            // 
            this._ultraPanelWarmUpPumpC.ClientArea.Controls.Add(this._ultraLabelWarmUPumpCFlowUnit);
            this._ultraPanelWarmUpPumpC.ClientArea.Controls.Add(this._ultraLabelWarmUPumpCFlow);
            this._ultraPanelWarmUpPumpC.ClientArea.Controls.Add(this._ultraLabelPumpCFlowName);
            this._ultraPanelWarmUpPumpC.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpPump3Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelWarmUpPumpC, "_ultraPanelWarmUpPumpC");
            this._ultraPanelWarmUpPumpC.Name = "_ultraPanelWarmUpPumpC";
            this._ultraPanelWarmUpPumpC.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelPumpDFlowName
            // 
            resources.ApplyResources(appearance140, "appearance103");
            this._ultraLabelPumpDFlowName.Appearance = appearance140;
            this._ultraLabelPumpDFlowName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump4Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPumpDFlowName, "_ultraLabelPumpDFlowName");
            this._ultraLabelPumpDFlowName.Name = "_ultraLabelPumpDFlowName";
            // 
            // _ultraLabelWarmUPumpDFlow
            // 
            resources.ApplyResources(appearance141, "appearance102");
            this._ultraLabelWarmUPumpDFlow.Appearance = appearance141;
            this._ultraLabelWarmUPumpDFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump4Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUPumpDFlow, "_ultraLabelWarmUPumpDFlow");
            this._ultraLabelWarmUPumpDFlow.Name = "_ultraLabelWarmUPumpDFlow";
            // 
            // _ultraLabelWarmUPumpDFlowUnit
            // 
            resources.ApplyResources(appearance142, "appearance101");
            this._ultraLabelWarmUPumpDFlowUnit.Appearance = appearance142;
            resources.ApplyResources(this._ultraLabelWarmUPumpDFlowUnit, "_ultraLabelWarmUPumpDFlowUnit");
            this._ultraLabelWarmUPumpDFlowUnit.Name = "_ultraLabelWarmUPumpDFlowUnit";
            // 
            // _ultraPanelWarmUpPumpD
            // 
            // 
            // _ultraPanelWarmUpPumpD.ClientArea
            // 
            this._ultraPanelWarmUpPumpD.ClientArea.Controls.Add(this._ultraLabelWarmUPumpDFlowUnit);
            this._ultraPanelWarmUpPumpD.ClientArea.Controls.Add(this._ultraLabelWarmUPumpDFlow);
            this._ultraPanelWarmUpPumpD.ClientArea.Controls.Add(this._ultraLabelPumpDFlowName);
            this._ultraPanelWarmUpPumpD.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpPump4Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelWarmUpPumpD, "_ultraPanelWarmUpPumpD");
            this._ultraPanelWarmUpPumpD.Name = "_ultraPanelWarmUpPumpD";
            this._ultraPanelWarmUpPumpD.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // AutoPurgeUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._ultraGroupBoxRIPurge);
            this.Controls.Add(this._ultraPanelOperateButton);
            this.Controls.Add(this._ultraButtonCancelAll);
            this.Controls.Add(this._ultraButtonRun);
            this.Controls.Add(this._ultraGroupBoxExecuteAfter);
            this.Controls.Add(this._ultraGroupBoxWarmUp);
            this.Controls.Add(this._ultraGroupBoxInitConc);
            this.Controls.Add(this._ultraGroupBoxAutosampler);
            this.Controls.Add(this._ultraGroupBoxPump);
            this.Controls.Add(this._ultraPanel_Remain);
            resources.ApplyResources(this, "$this");
            this.Name = "AutoPurgeUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoPurgeUI_HelpRequested);
            this._ultraPanelInitConc.ClientArea.ResumeLayout(false);
            this._ultraPanelInitConc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._autoPurgeUIDatabindingSource)).EndInit();
            this._ultraPanelWarmUpPumpA.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUpPumpA.ResumeLayout(false);
            this._ultraPanelAutosampler.ClientArea.ResumeLayout(false);
            this._ultraPanelAutosampler.ResumeLayout(false);
            this._ultraPanelRinsePort3.ClientArea.ResumeLayout(false);
            this._ultraPanelRinsePort3.ResumeLayout(false);
            this._ultraPanelRinsePort2.ClientArea.ResumeLayout(false);
            this._ultraPanelRinsePort2.ResumeLayout(false);
            this._ultraPanelRinsePort1.ClientArea.ResumeLayout(false);
            this._ultraPanelRinsePort1.ResumeLayout(false);
            this._ultraPanelMeasuringLine.ClientArea.ResumeLayout(false);
            this._ultraPanelMeasuringLine.ResumeLayout(false);
            this._ultraPanelFourthLine.ClientArea.ResumeLayout(false);
            this._ultraPanelFourthLine.ResumeLayout(false);
            this._ultraPanelSecondLine.ClientArea.ResumeLayout(false);
            this._ultraPanelSecondLine.ResumeLayout(false);
            this._ultraPanelThirdLine.ClientArea.ResumeLayout(false);
            this._ultraPanelThirdLine.ResumeLayout(false);
            this._ultraPanelFirstLine.ClientArea.ResumeLayout(false);
            this._ultraPanelFirstLine.ResumeLayout(false);
            this._ultraPanel_Remain.ClientArea.ResumeLayout(false);
            this._ultraPanel_Remain.ResumeLayout(false);
            this._ultraPanelOperateButton.ClientArea.ResumeLayout(false);
            this._ultraPanelOperateButton.ResumeLayout(false);
            this._ultraPanelTurnPumpOn.ClientArea.ResumeLayout(false);
            this._ultraPanelTurnPumpOn.ResumeLayout(false);
            this._ultraPanelTurnOvenOn.ClientArea.ResumeLayout(false);
            this._ultraPanelTurnOvenOn.ResumeLayout(false);
            this._ultraPanelWarmUp.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUp.ResumeLayout(false);
            this._ultraPanelSamplerButtons.ClientArea.ResumeLayout(false);
            this._ultraPanelSamplerButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxExecuteAfter)).EndInit();
            this._ultraGroupBoxExecuteAfter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxWarmUp)).EndInit();
            this._ultraGroupBoxWarmUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxInitConc)).EndInit();
            this._ultraGroupBoxInitConc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAutosampler)).EndInit();
            this._ultraGroupBoxAutosampler.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxPump)).EndInit();
            this._ultraGroupBoxPump.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxRIPurge)).EndInit();
            this._ultraGroupBoxRIPurge.ResumeLayout(false);
            this._ultraPanelRIDetectorB.ClientArea.ResumeLayout(false);
            this._ultraPanelRIDetectorB.ResumeLayout(false);
            this._ultraPanelRIDetectorA.ClientArea.ResumeLayout(false);
            this._ultraPanelRIDetectorA.ResumeLayout(false);
            this._ultraPanelWarmUpPumpB.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUpPumpB.ResumeLayout(false);
            this._ultraPanelWarmUpPumpC.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUpPumpC.ResumeLayout(false);
            this._ultraPanelWarmUpPumpD.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUpPumpD.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
