/*
 * Shows a small AFT status panel with two rows docked to the top: a pressure indicator with an
 * on/off button and a back-flush-time indicator. InitializeComponent creates both controls, so the
 * constructor must call it before binding any IDs. The constructor then takes the status IDs from
 * the AFT status and builds the command IDs from the AFT number. Each row is then passed to
 * SetupParamUI.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030UI.Properties;
using Calvetix.GCDriver.GCUIControl;

namespace Calvetix.GCDriver.GC2030UI.Status.Aft
{
	/// <summary>
	/// 概要　AFT通常時ステータスコントロールクラス
	/// </summary>
	public class S_AftNormalStatusUI : AftStatusUIBase
	{
		private IContainer components;
		/// <summary>
		/// Pressure row. Its button switches and monitors the on/off state.
		/// </summary>
		private IndicateControlParameterWithBtn _indicateDivPressParamUI;
		private IndicateControlParameterUI _indicateBackFlashStartParamUI;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コンポーネントのデザイン
		/// </summary>
		private void InitializeComponent()
        {
            this._indicateDivPressParamUI = new IndicateControlParameterWithBtn();
            this._indicateBackFlashStartParamUI = new IndicateControlParameterUI();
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
            this._deviceInfoControl.DeviceIcon = Resources.AftIcon;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(220, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._indicateBackFlashStartParamUI);
            this._statusPanel.ClientArea.Controls.Add(this._indicateDivPressParamUI);
            this._statusPanel.Size = new System.Drawing.Size(220, 116);
            // 
            // _indicateLineNoUI
            // 
            this._indicateLineNoUI.Location = new System.Drawing.Point(171, 1);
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
            this._indicateDivPressParamUI.Size = new System.Drawing.Size(220, 35);
            this._indicateDivPressParamUI.StatusSummary = null;
            this._indicateDivPressParamUI.TabIndex = 0;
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
            this._indicateBackFlashStartParamUI.Location = new System.Drawing.Point(0, 35);
            this._indicateBackFlashStartParamUI.Margin = new System.Windows.Forms.Padding(0);
            this._indicateBackFlashStartParamUI.MonitorValue = "";
            this._indicateBackFlashStartParamUI.Name = "_indicateBackFlashStartParamUI";
            this._indicateBackFlashStartParamUI.SettingDialogCaption = "";
            this._indicateBackFlashStartParamUI.SettingsValue = "";
            this._indicateBackFlashStartParamUI.Size = new System.Drawing.Size(220, 35);
            this._indicateBackFlashStartParamUI.StatusSummary = null;
            this._indicateBackFlashStartParamUI.TabIndex = 1;
            // 
            // S_AftNormalStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_AftNormalStatusUI";
            this.Size = new System.Drawing.Size(220, 151);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="refStatusData">共通ステータスデータ</param>
		public S_AftNormalStatusUI(GCZStatusData refStatusData, AFTStatus aftRefData, AFTModuleConfig aftConfigModule, string deviceName)
			: base(refStatusData, deviceName)
		{
			// コンポーネントのデザイン
			InitializeComponent();

            this._indicateDivPressParamUI.ID_Monitor = aftRefData.Pressure.GetID();
            this._indicateDivPressParamUI.ID_Settings = aftRefData.PressureSet.GetID();
            this._indicateDivPressParamUI.ID_Ready = aftRefData.PressureReady.GetID();
            // The "D" format turns the AFT number enum into its underlying integer. A member with
            // value 2 puts "2" into the command template.
            this._indicateDivPressParamUI.ID_CMD_Set = string.Format(
                GCZCommandProvider.ID_PRESS_SET_AFT, ((System.Enum)aftConfigModule.AFTNo.GetEnumValue()).ToString("D"));
            this._indicateDivPressParamUI.Btn_ID_Monitor = aftRefData.IsAPCOn.GetID();
            this._indicateDivPressParamUI.Btn_ID_CMD_Set = string.Format(
                GCZCommandProvider.ID_PRESS_ONOFF_AFT, ((System.Enum)aftConfigModule.AFTNo.GetEnumValue()).ToString("D"));
            SetupParamUI(refStatusData, this._indicateDivPressParamUI);

            // The back-flush row gets only a monitor ID. It has no settings or command ID, and the
            // designer leaves it disabled.
            this._indicateBackFlashStartParamUI.ID_Monitor = aftRefData.BackFlushTime.GetID();
            SetupParamUI(refStatusData, this._indicateBackFlashStartParamUI);
		}
	}
}
