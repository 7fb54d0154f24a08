/*
 * Shows one string view-model value as a caption label and a text box, with binding errors flagged
 * beside the box by an ErrorProvider. Initialize replaces this control's ReadOnly, Enabled and
 * Visible bindings and the text box's Text binding, which writes back to the model's Value on each
 * change. After each transfer the BindingComplete handler may mark the model as in error and shows
 * either the model's range message or the binding's own error text. UpdateViewModel swaps in a new
 * model the same way, or hides the control when the model is not an IViewModelString.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Stringマスタ以外に表示する Label + Textbox
    /// </summary>
    public partial class DefaultIDStringUI : UserControl, IIDDataUIDesigner
    {
        private string _id;
        private IViewModelString _viewModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DefaultIDStringUI()
        {
            InitializeComponent();
            // Read-only maps straight onto the text box's ReadOnly, so unlike the check box
            // version the box stays enabled and its text stays selectable.
            ReadOnly = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewModel"></param>
        public DefaultIDStringUI(IViewModelString viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel"></param>
        private void Initialize(IViewModelString viewModel)
        {
            _viewModel = viewModel;
            _lbKey.Text = viewModel.DisplayName;

            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled",  _viewModel, "Enabled");
            this.DataBindings.Add("Visible", _viewModel, "Visible");

            // With formatting on, text that cannot be converted to Value's type ends the transfer
            // in an error state instead of throwing, and the handler below reports it.
            var valueBinding = new Binding("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // The handler is attached to a fresh Binding on each call, so repeated Initialize
            // calls do not stack handlers on one binding.
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete); 
            _txValue.DataBindings.Clear();
            _txValue.DataBindings.Add(valueBinding);
            _id = _viewModel.ID;
      
        }
        void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Only an enabled model not yet in error is updated here, so once the flag is set, a
            // later successful transfer does not reset it.
            if (!_viewModel.InErrorState && _viewModel.Enabled)
            {
                _viewModel.InErrorState = !(e.BindingCompleteState == BindingCompleteState.Success);
            }

            // An Exception state means the text could not be converted or stored, so the model's
            // range hint is shown instead of the raw error text.
            var errString =
                (e.BindingCompleteState == BindingCompleteState.Exception) ?
                _viewModel.GetRangeDisplayInfo() :  e.ErrorText;

            // The icon goes beside the bound control, the text box; an empty text removes it.
            _errorProvider.SetError(e.Binding.Control, errString);

        }
        #region IIDDataUIDesigner メンバ

        public string ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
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

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel"></param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            // A model of another type cannot feed this control, so it hides itself and keeps its
            // previous bindings.
            IViewModelString strViewModel = viewModel as IViewModelString;
            if (strViewModel == null)
            {
                this.Visible = false;
                return;
            }

            Initialize(strViewModel);
        }

        #endregion
    }
}
