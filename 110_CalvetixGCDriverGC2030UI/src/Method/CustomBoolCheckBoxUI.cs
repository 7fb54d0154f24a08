/*
 * A user control that shows one check editor bound to a bool view model. Either the view-model
 * constructor or UpdateViewModel calls Initialize, which replaces all earlier bindings, so the
 * same control can be pointed at another view model. The check state is bound two-way to the view
 * model's Value. The control's ReadOnly and Enabled follow the view model's Readonly and Enabled.
 * Each completed binding transfer raises CheckBoxValueChangedEventHandler with no arguments.
 */
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public partial class CustomBoolCheckBoxUI : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        public delegate void CheckBoxValueChanged();
        public event CheckBoxValueChanged CheckBoxValueChangedEventHandler;

        private string _id = string.Empty;                                          // この項目のID
        private IViewModelBool _viewModel = null;                                       // viewmodel
        private bool _isReadOnly = false;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CustomBoolCheckBoxUI()
        {
            InitializeComponent();

            // Going through the setter enables the inner check editor even before any view model
            // is attached.
            ReadOnly = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewModel"></param>
        public CustomBoolCheckBoxUI(IViewModelBool viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        private void Initialize(IViewModelBool viewModel)
        {
            _viewModel = viewModel;

            this._checkBox.Text = viewModel.DisplayName;
            // With OnPropertyChanged, a click is written to the view model's Value at once rather
            // than when the control is validated.
            Binding valueBinding = new Binding("Checked", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);
            // Clearing first lets Initialize run again: WinForms rejects a second binding to the
            // same Checked property.
            this._checkBox.DataBindings.Clear();
            this._checkBox.DataBindings.Add(valueBinding);

            this.DataBindings.Clear();
            // Binding through ReadOnly disables only the inner check editor when the view model is
            // read-only, while Enabled is bound separately to the whole control.
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");

            _id = _viewModel.ID;
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// キー文字列
        /// </summary>
        public string DisplayString
        {
            get { return _checkBox.Text; }
            set { _checkBox.Text = value; }
        }

        /// <summary>
        /// 読み取り専用であるか？
        /// </summary>
        public bool ReadOnly
        {
            get { return this._isReadOnly; }
            set
            {
                this._isReadOnly = value;
                // Read-only is shown by disabling just the check editor; the control itself stays
                // enabled.
                this._checkBox.Enabled = !value;
            }
        }

        /// <summary>
        /// ViewModelの更新
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            // A null or non-bool view model only hides the control, and the earlier bindings stay
            // in place.
            if ((viewModel as IViewModelBool) == null)
            {
                Visible = false;
                return;
            }

            Visible = true;
            Initialize((IViewModelBool)viewModel);
        }

        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // BindingComplete fires on transfers in either direction, so this event also fires
            // when the view model pushes a value into the check box.
            if (this.CheckBoxValueChangedEventHandler != null)
            {
                this.CheckBoxValueChangedEventHandler();
            }
        }
    }
}
