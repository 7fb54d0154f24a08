/*
 * Builds a small status panel with one abstract-mode temperature row per add-heater. Each row is
 * wired to that heater's set, monitored and ready IDs and to its set command, then stacked
 * vertically in the status panel.
 */
using Calvetix.GCDriver.GCUIControl;

using System.Collections.Generic;
using System.Drawing;

namespace Calvetix.GCDriver.GC2030UI.Status.AddHeater
{
    public partial class L_HeaterSimpleStatusUI : AddHeaterStatusUIBase
    {
        public L_HeaterSimpleStatusUI(Calvetix.GCDriver.GC2030Status.GCZStatusData refStatusData, List<AddHeaterStatusData> heaterList)
            : base(refStatusData)
        {
            InitializeComponent();

            // This is the running vertical offset. Each row is forced to 45 pixels high, so the
            // third row starts at 90.
            int top = 0;

            foreach (var item in heaterList)
            {
                IndicateControlParameterUI ui = new IndicateControlParameterUI();
                ui.ID_Settings = item.HeaterStatus.TempSet.GetID();
                ui.ID_Monitor = item.HeaterStatus.Temp.GetID();
                ui.ID_Ready = item.HeaterStatus.TempReady.GetID();
                ui.ID_CMD_Set = GetCmdId(item.ConfigData);

                ui.Location = new Point(0, top);
                ui.Size = new Size(ui.Size.Width, 45);

                ui.SetUIMode(GCUCDriverUI.EUIContentsMode.Abstruct,
                             GCUCDriverUI.EUISizeMode.Small);

                SetupParamUI(refStatusData, ui);

                _statusPanel.ClientArea.Controls.Add(ui);

                top += ui.Size.Height;
            }
            
        }
    }
}
