/*
 * Shows one AFT entry as a row: a name label, plus Type and APC combo editors bound to a
 * GCZAFTPropertyControlData. The data object is handed over through SetControlData, which fills
 * the label and wires the bindings. Afterwards the data object raises "ChoiceList" to make the APC
 * editor reload its items, while the Value bindings carry selections both ways.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using System.ComponentModel;

namespace Calvetix.GCDriver.GCInstallInfoUI.AFTControl
{
    internal partial class GCZAFTPropertyControl : UserControl
    {
        /// <summary>
        /// Set only by SetControlData and null until then, so InitializeControls does nothing
        /// before it is called.
        /// </summary>
        GCZAFTPropertyControlData _controlData;

        public GCZAFTPropertyControl()
        {
            InitializeComponent();
        }

        private void GCZAFTPropertyControl_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The row shows nothing useful until this runs, because the label text and both choice
        /// lists are read from the data object here.
        /// </summary>
        public void SetControlData(GCZAFTPropertyControlData controlData)
        {
            _controlData = controlData;
            InitializeControls();
        }

        private void InitializeControls()
        {
            // Null data leaves the designer defaults in place, such as the "<<Name>>" placeholder
            // text.
            if (_controlData == null) { return; }

            // Subscribed before the bindings are added, so later "ChoiceList" notifications from
            // the data object reach this control.
            _controlData.PropertyChanged += ControlData_PropertyChanged;

            //AFTID
            _ultraLabelName.Text = _controlData.AFTNoName + ":";

            //AFTType用
            _ultraComboEditorType.DisplayMember = "DisplayName";
            _ultraComboEditorType.ValueMember = "Value";
            _ultraComboEditorType.DataSource = _controlData.GetAFTTypeChoiceList();
            // OnPropertyChanged writes a chosen item into AFTType as soon as the editor value
            // changes, not only when the editor is validated.
            _ultraComboEditorType.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            //データをバインド
            _ultraComboEditorType.DataBindings.Add("Value", _controlData, "AFTType");
            // ReadOnly on the data object is a getter-only inverse of Editable, so this binding
            // only reads it.
            this._ultraComboEditorType.DataBindings.Add("ReadOnly", _controlData, "ReadOnly");

            //AUXAPCNo用
            _ultraComboEditorAPC.DisplayMember = "DisplayName";
            _ultraComboEditorAPC.ValueMember = "Value";
            _ultraComboEditorAPC.DataSource = _controlData.GetAUXAPCNoChoiceList();
            _ultraComboEditorAPC.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            //データをバインド
            _ultraComboEditorAPC.DataBindings.Add("Value", _controlData, "AUXAPCNo");
            this._ultraComboEditorAPC.DataBindings.Add("ReadOnly", _controlData, "ReadOnly");
        }

        private void ControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only "ChoiceList" is handled here; an "AUXAPCNo" notification is picked up by the
            // Value binding itself.
            if (e.PropertyName == "ChoiceList")
            {
                List<ChoiceItemData<int>> choiceList = _controlData.GetAUXAPCNoChoiceList();
                // The data object always returns the same list instance, so DataSource is cleared
                // first to make the editor re-read the items instead of seeing an unchanged
                // reference.
                _ultraComboEditorAPC.DataSource = null;
                _ultraComboEditorAPC.DataSource = choiceList;
            }
        }
    }
}
