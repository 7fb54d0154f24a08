/*
 * Binds one flow-unit row to a GCZFlowUnitPropertyControlData: a slot name label, a type drop-down
 * filled from the data's choice list, and a ROM version box shown only when the data has one.
 * Nothing is bound until SetControlData runs; after that, each HasError notice from the data
 * refreshes the error icons beside the type and ROM version editors.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
    public partial class GCZFlowUnitPropertyControl : System.Windows.Forms.UserControl
    {
        GCZFlowUnitPropertyControlData _controlData;


        public GCZFlowUnitPropertyControl()
        {
            InitializeComponent();
        }

        private void GCZFlowUnitPropertyControl_Load(object sender, EventArgs e)
        {
        }

        /// <param name="controlData"></param>
        internal void SetControlData(GCZFlowUnitPropertyControlData controlData)
        {
            _controlData = controlData;

            // Call this once: a second call would bind the same control properties again, which
            // Windows Forms rejects.
            this.InitializeControls();
        }

        private void InitializeControls()
        {
            if (_controlData == null)
                return;

            this._ultraLabelSlotName.DataBindings.Add("Text",
                this._controlData, "SlotName");


            // Set before the Add calls so that each selection is written to the data at once
            // rather than on validation.
            this._ultraComboEditorFlowUnitType.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this._ultraComboEditorFlowUnitType.DataBindings.Add("Value",
                this._controlData, "FlowUnitType");

            // Items in the choice list must expose DisplayName for the shown text and Value for
            // FlowUnitType.
            this._ultraComboEditorFlowUnitType.DisplayMember = "DisplayName";
            this._ultraComboEditorFlowUnitType.ValueMember = "Value";
            this._ultraComboEditorFlowUnitType.DataSource = this._controlData.GetChoiceList();

            this._ultraComboEditorFlowUnitType.DataBindings.Add("ReadOnly", this._controlData, "ReadOnly");


            this._ultraTextEditorROMversion.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this._ultraTextEditorROMversion.DataBindings.Add("Value",
                this._controlData, "ROMVersion"); 
            this._ultraTextEditorROMversion.DataBindings.Add("Visible",
                this._controlData, "HasROMVersion");
            this._ultraTextEditorROMversion.DataBindings.Add("ReadOnly",
                this._controlData, "ReadOnlyROMVersion");
            // Looks up the Value binding just added, so that a cleared editor's DBNull reaches
            // ROMVersion as an empty string.
            this._ultraTextEditorROMversion.DataBindings["Value"].Parse += new ConvertEventHandler(RomVersionTextEditor_Value_Parse);

            this._ultraLabelRomVer.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this._ultraLabelRomVer.DataBindings.Add("Visible", this._controlData, "HasROMVersion");


            this._controlData.PropertyChanged += new PropertyChangedEventHandler(ControlData_PropertyChanged);
        }

        void ControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only HasError is handled here; other changes reach the editors through their
            // bindings.
            if (e.PropertyName == "HasError")
            {
                this.UpdateError();
            }
        }

        private void UpdateError()
        {
            string strError = _controlData.GetErrorMessage("FlowUnitType");
            // ErrorProvider removes the icon when the message is empty.
            errorProvider1.SetError(_ultraComboEditorFlowUnitType, strError);

            strError = _controlData.GetErrorMessage("ROMVersion");
            errorProvider1.SetError(_ultraTextEditorROMversion, strError);
        }

        void RomVersionTextEditor_Value_Parse(object sender, ConvertEventArgs e)
        {
            // Parse runs when the editor's value is written back to the data; other values and
            // target types pass through unchanged.
            if (e.DesiredType == typeof(string) && e.Value is DBNull)
                e.Value = String.Empty;
        }

    }
}
