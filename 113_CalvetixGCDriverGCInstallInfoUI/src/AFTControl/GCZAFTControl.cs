/*
 * Shows the AFT tab as a vertical list with one GCZAFTPropertyControl per entry of the control
 * data. The rows are built once, by whichever of Load and SetControlData runs when data is
 * present, and each row receives its own data object.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCInstallInfoUI.AFTControl
{
    /// <summary>
    /// AFTタブ：AFTごとに<see cref="GCZAFTPropertyControl"/>を1行並べる
    /// </summary>
    internal class GCZAFTControl : UserControl, IGCInstallInfoControl
    {
        /// <summary>格納データ</summary>
        private GCZAFTControlData _controlData;

        private FlowLayoutPanel _panelRows;

        public GCZAFTControl()
        {
            _panelRows = new FlowLayoutPanel();
            _panelRows.AutoSize = true;
            _panelRows.FlowDirection = FlowDirection.TopDown;
            _panelRows.WrapContents = false;
            // The inner panel sizes itself to its rows, so a long list makes this control scroll
            // instead of being cut off.
            this.AutoScroll = true;
            this.Controls.Add(_panelRows);
            this.Load += new EventHandler(GCZAFTControl_Load);
        }

        private void GCZAFTControl_Load(object sender, EventArgs e)
        {
            InitializeControl();
        }

        /// <summary>
        /// Builds the rows once, as soon as data is set (Load or SetControlData, whichever comes
        /// last with data).
        /// </summary>
        private void InitializeControl()
        {
            // The row count guard stops a second call from adding duplicate rows. Data set after
            // the rows exist is stored, but the rows stay as they are.
            if (_controlData == null || _panelRows.Controls.Count > 0)
            {
                return;
            }
            foreach (GCZAFTPropertyControlData data in _controlData.AFTPropertyControlDataList)
            {
                GCZAFTPropertyControl ctrl = new GCZAFTPropertyControl();
                ctrl.SetControlData(data);
                _panelRows.Controls.Add(ctrl);
            }
        }

        /// <summary>
        /// AFTの設定に入力エラーは無い
        /// </summary>
        public bool HasError
        {
            get { return false; }
        }

        public void SetControlData(IGCInstallInfoControlData controlData)
        {
            // Data of any other type becomes null, which leaves the tab empty and HasError false.
            _controlData = controlData as GCZAFTControlData;
            InitializeControl();
        }
    }
}
