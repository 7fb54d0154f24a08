namespace Calvetix.GCDriver.GC2030UI.Status.AddFlow {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Calvetix.GCDriver.GC2030UI.Properties;
    using Calvetix.GCDriver.GC2030UI.Status.UIControl;
    using Calvetix.GCDriver.GC2030Status;
    using Calvetix.TalleDex.GC2Def;
    using System.Collections.Generic;
    using Calvetix.GCDriver.GC2030UI.Status;

    public class L_APCSimpleStatusUI : APCStatusUIBase {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public L_APCSimpleStatusUI(GCZStatusData refStatusData, List<APCStatusData> apcList) :
            base(refStatusData) {

            // コンポーネントの初期化
            this.InitializeComponent();

            int logMaxY = 0;

            foreach (APCStatusData apcData in apcList) {
                var paramUI = new IndicateControlParameterWithBtn();
                string settingsId = string.Empty;
                string monitorId = string.Empty;
                string readyId = string.Empty;

                string cmdId = GetCmdId(apcData.ConfigData, apcData.ControlMode);
                string buttonCmdId = GetButtonCmdId(apcData.ConfigData, apcData.ControlMode);

                if (apcData.ControlMode == AuxAPCControlMode.Press) {
                    settingsId = apcData.APCStatus.PressureSet.GetID();
                    monitorId = apcData.APCStatus.Pressure.GetID();
                    readyId = apcData.APCStatus.PressureReady.GetID();
                } else {
                    settingsId = apcData.APCStatus.FlowSet.GetID();
                    monitorId = apcData.APCStatus.Flow.GetID();
                    readyId = apcData.APCStatus.FlowReady.GetID();
                }

                paramUI.ID_Settings = settingsId;
                paramUI.ID_Monitor = monitorId;
                paramUI.ID_Ready = readyId;
                paramUI.ID_CMD_Set = cmdId;

                paramUI.Btn_ID_CMD_Set = buttonCmdId;
                paramUI.Btn_ID_Monitor = apcData.APCStatus.IsAPCOn.GetID();

                paramUI.Location = new Point(0, logMaxY);
                paramUI.Size = new Size(paramUI.Size.Width, 45);

                paramUI.SetUIMode(Calvetix.GCUCDriverUI.EUIContentsMode.Abstruct,
                                  Calvetix.GCUCDriverUI.EUISizeMode.Large);

                this.SetupParamUI(refStatusData, paramUI);
                this._statusPanel.ClientArea.Controls.Add(paramUI);

                logMaxY += paramUI.Size.Height;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this._devicePanel.Size = new System.Drawing.Size(181, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = Calvetix.GCDriver.GC2030UI.Properties.Resources.AddFlowIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Large;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(181, 205);
            // 
            // _statusPanel
            // 
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(181, 160);
            // 
            // L_APCSimpleStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_APCSimpleStatusUI";
            this.Size = new System.Drawing.Size(181, 205);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
