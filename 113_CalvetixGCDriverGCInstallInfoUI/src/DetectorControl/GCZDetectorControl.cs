/*
 * Builds the detector tab, one horizontal row per detector: a use check box, then captioned combos
 * for type, heater, preheater, detector APC and APC(R). Every editor is two-way bound to its
 * GCZDetectorPropertyControlData and writes on each property change. A combo is enabled only while
 * the row's Use is on. When the data raises ChoiceList, the row's port combos reload their lists
 * and values. Like the other tabs, the rows are built once, from Load or SetControlData.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.GCDriver.GCInstallInfoUI.DetectorControl
{
    /// <summary>
    /// 検出器タブ：検出器ごとに使用有無、種類、ヒーター、プリヒーター、APCを1行並べる
    /// </summary>
    internal class GCZDetectorControl : UserControl, IGCInstallInfoControl
    {
        /// <summary>格納データ</summary>
        private GCZDetectorControlData _controlData;

        private FlowLayoutPanel _panelRows;

        public GCZDetectorControl()
        {
            _panelRows = new FlowLayoutPanel();
            _panelRows.AutoSize = true;
            _panelRows.FlowDirection = FlowDirection.TopDown;
            _panelRows.WrapContents = false;
            this.Controls.Add(_panelRows);
            this.Load += new EventHandler(GCZDetectorControl_Load);
        }

        private void GCZDetectorControl_Load(object sender, EventArgs e)
        {
            InitializeControl();
        }

        private void InitializeControl()
        {
            if (_controlData == null || _panelRows.Controls.Count > 0)
            {
                return;
            }
            foreach (GCZDetectorPropertyControlData data in _controlData.DetectorPropertyControlDataList)
            {
                AddRow(data);
            }
        }

        private void AddRow(GCZDetectorPropertyControlData data)
        {
            // The row keeps the default left-to-right flow, so each caption sits left of its
            // combo.
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.WrapContents = false;
            // The row and each editor are put in place before they are bound, so the bindings
            // find this control's binding context at once.
            _panelRows.Controls.Add(row);
            UltraCheckEditor use = new UltraCheckEditor();
            use.Text = data.DetectorPortName;
            row.Controls.Add(use);
            // The update mode is set before the bindings are added, because only bindings added
            // afterwards use it. Ticking the box then updates Use at once, not on validation.
            use.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            use.DataBindings.Add("Checked", data, "Use");
            // Use reports its change, so the row's combos, which are bound to Use, enable or
            // disable as the box is toggled.
            use.DataBindings.Add("Enabled", data, "Editable");

            AddCombo(row, "Type:", data, data.GetDetectorTypeChoiceList(), "DetectorType");
            UltraComboEditor heater = AddCombo(row, "Heater:", data, data.GetHeaterChoiceList(), "HeaterPort");
            // Heater and preheater both get the same list instance, so they always offer the same
            // ports.
            UltraComboEditor preheater = AddCombo(row, "Preheater:", data, data.GetHeaterChoiceList(), "PreheaterPort");
            UltraComboEditor apc = AddCombo(row, "APC:", data, data.GetDetAPCChoiceList(), "DetAPCNo");
            UltraComboEditor apcR = AddCombo(row, "APC(R):", data, data.GetDetAPCChoiceList(), "DetAPCRNo");

            // The handler receives every notification from the data but acts only on ChoiceList.
            // The bindings handle the individual port properties.
            data.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "ChoiceList")
                {
                    // The list instances were rebuilt in place: assigning them again makes the
                    // combos reread them; then they show the data's (maybe cleared) ports.
                    heater.DataSource = data.GetHeaterChoiceList();
                    heater.Value = data.HeaterPort;
                    preheater.DataSource = data.GetHeaterChoiceList();
                    preheater.Value = data.PreheaterPort;
                    apc.DataSource = data.GetDetAPCChoiceList();
                    apc.Value = data.DetAPCNo;
                    apcR.DataSource = data.GetDetAPCChoiceList();
                    apcR.Value = data.DetAPCRNo;
                }
            };
        }

        private static UltraComboEditor AddCombo(FlowLayoutPanel row, string caption, GCZDetectorPropertyControlData data, object choiceList, string propertyName)
        {
            UltraComboEditor combo = new UltraComboEditor();
            // DropDownList allows only entries from the list, so a value can come only from the
            // choices the data offers.
            combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            combo.DisplayMember = "DisplayName";
            combo.ValueMember = "Value";
            combo.DataSource = choiceList;
            row.Controls.Add(new Label() { Text = caption, AutoSize = true });
            row.Controls.Add(combo);
            combo.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // The displayed text comes from DisplayName, and the value written to the data comes
            // from Value, the enum of the chosen entry.
            combo.DataBindings.Add("Value", data, propertyName);
            combo.DataBindings.Add("ReadOnly", data, "ReadOnly");
            // ReadOnly follows the data's editable flag, while Enabled follows Use, so an unused
            // detector greys out its settings.
            combo.DataBindings.Add("Enabled", data, "Use");
            return combo;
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
                // Validation is left to the control data; before any data is set, no error is
                // reported.
                return _controlData.HasError;
            }
        }

        public void SetControlData(IGCInstallInfoControlData controlData)
        {
            _controlData = controlData as GCZDetectorControlData;
            InitializeControl();
        }
    }
}
