/*
 * Shows a string view model as a label beside a read-only multi-line text box, with an editor
 * button that opens InputTextForm for editing. Initialize does the binding and is reached through
 * the view-model constructor or UpdateViewModel; the parameterless constructor leaves the control
 * unbound, so one of those must run before the button is clicked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    /// <summary>
    /// エディットコントロールの複数行から構成されるテキストUI提供をする制御クラスです。
    /// </summary>
    public partial class MultiLineTextUI : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        public MultiLineTextUI()
        {
            InitializeComponent();
            // The designer has already added the editor button to ButtonsRight, so setting false
            // here makes that button visible.
            this.ReadOnly = false;
        }

        public MultiLineTextUI(IViewModelString viewModel)
            : this()
        {
            this.Initialize(viewModel);
        }

        private void Initialize(IViewModelString viewModel)
        {
            _stringVM = viewModel;

            _lbKey.Text = _stringVM.DisplayName + ":";

            // Clearing first lets Initialize run again for a new view model, since WinForms throws
            // if the same property is bound twice.
            this.DataBindings.Clear();
            this.DataBindings.Add("Enabled", _stringVM, "Enabled");
            this.DataBindings.Add("ReadOnly", _stringVM, "Readonly");

            // OnPropertyChanged writes each text change to the view model's Value at once, not on
            // validation.
            Binding parameterBinding = new Binding("Text", _stringVM, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            _txValue.DataBindings.Clear();
            _txValue.DataBindings.Add(parameterBinding);

            this._id = _stringVM.ID;
        }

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
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
                if (_txValue.ButtonsRight.Count > 0)
                {
                    // ReadOnly only hides the button; the text box itself stays read-only from the
                    // designer settings.
                    _txValue.ButtonsRight[0].Visible = !_isReadOnly;
                }
            }
        }

        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelString stringViewModel = viewModel as IViewModelString;

            if (stringViewModel == null)
            {
                // A model that is not a string model hides the control but keeps the earlier
                // bindings.
                this.Visible = false;
                return;
            }

            this.Visible = true;
            this.Initialize(stringViewModel);
        }

        public int LabelWidth
        {
            get
            {
                return _lbKey.Width;
            }
            set
            {
                _lbKey.Width = value;
                // Example: control width 275 and label width 100 put the text box at left 100 with
                // width 175.
                _txValue.Left = _lbKey.Right;
                _txValue.Width = this.Width - _lbKey.Width;
            }
        }   

        private string _id;

        private IViewModelString _stringVM;

        private bool _isReadOnly;

        private void _txValue_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            using (InputTextForm frm = new InputTextForm())
            {
                // The dialog gets the view model itself, not the text box's text.
                frm.Initialize(_stringVM, true, _stringVM.DisplayName);
                frm.ShowDialog();
            }
        }
    }
}
