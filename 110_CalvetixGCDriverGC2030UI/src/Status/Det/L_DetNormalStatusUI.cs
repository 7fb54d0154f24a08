/*
 * Builds the large detector status panel. The status area holds three indicators, docked top in
 * the order intensity, temperature, pre-temperature (y = 0, 35, 70); the header holds two command
 * buttons for zero-point adjustment and its free variant. After InitializeComponent creates the
 * controls, the constructor fills the buttons' command IDs from format strings keyed by the
 * detector port number and sets each indicator's monitor ID from the detector status. It then
 * binds the indicators with SetupParamUI and finally calls SetControlCommand.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCDriver.GC2030UI.Properties;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.Det
{
    /// <summary>
    /// 従来検出器のUIクラス
    /// </summary>
    public class L_DetNormalStatusUI : DetStatusUIBase
    {
        /// <summary>
        /// 強度表示UI
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateStrengthParameterUI;
        
        /// <summary>
        /// 直前温度UI
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicatePreTempParamUI;

        /// <summary>
        /// 温度UI
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateTempParameterUI;

        /// <summary>
        /// ゼロ点補正ボタン
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.NoArgCommandButton _zeroButton;

        /// <summary>
        /// ゼロ点補正無しボタン
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.NoArgCommandButton _zeroFreeButton;
        
        
        
        #region Designer用変数
        /// <summary>
        /// 開発者管理コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer code assigns it, so disposal is skipped then;
            // base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            _indicateStrengthParameterUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicatePreTempParamUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicateTempParameterUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._zeroButton = new Calvetix.GCDriver.GCUIControl.NoArgCommandButton();
            this._zeroFreeButton = new Calvetix.GCDriver.GCUIControl.NoArgCommandButton();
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
            this._devicePanel.ClientArea.Controls.Add(this._zeroFreeButton);
            this._devicePanel.ClientArea.Controls.Add(this._zeroButton);
            this._devicePanel.Size = new System.Drawing.Size(283, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Calvetix.GCDriver.GC2030UI.Properties.Resources.DetIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Large;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(283, 205);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicatePreTempParamUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateTempParameterUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateStrengthParameterUI);
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(283, 160);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(234, 1);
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
            this._indicateStrengthParameterUI.Size = new System.Drawing.Size(283, 35);
            this._indicateStrengthParameterUI.StatusSummary = null;
            this._indicateStrengthParameterUI.TabIndex = 11;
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
            this._indicatePreTempParamUI.Size = new System.Drawing.Size(283, 35);
            this._indicatePreTempParamUI.StatusSummary = null;
            this._indicatePreTempParamUI.TabIndex = 13;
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
            this._indicateTempParameterUI.Size = new System.Drawing.Size(283, 35);
            this._indicateTempParameterUI.StatusSummary = null;
            this._indicateTempParameterUI.TabIndex = 12;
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
            this._zeroButton.TabIndex = 9;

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
            this._zeroFreeButton.TabIndex = 9;

            // 
            // L_DetNormalStatusUI
            // 
			this.Name = "L_DetNormalStatusUI";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="refStatusData">ステータスモデルデータ</param>
        /// <param name="detStatusData">検出器ステータスデータ</param>
        /// <param name="detConfigData">検出器コンフィグデータ</param>
		/// <param name="configViewModel">設定ビューモデル</param>
        /// <param name="deviceName">デバイス名</param>
        public L_DetNormalStatusUI(GCZStatusData refStatusData, DetStatus detStatusData, DetModuleConfig detConfigData, IViewModelStruct configViewModel, string deviceName)
            : base(refStatusData, detStatusData, detConfigData, deviceName)
        {
            // Runs first because every line below dereferences controls created in
            // InitializeComponent.
            InitializeComponent();

            // ToString("D") writes the port enum as its underlying number, so a port whose value
            // is 2 fills the format as "2", not as the member name.
            _zeroButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_ZEROPOINTADJUST_DET,
                detConfigData.Port.GetEnumValue().ToString("D"));

            // The same port number fills the zero-free command format, so both buttons address the
            // same detector port.
            _zeroFreeButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_ZEROPOINTADJUST_FREE_DET,
                detConfigData.Port.GetEnumValue().ToString("D"));

            // The designer leaves these monitor IDs null; they are assigned before SetupParamUI
            // receives each indicator.
            _indicateStrengthParameterUI.ID_Monitor = detStatusData.Intensity.GetID();
            _indicateTempParameterUI.ID_Monitor = detStatusData.Temp.GetID();
            _indicatePreTempParamUI.ID_Monitor = detStatusData.TempPre.GetID();

            // パラメータUI設定
            SetupParamUI(refStatusData, this._indicateStrengthParameterUI);
            SetupParamUI(refStatusData, this._indicateTempParameterUI);
            SetupParamUI(refStatusData, this._indicatePreTempParamUI);

            // ゼロ点補正ボタン
            SetControlCommand();
        }
       
    }
}
