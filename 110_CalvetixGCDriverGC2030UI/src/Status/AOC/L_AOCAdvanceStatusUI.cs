/*
 * Large-size status panel for the auto-injector. The constructor builds the designer layout and
 * gives the consumable-reset button a factory for the consumables form. It then binds the
 * vial-number indicator to the vial-number monitor ID and sets the indicator up against the status
 * data.
 */
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverUI;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.GCDriver.GC2030UI.Status.AOC
{
    public class L_AOCAdvanceStatusUI : AOCStatusUIBase
    {
        #region Constructor

        public L_AOCAdvanceStatusUI(GCZStatusData refStatusData, AOCStatus aocStatusData, string deviceName, string deviceType)
            : base(refStatusData, deviceName)
        {
            InitializeComponent();

            // The factory receives the same status data and device type as this panel, so the
            // launched form shows the same device.
            this._buttonConsumableReset.SetFactory(new AOCConsumablesFormFactory(aocStatusData, deviceType));

            // This must follow InitializeComponent, which sets ID_Monitor to null.
            this._indicateVialNo.ID_Monitor = aocStatusData.VialNo.GetID();
            this.SetupParamUI(refStatusData, this._indicateVialNo);
        }
        
        #endregion //Constructor

        #region protected override

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true, that is, on an explicit
            // Dispose rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion //protected override

        #region Designer

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private IndicateAOCControlParameterUI _indicateVialNo;
        private LaunchFormButton _buttonConsumableReset;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._indicateVialNo = new IndicateAOCControlParameterUI();
            this._buttonConsumableReset = new Calvetix.GCDriver.GCUIControl.LaunchFormButton();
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
            this._devicePanel.ClientArea.Controls.Add(this._buttonConsumableReset);
            this._devicePanel.Size = new System.Drawing.Size(589, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AOCIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(163, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Large;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(589, 205);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateVialNo);
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(589, 160);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(540, 1);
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
            this._indicateVialNo.Size = new System.Drawing.Size(589, 38);
            this._indicateVialNo.StatusSummary = null;
            this._indicateVialNo.TabIndex = 3;
            // 
            // _buttonConsumableReset
            //
            this._buttonConsumableReset.AbstructImage = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables;
            this._buttonConsumableReset.AbstructImage_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables_L;
            this._buttonConsumableReset.AbstructSize = new System.Drawing.Size(30, 30);
            this._buttonConsumableReset.AbstructSize_Large = new System.Drawing.Size(40, 40);
            this._buttonConsumableReset.Image = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables;
            this._buttonConsumableReset.Image_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables_L;
            this._buttonConsumableReset.Location = new System.Drawing.Point(163, 3);
            this._buttonConsumableReset.Margin = new System.Windows.Forms.Padding(0);
            this._buttonConsumableReset.Name = "_buttonConsumableReset";
            this._buttonConsumableReset.Size = new System.Drawing.Size(32, 32);
            this._buttonConsumableReset.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._buttonConsumableReset.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._buttonConsumableReset.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._buttonConsumableReset.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._buttonConsumableReset.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._buttonConsumableReset.TabIndex = 14;
            // 
            // L_AOCAdvanceStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_AOCAdvanceStatusUI";
            this.Size = new System.Drawing.Size(589, 205);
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
