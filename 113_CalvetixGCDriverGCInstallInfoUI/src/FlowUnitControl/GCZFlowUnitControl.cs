/*
 * Lays out the flow unit tab as two side-by-side columns: one GCZFlowUnitPropertyControl per slot
 * on the left, and slot number displays for the carrier, detector APC and AUX-APC flows on the
 * right. Both columns are filled once, when data is first present at Load or SetControlData. The
 * slot number displays then update themselves from their own data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
    /// <summary>
    /// フローユニットタブ：スロットごとの<see cref="GCZFlowUnitPropertyControl"/>と、
    /// キャリア・検出器APC・AUX-APCのスロット番号表示
    /// </summary>
    internal class GCZFlowUnitControl : UserControl, IGCInstallInfoControl
    {
        /// <summary>格納データ</summary>
        private GCZFlowUnitControlData _controlData;

        private FlowLayoutPanel _panelUnits;
        private FlowLayoutPanel _panelSlotNo;

        public GCZFlowUnitControl()
        {
            _panelUnits = CreatePanel();
            _panelSlotNo = CreatePanel();
            FlowLayoutPanel panel = CreatePanel();
            // Only the outer panel flows left to right, which puts the two top-down columns next
            // to each other.
            panel.FlowDirection = FlowDirection.LeftToRight;
            panel.Controls.Add(_panelUnits);
            panel.Controls.Add(_panelSlotNo);
            this.AutoScroll = true;
            this.Controls.Add(panel);
            this.Load += new EventHandler(GCZFlowUnitControl_Load);
        }

        private static FlowLayoutPanel CreatePanel()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            return panel;
        }

        private void GCZFlowUnitControl_Load(object sender, EventArgs e)
        {
            InitializeControl();
        }

        /// <summary>
        /// Builds the rows once, as soon as data is set.
        /// </summary>
        private void InitializeControl()
        {
            // The guard checks only the unit column, because both columns are always filled
            // together.
            if (_controlData == null || _panelUnits.Controls.Count > 0)
            {
                return;
            }
            foreach (GCZFlowUnitPropertyControlData data in _controlData.FlowUnitControlDataList)
            {
                GCZFlowUnitPropertyControl ctrl = new GCZFlowUnitPropertyControl();
                ctrl.SetControlData(data);
                _panelUnits.Controls.Add(ctrl);
            }

            // The slot numbers follow the flow unit types: each data raises SlotNoChanged when
            // GCZFlowUnitControlData recounts the ports.
            List<ISlotNoDisplayControlData> slotNoList = new List<ISlotNoDisplayControlData>();
            // The displays are stacked in this order: carrier first, then detector APC, then
            // AUX-APC.
            slotNoList.AddRange(_controlData.CarFlowPropertyControlDataList);
            slotNoList.AddRange(_controlData.DetAPCFlowPropertyControlDataList);
            slotNoList.AddRange(_controlData.AuxAPCFlowPropertyControlDataList);
            foreach (ISlotNoDisplayControlData data in slotNoList)
            {
                SlotNoDisplayControl ctrl = new SlotNoDisplayControl();
                ctrl.SetControlData(data);
                _panelSlotNo.Controls.Add(ctrl);
            }
        }

        /// <summary>
        /// コントロールが保持する値が正しいかどうか
        /// </summary>
        public bool HasError
        {
            get
            {
                if (_controlData == null)
                {
                    return false;
                }
                // Input errors are judged by the control data; while no data is set, the tab
                // reports none.
                return _controlData.HasError;
            }
        }

        public void SetControlData(IGCInstallInfoControlData controlData)
        {
            _controlData = controlData as GCZFlowUnitControlData;
            InitializeControl();
        }
    }
}
