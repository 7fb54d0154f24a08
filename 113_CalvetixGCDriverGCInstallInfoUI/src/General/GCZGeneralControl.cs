/*
 * Edits a general GC install-info model through data binding. The host passes a
 * GCZGeneralControlData to SetControlData, and InitializeControl binds the editors to it; that
 * method also runs on Load and does nothing while no model is set. Text editors and the max
 * pressure combo are kept in a list with a model property name, so that when the model reports a
 * "HasError" change each one gets that property's message in the error provider. Most editors
 * follow the model's "Editable" or "ReadOnly" property, and the preset button only raises an event
 * for the host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.TalleDex.GC2Def;
using System.ComponentModel;

namespace Calvetix.GCDriver.GCInstallInfoUI.General
{
    internal partial class GCZGeneralControl : UserControl, IGCInstallInfoControl
    {
        /// <summary>
        /// Bound model; null until SetControlData receives an object of this exact data type, and
        /// while null, InitializeControl and HasError do nothing.
        /// </summary>
        private GCZGeneralControlData _controlData;

        /// <summary>
        /// Raised by the multi-column preset button; the control itself sets no values on that
        /// click.
        /// </summary>
        public event EventHandler PresetMultiColumnGCValuesRequired;

        public GCZGeneralControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds here too, so a model set before the control loads still reaches the editors.
        /// </summary>
        private void GCZGeneralControl_Load(object sender, EventArgs e)
        {
            //設定値をコントロールにセットする
            InitializeControl();
        }

        /// <summary>
        /// Pairs each control with the model property name passed to GetErrorMessage; filled by
        /// InitializeControl and read when HasError changes.
        /// </summary>
        List<KeyValuePair<Control, string>> _listErrorProviderControl = new List<KeyValuePair<Control, string>>();

        #region IGCOptionControl メンバ

        public bool HasError
        {
            // With no model there is nothing to validate, so no error is reported.
            get 
            {
                if (_controlData == null)
                {
                    return false;
                }
                return _controlData.HasError;
            }
        }

        #endregion

        #region IGCInstallInfoControl メンバ

        public void SetControlData(IGCInstallInfoControlData controlData)
        {
            // The "as" cast yields null for any other data type, which makes InitializeControl
            // return at once.
            _controlData = controlData as GCZGeneralControlData;

            InitializeControl();
        }

        /// <summary>
        /// モデルの状態が変化したとき呼ばれる
        /// </summary>
        private void ControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every listed control is refreshed, not only the one whose value changed, so a
            // cleared error also clears its icon.
            if (e.PropertyName == "HasError")
            {
                foreach (KeyValuePair<Control, string> control in _listErrorProviderControl)
                {
                    errorProvider1.SetError(control.Key, _controlData.GetErrorMessage(control.Value));
                }
            }
        }
        #endregion

        private void InitializeControl()
        {
            if (_controlData == null)
            {
                return;
            }
            // Subscribed before the bindings are added, so changes pushed by the bindings already
            // reach the error refresh.
            _controlData.PropertyChanged += new PropertyChangedEventHandler(ControlData_PropertyChanged);

            //GC
            _listErrorProviderControl.Add(new KeyValuePair<Control, string>(_ultraTextEditorGCROMVer, "GCROMVersion"));
            _listErrorProviderControl.Add(new KeyValuePair<Control, string>(_ultraTextEditorGCSerialNo, "GCSerialNo"));
            //AOC
            _listErrorProviderControl.Add(new KeyValuePair<Control, string>(_ultraTextEditorAOC1ROMVer, "AOC1ROMVersion"));
            _listErrorProviderControl.Add(new KeyValuePair<Control, string>(_ultraTextEditorAOC2ROMVer, "AOC2ROMVersion"));
            _listErrorProviderControl.Add(new KeyValuePair<Control, string>(_ultraTextEditorSamplerROMVer, "SamplerROMVersion"));

            // Each text editor writes Text back to the named model property and becomes read-only
            // when the model's "ReadOnly" is true.
            foreach (var control in _listErrorProviderControl)
            {
                // Set before Add because the default mode applies to bindings added afterwards;
                // OnPropertyChanged pushes each edit to the model at once, not on leaving the
                // field.
                control.Key.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                control.Key.DataBindings.Add("Text", _controlData, control.Value);

                control.Key.DataBindings.Add("ReadOnly", _controlData, "ReadOnly");
            }

            List<KeyValuePair<Infragistics.Win.UltraWinEditors.UltraCheckEditor, string>> options = 
                new List<KeyValuePair<Infragistics.Win.UltraWinEditors.UltraCheckEditor, string>>();
            options.Add(new KeyValuePair<Infragistics.Win.UltraWinEditors.UltraCheckEditor, string>(_ultraCheckEditorCRGOven, "CRGColumnOven"));
            options.Add(new KeyValuePair<Infragistics.Win.UltraWinEditors.UltraCheckEditor, string>(_ultraCheckEditorINJ2, "CRGINJ2"));
            foreach (var option in options)
            {
                // Keeps the caption in normal text colour when Editable turns the control off.
                option.Key.Appearance.ForeColorDisabled = SystemColors.ControlText;
                option.Key.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                option.Key.DataBindings.Add("Checked", _controlData, option.Value);
                option.Key.DataBindings.Add("Enabled", _controlData, "Editable");
            }

            // optional relay
            _ultraOptionSetRelay.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // The designer gives the items the values 0, 3 and 5, and the chosen one is written to
            // the model's "Relays".
            _ultraOptionSetRelay.DataBindings.Add("Value", _controlData, "Relays");
            _ultraOptionSetRelay.DataBindings.Add("Enabled", _controlData, "Editable");

            List<KeyValuePair<Infragistics.Win.UltraWinEditors.UltraComboEditor, string>> heControls = 
                new List<KeyValuePair<Infragistics.Win.UltraWinEditors.UltraComboEditor, string>>();
            heControls.Add(new KeyValuePair<Infragistics.Win.UltraWinEditors.UltraComboEditor, string>(_ultraComboEditorHe1, "He1"));
            heControls.Add(new KeyValuePair<Infragistics.Win.UltraWinEditors.UltraComboEditor, string>(_ultraComboEditorHe2, "He2"));
            foreach (var heControl in heControls)
            {
                heControl.Key.Appearance.ForeColorDisabled = SystemColors.ControlText;
                heControl.Key.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                // Both He combos share one choice list; the bound Value is an item's "Value"
                // member, and its "DisplayName" member is what is shown.
                heControl.Key.DataSource = this._controlData.GetHPCChoiceList();
                heControl.Key.ValueMember = "Value";
                heControl.Key.DisplayMember = "DisplayName";
                heControl.Key.DataBindings.Add("Value", _controlData, heControl.Value);
                heControl.Key.DataBindings.Add("Enabled", _controlData, "Editable");
            }

            // ECD最大温度
            this._ultraOptionSetECDMaxTemp.Items[0].DataValue = ECDMaxTempSetting.Normal;
            this._ultraOptionSetECDMaxTemp.Items[1].DataValue = ECDMaxTempSetting.High;
            this._ultraOptionSetECDMaxTemp.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this._ultraOptionSetECDMaxTemp.DataBindings.Add("Value", _controlData, "ECDMaxTemp");
            this._ultraOptionSetECDMaxTemp.DataBindings.Add("Enabled", _controlData, "Editable");

            // Max Pressure
            this._ultraComboEditorMaxPressure.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this._ultraComboEditorMaxPressure.DataSource = this._controlData.GetMaxPressureChoiceList();
            this._ultraComboEditorMaxPressure.ValueMember = "Value";
            this._ultraComboEditorMaxPressure.DisplayMember = "DisplayName";
            this._ultraComboEditorMaxPressure.DataBindings.Add("Value", this._controlData, "MaxPressure");
            this._ultraComboEditorMaxPressure.DataBindings.Add("Enabled", this._controlData, "Editable");
            // Added after the text-editor loop, so it gets no Text or ReadOnly binding but still
            // shows the "MaxPressure" error.
            this._listErrorProviderControl.Add(new KeyValuePair<Control, string>(_ultraComboEditorMaxPressure, "MaxPressure"));

            // GC Type
            this._ultraComboEditorGCType.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            this._ultraComboEditorGCType.DataSource = this._controlData.GetGCTypeChoiceList();
            this._ultraComboEditorGCType.ValueMember = "Value";
            this._ultraComboEditorGCType.DisplayMember = "DisplayName";
            // Unlike the other editors, GC type gets no Enabled binding and no error entry.
            this._ultraComboEditorGCType.DataBindings.Add("Value", this._controlData, "GCType");

            // MultiColumnのプリセットボタン
            this._ultraButtonPresetValuesForMultiColumnGC.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // The preset button is usable only while the model reports a multi-column GC.
            this._ultraButtonPresetValuesForMultiColumnGC.DataBindings.Add("Enabled", this._controlData, "IsMultiColumnGC");
        }

        /// <summary>
        /// Wired to label and text-editor events in the designer; these handlers do nothing.
        /// </summary>
        private void _ultraLabelGCROMVer_Click(object sender, EventArgs e)
        {
            return;

        }

        private void _ultraLabelGCSerialNo_Click(object sender, EventArgs e)
        {
            return;

        }

        private void _ultraTextEditorGCSerialNo_ValueChanged(object sender, EventArgs e)
        {
            return;
        }

        private void _ultraButtonPresetValuesForMultiColumnGC_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is ignored; the event carries empty arguments.
            if (this.PresetMultiColumnGCValuesRequired != null)
            {
                this.PresetMultiColumnGCValuesRequired(this, new EventArgs());
            }
        }
    }
}
