/*
 * Shows an injection port's status as a WinForms panel of five parameter rows: temperature,
 * pressure, column flow, total flow and reference gas flow. The constructor builds the rows, binds
 * each row's monitor ID to the port's status data and sets each up against the full status data.
 * It then records the panel's controls in the base class display list before SetControlCommand
 * runs. The column flow row gets a monitor ID only for one unit and flow type pairing.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
    /// <summary>
    /// 2030GCZ 注入口ステータスUIクラス
    /// </summary>
    public class S_InjNormalStatusUI : InjStatusUIBase
    {
        #region プライベートメンバー変数

        private IContainer components = null;

        private GCUIControl.IndicateControlParameterUI
            _indicateTempParamCtrl;

        private GCUIControl.IndicateControlParameterUI
            _indicatePressParamCtrl;

        private GCUIControl.IndicateControlParameterUI
            _indicateRefGasParamCtrl;

        private GCUIControl.IndicateControlParameterUI
            _indicateTotalFlowParamCtrl;
        private GCUIControl.IndicateControlParameterUI
            _indicateColumnFlowParamCtrl;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// 通常注入口ステータスUI初期化
        /// </summary>
        /// <param name="refStatusData">ステータス定義データ</param>
        /// <param name="injRefData">注入口ステータスデータ参照</param>
        /// <param name="injRefConfig">注入口コンフィグデータ参照</param>
        /// <param name="configViewModel">コンフィグデータViewModel</param>
        /// <param name="deviceName">装置名</param>
        public S_InjNormalStatusUI( GC2030Status.GCZStatusData refStatusData
                                  , GC2030Status.InjStatus injRefData        // ステータスデータ参照
                                  , GC2030Config.InjModuleConfig injRefConfig// コンフィグ参照
                                  , IViewModelStruct configViewModel         // コンフィグデータのViewModel
                                  , string deviceName )
            : base(refStatusData, injRefData,injRefConfig, deviceName)        // 基底クラス初期化
        {
            // Must run first, since the lines below write to the controls it creates.
            this.InitializeComponent();

            // モニタ用データID設定
            _indicateTempParamCtrl.ID_Monitor = injRefData.Temp.GetID();
            _indicatePressParamCtrl.ID_Monitor = ((DoubleData)injRefData.Pressure).GetID();
            _indicateTotalFlowParamCtrl.ID_Monitor = injRefData.TotalFlow.GetID();
            _indicateRefGasParamCtrl.ID_Monitor = injRefData.RefGasFlow.GetID();

            // ステータスUIのコントロールセットアップ
            SetupParamUI(refStatusData, _indicateTempParamCtrl);
            SetupParamUI(refStatusData, _indicatePressParamCtrl);

            SetupParamUI(refStatusData, _indicateColumnFlowParamCtrl);
            SetupParamUI(refStatusData, _indicateTotalFlowParamCtrl);
            SetupParamUI(refStatusData, _indicateRefGasParamCtrl);

            // Both values are read from the configuration view model, not from the status data.
            InvisibleEnumView<Inj_ID> unitType = new InvisibleEnumView<Inj_ID>(configViewModel, injRefConfig.UnitType.GetID());
            InvisibleEnumView<FlowUnitType> flowType = new InvisibleEnumView<FlowUnitType>(configViewModel, injRefConfig.InjFlowCtrl.FlowType.GetID());
            //カラム流量が使用される場合
            if (unitType.Value == Inj_ID.PCUTINJ && flowType.Value == FlowUnitType.DAFC)
            {
                _indicateColumnFlowParamCtrl.ID_Monitor = injRefData.ColumnFlow.GetID();
            }

            // Controls are copied in collection order, so the list starts with the reference gas
            // row, the first one added. The rows are docked Top and added in reverse display
            // order, so temperature, added last, sits at y 0 and each 35-pixel row follows at 35,
            // 70, 105 and 140.
            foreach (Control ctrl in _statusPanel.ClientArea.Controls)
            {
                _displayControlList.Add(ctrl);
            }

            SetControlCommand();

        }

        #endregion
        #region 公開メソッド
        #region プロテクテッドメソッド

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true。アンマネージ リソースだけが破棄される場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose does work here.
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
            this._indicateTempParamCtrl = new GCUIControl.IndicateControlParameterUI();
            this._indicatePressParamCtrl = new GCUIControl.IndicateControlParameterUI();
            this._indicateColumnFlowParamCtrl = new GCUIControl.IndicateControlParameterUI();
            this._indicateRefGasParamCtrl = new GCUIControl.IndicateControlParameterUI();
            this._indicateTotalFlowParamCtrl = new GCUIControl.IndicateControlParameterUI();
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.ClientArea.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            this._devicePanel.Size = new System.Drawing.Size(220, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.InjIcon;
            this._deviceInfoControl.Size = new System.Drawing.Size(126, 35);
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(220, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateRefGasParamCtrl);
            this._statusPanel.ClientArea.Controls.Add(this._indicateTotalFlowParamCtrl);
            this._statusPanel.ClientArea.Controls.Add(this._indicateColumnFlowParamCtrl);
            this._statusPanel.ClientArea.Controls.Add(this._indicatePressParamCtrl);
            this._statusPanel.ClientArea.Controls.Add(this._indicateTempParamCtrl);
            this._statusPanel.Size = new System.Drawing.Size(220, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(171, 1);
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
            this._indicateTempParamCtrl.Size = new System.Drawing.Size(203, 35);
            this._indicateTempParamCtrl.StatusSummary = null;
            this._indicateTempParamCtrl.TabIndex = 14;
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
            this._indicatePressParamCtrl.Size = new System.Drawing.Size(203, 35);
            this._indicatePressParamCtrl.StatusSummary = null;
            this._indicatePressParamCtrl.TabIndex = 24;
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
            this._indicateColumnFlowParamCtrl.Size = new System.Drawing.Size(203, 35);
            this._indicateColumnFlowParamCtrl.StatusSummary = null;
            this._indicateColumnFlowParamCtrl.TabIndex = 27;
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
            this._indicateRefGasParamCtrl.Size = new System.Drawing.Size(203, 35);
            this._indicateRefGasParamCtrl.StatusSummary = null;
            this._indicateRefGasParamCtrl.TabIndex = 29;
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
            this._indicateTotalFlowParamCtrl.Size = new System.Drawing.Size(203, 35);
            this._indicateTotalFlowParamCtrl.StatusSummary = null;
            this._indicateTotalFlowParamCtrl.TabIndex = 28;
            // 
            // S_InjNormalStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_InjNormalStatusUI";
            this.Size = new System.Drawing.Size(220, 151);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        #endregion
    }
}
