/*
 * Lays out the AOC status panel on top of the panels inherited from AOCStatusUIBase: one
 * vial-number indicator docked at the top of the status area and a consumables button in the
 * device header. The constructor runs InitializeComponent first, so the designer-created controls
 * exist before the consumables button gets its form factory from the AOC status data and device
 * type. SetupParamUI then binds the vial indicator to the shared status model.
 */
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.AOC
{
    /// <summary>
    /// S-AOCトレイ＋バイアルのUIクラス
    /// </summary>
    public class S_AOCAdvanceStatusUI : AOCStatusUIBase
    {
        /// <summary>
        /// バイアルUI
        /// </summary>
        private IndicateAOCControlParameterUI _indicateVialNo;

        /// <summary>
        /// 消耗部品リセット
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.LaunchFormButton _buttonConsumableReset;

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
            // base.Dispose runs in every case.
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
            this._indicateVialNo = new Calvetix.GCDriver.GC2030UI.Status.AOC.IndicateAOCControlParameterUI();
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
            this._devicePanel.Size = new System.Drawing.Size(445, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Calvetix.GCDriver.GC2030UI.Properties.Resources.AOCIcon;
            this._deviceInfoControl.Size = new System.Drawing.Size(140, 35);
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(445, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateVialNo);
            this._statusPanel.Size = new System.Drawing.Size(445, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(396, 1);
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
            this._indicateVialNo.Size = new System.Drawing.Size(445, 38);
            this._indicateVialNo.StatusSummary = null;
            this._indicateVialNo.TabIndex = 2;
            // 
            // _buttonConsumableReset
            // 
            this._buttonConsumableReset.AbstructImage = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables;
            this._buttonConsumableReset.AbstructImage_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables_L;
            this._buttonConsumableReset.AbstructSize = new System.Drawing.Size(30, 30);
            this._buttonConsumableReset.AbstructSize_Large = new System.Drawing.Size(40, 40);
            this._buttonConsumableReset.Image = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables;
            this._buttonConsumableReset.Image_Large = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.Consumables_L;
            this._buttonConsumableReset.Location = new System.Drawing.Point(151, 0);
            this._buttonConsumableReset.Margin = new System.Windows.Forms.Padding(0);
            this._buttonConsumableReset.Name = "_buttonConsumableReset";
            this._buttonConsumableReset.Size = new System.Drawing.Size(32, 32);
            this._buttonConsumableReset.Style_BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(72)))));
            this._buttonConsumableReset.Style_DisableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(236)))));
            this._buttonConsumableReset.Style_EnableBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this._buttonConsumableReset.Style_HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this._buttonConsumableReset.Style_PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(212)))));
            this._buttonConsumableReset.TabIndex = 12;
            // 
            // S_AOCAdvanceStatusUI
            // 
            this.Name = "S_AOCAdvanceStatusUI";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Size = new System.Drawing.Size(445, 151);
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
        /// <param name="aocStatusData">AOCステータスデータ</param>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="deviceType">デバイスタイプ</param>
        public S_AOCAdvanceStatusUI(
            GCZStatusData refStatusData,
            AOCStatus aocStatusData,
            string deviceName,
            string deviceType)
            : base(refStatusData, deviceName)
        {
            InitializeComponent();

            // 消耗部品ボタンの設定
            this._buttonConsumableReset.SetFactory(new AOCConsumablesFormFactory(aocStatusData, deviceType));

            // The designer leaves ID_Monitor null; assigning the vial-number ID here means it is
            // already in place when SetupParamUI receives the indicator.
            _indicateVialNo.ID_Monitor = aocStatusData.VialNo.GetID();

            // UIの設定
            SetupParamUI(refStatusData, _indicateVialNo);
        }

    }
}
