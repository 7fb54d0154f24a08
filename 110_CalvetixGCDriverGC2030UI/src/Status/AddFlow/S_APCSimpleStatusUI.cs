/*
 * Builds a small status panel with one stacked row per APCStatusData entry. For each entry, the
 * control mode decides whether the row binds to the pressure or the flow setting, monitor and
 * ready IDs. The command IDs come from the base helpers GetCmdId and GetButtonCmdId, and the row's
 * button monitors IsAPCOn. Each finished row is passed to SetupParamUI with the shared status
 * data, then added to the status panel at a running vertical offset.
 */
namespace Calvetix.GCDriver.GC2030UI.Status.AddFlow {
    using Calvetix.TalleDex.GC2Def;
    using Calvetix.GCDriver.GC2030Status;
    using Calvetix.GCDriver.GC2030DirectControl;
    using Calvetix.GCDriver.GC2030UI.Status.UIControl;
    using Calvetix.GCGenericData;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// S_APCSimpleStatusUI
    /// </summary>
    public class S_APCSimpleStatusUI : APCStatusUIBase {
        private IContainer components;

        /// <summary> Constructor. </summary>
        public S_APCSimpleStatusUI(GCZStatusData refStatusData, List<APCStatusData> apcList)
            : base(refStatusData) {
            // Runs before any rows are built, so the inherited panels already have their designer
            // sizes and icon when rows are added.
            InitializeComponent();

            // ===============================
            // 〔モニター項目〕
            // ===============================
            int yposition = 0;
            // An empty list leaves the status panel without rows.
            foreach (APCStatusData cStatus in apcList) {
                IndicateControlParameterWithBtn paramUI = new IndicateControlParameterWithBtn();

                string id_setting = string.Empty;
                string id_monitor = string.Empty;
                string id_ready = string.Empty;
                // Both command IDs depend only on config and mode, so they are computed once,
                // before the pressure/flow branch.
                string id_cmd_set = GetCmdId(cStatus.ConfigData, cStatus.ControlMode);
                string id_apconoff_cmd_set = GetButtonCmdId(cStatus.ConfigData, cStatus.ControlMode);

                // Any mode other than Press falls through to the flow IDs.
                if (cStatus.ControlMode == AuxAPCControlMode.Press) {
                    // The pressure values are cast to DoubleData before GetID, and the cast throws
                    // if they hold another type; the flow values call GetID directly.
                    id_setting = ((DoubleData)cStatus.APCStatus.PressureSet).GetID();
                    id_monitor = ((DoubleData)cStatus.APCStatus.Pressure).GetID();
                    id_ready = cStatus.APCStatus.PressureReady.GetID();
                } else {
                    id_setting = cStatus.APCStatus.FlowSet.GetID();
                    id_monitor = cStatus.APCStatus.Flow.GetID();
                    id_ready = cStatus.APCStatus.FlowReady.GetID();
                }

                paramUI.ID_Settings = id_setting;
                paramUI.ID_Monitor = id_monitor;
                paramUI.ID_Ready = id_ready;
                paramUI.ID_CMD_Set = id_cmd_set;

                paramUI.Btn_ID_CMD_Set = id_apconoff_cmd_set;
                paramUI.Btn_ID_Monitor = cStatus.APCStatus.IsAPCOn.GetID();

                // Rows are laid out top to bottom, so with rows 45 high they land at y = 0, 45,
                // 90.
                paramUI.Location = new Point(0, yposition);
                paramUI.SetUIMode(GCUCDriverUI.EUIContentsMode.Abstruct, GCUCDriverUI.EUISizeMode.Small);
                // Every ID is assigned before this call, so the helper receives a row with its
                // full binding.
                SetupParamUI(refStatusData, paramUI);

                this._statusPanel.ClientArea.Controls.Add(paramUI);

                // Height is read after SetUIMode and setup, so the next row starts directly below
                // this one.
                yposition += paramUI.Size.Height;
            }
        }

        #region オートジェネレートコード
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // components is released only on an explicit dispose and only if it was created; the
            // base class then disposes the inherited panels.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer支援のためのメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            // Suspend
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
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AddFlowIcon;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(145, 151);
            // 
            // _statusPanel
            // 
            this._statusPanel.Size = new System.Drawing.Size(145, 116);
            // 
            // S_APCSimpleStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "S_APCSimpleStatusUI";
            this.Size = new System.Drawing.Size(145, 151);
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
