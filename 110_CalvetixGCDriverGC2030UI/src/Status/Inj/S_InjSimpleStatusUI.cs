/*
 * Builds a status panel for one injection channel that shows temperature, pressure, column flow,
 * total flow and reference gas flow as stacked parameter controls. The constructor binds each
 * control's monitor ID from the channel status and passes each control to SetupParamUI. It then
 * copies every status-panel child into _displayControlList before calling SetControlCommand.
 * Column flow gets a monitor ID only when the configured unit is SPL with AFC_PU flow control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
    /// <summary>
    /// S_INJ用ステータス画面クラス。
    /// </summary>
    public class S_InjSimpleStatusUI : InjStatusUIBase
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">リソースを破棄する場合は、true。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This stays null because InitializeComponent never creates it, so Dispose skips it.
        /// </summary>
        private IContainer components;

        private IndicateControlParameterUI _indicateTempParamCtrl;
        private IndicateControlParameterUI _indicatePressParamCtrl;
        private IndicateControlParameterUI _indicateRefGasParamCtrl;
        private IndicateControlParameterUI _indicateTotalFlowParamCtrl;
        private IndicateControlParameterUI _indicateColumnFlowParamCtrl;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="refStatusData">ステータスデータのクラス</param>
        /// <param name="injRefData">インジェクションCHのステータス情報</param>
        /// <param name="injRefConfig">インジェクションCHのコンフィグ情報</param>
        /// <param name="configViewModel">コンフィグのビューモデル</param>
        /// <param name="deviceName">デバイス名</param>
        public S_InjSimpleStatusUI(GCZStatusData refStatusData, InjStatus injRefData, InjModuleConfig injRefConfig, IViewModelStruct configViewModel, string deviceName)
            : base(refStatusData, injRefData, injRefConfig, deviceName)
        {
            InitializeComponent();

            // ID設定
            _indicateTempParamCtrl.ID_Monitor = injRefData.Temp.GetID();
            _indicatePressParamCtrl.ID_Monitor = injRefData.Pressure.GetID();
            _indicateTotalFlowParamCtrl.ID_Monitor = injRefData.TotalFlow.GetID();
            _indicateRefGasParamCtrl.ID_Monitor = injRefData.RefGasFlow.GetID();

            // This runs before the column-flow ID is decided, so that control is set up while its
            // ID_Monitor is still null.
            SetupParamUI(refStatusData, _indicateTempParamCtrl);
            SetupParamUI(refStatusData, _indicatePressParamCtrl);
            SetupParamUI(refStatusData, _indicateColumnFlowParamCtrl);
            SetupParamUI(refStatusData, _indicateTotalFlowParamCtrl);
            SetupParamUI(refStatusData, _indicateRefGasParamCtrl);

            // Both enum values are read from the config view model, keyed by the IDs of the
            // channel's unit-type and flow-type settings.
            var injID = new InvisibleEnumView<Inj_ID>(configViewModel, injRefConfig.UnitType.GetID()).Value;
            var flowUnitType = new InvisibleEnumView<FlowUnitType>(configViewModel, injRefConfig.InjFlowCtrl.FlowType.GetID()).Value;

            if (injID == Inj_ID.SPL && flowUnitType == FlowUnitType.AFC_PU)
            {
                // In every other combination the column-flow control keeps the null ID_Monitor set
                // in InitializeComponent.
                _indicateColumnFlowParamCtrl.ID_Monitor = injRefData.ColumnFlow.GetID();
            }

            // The collection follows the Add order in InitializeComponent, RefGas first and Temp
            // last, and Top docking therefore places Temp at the top of the panel.
            foreach (Control ctrl in _statusPanel.ClientArea.Controls)
            {
                _displayControlList.Add(ctrl);
            }

            SetControlCommand();
        }

        #region Component Designer generated code

        /// <summary>
        /// インジェクションCHのディスプレイコントロールを初期化 InitializeComponent() をデザインする
        /// </summary>
        private void InitializeComponent()
        {
            _indicateTempParamCtrl = new IndicateControlParameterUI();
            _indicatePressParamCtrl = new IndicateControlParameterUI();
            _indicateColumnFlowParamCtrl = new IndicateControlParameterUI();
            _indicateRefGasParamCtrl = new IndicateControlParameterUI();
            _indicateTotalFlowParamCtrl = new IndicateControlParameterUI();

            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.ClientArea.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // InjStatusUIBase
            //
            this._indicateLineNoUI.Location = new System.Drawing.Point(96, 1);
            //
            // _devicePanel
            //
            this._devicePanel.Size = new System.Drawing.Size(145, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.InjIcon;
            //
            // _contentsPanel
            //
            this._contentsPanel.Size = new System.Drawing.Size(145, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateRefGasParamCtrl);
            this._statusPanel.ClientArea.Controls.Add(this._indicateTotalFlowParamCtrl);
            this._statusPanel.ClientArea.Controls.Add(this._indicateColumnFlowParamCtrl);
            this._statusPanel.ClientArea.Controls.Add(this._indicatePressParamCtrl);
            this._statusPanel.ClientArea.Controls.Add(this._indicateTempParamCtrl);
            this._statusPanel.Size = new System.Drawing.Size(145, 116);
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
            this._indicateTempParamCtrl.Size = new System.Drawing.Size(128, 35);
            this._indicateTempParamCtrl.StatusSummary = null;
            this._indicateTempParamCtrl.TabIndex = 16;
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
            this._indicatePressParamCtrl.Size = new System.Drawing.Size(128, 35);
            this._indicatePressParamCtrl.StatusSummary = null;
            this._indicatePressParamCtrl.TabIndex = 27;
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
            this._indicateColumnFlowParamCtrl.Location = new System.Drawing.Point(0, 70);
            this._indicateColumnFlowParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateColumnFlowParamCtrl.MonitorValue = "";
            this._indicateColumnFlowParamCtrl.Name = "_indicateColumnFlowParamCtrl";
            this._indicateColumnFlowParamCtrl.SettingDialogCaption = "";
            this._indicateColumnFlowParamCtrl.SettingsValue = "";
            this._indicateColumnFlowParamCtrl.Size = new System.Drawing.Size(128, 35);
            this._indicateColumnFlowParamCtrl.StatusSummary = null;
            this._indicateColumnFlowParamCtrl.TabIndex = 30;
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
            this._indicateRefGasParamCtrl.Location = new System.Drawing.Point(0, 140);
            this._indicateRefGasParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateRefGasParamCtrl.MonitorValue = "";
            this._indicateRefGasParamCtrl.Name = "_indicateRefGasParamCtrl";
            this._indicateRefGasParamCtrl.SettingDialogCaption = "";
            this._indicateRefGasParamCtrl.SettingsValue = "";
            this._indicateRefGasParamCtrl.Size = new System.Drawing.Size(128, 35);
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
            this._indicateTotalFlowParamCtrl.Location = new System.Drawing.Point(0, 105);
            this._indicateTotalFlowParamCtrl.Margin = new System.Windows.Forms.Padding(0);
            this._indicateTotalFlowParamCtrl.MonitorValue = "";
            this._indicateTotalFlowParamCtrl.Name = "_indicateTotalFlowParamCtrl";
            this._indicateTotalFlowParamCtrl.SettingDialogCaption = "";
            this._indicateTotalFlowParamCtrl.SettingsValue = "";
            this._indicateTotalFlowParamCtrl.Size = new System.Drawing.Size(128, 35);
            this._indicateTotalFlowParamCtrl.StatusSummary = null;
            this._indicateTotalFlowParamCtrl.TabIndex = 31;
            // 
            // S_InjSimpleStatusUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_InjSimpleStatusUI";
            this.Size = new System.Drawing.Size(145, 151);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
