/*
 * Builds a small-size status panel for one detector unit. The constructor first lays out the
 * controls, then gives each command button a command ID built from the detector's port number and
 * each on/off button and indicator a monitor ID taken from the detector status. It then shows only
 * the on/off buttons that suit the detector type read from the configuration view model. Last, it
 * gathers the indicator controls into the base class's display list and calls SetControlCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinTabControl;
using Calvetix.GCDriver.GC2030UI.Properties;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030UI.Status.Det
{
	/// <summary>
	/// Three indicators sit in a left column and six flow indicators sit in a right column that can
	/// scroll. The two zero buttons and a row of five on/off buttons sit in the header panel
	/// inherited from DetStatusUIBase.
	/// </summary>
	public class L_DetAdvanceStatusUI : DetStatusUIBase
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose only reaches the
		/// base call.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
    private UltraPanel _leftContentsPanel;
    private UltraPanel _rightContentsPanel;
    private IndicateControlParameterUI _indicateTempParameterUI;
    private IndicateControlParameterUI _indicateStrengthParameterUI;
    private NoArgCommandButton _zeroFreeButton;
    private NoArgCommandButton _zeroButton;
    private UltraPanel _commandBtnPanel;

    /// <summary>
    /// Each on/off button sits in its own 49-pixel panel docked Left. Hiding a panel removes its
    /// whole slot, so the buttons that stay visible close up to the left.
    /// </summary>
    private UltraPanel _plazmaBtnPanel;
    private OnOffBoolStateButton _plazmaOnOffButton;
    private UltraPanel _adjustBtnPanel;
    private OnOffBoolStateButton _adjustButton;
    private UltraPanel _powCtrlBtnPanel;
    private OnOffBoolStateButton _powerControlButton;
    private UltraPanel _flameBtnPanel;
    private OnOffBoolStateButton _flameOnOffButton;
    private UltraPanel _detOnOffBtnPanel;
    private OnOffBoolStateButton _detOnfOffButton;
    private IndicateControlParameterWithBtn _indicateMakupFlowParamUI;
    private IndicateControlParameterWithBtn _indicateECDGasParamUI;
    private IndicateControlParameterWithBtn _indicateRefGasParamUI;
    private IndicateControlParameterWithBtn _indicateDischargeGasParamUI;
    private IndicateControlParameterWithBtn _indicateAirFlowParamUI;
    private IndicateControlParameterWithBtn _indicateH2FlowParamUI;
    private IndicateControlParameterUI _indicatePreTempParamUI;

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then always defers to the base
    /// class.
    /// </summary>
    protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on every panel, including the inherited ones, while properties are
		/// set, and resumed with false at the end so no relayout runs mid-build. For the Top-docked
		/// indicators, the control added first ends lowest, matching the Location values (for
		/// example, PreTemp at y=70 and Strength at y=0).
		/// </summary>
		private void InitializeComponent()
		{
		  this._leftContentsPanel = new Infragistics.Win.Misc.UltraPanel();
		  this._indicatePreTempParamUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
		  this._indicateTempParameterUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
		  this._indicateStrengthParameterUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
		  this._rightContentsPanel = new Infragistics.Win.Misc.UltraPanel();
		  this._indicateECDGasParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
		  this._indicateRefGasParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
		  this._indicateDischargeGasParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
		  this._indicateAirFlowParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
		  this._indicateH2FlowParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
		  this._indicateMakupFlowParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
		  this._zeroFreeButton = new Calvetix.GCDriver.GCUIControl.NoArgCommandButton();
		  this._zeroButton = new Calvetix.GCDriver.GCUIControl.NoArgCommandButton();
		  this._commandBtnPanel = new Infragistics.Win.Misc.UltraPanel();
		  this._plazmaBtnPanel = new Infragistics.Win.Misc.UltraPanel();
		  this._plazmaOnOffButton = new Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton();
		  this._adjustBtnPanel = new Infragistics.Win.Misc.UltraPanel();
		  this._adjustButton = new Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton();
		  this._powCtrlBtnPanel = new Infragistics.Win.Misc.UltraPanel();
		  this._powerControlButton = new Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton();
		  this._flameBtnPanel = new Infragistics.Win.Misc.UltraPanel();
		  this._flameOnOffButton = new Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton();
		  this._detOnOffBtnPanel = new Infragistics.Win.Misc.UltraPanel();
		  this._detOnfOffButton = new Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton();
		  this._devicePanel.ClientArea.SuspendLayout();
		  this._devicePanel.SuspendLayout();
		  this._contentsPanel.ClientArea.SuspendLayout();
		  this._contentsPanel.SuspendLayout();
		  this._statusPanel.ClientArea.SuspendLayout();
		  this._statusPanel.SuspendLayout();
		  this._leftContentsPanel.ClientArea.SuspendLayout();
		  this._leftContentsPanel.SuspendLayout();
		  this._rightContentsPanel.ClientArea.SuspendLayout();
		  this._rightContentsPanel.SuspendLayout();
		  this._commandBtnPanel.ClientArea.SuspendLayout();
		  this._commandBtnPanel.SuspendLayout();
		  this._plazmaBtnPanel.ClientArea.SuspendLayout();
		  this._plazmaBtnPanel.SuspendLayout();
		  this._adjustBtnPanel.ClientArea.SuspendLayout();
		  this._adjustBtnPanel.SuspendLayout();
		  this._powCtrlBtnPanel.ClientArea.SuspendLayout();
		  this._powCtrlBtnPanel.SuspendLayout();
		  this._flameBtnPanel.ClientArea.SuspendLayout();
		  this._flameBtnPanel.SuspendLayout();
		  this._detOnOffBtnPanel.ClientArea.SuspendLayout();
		  this._detOnOffBtnPanel.SuspendLayout();
		  this.SuspendLayout();
		  // 
		  // _devicePanel
		  // 
		  this._devicePanel.ClientArea.Controls.Add(this._commandBtnPanel);
		  this._devicePanel.ClientArea.Controls.Add(this._zeroFreeButton);
		  this._devicePanel.ClientArea.Controls.Add(this._zeroButton);
		  this._devicePanel.Size = new System.Drawing.Size(589, 45);
		  // 
		  // _deviceInfoControl
		  // 
		  this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetIcon_L;
		  this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
		  this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Small;
		  // 
		  // _contentsPanel
		  // 
		  this._contentsPanel.Size = new System.Drawing.Size(589, 205);
		  // 
		  // _statusPanel
		  // 
		  this._statusPanel.ClientArea.Controls.Add(this._rightContentsPanel);
		  this._statusPanel.ClientArea.Controls.Add(this._leftContentsPanel);
		  this._statusPanel.Location = new System.Drawing.Point(0, 45);
		  this._statusPanel.Size = new System.Drawing.Size(589, 160);
		  // 
		  // _indicateLineNoUI
		  // 
		  this._indicateLineNoUI.Location = new System.Drawing.Point(540, 1);
		  // 
		  // _leftContentsPanel
		  // 
		  this._leftContentsPanel.ClientArea.Controls.Add(this._indicatePreTempParamUI);
		  this._leftContentsPanel.ClientArea.Controls.Add(this._indicateTempParameterUI);
		  this._leftContentsPanel.ClientArea.Controls.Add(this._indicateStrengthParameterUI);
		  this._leftContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
		  this._leftContentsPanel.Location = new System.Drawing.Point(0, 0);
		  this._leftContentsPanel.Name = "_leftContentsPanel";
		  this._leftContentsPanel.Size = new System.Drawing.Size(299, 160);
		  this._leftContentsPanel.TabIndex = 2;
		  // 
		  // _indicatePreTempParamUI
		  // 
		  this._indicatePreTempParamUI.CustomButtonCaption = null;
		  this._indicatePreTempParamUI.DisconnectStatusSumamry = null;
		  this._indicatePreTempParamUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicatePreTempParamUI.EnableMonitorValue = true;
		  this._indicatePreTempParamUI.EnableSettingsValue = true;
		  this._indicatePreTempParamUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		  this._indicatePreTempParamUI.ID_CMD_Set = null;
		  this._indicatePreTempParamUI.ID_Monitor = null;
		  this._indicatePreTempParamUI.ID_Ready = null;
		  this._indicatePreTempParamUI.ID_Settings = null;
		  this._indicatePreTempParamUI.ID_StatusSummary = null;
		  this._indicatePreTempParamUI.IsEnabled = false;
		  this._indicatePreTempParamUI.IsReady = true;
		  this._indicatePreTempParamUI.Location = new System.Drawing.Point(0, 70);
		  this._indicatePreTempParamUI.Margin = new System.Windows.Forms.Padding(0);
		  this._indicatePreTempParamUI.MonitorValue = "";
		  this._indicatePreTempParamUI.Name = "_indicatePreTempParamUI";
		  this._indicatePreTempParamUI.SettingDialogCaption = "";
		  this._indicatePreTempParamUI.SettingsValue = "";
		  this._indicatePreTempParamUI.Size = new System.Drawing.Size(299, 35);
		  this._indicatePreTempParamUI.StatusSummary = null;
		  this._indicatePreTempParamUI.TabIndex = 18;
		  // 
		  // _indicateTempParameterUI
		  // 
		  this._indicateTempParameterUI.CustomButtonCaption = null;
		  this._indicateTempParameterUI.DisconnectStatusSumamry = null;
		  this._indicateTempParameterUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicateTempParameterUI.EnableMonitorValue = true;
		  this._indicateTempParameterUI.EnableSettingsValue = true;
		  this._indicateTempParameterUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		  this._indicateTempParameterUI.ID_CMD_Set = null;
		  this._indicateTempParameterUI.ID_Monitor = null;
		  this._indicateTempParameterUI.ID_Ready = null;
		  this._indicateTempParameterUI.ID_Settings = null;
		  this._indicateTempParameterUI.ID_StatusSummary = null;
		  this._indicateTempParameterUI.IsEnabled = false;
		  this._indicateTempParameterUI.IsReady = true;
		  this._indicateTempParameterUI.Location = new System.Drawing.Point(0, 35);
		  this._indicateTempParameterUI.Margin = new System.Windows.Forms.Padding(0);
		  this._indicateTempParameterUI.MonitorValue = "";
		  this._indicateTempParameterUI.Name = "_indicateTempParameterUI";
		  this._indicateTempParameterUI.SettingDialogCaption = "";
		  this._indicateTempParameterUI.SettingsValue = "";
		  this._indicateTempParameterUI.Size = new System.Drawing.Size(299, 35);
		  this._indicateTempParameterUI.StatusSummary = null;
		  this._indicateTempParameterUI.TabIndex = 17;
		  // 
		  // _indicateStrengthParameterUI
		  // 
		  this._indicateStrengthParameterUI.CustomButtonCaption = null;
		  this._indicateStrengthParameterUI.DisconnectStatusSumamry = null;
		  this._indicateStrengthParameterUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicateStrengthParameterUI.EnableMonitorValue = true;
		  this._indicateStrengthParameterUI.EnableSettingsValue = true;
		  this._indicateStrengthParameterUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		  this._indicateStrengthParameterUI.ID_CMD_Set = null;
		  this._indicateStrengthParameterUI.ID_Monitor = null;
		  this._indicateStrengthParameterUI.ID_Ready = null;
		  this._indicateStrengthParameterUI.ID_Settings = null;
		  this._indicateStrengthParameterUI.ID_StatusSummary = null;
		  this._indicateStrengthParameterUI.IsEnabled = false;
		  this._indicateStrengthParameterUI.IsReady = true;
		  this._indicateStrengthParameterUI.Location = new System.Drawing.Point(0, 0);
		  this._indicateStrengthParameterUI.Margin = new System.Windows.Forms.Padding(0);
		  this._indicateStrengthParameterUI.MonitorValue = "";
		  this._indicateStrengthParameterUI.Name = "_indicateStrengthParameterUI";
		  this._indicateStrengthParameterUI.SettingDialogCaption = "";
		  this._indicateStrengthParameterUI.SettingsValue = "";
		  this._indicateStrengthParameterUI.Size = new System.Drawing.Size(299, 35);
		  this._indicateStrengthParameterUI.StatusSummary = null;
		  this._indicateStrengthParameterUI.TabIndex = 16;
		  // 
		  // _rightContentsPanel
		  // 
		  this._rightContentsPanel.AutoScroll = true;
		  this._rightContentsPanel.ClientArea.Controls.Add(this._indicateECDGasParamUI);
		  this._rightContentsPanel.ClientArea.Controls.Add(this._indicateRefGasParamUI);
		  this._rightContentsPanel.ClientArea.Controls.Add(this._indicateDischargeGasParamUI);
		  this._rightContentsPanel.ClientArea.Controls.Add(this._indicateAirFlowParamUI);
		  this._rightContentsPanel.ClientArea.Controls.Add(this._indicateH2FlowParamUI);
		  this._rightContentsPanel.ClientArea.Controls.Add(this._indicateMakupFlowParamUI);
		  this._rightContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
		  this._rightContentsPanel.Location = new System.Drawing.Point(299, 0);
		  this._rightContentsPanel.Name = "_rightContentsPanel";
		  this._rightContentsPanel.Size = new System.Drawing.Size(290, 160);
		  this._rightContentsPanel.TabIndex = 3;
		  // 
		  // _indicateECDGasParamUI
		  // 
		  this._indicateECDGasParamUI.Btn_ID_CMD_Set = null;
		  this._indicateECDGasParamUI.Btn_ID_Monitor = null;
		  this._indicateECDGasParamUI.CustomButtonCaption = null;
		  this._indicateECDGasParamUI.DisconnectStatusSumamry = null;
		  this._indicateECDGasParamUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicateECDGasParamUI.ID_CMD_Set = null;
		  this._indicateECDGasParamUI.ID_Monitor = null;
		  this._indicateECDGasParamUI.ID_Ready = null;
		  this._indicateECDGasParamUI.ID_Settings = null;
		  this._indicateECDGasParamUI.ID_StatusSummary = null;
		  this._indicateECDGasParamUI.IsEnabled = true;
		  this._indicateECDGasParamUI.IsReady = true;
		  this._indicateECDGasParamUI.Location = new System.Drawing.Point(0, 225);
		  this._indicateECDGasParamUI.MonitorValue = "";
		  this._indicateECDGasParamUI.Name = "_indicateECDGasParamUI";
		  this._indicateECDGasParamUI.SettingDialogCaption = "";
		  this._indicateECDGasParamUI.SettingsValue = "";
		  this._indicateECDGasParamUI.Size = new System.Drawing.Size(273, 45);
		  this._indicateECDGasParamUI.StatusSummary = null;
		  this._indicateECDGasParamUI.TabIndex = 24;
		  // 
		  // _indicateRefGasParamUI
		  // 
		  this._indicateRefGasParamUI.Btn_ID_CMD_Set = null;
		  this._indicateRefGasParamUI.Btn_ID_Monitor = null;
		  this._indicateRefGasParamUI.CustomButtonCaption = null;
		  this._indicateRefGasParamUI.DisconnectStatusSumamry = null;
		  this._indicateRefGasParamUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicateRefGasParamUI.ID_CMD_Set = null;
		  this._indicateRefGasParamUI.ID_Monitor = null;
		  this._indicateRefGasParamUI.ID_Ready = null;
		  this._indicateRefGasParamUI.ID_Settings = null;
		  this._indicateRefGasParamUI.ID_StatusSummary = null;
		  this._indicateRefGasParamUI.IsEnabled = true;
		  this._indicateRefGasParamUI.IsReady = true;
		  this._indicateRefGasParamUI.Location = new System.Drawing.Point(0, 180);
		  this._indicateRefGasParamUI.MonitorValue = "";
		  this._indicateRefGasParamUI.Name = "_indicateRefGasParamUI";
		  this._indicateRefGasParamUI.SettingDialogCaption = "";
		  this._indicateRefGasParamUI.SettingsValue = "";
		  this._indicateRefGasParamUI.Size = new System.Drawing.Size(273, 45);
		  this._indicateRefGasParamUI.StatusSummary = null;
		  this._indicateRefGasParamUI.TabIndex = 23;
		  // 
		  // _indicateDischargeGasParamUI
		  // 
		  this._indicateDischargeGasParamUI.Btn_ID_CMD_Set = null;
		  this._indicateDischargeGasParamUI.Btn_ID_Monitor = null;
		  this._indicateDischargeGasParamUI.CustomButtonCaption = null;
		  this._indicateDischargeGasParamUI.DisconnectStatusSumamry = null;
		  this._indicateDischargeGasParamUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicateDischargeGasParamUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		  this._indicateDischargeGasParamUI.ID_CMD_Set = null;
		  this._indicateDischargeGasParamUI.ID_Monitor = null;
		  this._indicateDischargeGasParamUI.ID_Ready = null;
		  this._indicateDischargeGasParamUI.ID_Settings = null;
		  this._indicateDischargeGasParamUI.ID_StatusSummary = null;
		  this._indicateDischargeGasParamUI.IsEnabled = false;
		  this._indicateDischargeGasParamUI.IsReady = true;
		  this._indicateDischargeGasParamUI.Location = new System.Drawing.Point(0, 135);
		  this._indicateDischargeGasParamUI.Margin = new System.Windows.Forms.Padding(0);
		  this._indicateDischargeGasParamUI.MonitorValue = "";
		  this._indicateDischargeGasParamUI.Name = "_indicateDischargeGasParamUI";
		  this._indicateDischargeGasParamUI.SettingDialogCaption = "";
		  this._indicateDischargeGasParamUI.SettingsValue = "";
		  this._indicateDischargeGasParamUI.Size = new System.Drawing.Size(273, 45);
		  this._indicateDischargeGasParamUI.StatusSummary = null;
		  this._indicateDischargeGasParamUI.TabIndex = 22;
		  // 
		  // _indicateAirFlowParamUI
		  // 
		  this._indicateAirFlowParamUI.BackColor = System.Drawing.SystemColors.Control;
		  this._indicateAirFlowParamUI.Btn_ID_CMD_Set = null;
		  this._indicateAirFlowParamUI.Btn_ID_Monitor = null;
		  this._indicateAirFlowParamUI.CustomButtonCaption = null;
		  this._indicateAirFlowParamUI.DisconnectStatusSumamry = null;
		  this._indicateAirFlowParamUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicateAirFlowParamUI.ID_CMD_Set = null;
		  this._indicateAirFlowParamUI.ID_Monitor = null;
		  this._indicateAirFlowParamUI.ID_Ready = null;
		  this._indicateAirFlowParamUI.ID_Settings = null;
		  this._indicateAirFlowParamUI.ID_StatusSummary = null;
		  this._indicateAirFlowParamUI.IsEnabled = true;
		  this._indicateAirFlowParamUI.IsReady = true;
		  this._indicateAirFlowParamUI.Location = new System.Drawing.Point(0, 90);
		  this._indicateAirFlowParamUI.MonitorValue = "";
		  this._indicateAirFlowParamUI.Name = "_indicateAirFlowParamUI";
		  this._indicateAirFlowParamUI.SettingDialogCaption = "";
		  this._indicateAirFlowParamUI.SettingsValue = "";
		  this._indicateAirFlowParamUI.Size = new System.Drawing.Size(273, 45);
		  this._indicateAirFlowParamUI.StatusSummary = null;
		  this._indicateAirFlowParamUI.TabIndex = 21;
		  // 
		  // _indicateH2FlowParamUI
		  // 
		  this._indicateH2FlowParamUI.Btn_ID_CMD_Set = null;
		  this._indicateH2FlowParamUI.Btn_ID_Monitor = null;
		  this._indicateH2FlowParamUI.CustomButtonCaption = null;
		  this._indicateH2FlowParamUI.DisconnectStatusSumamry = null;
		  this._indicateH2FlowParamUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicateH2FlowParamUI.ID_CMD_Set = null;
		  this._indicateH2FlowParamUI.ID_Monitor = null;
		  this._indicateH2FlowParamUI.ID_Ready = null;
		  this._indicateH2FlowParamUI.ID_Settings = null;
		  this._indicateH2FlowParamUI.ID_StatusSummary = null;
		  this._indicateH2FlowParamUI.IsEnabled = true;
		  this._indicateH2FlowParamUI.IsReady = true;
		  this._indicateH2FlowParamUI.Location = new System.Drawing.Point(0, 45);
		  this._indicateH2FlowParamUI.MonitorValue = "";
		  this._indicateH2FlowParamUI.Name = "_indicateH2FlowParamUI";
		  this._indicateH2FlowParamUI.SettingDialogCaption = "";
		  this._indicateH2FlowParamUI.SettingsValue = "";
		  this._indicateH2FlowParamUI.Size = new System.Drawing.Size(273, 45);
		  this._indicateH2FlowParamUI.StatusSummary = null;
		  this._indicateH2FlowParamUI.TabIndex = 20;
		  // 
		  // _indicateMakupFlowParamUI
		  // 
		  this._indicateMakupFlowParamUI.Btn_ID_CMD_Set = null;
		  this._indicateMakupFlowParamUI.Btn_ID_Monitor = null;
		  this._indicateMakupFlowParamUI.CustomButtonCaption = null;
		  this._indicateMakupFlowParamUI.DisconnectStatusSumamry = null;
		  this._indicateMakupFlowParamUI.Dock = System.Windows.Forms.DockStyle.Top;
		  this._indicateMakupFlowParamUI.ID_CMD_Set = null;
		  this._indicateMakupFlowParamUI.ID_Monitor = null;
		  this._indicateMakupFlowParamUI.ID_Ready = null;
		  this._indicateMakupFlowParamUI.ID_Settings = null;
		  this._indicateMakupFlowParamUI.ID_StatusSummary = null;
		  this._indicateMakupFlowParamUI.IsEnabled = true;
		  this._indicateMakupFlowParamUI.IsReady = true;
		  this._indicateMakupFlowParamUI.Location = new System.Drawing.Point(0, 0);
		  this._indicateMakupFlowParamUI.MonitorValue = "";
		  this._indicateMakupFlowParamUI.Name = "_indicateMakupFlowParamUI";
		  this._indicateMakupFlowParamUI.SettingDialogCaption = "";
		  this._indicateMakupFlowParamUI.SettingsValue = "";
		  this._indicateMakupFlowParamUI.Size = new System.Drawing.Size(273, 45);
		  this._indicateMakupFlowParamUI.StatusSummary = null;
		  this._indicateMakupFlowParamUI.TabIndex = 19;
		  // 
		  // _zeroFreeButton
		  // 
		  this._zeroFreeButton.ID_CMD_Set = "";
		  this._zeroFreeButton.ID_Monitor = "";
		  this._zeroFreeButton.Image = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetZeroOFF;
		  this._zeroFreeButton.Image_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetZeroOFF_L;
		  this._zeroFreeButton.IsEnabled = true;
		  this._zeroFreeButton.Location = new System.Drawing.Point(180, 3);
		  this._zeroFreeButton.Margin = new System.Windows.Forms.Padding(0);
		  this._zeroFreeButton.Name = "_zeroFreeButton";
		  this._zeroFreeButton.Size = new System.Drawing.Size(32, 32);
		  this._zeroFreeButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
		  this._zeroFreeButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
		  this._zeroFreeButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
		  this._zeroFreeButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
		  this._zeroFreeButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
		  this._zeroFreeButton.TabIndex = 12;
		  // 
		  // _zeroButton
		  // 
		  this._zeroButton.ID_CMD_Set = "";
		  this._zeroButton.ID_Monitor = "";
		  this._zeroButton.Image = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetZero;
		  this._zeroButton.Image_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetZero_L;
		  this._zeroButton.IsEnabled = true;
		  this._zeroButton.Location = new System.Drawing.Point(131, 3);
		  this._zeroButton.Margin = new System.Windows.Forms.Padding(0);
		  this._zeroButton.Name = "_zeroButton";
		  this._zeroButton.Size = new System.Drawing.Size(32, 32);
		  this._zeroButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
		  this._zeroButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
		  this._zeroButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
		  this._zeroButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
		  this._zeroButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
		  this._zeroButton.TabIndex = 13;
		  // 
		  // _commandBtnPanel
		  // 
		  this._commandBtnPanel.ClientArea.Controls.Add(this._plazmaBtnPanel);
		  this._commandBtnPanel.ClientArea.Controls.Add(this._adjustBtnPanel);
		  this._commandBtnPanel.ClientArea.Controls.Add(this._powCtrlBtnPanel);
		  this._commandBtnPanel.ClientArea.Controls.Add(this._flameBtnPanel);
		  this._commandBtnPanel.ClientArea.Controls.Add(this._detOnOffBtnPanel);
		  this._commandBtnPanel.Location = new System.Drawing.Point(225, 0);
		  this._commandBtnPanel.Name = "_commandBtnPanel";
		  this._commandBtnPanel.Size = new System.Drawing.Size(313, 45);
		  this._commandBtnPanel.TabIndex = 14;
		  // 
		  // _plazmaBtnPanel
		  // 
		  this._plazmaBtnPanel.ClientArea.Controls.Add(this._plazmaOnOffButton);
		  this._plazmaBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
		  this._plazmaBtnPanel.Location = new System.Drawing.Point(196, 0);
		  this._plazmaBtnPanel.Margin = new System.Windows.Forms.Padding(0);
		  this._plazmaBtnPanel.Name = "_plazmaBtnPanel";
		  this._plazmaBtnPanel.Size = new System.Drawing.Size(49, 45);
		  this._plazmaBtnPanel.TabIndex = 4;
		  // 
		  // _plazmaOnOffButton
		  // 
		  this._plazmaOnOffButton.ID_CMD_Set = "";
		  this._plazmaOnOffButton.ID_Monitor = null;
		  this._plazmaOnOffButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PlasmaOFF;
		  this._plazmaOnOffButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PlasmaOFF_L;
		  this._plazmaOnOffButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PlasmaON;
		  this._plazmaOnOffButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PlasmaON_L;
		  this._plazmaOnOffButton.IsEnabled = true;
		  this._plazmaOnOffButton.Location = new System.Drawing.Point(0, 3);
		  this._plazmaOnOffButton.Margin = new System.Windows.Forms.Padding(0);
		  this._plazmaOnOffButton.Name = "_plazmaOnOffButton";
		  this._plazmaOnOffButton.OnOffState = true;
		  this._plazmaOnOffButton.Size = new System.Drawing.Size(32, 32);
		  this._plazmaOnOffButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
		  this._plazmaOnOffButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
		  this._plazmaOnOffButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
		  this._plazmaOnOffButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
		  this._plazmaOnOffButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
		  this._plazmaOnOffButton.TabIndex = 12;
		  // 
		  // _adjustBtnPanel
		  // 
		  this._adjustBtnPanel.ClientArea.Controls.Add(this._adjustButton);
		  this._adjustBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
		  this._adjustBtnPanel.Location = new System.Drawing.Point(147, 0);
		  this._adjustBtnPanel.Margin = new System.Windows.Forms.Padding(0);
		  this._adjustBtnPanel.Name = "_adjustBtnPanel";
		  this._adjustBtnPanel.Size = new System.Drawing.Size(49, 45);
		  this._adjustBtnPanel.TabIndex = 3;
		  // 
		  // _adjustButton
		  // 
		  this._adjustButton.ID_CMD_Set = "";
		  this._adjustButton.ID_Monitor = "";
		  this._adjustButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AdjustOff;
		  this._adjustButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AdjustOff_L;
		  this._adjustButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AdjustOn;
		  this._adjustButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AdjustOn_L;
		  this._adjustButton.IsEnabled = true;
		  this._adjustButton.Location = new System.Drawing.Point(0, 3);
		  this._adjustButton.Margin = new System.Windows.Forms.Padding(0);
		  this._adjustButton.Name = "_adjustButton";
		  this._adjustButton.OnOffState = true;
		  this._adjustButton.Size = new System.Drawing.Size(32, 32);
		  this._adjustButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
		  this._adjustButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
		  this._adjustButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
		  this._adjustButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
		  this._adjustButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
		  this._adjustButton.TabIndex = 12;
		  // 
		  // _powCtrlBtnPanel
		  // 
		  this._powCtrlBtnPanel.ClientArea.Controls.Add(this._powerControlButton);
		  this._powCtrlBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
		  this._powCtrlBtnPanel.Location = new System.Drawing.Point(98, 0);
		  this._powCtrlBtnPanel.Margin = new System.Windows.Forms.Padding(0);
		  this._powCtrlBtnPanel.Name = "_powCtrlBtnPanel";
		  this._powCtrlBtnPanel.Size = new System.Drawing.Size(49, 45);
		  this._powCtrlBtnPanel.TabIndex = 2;
		  // 
		  // _powerControlButton
		  // 
		  this._powerControlButton.ID_CMD_Set = "";
		  this._powerControlButton.ID_Monitor = "";
		  this._powerControlButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PowerCtrlOFF;
		  this._powerControlButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PowerCtrlOFF_L;
		  this._powerControlButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PowerCtrlON;
		  this._powerControlButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.PowerCtrlON_L;
		  this._powerControlButton.IsEnabled = true;
		  this._powerControlButton.Location = new System.Drawing.Point(0, 3);
		  this._powerControlButton.Margin = new System.Windows.Forms.Padding(0);
		  this._powerControlButton.Name = "_powerControlButton";
		  this._powerControlButton.OnOffState = true;
		  this._powerControlButton.Size = new System.Drawing.Size(32, 32);
		  this._powerControlButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
		  this._powerControlButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
		  this._powerControlButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
		  this._powerControlButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
		  this._powerControlButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
		  this._powerControlButton.TabIndex = 12;
		  // 
		  // _flameBtnPanel
		  // 
		  this._flameBtnPanel.ClientArea.Controls.Add(this._flameOnOffButton);
		  this._flameBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
		  this._flameBtnPanel.Location = new System.Drawing.Point(49, 0);
		  this._flameBtnPanel.Margin = new System.Windows.Forms.Padding(0);
		  this._flameBtnPanel.Name = "_flameBtnPanel";
		  this._flameBtnPanel.Size = new System.Drawing.Size(49, 45);
		  this._flameBtnPanel.TabIndex = 1;
		  // 
		  // _flameOnOffButton
		  // 
		  this._flameOnOffButton.ID_CMD_Set = "";
		  this._flameOnOffButton.ID_Monitor = "";
		  this._flameOnOffButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.FlameOFF;
		  this._flameOnOffButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.FlameOFF_L;
		  this._flameOnOffButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.FlameON;
		  this._flameOnOffButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.FlameON_L;
		  this._flameOnOffButton.IsEnabled = true;
		  this._flameOnOffButton.Location = new System.Drawing.Point(0, 3);
		  this._flameOnOffButton.Margin = new System.Windows.Forms.Padding(0);
		  this._flameOnOffButton.Name = "_flameOnOffButton";
		  this._flameOnOffButton.OnOffState = true;
		  this._flameOnOffButton.Size = new System.Drawing.Size(32, 32);
		  this._flameOnOffButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
		  this._flameOnOffButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
		  this._flameOnOffButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
		  this._flameOnOffButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
		  this._flameOnOffButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
		  this._flameOnOffButton.TabIndex = 12;
		  // 
		  // _detOnOffBtnPanel
		  // 
		  this._detOnOffBtnPanel.ClientArea.Controls.Add(this._detOnfOffButton);
		  this._detOnOffBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
		  this._detOnOffBtnPanel.Location = new System.Drawing.Point(0, 0);
		  this._detOnOffBtnPanel.Margin = new System.Windows.Forms.Padding(0);
		  this._detOnOffBtnPanel.Name = "_detOnOffBtnPanel";
		  this._detOnOffBtnPanel.Size = new System.Drawing.Size(49, 45);
		  this._detOnOffBtnPanel.TabIndex = 0;
		  // 
		  // _detOnfOffButton
		  // 
		  this._detOnfOffButton.ID_CMD_Set = "";
		  this._detOnfOffButton.ID_Monitor = "";
		  this._detOnfOffButton.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetOFF;
		  this._detOnfOffButton.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetOFF_L;
		  this._detOnfOffButton.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetON;
		  this._detOnfOffButton.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.DetON_L;
		  this._detOnfOffButton.IsEnabled = true;
		  this._detOnfOffButton.Location = new System.Drawing.Point(0, 3);
		  this._detOnfOffButton.Margin = new System.Windows.Forms.Padding(0);
		  this._detOnfOffButton.Name = "_detOnfOffButton";
		  this._detOnfOffButton.OnOffState = true;
		  this._detOnfOffButton.Size = new System.Drawing.Size(32, 32);
		  this._detOnfOffButton.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
		  this._detOnfOffButton.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
		  this._detOnfOffButton.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
		  this._detOnfOffButton.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
		  this._detOnfOffButton.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
		  this._detOnfOffButton.TabIndex = 12;
		  // 
		  // L_DetAdvanceStatusUI
		  // 
		  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		  this.Name = "L_DetAdvanceStatusUI";
		  this.Size = new System.Drawing.Size(589, 205);
		  this._devicePanel.ClientArea.ResumeLayout(false);
		  this._devicePanel.ResumeLayout(false);
		  this._contentsPanel.ClientArea.ResumeLayout(false);
		  this._contentsPanel.ResumeLayout(false);
		  this._statusPanel.ClientArea.ResumeLayout(false);
		  this._statusPanel.ResumeLayout(false);
		  this._leftContentsPanel.ClientArea.ResumeLayout(false);
		  this._leftContentsPanel.ResumeLayout(false);
		  this._rightContentsPanel.ClientArea.ResumeLayout(false);
		  this._rightContentsPanel.ResumeLayout(false);
		  this._commandBtnPanel.ClientArea.ResumeLayout(false);
		  this._commandBtnPanel.ResumeLayout(false);
		  this._plazmaBtnPanel.ClientArea.ResumeLayout(false);
		  this._plazmaBtnPanel.ResumeLayout(false);
		  this._adjustBtnPanel.ClientArea.ResumeLayout(false);
		  this._adjustBtnPanel.ResumeLayout(false);
		  this._powCtrlBtnPanel.ClientArea.ResumeLayout(false);
		  this._powCtrlBtnPanel.ResumeLayout(false);
		  this._flameBtnPanel.ClientArea.ResumeLayout(false);
		  this._flameBtnPanel.ResumeLayout(false);
		  this._detOnOffBtnPanel.ClientArea.ResumeLayout(false);
		  this._detOnOffBtnPanel.ResumeLayout(false);
		  this.ResumeLayout(false);

		}

		/// <summary>
		/// The four configuration objects go to the base constructor. configViewModel is only used
		/// here to look up the detector type.
		/// </summary>
		public L_DetAdvanceStatusUI(GCZStatusData refStatusData, DetStatus detStatusData, DetModuleConfig detConfigData, 
		  IViewModelStruct configViewModel, string deviceName)
			: base(refStatusData, detStatusData, detConfigData, deviceName)
		{
	    InitializeComponent();

      // ToString("D") writes the port value as plain decimal digits. For a port whose value is 2,
      // "2" fills the placeholder of each command-ID template.
      _zeroButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_ZEROPOINTADJUST_DET, detConfigData.Port.GetEnumValue().ToString("D"));
      _zeroFreeButton.ID_CMD_Set =
        string.Format(GCZCommandProvider.ID_ZEROPOINTADJUST_FREE_DET, detConfigData.Port.GetEnumValue().ToString("D"));
      _detOnfOffButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_UNIT_ONOFF_DET, detConfigData.Port.GetEnumValue().ToString("D"));
      _flameOnOffButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_FLAME_ONOFF_DET, detConfigData.Port.GetEnumValue().ToString("D"));
	    _powerControlButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_POWERCONTROL_ONOFF_DET, detConfigData.Port.GetEnumValue().ToString("D"));
	    _adjustButton.ID_CMD_Set =  string.Format(GCZCommandProvider.ID_FTDADJUST_DET, detConfigData.Port.GetEnumValue().ToString("D"));
	    _plazmaOnOffButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_PLASMA_ONOFF_DET, detConfigData.Port.GetEnumValue().ToString("D"));

      // The buttons' on/off display is tied to these status items by ID rather than by holding the
      // items.
      _detOnfOffButton.ID_Monitor = detStatusData.IsDetectorOn.GetID();
	    _flameOnOffButton.ID_Monitor = detStatusData.IsFlameOn.GetID();
	    _powerControlButton.ID_Monitor = detStatusData.IsPowerControlOn.GetID();
	    _adjustButton.ID_Monitor = detStatusData.IsAdjustMonitorOn.GetID();
	    _plazmaOnOffButton.ID_Monitor = detStatusData.IsPlasmaOn.GetID();

      // All five button panels start hidden so the switch below only has to turn on the ones that
      // apply.
      _detOnOffBtnPanel.Visible = false;
	    _flameBtnPanel.Visible = false;
	    _powCtrlBtnPanel.Visible = false;
	    _adjustBtnPanel.Visible = false;
	    _plazmaBtnPanel.Visible = false;

      ViewModelFindService _viewModelFindService = new ViewModelFindService();
	    IViewModelString detUnitTypeStr = _viewModelFindService.Find(detConfigData.UnitType.GetID(), configViewModel) as IViewModelString;
	    Det_ID detUnitType = Det_ID.None;

      // If the lookup finds no string item, the type stays None and the default case leaves every
      // on/off button hidden. Enum.Parse throws if the value is not a Det_ID name.
      if (detUnitTypeStr != null)
      {
        detUnitType = (Det_ID)Enum.Parse(typeof(Det_ID), detUnitTypeStr.Value);
      }

	    // Every type that gets any buttons gets the detector on/off button. SCD, AD_V and None get
	    // none, leaving only the two zero buttons.
	    switch (detUnitType)
	    {
          case Det_ID.FID:
          case Det_ID.DFID:
	            _detOnOffBtnPanel.Visible = true;
	            _flameBtnPanel.Visible = true;
              break;
          case Det_ID.ECD:
	            _detOnOffBtnPanel.Visible = true;
	            _powCtrlBtnPanel.Visible = true;
	            _adjustBtnPanel.Visible = true;
              break;
          case Det_ID.FPD:
	            _detOnOffBtnPanel.Visible = true;
	            _plazmaBtnPanel.Visible = true;
              break;
          case Det_ID.BID:
          case Det_ID.TCD_S:
          case Det_ID.TCD_L:
          case Det_ID.FTD:
	            _detOnOffBtnPanel.Visible = true;
              break;
          case Det_ID.SCD:
              break;
	        case Det_ID.AD_V:
          default:
              break;
	    }

      // All nine indicators are bound whatever the detector type, unlike the on/off buttons.
      _indicateStrengthParameterUI.ID_Monitor = detStatusData.Intensity.GetID();
      _indicateTempParameterUI.ID_Monitor = detStatusData.Temp.GetID();
      _indicateMakupFlowParamUI.ID_Monitor = detStatusData.MakeupFlow.GetID();
      _indicateH2FlowParamUI.ID_Monitor = detStatusData.H2Flow.GetID();
      _indicateAirFlowParamUI.ID_Monitor = detStatusData.AirFlow.GetID();
      _indicateDischargeGasParamUI.ID_Monitor = detStatusData.DischargeFlow.GetID();
      _indicateRefGasParamUI.ID_Monitor = detStatusData.RefGasFlow.GetID();
      _indicatePreTempParamUI.ID_Monitor = detStatusData.TempPre.GetID();
      _indicateECDGasParamUI.ID_Monitor = detStatusData.ECDGasFlow.GetID();

      SetupParamUI(refStatusData, _indicateStrengthParameterUI);
      SetupParamUI(refStatusData, _indicateTempParameterUI);
      SetupParamUI(refStatusData, _indicateMakupFlowParamUI);
      SetupParamUI(refStatusData, _indicateH2FlowParamUI);
      SetupParamUI(refStatusData, _indicateAirFlowParamUI);
      SetupParamUI(refStatusData, _indicateDischargeGasParamUI);
      SetupParamUI(refStatusData, _indicateRefGasParamUI);
      SetupParamUI(refStatusData, _indicatePreTempParamUI);
      SetupParamUI(refStatusData, _indicateECDGasParamUI);

      // The copies follow the panels' add order, so the left column's controls come before the
      // right column's in _displayControlList.
      List<Control> leftContetntsList = new List<Control>();
      foreach (Control c in _leftContentsPanel.ClientArea.Controls)
      {
        leftContetntsList.Add(c);
      }

      List<Control> rightContetntsList = new List<Control>();
      foreach (Control c in _rightContentsPanel.ClientArea.Controls)
      {
        rightContetntsList.Add(c);
      }

      _displayControlList.AddRange(leftContetntsList);
      _displayControlList.AddRange(rightContetntsList);

      // This is called last, after every command and monitor ID above has been assigned.
      SetControlCommand();
		}
	}
}
