/*
 * Presents one string setting of a view model as a captioned row of radio buttons. Initialize runs
 * from the view-model constructor or from UpdateViewModel. It sets the label to the display name,
 * binds the option set's Value two-way to the view model and binds ReadOnly to its Readonly flag,
 * then takes its ID. When the view model offers possible strings, it is handed this control so the
 * choices can be pushed in through UpdateRange.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
    public partial class EnumRadioUI : UserControl, IIDDataUIDesigner, IIDDataUI, IPossibleStringUIRangeUpdate
    {
        string _id;
        IViewModelString _viewModel;
        bool _isReadOnly;
        public EnumRadioUI()
        {
            InitializeComponent();
            // Goes through the setter rather than the field, so Enabled matches the flag from the
            // start.
            ReadOnly = false;
        }
        public EnumRadioUI(IViewModelString viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        private void Initialize(IViewModelString viewModel)
        {
            this._viewModel = viewModel;
            this._label.Text = viewModel.DisplayName + ":";

            IViewModelPossibleString viewModelPossibleString = viewModel as IViewModelPossibleString;
            if (viewModelPossibleString != null)
            {
                viewModelPossibleString.SetRangeUpdatableUI(this);
            }
            // Clearing first lets Initialize run again for another view model, since WinForms
            // rejects a second binding to the same property.
            this._radioButton.DataBindings.Clear();
            // OnPropertyChanged writes a click back to the view model at once instead of waiting
            // for validation.
            this._radioButton.DataBindings.Add("Value", _viewModel, "Value", true,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");

            _id = _viewModel.ID;
        }
        public string ID
        {
            set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }
        public string DisplayString
        {
            set
            {
             this._label.Text = value;
            }
            get
            {
             return this._label.Text;
            }
        }

        public bool ReadOnly
        {
            set
            {
                _isReadOnly = value;
                // This disables the whole row, label included, not only the buttons.
                this.Enabled = !value;
            }
            get
            {
                return _isReadOnly;
            }
        }

        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelString viewModelString = viewModel as IViewModelString;
            // Any other view model hides the control but leaves the previous bindings attached.
            if (viewModelString == null)
            {
            	this.Visible = false;
                return;
            }
            this.Visible = true;
            Initialize(viewModelString);
        }

        public int LabelWidth
        {
            set
            {
              // The label is docked left ahead of the radio panel, so widening it pushes the
              // buttons right.
              _label.Width = value;
            }
            get
            {
                return _label.Width;
            }
        }
        public void UpdateRange(List<KeyValuePair<string, string>> rangeTable)
        {
            // Each pair becomes one button: Key is what is written to Value and Value is the text
            // shown, so ("0", "Off") shows Off and stores "0".
            this._radioButton.DataSource = rangeTable;
            this._radioButton.ValueMember = "Key";
            this._radioButton.DisplayMember = "Value";
        }
    }
}
