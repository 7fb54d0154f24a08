namespace Calvetix.GCDriver.GC2030UI.Status.Aft
{
    /// <summary>
    /// AFT(L型)ステータスUIコントロールのデザイナーUI定義クラス
    /// </summary>
    public class L_AftSimpleStatusUI : AftStatusUIBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._indicateBackFlashStartParamUI = new Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI();
            this._indicateDivPressParamUI = new Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn();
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
            this._devicePanel.Size = new System.Drawing.Size(181, 45);
            //
            // _deviceInfoControl
            //
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AftIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            //
            // _contentsPanel
            //
            this._contentsPanel.Size = new System.Drawing.Size(181, 205);
            //
            // _statusPanel
            //
            this._statusPanel.ClientArea.Controls.Add(this._indicateBackFlashStartParamUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateDivPressParamUI);
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(181, 160);
            //
            // _indicateLineNoUI
            //
            this._indicateLineNoUI.Location = new System.Drawing.Point(132, 1);
            //
            // _indicateBackFlashStartParamUI
            //
            this._indicateBackFlashStartParamUI.CustomButtonCaption = null;
            this._indicateBackFlashStartParamUI.DisconnectStatusSumamry = null;
            this._indicateBackFlashStartParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateBackFlashStartParamUI.EnableMonitorValue = true;
            this._indicateBackFlashStartParamUI.EnableSettingsValue = true;
            this._indicateBackFlashStartParamUI.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._indicateBackFlashStartParamUI.ID_CMD_Set = null;
            this._indicateBackFlashStartParamUI.ID_Monitor = null;
            this._indicateBackFlashStartParamUI.ID_Ready = null;
            this._indicateBackFlashStartParamUI.ID_Settings = null;
            this._indicateBackFlashStartParamUI.ID_StatusSummary = null;
            this._indicateBackFlashStartParamUI.IsEnabled = false;
            this._indicateBackFlashStartParamUI.IsReady = true;
            this._indicateBackFlashStartParamUI.Location = new System.Drawing.Point(0, 45);
            this._indicateBackFlashStartParamUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateBackFlashStartParamUI.MonitorValue = "";
            this._indicateBackFlashStartParamUI.Name = "_indicateBackFlashStartParamUI";
            this._indicateBackFlashStartParamUI.SettingDialogCaption = "";
            this._indicateBackFlashStartParamUI.SettingsValue = "";
            this._indicateBackFlashStartParamUI.Size = new System.Drawing.Size(181, 45);
            this._indicateBackFlashStartParamUI.StatusSummary = null;
            this._indicateBackFlashStartParamUI.TabIndex = 5;
            //
            // _indicateDivPressParamUI
            //
            this._indicateDivPressParamUI.Btn_ID_CMD_Set = null;
            this._indicateDivPressParamUI.Btn_ID_Monitor = null;
            this._indicateDivPressParamUI.CustomButtonCaption = null;
            this._indicateDivPressParamUI.DisconnectStatusSumamry = null;
            this._indicateDivPressParamUI.Dock = System.Windows.Forms.DockStyle.Top;
            this._indicateDivPressParamUI.ID_CMD_Set = null;
            this._indicateDivPressParamUI.ID_Monitor = null;
            this._indicateDivPressParamUI.ID_Ready = null;
            this._indicateDivPressParamUI.ID_Settings = null;
            this._indicateDivPressParamUI.ID_StatusSummary = null;
            this._indicateDivPressParamUI.IsEnabled = true;
            this._indicateDivPressParamUI.IsReady = true;
            this._indicateDivPressParamUI.Location = new System.Drawing.Point(0, 0);
            this._indicateDivPressParamUI.MonitorValue = "";
            this._indicateDivPressParamUI.Name = "_indicateDivPressParamUI";
            this._indicateDivPressParamUI.SettingDialogCaption = "";
            this._indicateDivPressParamUI.SettingsValue = "";
            this._indicateDivPressParamUI.Size = new System.Drawing.Size(181, 45);
            this._indicateDivPressParamUI.StatusSummary = null;
            this._indicateDivPressParamUI.TabIndex = 4;
            //
            // L_AftSimpleStatusUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_AftSimpleStatusUI";
            this.Size = new System.Drawing.Size(181, 205);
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
        public L_AftSimpleStatusUI(Calvetix.GCDriver.GC2030Status.GCZStatusData refStatusData,
                                   Calvetix.GCDriver.GC2030Status.AFTStatus aftRefData,
                                   GCDriver.GC2030Config.AFTModuleConfig aftConfigModule,
                                   string deviceName)
            : base(refStatusData, deviceName)
        {
            InitializeComponent();

            this._indicateDivPressParamUI.ID_Monitor = aftRefData.Pressure.GetID();                                 // ユニットのモニタIDの設定
            this._indicateDivPressParamUI.ID_Settings = aftRefData.PressureSet.GetID();                             // ユニットのSet値のIDの設定
            this._indicateDivPressParamUI.ID_Ready = aftRefData.PressureReady.GetID();                              // ユニットのキャリア圧力Ready信号IDの設定

            this._indicateDivPressParamUI.ID_CMD_Set = string.Format(GC2030DirectControl.GCZCommandProvider.ID_PRESS_SET_AFT, aftConfigModule.AFTNo.GetEnumValue().ToString("D"));   // ユニットのSET変更コマンドのIDの設定
            this._indicateDivPressParamUI.Btn_ID_Monitor = aftRefData.IsAPCOn.GetID();
            this._indicateDivPressParamUI.Btn_ID_CMD_Set = string.Format(GC2030DirectControl.GCZCommandProvider.ID_PRESS_ONOFF_AFT, aftConfigModule.AFTNo.GetEnumValue().ToString("D")); 

            // Supportedisよる接続ステータス設定
            SetupParamUI(refStatusData, this._indicateDivPressParamUI);

            this._indicateBackFlashStartParamUI.ID_Monitor = aftRefData.BackFlushTime.GetID();                                 // ユニットのモニタIDの設定

            // Supportedisよる接続ステータス設定
            SetupParamUI(refStatusData, this._indicateBackFlashStartParamUI);
        }

        private Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI _indicateBackFlashStartParamUI;       // バックフラッシュ開始時間のインジケーターコントロール
        private global::Calvetix.GCDriver.GC2030UI.Status.UIControl.IndicateControlParameterWithBtn _indicateDivPressParamUI;
    }
}
