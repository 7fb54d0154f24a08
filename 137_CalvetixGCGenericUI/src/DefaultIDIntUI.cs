/*
 * A single-row editor control that shows a view model's display name and binds its text box to the
 * view model's Value. It also shows a unit label when the view model exposes a unit. Initialize
 * wires the bindings and can run again through UpdateViewModel, which instead hides the control
 * when given a view model of another kind. Binding results feed back into the view model's error
 * flag and into an error icon beside the text box.
 */
using System;
using System.Windows.Forms;
namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// 一番基本的なIIDDataUIの実装たち
    /// </summary>
    public partial class DefaultIDIntUI : UserControl, IIDDataUIDesigner
    {
        public DefaultIDIntUI()
        {
            InitializeComponent();
            // Starts editable; once a view model is set, the ReadOnly binding to its Readonly
            // property decides instead.
            ReadOnly = false;
        }
        public DefaultIDIntUI(IViewModelInt viewModel)
            : this()
        {
            Initialize(viewModel);
        }
        void Initialize(IViewModelInt viewModel)
        {
            _viewModel = viewModel;
            _lbKey.Text = viewModel.DisplayName;

            Binding valueBinding = new Binding("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);
            // Clearing first stops a repeated Initialize from adding a second binding to the same
            // property.
            _txValue.DataBindings.Clear();
            _txValue.DataBindings.Add(valueBinding);

        
            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");
            this.DataBindings.Add("Visible", _viewModel, "Visible");

            var vmu = viewModel as IViewModelUnit;
            _lbUnit.Text = vmu != null ? vmu.Unit : string.Empty;
            _id = _viewModel.ID;
        }

        void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // The flag is set only when the view model is not already in error and is enabled, so
            // this handler never clears it. A conversion exception shows the range text, and any
            // other outcome shows the binding's own error text.
            if (!_viewModel.InErrorState && _viewModel.Enabled)
                _viewModel.InErrorState = (e.BindingCompleteState != BindingCompleteState.Success);
            string message = e.BindingCompleteState ==BindingCompleteState.Exception ? _viewModel.GetRangeDisplayInfo() : e.ErrorText;
            _errorProvider.SetError(e.Binding.Control, message);
        }


        #region IIDDataUI メンバ
        string _id;
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string DisplayString
        {
            get
            {
                return _lbKey.Text;
            }
            set
            {
                _lbKey.Text = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return _txValue.ReadOnly;
            }
            set
            {
                _txValue.ReadOnly = value;
            }
        }

        IViewModelInt _viewModel;
        public void UpdateViewModel(IViewModel viewModel)
        {
            var vm = viewModel as IViewModelInt;
            if (vm == null)
            {
                Visible = false;
                return;
            }
            Initialize(vm);
        }
        #endregion
    }
}
