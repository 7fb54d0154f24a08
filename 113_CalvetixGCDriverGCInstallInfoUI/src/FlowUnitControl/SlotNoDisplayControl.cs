/*
 * Shows a caption and a read-only slot number from an ISlotNoDisplayControlData, both bound when
 * SetControlData is called.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
    internal partial class SlotNoDisplayControl : System.Windows.Forms.UserControl
    {
        ISlotNoDisplayControlData _controlData;

        public SlotNoDisplayControl()
        {
            InitializeComponent();
        }

        private void SlotNoDisplayControl_Load(object sender, EventArgs e)
        {
            // The filter is attached when the control first loads, whether or not data has been
            // set yet.
            this._ultraTextEditorSlotNo.DataFilter = new SlotNoDataFilter();
        }

        /// <param name="controlData"></param>
        public void SetControlData(ISlotNoDisplayControlData controlData)
        {
            _controlData = controlData;
            // No null check follows, so the data must be assigned before this call; calling it
            // twice would bind the same properties again.
            this.InitializeControls();
        }

        private void InitializeControls()
        {
            this._ultraLabelCaption.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this._ultraLabelCaption.DataBindings.Add("Text",
                this._controlData, "Caption");

            this._ultraTextEditorSlotNo.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this._ultraTextEditorSlotNo.DataBindings.Add("Text",
                this._controlData, "SlotNo");
        }    
    }
}
