/*
 * Builds a compact status panel for additional heaters and stacks one small indicator control per
 * heater in the given list. The designer routine sizes the device, contents and status panels and
 * sets the heater icon. The constructor then fills the status panel. Each control is bound to the
 * heater's set, measured and ready status IDs and to a command ID from the heater configuration.
 * It is then set up with the shared status data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030Status;

namespace Calvetix.GCDriver.GC2030UI.Status.AddHeater {
    public class S_HeaterSimpleStatusUI : AddHeaterStatusUIBase {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            this._devicePanel.Size = new System.Drawing.Size(145, 35);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Properties.Resources.AddHeaterIcon;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(145, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.Size = new System.Drawing.Size(145, 116);
            // 
            // S_HeaterSimpleStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_HeaterSimpleStatusUI";
            this.Size = new System.Drawing.Size(145, 151);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        public S_HeaterSimpleStatusUI(Calvetix.GCDriver.GC2030Status.GCZStatusData refStatusData, List<AddHeaterStatusData> heaterList)
            : base(refStatusData) {
            // Runs before the loop, so the panels already have their designer sizes when the
            // heater controls are added.
            InitializeComponent();
            int posY = 0;
            foreach (AddHeaterStatusData heaterData in heaterList) {
                IndicateControlParameterUI parameterUI = new IndicateControlParameterUI();
                parameterUI.ID_Settings = heaterData.HeaterStatus.TempSet.GetID();
                parameterUI.ID_Monitor = heaterData.HeaterStatus.Temp.GetID();
                parameterUI.ID_Ready = heaterData.HeaterStatus.TempReady.GetID();
                //ダイレクトコントロールできる監視点(設定値？)のIDを取得
                parameterUI.ID_CMD_Set = GetCmdId(heaterData.ConfigData);
                // Each control sits directly below the previous one. For example, two controls 30
                // pixels tall are placed at Y=0 and Y=30. An empty list adds no controls.
                parameterUI.Location = new Point(0, posY);
                parameterUI.SetUIMode(EUIContentsMode.Abstruct, EUISizeMode.Small);
                // Base-class setup with the shared status data runs before the control is placed
                // in the status panel.
                SetupParamUI(refStatusData, parameterUI);
                this._statusPanel.ClientArea.Controls.Add(parameterUI);
                posY += parameterUI.Size.Height;
            }
        }
    }
}
