/*
 * Shows a string view model's value in a read-only label beside a key label, and marks binding
 * failures with a blinking error icon. Initialize runs from the view-model constructor or from
 * UpdateViewModel and binds the value label's Text to the view model. Each completed binding
 * reports back through valueBinding_BindingComplete, which updates the view model's error state
 * and the icon. A view model that is not a string view model hides the control instead.
 */
using System;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    public partial class ReadOnlyLabelUI : UserControl,IIDDataUIDesigner
    {
        private string _id = null;
        private IViewModelString _viewModel;

        public ReadOnlyLabelUI()
        {
            InitializeComponent();
            this.ReadOnly = true;
        }

        public ReadOnlyLabelUI(IViewModelString viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        /// <summary>
        /// UIコントロールをviewModelで初期化する
        /// </summary>
        /// <param name="viewModel">生成するUIコントロールのViewModel</param>
        private void Initialize(IViewModelString viewModel)
        {
            _viewModel = viewModel;
            this._lbKey.Text = viewModel.DisplayName + ":";

            this.DataBindings.Clear();

            Binding valueBinding;
            // A possible-string view model shows its DisplayValue in place of Value. Both bindings
            // enable formatting and update on property change.
            IViewModelPossibleString possibleViewMosel = _viewModel as IViewModelPossibleString;
            if (possibleViewMosel != null)
            {
                valueBinding = new Binding("Text", possibleViewMosel, "DisplayValue", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                valueBinding = new Binding("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            valueBinding.BindingComplete += new BindingCompleteEventHandler(this.valueBinding_BindingComplete);

            // Clearing before adding keeps only one value binding on the label, however many times
            // Initialize is called.
            this._txValue.DataBindings.Clear();
            this._txValue.DataBindings.Add(valueBinding);

            this._id = _viewModel.ID;
        }

        /// <summary>
        /// InErrorState is only ever raised here, never cleared, and only while the view model is
        /// enabled and not already in error, so a later successful binding leaves an earlier error
        /// in place. An exception shows the view model's range text on the icon; other states show
        /// the event's own ErrorText.
        /// </summary>
        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (!_viewModel.InErrorState && _viewModel.Enabled)
            {
                _viewModel.InErrorState = e.BindingCompleteState != BindingCompleteState.Success;
            }
            string errorString = e.BindingCompleteState == BindingCompleteState.Exception ? 
            _viewModel.GetRangeDisplayInfo() : e.ErrorText;

            _errorProvider.SetError(e.Binding.Control, errorString);
        }

        #region IIDDataUIDesigner メンバー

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
                return this._lbKey.Text;
            }
            set
            {
                this._lbKey.Text = value;
            }
        }

        public bool ReadOnly
        {
            get;
            set;
        }

        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelString vm = viewModel as IViewModelString;

            if (vm == null)
            {
                this.Visible = false;
                return;
            }
            this.Visible = true;

            Initialize(vm);
        }

        #endregion

        public int LabelWidth
        {
            get
            {
                return this._lbKey.Width;
            }
            set
            {
                this._lbKey.Width = value;
            }
        }

        /// <summary>
        /// Width of the value label, the counterpart of LabelWidth for the key label.
        /// </summary>
        public int TextBoxWidth
        {
            get { return this._txValue.Width; }
            set { this._txValue.Width = value; }
        }
    }
}
