/*
 * Builds the large-size status panel for a list of APC modules. The constructor first lays out the
 * base panels through InitializeComponent. It then makes one indicator row with a button for each
 * module. It binds each row to pressure or flow status IDs and to command IDs from the inherited
 * helpers. It passes each row to SetupParamUI and stacks the rows from the top of the status
 * panel's client area.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030UI.Properties;

namespace Calvetix.GCDriver.GC2030UI.Status.AddFlow
{
	/// <summary>
	/// 概要　APC Lサイズ通常時ステータスコントロールクラス
    /// (機種名は便宜上、添加流路と記載している)
	/// </summary>
	public class L_APCNormalStatusUI : APCStatusUIBase
	{
		private IContainer components;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public L_APCNormalStatusUI(GCZStatusData refStatusData, List<APCStatusData> apcList)
			: base(refStatusData)
		{
			// コンポーネントのデザイン
			InitializeComponent();

			// Each row is forced to 45 px, so rows land at y = 0, 45, 90 and so on. An empty list
			// leaves the status panel with no rows.
			int currentY = 0;
			foreach (APCStatusData apcStatusData in apcList)
			{
				IndicateControlParameterWithBtn _indicateParamUI = new IndicateControlParameterWithBtn();
                string setID = string.Empty;
                string monitorID = string.Empty;
                string readyID = string.Empty;
                string cmdID = GetCmdId(apcStatusData.ConfigData, apcStatusData.ControlMode); 
                string btnCmdID = GetButtonCmdId(apcStatusData.ConfigData, apcStatusData.ControlMode); 
                // Press mode binds the pressure set, monitor and ready IDs. Every other control
                // mode falls through to the flow IDs.
                if (apcStatusData.ControlMode == AuxAPCControlMode.Press)
                {
                    setID = apcStatusData.APCStatus.PressureSet.GetID();
                    monitorID = apcStatusData.APCStatus.Pressure.GetID();
                    readyID = apcStatusData.APCStatus.PressureReady.GetID();
                }
                else
                {
                    setID = apcStatusData.APCStatus.FlowSet.GetID();
                    monitorID = apcStatusData.APCStatus.Flow.GetID();
                    readyID = apcStatusData.APCStatus.FlowReady.GetID();
                }
				_indicateParamUI.ID_Settings = setID;
				_indicateParamUI.ID_Monitor = monitorID;
				_indicateParamUI.ID_Ready = readyID;
                _indicateParamUI.ID_CMD_Set = cmdID;
				_indicateParamUI.Btn_ID_CMD_Set = btnCmdID;
                // The button's monitor is bound to the APC on/off status in both modes.
                _indicateParamUI.Btn_ID_Monitor  = apcStatusData.APCStatus.IsAPCOn.GetID();
				_indicateParamUI.Location = new System.Drawing.Point(0, currentY);
				// The control's own width is kept and only the height is overridden, which keeps
				// the vertical step equal to 45.
				_indicateParamUI.Size = new System.Drawing.Size(_indicateParamUI.Size.Width, 45);
				_indicateParamUI.SetUIMode(EUIContentsMode.Normal, EUISizeMode.Large);
				SetupParamUI(refStatusData, _indicateParamUI);

				_statusPanel.ClientArea.Controls.Add(_indicateParamUI as Control);
				currentY += _indicateParamUI.Size.Height;
			}
		}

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
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            this._devicePanel.Size = new System.Drawing.Size(360, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Resources.AddFlowIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = EUISizeMode.Large;
            // 
            // _statusPanel
            // 
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(360, 235);
            // 
            // L_APCNormalStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_APCNormalStatusUI";
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Carries, for one APC module, its configuration, its live status and the control mode that
    /// decides which status IDs its row shows.
    /// </summary>
    public class APCStatusData
    {
        public APCModuleConfig ConfigData { get; set; }
        public APCStatus APCStatus { get; set; }
        public AuxAPCControlMode ControlMode { get; set; }
    }
}
