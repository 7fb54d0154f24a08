using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Read-only display of a reference pressure (ViewModelReferencePressure): the pressure value,
    /// converted from its own unit into the system pressure unit, with that unit, for example
    /// "(344.7 kPa)" for 50 psi. It follows later changes of the value and of the unit.
    /// </summary>
    public class ReferencePressureUI : UserControl, IIDDataUIDesigner
    {
        private readonly Label _lbValue = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private ViewModelReferencePressure _viewModel;

        public ReferencePressureUI()
        {
            Controls.Add(_lbValue);
        }

        public string ID { get; set; }

        public string DisplayString
        {
            get { return _lbValue.Text; }
        }

        /// <summary>
        /// The display never takes input.
        /// </summary>
        public bool ReadOnly { get; set; }

        public void UpdateViewModel(IViewModel viewModel)
        {
            if (_viewModel != null)
            {
                _viewModel.ValueViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _viewModel.PressureUnitViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
            _viewModel = viewModel as ViewModelReferencePressure;
            if (_viewModel == null || _viewModel.ValueViewModel == null || !(_viewModel.PressureUnitViewModel is IViewModelString))
            {
                _viewModel = null;
                this.Visible = false;
                return;
            }
            _viewModel.ValueViewModel.PropertyChanged += ViewModel_PropertyChanged;
            _viewModel.PressureUnitViewModel.PropertyChanged += ViewModel_PropertyChanged;
            UpdateDisplay();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateDisplay();
        }

        /// <summary>
        /// The value and its unit are read by name, as bindings do, from double and int view models
        /// alike. The value's unit is found among the pressure units by its display text; a value
        /// whose unit is no pressure unit, or an unknown system unit, shows nothing.
        /// </summary>
        private void UpdateDisplay()
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(_viewModel.ValueViewModel);
            object value = (properties["Value"] == null) ? null : properties["Value"].GetValue(_viewModel.ValueViewModel);
            string unit = (properties["Unit"] == null) ? null : properties["Unit"].GetValue(_viewModel.ValueViewModel) as string;
            EPressureUnit systemUnit;
            EPressureUnit[] units = (EPressureUnit[])Enum.GetValues(typeof(EPressureUnit));
            EPressureUnit? valueUnit = units.Cast<EPressureUnit?>().FirstOrDefault(one => new PressureUnitConverter(one.Value).GetUnitDisplayString() == unit);
            if (!(value is IConvertible) || !valueUnit.HasValue || !Enum.TryParse(((IViewModelString)_viewModel.PressureUnitViewModel).Value, out systemUnit))
            {
                _lbValue.Text = string.Empty;
                return;
            }
            var converter = new PressureUnitConverter(valueUnit.Value, systemUnit);
            _lbValue.Text = "(" + converter.ConvertToDisplayString(Convert.ToDouble(value)) + " " + converter.GetUnitDisplayString() + ")";
            this.Enabled = _viewModel.Enabled;
        }
    }
}
