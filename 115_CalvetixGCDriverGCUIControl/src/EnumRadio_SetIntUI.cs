/*
 * Presents one string setting of a view model as a group box of radio buttons, with an integer
 * editor inside the same box. Initialize, run by the view-model constructor and by
 * UpdateViewModel, sets the box caption and binds the option set's Value two-way. It then
 * registers for possible-string ranges, binds ReadOnly and Enabled, and finally copies the current
 * value into the buttons. The integer editor is reached only through intID; nothing here binds it
 * to the view model.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
    public partial class EnumRadio_SetIntUI : UserControl, IIDDataUIDesigner, IIDDataUI, IPossibleStringUIRangeUpdate
    {
        string _id;
        IViewModelString _viewModel;
        bool _isReadOnly;
        public EnumRadio_SetIntUI()
        {
            InitializeComponent();
            // Goes through the setter so the group box also starts enabled.
            ReadOnly = false;
        }
        public EnumRadio_SetIntUI(IViewModelString viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        private void Initialize(IViewModelString viewModel)
        {
            this._viewModel = viewModel;

            this._grouplabel.Text = viewModel.DisplayName;

            // OnPropertyChanged pushes a new selection to the view model as soon as it is clicked.
            Binding binding = new Binding("Value", _viewModel, "Value", true,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Cleared before adding because a repeated Initialize would otherwise bind Value
            // twice, which WinForms rejects.
            this._radioButton.DataBindings.Clear();
            this._radioButton.DataBindings.Add(binding);

            IViewModelPossibleString viewModelPossibleString = viewModel as IViewModelPossibleString;
            if (viewModelPossibleString != null)
            {
                viewModelPossibleString.SetRangeUpdatableUI(this);
            }

            this.DataBindings.Clear();
            // The ReadOnly setter drives the group box and the Enabled binding the control itself.
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");

            _id = _viewModel.ID;
            // Set directly after the range registration, so the selection matches the view model
            // even if the item list was rebuilt in between.
            this._radioButton.Value = _viewModel.Value;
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
             this._grouplabel.Text = value;
            }
            get
            {
             return this._grouplabel.Text;
            }
        }

        public bool ReadOnly
        {
            set
            {
                _isReadOnly = value;
               // Disabling the box also disables the buttons and the integer editor inside it.
               this._grouplabel.Enabled = !value;
            }
            get
            {
                return _isReadOnly;
            }
        }

        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelString viewModelString = viewModel as IViewModelString;
            if (viewModelString == null)
            {
            	// Bindings from the previous view model stay attached while the control is hidden.
            	this.Visible = false;
                return;
            }
            this.Visible = true;
            this.Initialize(viewModelString);
        }

        public string intID
        {
            set
            {
                // Forwards to the embedded integer editor; Initialize never changes it.
                this._intText.ID = value;
            }
            get
            {
                return this._intText.ID;
            }
        }

        public string radioTrueDisplayText
        {
            set
            {
                // Renames the first item by position, which needs at least one item; after
                // UpdateRange the items come from the range list.
                this._radioButton.Items[0].DisplayText = value;
            }
            get
            {
                return this._radioButton.Items[0].DisplayText;
            }
        }
        public string radioFalseDisplayText
        {
            set
            {
                // Renames the second item by position, which needs at least two items.
                this._radioButton.Items[1].DisplayText = value;
            }
            get
            {
                return this._radioButton.Items[1].DisplayText;
            }
        }
        public void UpdateRange(List<KeyValuePair<string, string>> rangeTable)
        {
            // Clearing the source first makes the next assignment a real change even when the same
            // list object is passed again, so the buttons are rebuilt.
            this._radioButton.DataSource = null;
            this._radioButton.DataSource = rangeTable;
            this._radioButton.ValueMember = "Key";
            this._radioButton.DisplayMember = "Value";
        }
    }
}
