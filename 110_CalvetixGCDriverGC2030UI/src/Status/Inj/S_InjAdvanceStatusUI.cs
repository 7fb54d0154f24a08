/*
 * Builds and wires the status panel for one injection port. The designer code stacks four
 * parameter indicators in a left panel and five in a right panel, and puts a carrier gas toggle
 * and a consumables button in the device panel. The constructor binds each indicator's monitor ID
 * to a field of the injection status data, builds the gas button's command ID from the port
 * number, and fills the inherited display list. For unit type DINJ that list is cut down to three
 * indicators. UpdateUI rearranges the panels for DINJ or None units before calling the base
 * update.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.Misc;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Properties;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using System.Windows.Forms;
using System.Drawing;

namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
    /// <summary>
    /// S.INJ ステータス表示ＵＩ。
    /// </summary>
    public class S_InjAdvanceStatusUI : Calvetix.GCDriver.GC2030UI.Status.Inj.InjStatusUIBase
    {
        #region 変数
        private IContainer components;
        private UltraPanel _leftContentsPanel;
        private IndicateControlParameterUI _indicatePressParamCtrl;
        private IndicateControlParameterUI _indicateTempParamCtrl;
        private OnOffBoolStateButton _buttonCarrierGasOnOff;
        private LaunchFormButton _buttonConsumableReset;
        private UltraPanel _rightContentsPanel;
        private IndicateControlParameterUI _indicatePurgeParamCtrl;
        private IndicateControlParameterUI _indicatePrimaPressParamCtrl;
        private IndicateControlParameterUI _indicateSplitRatioParamCtrl;
        private IndicateControlParameterUI _indicateLinerVerocityParamCtrl;
        private IndicateControlParameterUI _indicateColumnFlowParamCtrl;
        private IndicateControlParameterUI _indicateTotalFlowParamCtrl;
        private IndicateControlParameterUI _indicateRefGasParamCtrl;
        /// <summary>
        /// Unit type, read once in the constructor; UpdateUI checks it to decide whether to rebuild
        /// the panels.
        /// </summary>
        private Inj_ID _injType; 
        #endregion 変数

        #region 破棄
        /// <summary>
        /// 使用中のリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs whether or not components exists, so inherited panels are
            // still released.
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナ初期化
        /// <summary>
        /// Docked controls are laid out from the last one added to the first, so each Add list runs
        /// bottom to top on screen: on the left, Temp sits at y 0, Press at 35, TotalFlow at 70 and
        /// RefGas at 105. The right panel holds five 35-pixel rows (175 pixels) in a 116-pixel
        /// height, which is why AutoScroll is turned on there.
        /// </summary>
        private void InitializeComponent()
        {
            this._leftContentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._indicateRefGasParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicateTotalFlowParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicatePressParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicateTempParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._buttonCarrierGasOnOff = new Calvetix.GCDriver.GCUIControl.OnOffBoolStateButton();
            this._buttonConsumableReset = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
            this._indicateColumnFlowParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._rightContentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._indicatePurgeParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicatePrimaPressParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicateSplitRatioParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicateLinerVerocityParamCtrl = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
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
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            // 
            // _devicePanel.ClientArea
            // 
            this._devicePanel.ClientArea.Controls.Add(this._buttonConsumableReset);
            this._devicePanel.ClientArea.Controls.Add(this._buttonCarrierGasOnOff);
            this._devicePanel.Size = new System.Drawing.Size(445, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.InjIcon;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(445, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._rightContentsPanel);
            this._statusPanel.ClientArea.Controls.Add(this._leftContentsPanel);
            this._statusPanel.Size = new System.Drawing.Size(445, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(396, 1);
            // 
            // _leftContentsPanel
            // 
            // 
            // _leftContentsPanel.ClientArea
            // 
            this._leftContentsPanel.ClientArea.Controls.Add(this._indicateRefGasParamCtrl);
            this._leftContentsPanel.ClientArea.Controls.Add(this._indicateTotalFlowParamCtrl);
            this._leftContentsPanel.ClientArea.Controls.Add(this._indicatePressParamCtrl);
            this._leftContentsPanel.ClientArea.Controls.Add(this._indicateTempParamCtrl);
            this._leftContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._leftContentsPanel.Location = new System.Drawing.Point(0, 0);
            this._leftContentsPanel.Name = "_leftContentsPanel";
            this._leftContentsPanel.Size = new System.Drawing.Size(220, 116);
            this._leftContentsPanel.TabIndex = 2;
            // 
            // _indicateRefGasParamCtrl
            // 
            this._indicateRefGasParamCtrl.CustomButtonCaption = null;
            this._indicateRefGasParamCtrl.DisconnectStatusSumamry = null;
            this._indicateRefGasParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateRefGasParamCtrl.EnableMonitorValue = true;
            this._indicateRefGasParamCtrl.EnableSettingsValue = true;
            this._indicateRefGasParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateRefGasParamCtrl.ID_CMD_Set = null;
            this._indicateRefGasParamCtrl.ID_Monitor = null;
            this._indicateRefGasParamCtrl.ID_Ready = null;
            this._indicateRefGasParamCtrl.ID_Settings = null;
            this._indicateRefGasParamCtrl.ID_StatusSummary = null;
            this._indicateRefGasParamCtrl.IsEnabled = true;
            this._indicateRefGasParamCtrl.IsReady = true;
            this._indicateRefGasParamCtrl.Location = new System.Drawing.Point(0, 105);
            this._indicateRefGasParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateRefGasParamCtrl.MonitorValue = "";
            this._indicateRefGasParamCtrl.Name = "_indicateRefGasParamCtrl";
            this._indicateRefGasParamCtrl.SettingDialogCaption = "";
            this._indicateRefGasParamCtrl.SettingsValue = "";
            this._indicateRefGasParamCtrl.Size = new System.Drawing.Size(220, 35);
            this._indicateRefGasParamCtrl.StatusSummary = null;
            this._indicateRefGasParamCtrl.TabIndex = 32;
            // 
            // _indicateTotalFlowParamCtrl
            // 
            this._indicateTotalFlowParamCtrl.CustomButtonCaption = null;
            this._indicateTotalFlowParamCtrl.DisconnectStatusSumamry = null;
            this._indicateTotalFlowParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateTotalFlowParamCtrl.EnableMonitorValue = true;
            this._indicateTotalFlowParamCtrl.EnableSettingsValue = true;
            this._indicateTotalFlowParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateTotalFlowParamCtrl.ID_CMD_Set = null;
            this._indicateTotalFlowParamCtrl.ID_Monitor = null;
            this._indicateTotalFlowParamCtrl.ID_Ready = null;
            this._indicateTotalFlowParamCtrl.ID_Settings = null;
            this._indicateTotalFlowParamCtrl.ID_StatusSummary = null;
            this._indicateTotalFlowParamCtrl.IsEnabled = true;
            this._indicateTotalFlowParamCtrl.IsReady = true;
            this._indicateTotalFlowParamCtrl.Location = new System.Drawing.Point(0, 70);
            this._indicateTotalFlowParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateTotalFlowParamCtrl.MonitorValue = "";
            this._indicateTotalFlowParamCtrl.Name = "_indicateTotalFlowParamCtrl";
            this._indicateTotalFlowParamCtrl.SettingDialogCaption = "";
            this._indicateTotalFlowParamCtrl.SettingsValue = "";
            this._indicateTotalFlowParamCtrl.Size = new System.Drawing.Size(220, 35);
            this._indicateTotalFlowParamCtrl.StatusSummary = null;
            this._indicateTotalFlowParamCtrl.TabIndex = 25;
            // 
            // _indicatePressParamCtrl
            // 
            this._indicatePressParamCtrl.CustomButtonCaption = null;
            this._indicatePressParamCtrl.DisconnectStatusSumamry = null;
            this._indicatePressParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicatePressParamCtrl.EnableMonitorValue = true;
            this._indicatePressParamCtrl.EnableSettingsValue = true;
            this._indicatePressParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicatePressParamCtrl.ID_CMD_Set = null;
            this._indicatePressParamCtrl.ID_Monitor = null;
            this._indicatePressParamCtrl.ID_Ready = null;
            this._indicatePressParamCtrl.ID_Settings = null;
            this._indicatePressParamCtrl.ID_StatusSummary = null;
            this._indicatePressParamCtrl.IsEnabled = true;
            this._indicatePressParamCtrl.IsReady = true;
            this._indicatePressParamCtrl.Location = new System.Drawing.Point(0, 35);
            this._indicatePressParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicatePressParamCtrl.MonitorValue = "";
            this._indicatePressParamCtrl.Name = "_indicatePressParamCtrl";
            this._indicatePressParamCtrl.SettingDialogCaption = "";
            this._indicatePressParamCtrl.SettingsValue = "";
            this._indicatePressParamCtrl.Size = new System.Drawing.Size(220, 35);
            this._indicatePressParamCtrl.StatusSummary = null;
            this._indicatePressParamCtrl.TabIndex = 18;
            // 
            // _indicateTempParamCtrl
            // 
            this._indicateTempParamCtrl.CustomButtonCaption = null;
            this._indicateTempParamCtrl.DisconnectStatusSumamry = null;
            this._indicateTempParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateTempParamCtrl.EnableMonitorValue = true;
            this._indicateTempParamCtrl.EnableSettingsValue = true;
            this._indicateTempParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateTempParamCtrl.ID_CMD_Set = null;
            this._indicateTempParamCtrl.ID_Monitor = null;
            this._indicateTempParamCtrl.ID_Ready = null;
            this._indicateTempParamCtrl.ID_Settings = null;
            this._indicateTempParamCtrl.ID_StatusSummary = null;
            this._indicateTempParamCtrl.IsEnabled = true;
            this._indicateTempParamCtrl.IsReady = true;
            this._indicateTempParamCtrl.Location = new System.Drawing.Point(0, 0);
            this._indicateTempParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateTempParamCtrl.MonitorValue = "";
            this._indicateTempParamCtrl.Name = "_indicateTempParamCtrl";
            this._indicateTempParamCtrl.SettingDialogCaption = "";
            this._indicateTempParamCtrl.SettingsValue = "";
            this._indicateTempParamCtrl.Size = new System.Drawing.Size(220, 35);
            this._indicateTempParamCtrl.StatusSummary = null;
            this._indicateTempParamCtrl.TabIndex = 17;
            // 
            // _buttonCarrierGasOnOff
            // 
            this._buttonCarrierGasOnOff.ID_CMD_Set = "";
            this._buttonCarrierGasOnOff.ID_Monitor = "";
            this._buttonCarrierGasOnOff.Image_Off = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.GasOFF;
            this._buttonCarrierGasOnOff.Image_Off_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.GasOFF_L;
            this._buttonCarrierGasOnOff.Image_On = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.GasON;
            this._buttonCarrierGasOnOff.Image_On_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.GasON_L;
            this._buttonCarrierGasOnOff.IsEnabled = true;
            this._buttonCarrierGasOnOff.Location = new System.Drawing.Point(151, 0);
            this._buttonCarrierGasOnOff.Margin = new System.Windows.Forms.Padding(0);
            this._buttonCarrierGasOnOff.Name = "_buttonCarrierGasOnOff";
            this._buttonCarrierGasOnOff.OnOffState = true;
            this._buttonCarrierGasOnOff.Size = new System.Drawing.Size(32, 32);
            this._buttonCarrierGasOnOff.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._buttonCarrierGasOnOff.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._buttonCarrierGasOnOff.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._buttonCarrierGasOnOff.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._buttonCarrierGasOnOff.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._buttonCarrierGasOnOff.TabIndex = 10;
            // 
            // _buttonConsumableReset
            // 
            this._buttonConsumableReset.AbstructImage = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables;
            this._buttonConsumableReset.AbstructImage_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables_L;
            this._buttonConsumableReset.AbstructSize = new System.Drawing.Size(30, 30);
            this._buttonConsumableReset.AbstructSize_Large = new System.Drawing.Size(40, 40);
            this._buttonConsumableReset.Image = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables;
            this._buttonConsumableReset.Image_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables_L;
            this._buttonConsumableReset.Location = new System.Drawing.Point(188, 0);
            this._buttonConsumableReset.Margin = new System.Windows.Forms.Padding(0);
            this._buttonConsumableReset.Name = "_buttonConsumableReset";
            this._buttonConsumableReset.Size = new System.Drawing.Size(32, 32);
            this._buttonConsumableReset.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._buttonConsumableReset.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._buttonConsumableReset.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._buttonConsumableReset.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._buttonConsumableReset.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._buttonConsumableReset.TabIndex = 11;
            // 
            // _indicateColumnFlowParamCtrl
            // 
            this._indicateColumnFlowParamCtrl.CustomButtonCaption = null;
            this._indicateColumnFlowParamCtrl.DisconnectStatusSumamry = null;
            this._indicateColumnFlowParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateColumnFlowParamCtrl.EnableMonitorValue = true;
            this._indicateColumnFlowParamCtrl.EnableSettingsValue = true;
            this._indicateColumnFlowParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateColumnFlowParamCtrl.ID_CMD_Set = null;
            this._indicateColumnFlowParamCtrl.ID_Monitor = null;
            this._indicateColumnFlowParamCtrl.ID_Ready = null;
            this._indicateColumnFlowParamCtrl.ID_Settings = null;
            this._indicateColumnFlowParamCtrl.ID_StatusSummary = null;
            this._indicateColumnFlowParamCtrl.IsEnabled = true;
            this._indicateColumnFlowParamCtrl.IsReady = true;
            this._indicateColumnFlowParamCtrl.Location = new System.Drawing.Point(0, 0);
            this._indicateColumnFlowParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateColumnFlowParamCtrl.MonitorValue = "";
            this._indicateColumnFlowParamCtrl.Name = "_indicateColumnFlowParamCtrl";
            this._indicateColumnFlowParamCtrl.SettingDialogCaption = "";
            this._indicateColumnFlowParamCtrl.SettingsValue = "";
            this._indicateColumnFlowParamCtrl.Size = new System.Drawing.Size(208, 35);
            this._indicateColumnFlowParamCtrl.StatusSummary = null;
            this._indicateColumnFlowParamCtrl.TabIndex = 28;
            // 
            // _rightContentsPanel
            // 
            this._rightContentsPanel.AutoScroll = true;
            // 
            // _rightContentsPanel.ClientArea
            // 
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicatePurgeParamCtrl);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicatePrimaPressParamCtrl);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateSplitRatioParamCtrl);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateLinerVerocityParamCtrl);
            this._rightContentsPanel.ClientArea.Controls.Add(this._indicateColumnFlowParamCtrl);
            this._rightContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._rightContentsPanel.Location = new System.Drawing.Point(220, 0);
            this._rightContentsPanel.Name = "_rightContentsPanel";
            this._rightContentsPanel.Size = new System.Drawing.Size(225, 116);
            this._rightContentsPanel.TabIndex = 3;
            // 
            // _indicatePurgeParamCtrl
            // 
            this._indicatePurgeParamCtrl.CustomButtonCaption = null;
            this._indicatePurgeParamCtrl.DisconnectStatusSumamry = null;
            this._indicatePurgeParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicatePurgeParamCtrl.EnableMonitorValue = true;
            this._indicatePurgeParamCtrl.EnableSettingsValue = true;
            this._indicatePurgeParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicatePurgeParamCtrl.ID_CMD_Set = null;
            this._indicatePurgeParamCtrl.ID_Monitor = null;
            this._indicatePurgeParamCtrl.ID_Ready = null;
            this._indicatePurgeParamCtrl.ID_Settings = null;
            this._indicatePurgeParamCtrl.ID_StatusSummary = null;
            this._indicatePurgeParamCtrl.IsEnabled = true;
            this._indicatePurgeParamCtrl.IsReady = true;
            this._indicatePurgeParamCtrl.Location = new System.Drawing.Point(0, 140);
            this._indicatePurgeParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicatePurgeParamCtrl.MonitorValue = "";
            this._indicatePurgeParamCtrl.Name = "_indicatePurgeParamCtrl";
            this._indicatePurgeParamCtrl.SettingDialogCaption = "";
            this._indicatePurgeParamCtrl.SettingsValue = "";
            this._indicatePurgeParamCtrl.Size = new System.Drawing.Size(208, 35);
            this._indicatePurgeParamCtrl.StatusSummary = null;
            this._indicatePurgeParamCtrl.TabIndex = 33;
            // 
            // _indicatePrimaPressParamCtrl
            // 
            this._indicatePrimaPressParamCtrl.CustomButtonCaption = null;
            this._indicatePrimaPressParamCtrl.DisconnectStatusSumamry = null;
            this._indicatePrimaPressParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicatePrimaPressParamCtrl.EnableMonitorValue = true;
            this._indicatePrimaPressParamCtrl.EnableSettingsValue = true;
            this._indicatePrimaPressParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicatePrimaPressParamCtrl.ID_CMD_Set = null;
            this._indicatePrimaPressParamCtrl.ID_Monitor = null;
            this._indicatePrimaPressParamCtrl.ID_Ready = null;
            this._indicatePrimaPressParamCtrl.ID_Settings = null;
            this._indicatePrimaPressParamCtrl.ID_StatusSummary = null;
            this._indicatePrimaPressParamCtrl.IsEnabled = true;
            this._indicatePrimaPressParamCtrl.IsReady = true;
            this._indicatePrimaPressParamCtrl.Location = new System.Drawing.Point(0, 105);
            this._indicatePrimaPressParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicatePrimaPressParamCtrl.MonitorValue = "";
            this._indicatePrimaPressParamCtrl.Name = "_indicatePrimaPressParamCtrl";
            this._indicatePrimaPressParamCtrl.SettingDialogCaption = "";
            this._indicatePrimaPressParamCtrl.SettingsValue = "";
            this._indicatePrimaPressParamCtrl.Size = new System.Drawing.Size(208, 35);
            this._indicatePrimaPressParamCtrl.StatusSummary = null;
            this._indicatePrimaPressParamCtrl.TabIndex = 32;
            // 
            // _indicateSplitRatioParamCtrl
            // 
            this._indicateSplitRatioParamCtrl.CustomButtonCaption = null;
            this._indicateSplitRatioParamCtrl.DisconnectStatusSumamry = null;
            this._indicateSplitRatioParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateSplitRatioParamCtrl.EnableMonitorValue = true;
            this._indicateSplitRatioParamCtrl.EnableSettingsValue = true;
            this._indicateSplitRatioParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateSplitRatioParamCtrl.ID_CMD_Set = null;
            this._indicateSplitRatioParamCtrl.ID_Monitor = null;
            this._indicateSplitRatioParamCtrl.ID_Ready = null;
            this._indicateSplitRatioParamCtrl.ID_Settings = null;
            this._indicateSplitRatioParamCtrl.ID_StatusSummary = null;
            this._indicateSplitRatioParamCtrl.IsEnabled = true;
            this._indicateSplitRatioParamCtrl.IsReady = true;
            this._indicateSplitRatioParamCtrl.Location = new System.Drawing.Point(0, 70);
            this._indicateSplitRatioParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateSplitRatioParamCtrl.MonitorValue = "";
            this._indicateSplitRatioParamCtrl.Name = "_indicateSplitRatioParamCtrl";
            this._indicateSplitRatioParamCtrl.SettingDialogCaption = "";
            this._indicateSplitRatioParamCtrl.SettingsValue = "";
            this._indicateSplitRatioParamCtrl.Size = new System.Drawing.Size(208, 35);
            this._indicateSplitRatioParamCtrl.StatusSummary = null;
            this._indicateSplitRatioParamCtrl.TabIndex = 30;
            // 
            // _indicateLinerVerocityParamCtrl
            // 
            this._indicateLinerVerocityParamCtrl.CustomButtonCaption = null;
            this._indicateLinerVerocityParamCtrl.DisconnectStatusSumamry = null;
            this._indicateLinerVerocityParamCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateLinerVerocityParamCtrl.EnableMonitorValue = true;
            this._indicateLinerVerocityParamCtrl.EnableSettingsValue = true;
            this._indicateLinerVerocityParamCtrl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateLinerVerocityParamCtrl.ID_CMD_Set = null;
            this._indicateLinerVerocityParamCtrl.ID_Monitor = null;
            this._indicateLinerVerocityParamCtrl.ID_Ready = null;
            this._indicateLinerVerocityParamCtrl.ID_Settings = null;
            this._indicateLinerVerocityParamCtrl.ID_StatusSummary = null;
            this._indicateLinerVerocityParamCtrl.IsEnabled = true;
            this._indicateLinerVerocityParamCtrl.IsReady = true;
            this._indicateLinerVerocityParamCtrl.Location = new System.Drawing.Point(0, 35);
            this._indicateLinerVerocityParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateLinerVerocityParamCtrl.MonitorValue = "";
            this._indicateLinerVerocityParamCtrl.Name = "_indicateLinerVerocityParamCtrl";
            this._indicateLinerVerocityParamCtrl.SettingDialogCaption = "";
            this._indicateLinerVerocityParamCtrl.SettingsValue = "";
            this._indicateLinerVerocityParamCtrl.Size = new System.Drawing.Size(208, 35);
            this._indicateLinerVerocityParamCtrl.StatusSummary = null;
            this._indicateLinerVerocityParamCtrl.TabIndex = 29;
            // 
            // S_InjAdvanceStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_InjAdvanceStatusUI";
            this.Size = new System.Drawing.Size(445, 151);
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
            this.ResumeLayout(false);
        } 
        #endregion デザイナ初期化

        #region 初期化
        /// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="refStatusData">ステータスデータ</param>
		/// <param name="injRefData">ＩＮＪステータスデータ</param>
		/// <param name="injRefConfig">ＩＮＪ構成情報</param>
		/// <param name="configViewModel">構成情報ビューモデル</param>
		/// <param name="deviceName">デバイス名</param>
        public S_InjAdvanceStatusUI(GCZStatusData refStatusData, InjStatus injRefData, Calvetix.GCDriver.GC2030Config.InjModuleConfig injRefConfig, IViewModelStruct configViewModel, string deviceName)
            : base(refStatusData, injRefData, injRefConfig, deviceName)
        {
            // Must run first, because every following line writes to controls that this call
            // creates.
            InitializeComponent();

            // The port number is formatted with the "D" specifier, giving a plain decimal string,
            // and passed to the factory the consumables button uses.
            this._buttonConsumableReset.SetFactory(new InjConsumablesFormFactory(injRefData, injRefConfig.InjPortNo.GetEnumValue().ToString("D")));

            // The same decimal port string is inserted into the GCZCommandProvider format to build
            // the toggle's command ID.
            this._buttonCarrierGasOnOff.ID_CMD_Set = string.Format(GCZCommandProvider.ID_CARRIERGAS_ONOFF_INJ, injRefConfig.InjPortNo.GetEnumValue().ToString("D"));
            
            this._buttonCarrierGasOnOff.ID_Monitor = injRefData.IsCarGasOn.GetID();

            this._indicateTempParamCtrl.ID_Monitor = injRefData.Temp.GetID();

            this._indicatePressParamCtrl.ID_Monitor = ((DoubleData)injRefData.Pressure).GetID();

            this._indicateColumnFlowParamCtrl.ID_Monitor = injRefData.ColumnFlow.GetID();
           
            this._indicateLinerVerocityParamCtrl.ID_Monitor = ((DoubleData)injRefData.LinearVelocity).GetID();

            this._indicateSplitRatioParamCtrl.ID_Monitor = injRefData.SplitRatio.GetID();

            this._indicateTotalFlowParamCtrl.ID_Monitor = injRefData.TotalFlow.GetID();

            this._indicateRefGasParamCtrl.ID_Monitor = injRefData.RefGasFlow.GetID();

            this._indicatePrimaPressParamCtrl.ID_Monitor = ((DoubleData)injRefData.PrimaryPressure).GetID();

            this._indicatePurgeParamCtrl.ID_Monitor = injRefData.PurgeFlow.GetID();

            // All nine indicators get the same status data, after their monitor IDs have been
            // assigned above.
            SetupParamUI(refStatusData, this._indicateTempParamCtrl);
            SetupParamUI(refStatusData, this._indicatePressParamCtrl);
            SetupParamUI(refStatusData, this._indicateColumnFlowParamCtrl);
            SetupParamUI(refStatusData, this._indicateLinerVerocityParamCtrl);
            SetupParamUI(refStatusData, this._indicateSplitRatioParamCtrl);
            SetupParamUI(refStatusData, this._indicateTotalFlowParamCtrl);
            SetupParamUI(refStatusData, this._indicateRefGasParamCtrl);
            SetupParamUI(refStatusData, this._indicatePrimaPressParamCtrl);
            SetupParamUI(refStatusData, this._indicatePurgeParamCtrl);

            // The display list gets the controls in collection order. That is the left panel's
            // RefGas, TotalFlow, Press and Temp, then the right panel's Purge, PrimaPress,
            // SplitRatio, LinerVerocity and ColumnFlow.
            var leftControl = new List<Control>();
            foreach (Control cont in this._leftContentsPanel.ClientArea.Controls)
            {
                leftControl.Add(cont);
            }
            var rightControl = new List<Control>();
            foreach (Control cont in this._rightContentsPanel.ClientArea.Controls)
            {
                rightControl.Add(cont);
            }

            this._displayControlList.AddRange(leftControl);
            this._displayControlList.AddRange(rightControl);

            // The unit type is looked up in the configuration view model by the UnitType ID.
            var injtype = new InvisibleEnumView<Inj_ID>(configViewModel, injRefConfig.UnitType.GetID());
            this._injType = injtype.Value;
            // For DINJ only RefGas, ColumnFlow and Temp stay in the display list. The other six
            // indicators stay on the panels but are left out of the list.
            if (injtype.Value == Inj_ID.DINJ)
            {
                this._displayControlList.Clear();
                this._displayControlList.Add(this._indicateRefGasParamCtrl);
                this._displayControlList.Add(this._indicateColumnFlowParamCtrl);
                this._displayControlList.Add(this._indicateTempParamCtrl);
            }

            // Runs last, once the display list has its final contents.
            SetControlCommand();
        }


        #endregion 初期化

        #region 更新
        /// <summary>
        /// 更新
        /// </summary>
        public override void UpdateUI(Calvetix.GCGenericUI.IViewModelStruct viewModel, System.Collections.Generic.List<Calvetix.GCUCDriverUI.IDirectControlViewModel> commandViewModel)
        {
            // For DINJ or None, both panels are cleared and refilled on every update, and
            // ColumnFlow moves from the right panel to the left one. Because of the docking order,
            // the left panel then reads Temp, Press, ColumnFlow, TotalFlow, RefGas from the top.
            // Other unit types keep the designer layout.
            if (this._injType == Inj_ID.DINJ || this._injType == Inj_ID.None)
            {
                this._leftContentsPanel.ClientArea.Controls.Clear();
                this._rightContentsPanel.ClientArea.Controls.Clear();
                this._leftContentsPanel.ClientArea.Controls.Add(this._indicateRefGasParamCtrl);
                this._leftContentsPanel.ClientArea.Controls.Add(this._indicateTotalFlowParamCtrl);
                this._leftContentsPanel.ClientArea.Controls.Add(this._indicateColumnFlowParamCtrl);
                this._leftContentsPanel.ClientArea.Controls.Add(this._indicatePressParamCtrl);
                this._leftContentsPanel.ClientArea.Controls.Add(this._indicateTempParamCtrl);

                this._rightContentsPanel.ClientArea.Controls.Add(this._indicatePurgeParamCtrl);
                this._rightContentsPanel.ClientArea.Controls.Add(this._indicatePrimaPressParamCtrl);
                this._rightContentsPanel.ClientArea.Controls.Add(this._indicateSplitRatioParamCtrl);
                this._rightContentsPanel.ClientArea.Controls.Add(this._indicateLinerVerocityParamCtrl);
            }
            // The base update runs for every unit type, after any rearrangement above.
            base.UpdateUI(viewModel, commandViewModel);
        }
        #endregion
    }
}
