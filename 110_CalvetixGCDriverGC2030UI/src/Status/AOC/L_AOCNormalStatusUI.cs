/*
 * A large WinForms status panel for an AOC device that shows one vial-number indicator in its
 * status area. The constructor builds the layout first. It then binds the indicator's monitor ID
 * to the VialNo item of the given AOCStatus and passes the control to the base class setup.
 */
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using System.Windows.Forms;
using Calvetix.GCUCDriver;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Status;

namespace Calvetix.GCDriver.GC2030UI.Status.AOC
{
    /// <summary>
    /// 「総合情報」画面－AOCステータス設定領域
    /// </summary>
    public class L_AOCNormalStatusUI : AOCStatusUIBase
    {
        #region constructor
        /// <summary>
        /// Initialization of component
        /// </summary>
        /// <param name="refStatusData"></param>
        /// <param name="aocStatusData"></param>
        /// <param name="deviceName"></param>
        public L_AOCNormalStatusUI(GCZStatusData refStatusData, AOCStatus aocStatusData, string deviceName)
			: base(refStatusData, deviceName)
        {
            // This call must come first because it creates _indicateVialNo and sets its ID_Monitor
            // to null, so the assignment below works only because it follows.
            this.InitializeComponent();
            // Ties the indicator to the ID of the AOCStatus's VialNo item.
            this._indicateVialNo.ID_Monitor = aocStatusData.VialNo.GetID();
            // Runs after the ID is assigned, so the control handed to the base setup already
            // carries its monitor ID.
            this.SetupParamUI(refStatusData, this._indicateVialNo);
        }
        #endregion constructor

        #region InitializeComponent
        /// <summary>
        /// InitializeComponent：Initialization of component
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private IndicateAOCControlParameterUI _indicateVialNo;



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
            this._indicateVialNo = new IndicateAOCControlParameterUI();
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
            this._devicePanel.Size = new System.Drawing.Size(283, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AOCIcon_L;;
            this._deviceInfoControl.Size = new System.Drawing.Size(163, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Large;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(283, 205);
            // 
            // _statusPanel.ClientArea
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateVialNo);
            // 
            // _statusPanel
            // 
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(283, 160);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(235, 1);

            // 
            // _indicateVialNo
            // 
            this._indicateVialNo.CustomButtonCaption = null;
            this._indicateVialNo.DisconnectStatusSumamry = null;
            this._indicateVialNo.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateVialNo.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateVialNo.ID_CMD_Set = null;
            this._indicateVialNo.ID_Monitor = null;
            this._indicateVialNo.ID_Ready = null;
            this._indicateVialNo.ID_Settings = null;
            this._indicateVialNo.ID_StatusSummary = null;
            this._indicateVialNo.IsEnabled = false;
            this._indicateVialNo.IsReady = true;
            this._indicateVialNo.Location = new System.Drawing.Point(0, 0);
            this._indicateVialNo.Margin = new System.Windows.Forms.Padding(0);
            this._indicateVialNo.MonitorValue = "";
            this._indicateVialNo.Name = "_indicateVialNo";            
            this._indicateVialNo.SettingDialogCaption = "";
            this._indicateVialNo.SettingsValue = "";
            this._indicateVialNo.Size = new System.Drawing.Size(283, 38);
            this._indicateVialNo.StatusSummary = null;
            this._indicateVialNo.TabIndex = 2;
            // 
            // L_AOCNormalStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_AOCNormalStatusUI";
            this.Size = new System.Drawing.Size(283, 205);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);  

        }

        #endregion

        #endregion InitializeComponent
    }
}
