using System;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
    public partial class IPAddressUI : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        private string _id;

        private IPAddressViewModelWrap _viewModel = null;

        public IPAddressUI()
        {
            InitializeComponent();
            ReadOnly = false;     
        }

        public IPAddressUI(IViewModelString viewModel) : this()
        {
            Initialize(viewModel);
        }

        /// <summary>
        /// initializes this user control.
        /// </summary>
        /// <param name="viewModel">Instance to associate with the user control.</param>
        void Initialize(IViewModelString viewModel)
        {
            _viewModel = (viewModel != null) ? new IPAddressViewModelWrap(viewModel) : null;

            // Setup Data Binding for View Model
            DataBindings.Clear();
            if (_viewModel == null)
            {
                _ipAddress.DataBindings.Clear();
                _id = null;
                return;
            }
            DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            DataBindings.Add("Enabled", _viewModel, "Enabled");

            // Data Binding for Value Property
            Binding valueBinding = new Binding("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // With OnPropertyChanged, every edit is pushed to the view model and raises
            // BindingComplete.
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);

            // Bindings are cleared first because UpdateViewModel runs Initialize again, and
            // WinForms rejects two bindings to the same property.
            _ipAddress.DataBindings.Clear();
            _ipAddress.DataBindings.Add(valueBinding);

            _id = _viewModel.ID;
        }

        /// <summary>
        /// Event handler that is called after data binding is complete.
        /// </summary>
        /// <param name="sender">Object that raised this event.</param>
        /// <param name="e">An instance of "BindingCompleteEventArgs" class.</param>
        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // The flag is only raised here, never cleared, and a disabled view model is never
            // flagged.
            if (!_viewModel.InErrorState && _viewModel.Enabled)
            {
                _viewModel.InErrorState = (e.BindingCompleteState != BindingCompleteState.Success);
            }
            // A conversion exception shows the allowed range instead of its own text. Other
            // outcomes show the binding's error text, so each completion replaces the previous
            // marker.
            string errorMessage = (e.BindingCompleteState == BindingCompleteState.Exception) ? _viewModel.GetRangeDisplayInfo() : e.ErrorText;
            _errorProvider.SetError(e.Binding.Control, errorMessage);
        }

        /// <summary>
        /// IPAddressUIの IDProperyの実装
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// IPAddressUIの DisplayStringプロパティの実装
        /// </summary>
        public string DisplayString { get; set; }

        /// <summary>
        /// read only or not (Default false).
        /// </summary>
        public bool ReadOnly
        {
            // Only the masked editor becomes read-only. The user control itself stays enabled.
            get { return _ipAddress.ReadOnly; }
            set { _ipAddress.ReadOnly = value; }
        }

        /// <summary>
        /// update view.
        /// </summary>
        /// <param name="viewModel">data to show.</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelString viewModelString = viewModel as IViewModelString;
            if (viewModelString == null)
            {
                // A view model that is not a string hides the control and leaves the earlier
                // bindings in place.
                this.Visible = false;
                return;
            }

            this.Visible = true;
            Initialize(viewModelString);
        }

        /// <summary>
        /// 接続情報として表示されるテキストボックスの幅
        /// </summary>
        public int TextBoxWidth
        {
            get { return _ipAddress.Width; }
            set { _ipAddress.Width = value; }
        }

    }
}
