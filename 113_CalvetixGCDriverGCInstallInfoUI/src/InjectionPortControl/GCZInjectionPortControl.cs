/*
 * Builds the injection port tab: one horizontal row per injection port item, holding a use check
 * box, a carrier port label and two heater combo boxes, all bound to that item. Rows are built
 * once, by whichever of Load and SetControlData runs when the other has already happened. Each
 * item's PropertyChanged drives the error icons of its heater combos and reloads their choices.
 * HasError checks every item and then the tab data itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.GCDriver.GCInstallInfoUI.InjectionPortControl
{
    /// <summary>
    /// 注入口タブ：注入口ごとに使用有無、キャリアポート、ヒーター、ヒーター2を1行並べる
    /// </summary>
    internal class GCZInjectionPortControl : UserControl, IGCInstallInfoControl
    {
        /// <summary>格納データ</summary>
        private GCZInjectionPortControlData _controlData;

        /// <summary>
        /// Holds the rows top-down without wrapping; once it has any child, the rows count as
        /// built.
        /// </summary>
        private FlowLayoutPanel _panelRows;
        private ErrorProvider _errorProvider;

        public GCZInjectionPortControl()
        {
            _panelRows = new FlowLayoutPanel();
            _panelRows.AutoSize = true;
            _panelRows.FlowDirection = FlowDirection.TopDown;
            _panelRows.WrapContents = false;
            // One provider serves every row; its icons are placed relative to this control.
            _errorProvider = new ErrorProvider();
            _errorProvider.ContainerControl = this;
            this.Controls.Add(_panelRows);
            this.Load += new EventHandler(GCZInjectionPortControl_Load);
        }

        private void GCZInjectionPortControl_Load(object sender, EventArgs e)
        {
            InitializeControl();
        }

        private void InitializeControl()
        {
            // InitializeControl runs from both Load and SetControlData: with no data it builds
            // nothing, and once rows exist a second call adds no duplicate rows.
            if (_controlData == null || _panelRows.Controls.Count > 0)
            {
                return;
            }
            foreach (GCZInjectionPortPropertyControlData data in _controlData.InjectionPortControlDataList)
            {
                AddRow(data);
            }
        }

        /// <summary>
        /// One row per injection port, bound like the heater panels: edits reach the data on every
        /// change.
        /// </summary>
        private void AddRow(GCZInjectionPortPropertyControlData data)
        {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.WrapContents = false;
            // The row and each editor are put in place before they are bound, so the bindings
            // find this control's binding context at once.
            _panelRows.Controls.Add(row);
            UltraCheckEditor use = new UltraCheckEditor();
            use.Text = data.InjPortName;
            row.Controls.Add(use);
            // The default mode is set before the bindings are added, so each binding added
            // afterwards writes back on every change rather than on validation.
            use.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            use.DataBindings.Add("Checked", data, "Use");
            // The check box can be toggled only while the item is editable.
            use.DataBindings.Add("Enabled", data, "Editable");

            Label carPort = new Label();
            carPort.AutoSize = true;
            row.Controls.Add(new Label() { Text = "Carrier:", AutoSize = true });
            row.Controls.Add(carPort);
            carPort.DataBindings.Add("Text", data, "CarPortName");

            UltraComboEditor heater = AddHeaterCombo(row, "Heater:", data, "HeaterPort");
            UltraComboEditor heater2 = AddHeaterCombo(row, "Heater2:", data, "Heater2Port");

            // The handler keeps the two combos of this row, so each item updates only its own row.
            data.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "HasError")
                {
                    // Each combo shows the message for its own property; an empty message removes
                    // the icon.
                    _errorProvider.SetError(heater, data.GetErrorMessage("HeaterPort"));
                    _errorProvider.SetError(heater2, data.GetErrorMessage("Heater2Port"));
                }
                else if (e.PropertyName == "ChoiceList")
                {
                    // The same list instance was rebuilt in place: assigning it again makes the
                    // combos reread it; then they show the data's (maybe cleared) ports.
                    heater.DataSource = data.GetChoiceList();
                    // Value is set again after DataSource, because reloading the list can leave
                    // the combo showing a port the data no longer holds.
                    heater.Value = data.HeaterPort;
                    heater2.DataSource = data.GetChoiceList();
                    heater2.Value = data.Heater2Port;
                }
            };
        }

        private static UltraComboEditor AddHeaterCombo(FlowLayoutPanel row, string caption, GCZInjectionPortPropertyControlData data, string propertyName)
        {
            UltraComboEditor combo = new UltraComboEditor();
            // DropDownList allows only listed entries, so the bound port is always one of the
            // choices.
            combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            combo.DisplayMember = "DisplayName";
            combo.ValueMember = "Value";
            // The list is in place before Value is bound, so the bound port can be matched to an
            // entry when the binding is made.
            combo.DataSource = data.GetChoiceList();
            row.Controls.Add(new Label() { Text = caption, AutoSize = true });
            row.Controls.Add(combo);
            combo.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            combo.DataBindings.Add("Value", data, propertyName);
            combo.DataBindings.Add("ReadOnly", data, "ReadOnly");
            // A heater combo is enabled only while its port is used; ReadOnly comes separately
            // from the data.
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
                // Without data there is nothing to check, so no error is reported.
                if (_controlData == null)
                {
                    return false;
                }
                foreach (GCZInjectionPortPropertyControlData data in _controlData.InjectionPortControlDataList)
                {
                    if (data.HasError)
                    {
                        return true;
                    }
                }
                // The tab data's own error counts only when no item has one.
                return _controlData.HasError;
            }
        }

        public void SetControlData(IGCInstallInfoControlData controlData)
        {
            // Data of any other type becomes null, and InitializeControl then builds nothing.
            _controlData = controlData as GCZInjectionPortControlData;
            InitializeControl();
        }
    }
}
