/*
 * Shows a labelled numeric text editor bound to an IViewModelDouble, with an optional unit label,
 * and reports each binding result through an error provider and the UIValueChanged event.
 * Initialize wires everything: the editor's Text is two-way bound to the view model's Value, and
 * the control's own ReadOnly and Enabled follow the view model. UpdateViewModel re-runs Initialize
 * for a new double view model, or hides the control when handed any other kind. Each binding
 * completion updates the view model's error flag, sets or clears the error icon and then raises
 * UIValueChanged.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using  Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// DoubleUI :IIDDataUI
    /// </summary>
    public partial class DoubleUI : UserControl,IIDDataUIDesigner, IIDDataUIValueChanged, IIDDataUI
    {
        #region Private Members
        private string _id;
        private IViewModelDouble _viewModel;
        #endregion

        #region IIDDataUIValueChanged メンバ
        public event OnUIValueChangedEventHandler UIValueChanged;
        #endregion

        public DoubleUI()
        {
            InitializeComponent();
            ReadOnly = false;
        }

        public DoubleUI(IViewModelDouble viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        private void Initialize(IViewModelDouble viewModel)
        {
            _viewModel = viewModel;

            _lbKey.Text = viewModel.DisplayName + ":";

            // With formatting on and OnPropertyChanged, the view model's Value is pushed on every
            // Text change, so BindingComplete fires per edit, not only on leaving the field.
            Binding valueBinding = new Binding("Text", _viewModel, "Value", true);
            valueBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);

            // Initialize can run again through UpdateViewModel; clearing first avoids a second
            // binding on Text, which WinForms rejects.
            _txValue.DataBindings.Clear();
            _txValue.DataBindings.Add(valueBinding);
            var s = new DoubleDataFilter(viewModel);

            _txValue.DataFilter = s;

            // The view model's property is spelled "Readonly", and the binding uses that name as
            // written.
            DataBindings.Clear();
            DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            DataBindings.Add("Enabled", _viewModel, "Enabled");

            // A view model that is not also an IViewModelUnit gets an empty unit label.
            IViewModelUnit unitViewModel = viewModel as IViewModelUnit;
            _lbUnit.Text = unitViewModel == null ? String.Empty : unitViewModel.Unit;
            _id = viewModel.ID;
        }

        void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            //editedとしてよいかどうかを判断。エラーがあったとは限らないのでここ
            if (!_viewModel.InErrorState && _viewModel.Enabled)
            {
                _viewModel.InErrorState = (e.BindingCompleteState == BindingCompleteState.Success) ? false : true;
            }

            // A conversion exception, such as typing text that is not a number, shows the view
            // model's range info; otherwise ErrorText is used, which is empty on success and so
            // clears the error icon.
            var txt = (e.BindingCompleteState == BindingCompleteState.Exception)
                ? _viewModel.GetRangeDisplayInfo()
                : e.ErrorText;

            _errorProvider.SetError(e.Binding.Control, txt);

            if (UIValueChanged != null)
            {
                OnUIValueChangedEventArgs args = new OnUIValueChangedEventArgs();
                args.ErrorText = txt;
                args.ID = _id;
                // Listeners get this control's TabIndex, not the editor's.
                args.TabOrder = TabIndex;
                UIValueChanged(this, args);
            }
        }

        #region IIDDataUi メンバ

        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                // Initialize overwrites this with the view model's ID.
                _id = value;
            }
        }

        #endregion

        #region IIDDataUIDesigner メンバ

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

        /// <summary>
        /// Applies to the text editor only; once bound, it follows the view model's Readonly.
        /// </summary>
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

        public void UpdateViewModel(IViewModel viewModel)
        {
            var tvm = viewModel as IViewModelDouble;
            // Any other view model only hides the control; the existing bindings stay as they
            // were.
            if (tvm == null)
            {
                Visible = false;
                return;
            }
            Visible = true;
            Initialize(tvm);
        }

        /// <summary>
        /// LabelのWidth
        /// </summary>
        public int LabelWidth
        {
            get { return _lbKey.Width; }
            set { _lbKey.Width = value; }
        }

        /// <summary>
        /// TextBoxのWidth
        /// </summary>
        public int TextBoxWidth
        {
            get { return _txValue.Width; }
            set { _txValue.Width = value; }
        }
        #endregion
    }
}
