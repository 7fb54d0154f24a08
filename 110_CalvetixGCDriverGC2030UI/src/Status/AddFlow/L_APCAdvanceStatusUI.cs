/*
 * Large status panel with one row per additional-flow controller in apcList. Each row is a
 * parameter control with a button. It is bound to the pressure set, monitor and ready IDs when the
 * control mode is Press, and to the flow IDs in any other mode. Its command IDs come from the
 * base-class helpers, and the button shows the controller's on-state. Rows one to three stack in
 * the left panel and any further rows stack in the right panel, which scrolls. An empty list
 * leaves only the designer layout.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverUI;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Status.AddFlow
{
    public partial class L_APCAdvanceStatusUI : APCStatusUIBase
    {
        #region Constructor

        public L_APCAdvanceStatusUI(GCZStatusData refStatusData, List<APCStatusData> apcList)
            : base(refStatusData)
        {
            InitializeComponent();

            // currentY is the top of the next row within its column, and cnt is the one-based
            // number of the current row.
            var currentY = 0;
            var cnt = 0;

            foreach (var apc in apcList)
            {
                cnt++;

                var apcParam = new IndicateControlParameterWithBtn();

                var settingsHeadId = string.Empty;
                var monitorHeadId = string.Empty;
                var readyHeadId = string.Empty;

                var cmdId = GetCmdId(apc.ConfigData, apc.ControlMode);
                var btnCmdId = GetButtonCmdId(apc.ConfigData, apc.ControlMode);

                if (apc.ControlMode == AuxAPCControlMode.Press)
                {
                    // アドフローが「定圧制御」の場合
                    settingsHeadId = apc.APCStatus.PressureSet.GetID();
                    monitorHeadId = apc.APCStatus.Pressure.GetID();
                    readyHeadId = apc.APCStatus.PressureReady.GetID();
                }
                else
                {
                    // アドフローが「定流量制御」の場合
                    settingsHeadId = apc.APCStatus.FlowSet.GetID();
                    monitorHeadId = apc.APCStatus.Flow.GetID();
                    readyHeadId = apc.APCStatus.FlowReady.GetID();
                }

                apcParam.ID_Settings = settingsHeadId;
                apcParam.ID_Monitor = monitorHeadId;
                apcParam.ID_Ready = readyHeadId;
                apcParam.ID_CMD_Set = cmdId;
                apcParam.Btn_ID_CMD_Set = btnCmdId;
                apcParam.Btn_ID_Monitor = apc.APCStatus.IsAPCOn.GetID();
                // 表示位置
                apcParam.Location = new Point(0, currentY);
                // The row height is fixed at 45, so the rows fall at 0, 45 and 90 in the left
                // column.
                apcParam.Size = new Size(apcParam.Size.Width, 45);
                apcParam.SetUIMode(EUIContentsMode.Normal, EUISizeMode.Large);

                this.SetupParamUI(refStatusData, apcParam);
                // Rows after the third go to the right panel, which has AutoScroll set, so extra
                // rows can be scrolled to.
                if (cnt > 3)
                {
                    this._rightContentsPanel.ClientArea.Controls.Add(apcParam);
                }
                else
                {
                    this._leftContentsPanel.ClientArea.Controls.Add(apcParam);
                }

                // After the third row the Y offset goes back to 0 for the right column. With five
                // controllers, rows four and five sit at 0 and 45 on the right.
                if (cnt == 3)
                {
                    currentY = 0;
                }
                else
                {
                    currentY += apcParam.Size.Height;
                }
            }
        }

        #endregion //Constructor
    }
}
