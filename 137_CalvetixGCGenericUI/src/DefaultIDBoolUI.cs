/*
 * Shows one boolean view-model value as a captioned check box and keeps the two in sync through
 * WinForms data binding. Either constructor runs the designer setup first, and the one taking a
 * view model then runs Initialize. UpdateViewModel runs Initialize again for a new model, or hides
 * the control when the model is not an IViewModelBool. Initialize binds the check box's Checked to
 * the model's Value and binds this control's ReadOnly, Enabled and Visible to the model. Read-only
 * is shown by disabling the check box.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Boolマスタ以外に表示するチェックボックス
    /// </summary>
    public partial class DefaultIDBoolUI : UserControl, IIDDataUIDesigner
    {
        
        private string _id;
        private IViewModelBool _viewModel;

        /// <summary>
        /// Backing value for ReadOnly, kept here because the check box itself only reflects it as
        /// Enabled being false.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DefaultIDBoolUI()
        {
            InitializeComponent();
            // Runs the ReadOnly setter so the check box starts enabled until the model's Readonly
            // binding sets it.
            ReadOnly = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewModel"></param>
        public DefaultIDBoolUI(IViewModelBool viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel"></param>
        private void Initialize(IViewModelBool viewModel)
        {
            _viewModel = viewModel;
            _checkBox.Text = viewModel.DisplayName;

            // The true argument turns on formatting, and OnPropertyChanged writes Value back on
            // every change of Checked instead of waiting for validation.
            var valueBinding = new Binding("Checked", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // Clearing first lets Initialize run again from UpdateViewModel, since adding a second
            // binding for the same property throws.
            _checkBox.DataBindings.Clear();
            _checkBox.DataBindings.Add(valueBinding);
            this.DataBindings.Clear();
            // Binding ReadOnly sends the model's Readonly through the setter below, so a read-only
            // model disables the check box.
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled",  _viewModel, "Enabled");
            this.DataBindings.Add("Visible", _viewModel, "Visible");

            _id = _viewModel.ID;

        }

        #region IIDDataUIDesigner メンバ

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
                return _checkBox.Text;
            }
            set
            {
                _checkBox.Text = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
                // Here read-only means disabled, so the check box greys out as well as refusing
                // clicks.
                _checkBox.Enabled = !value;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel"></param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            // A model of another type cannot feed a check box, so the control hides itself and
            // keeps its previous bindings.
            IViewModelBool boolViewModel = viewModel as IViewModelBool;
            if (boolViewModel == null)
            {
                this.Visible = false;
                return;
            }

            Initialize(boolViewModel);
        }

        #endregion
    }
}
