/*
 * Shows an autosampler's injection mode as read-only text, adding the solvent wash setting when
 * the mode is nonzero, with a drop-down button that opens a popup editor. SetMethodData records
 * the ids of the two view-model entries. UpdateViewModel then finds those entries and binds two
 * non-tab-stop text editors to them. Each ValueChanged from those editors rebuilds the summary
 * through SetInjModeText. SetMethodData, UpdateUI and UpdateViewModel are also forwarded to the
 * popup control, which holds the editing UI.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public partial class AutosamplerInjectionModeControl : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        /// <summary>
        /// Created in the constructor and attached to the popup container on each button click.
        /// </summary>
        private AutosamplerInjectionModePopupControl _autosamplerInjectionModePopupControl;

        private IViewModelStruct _viewModel;
        private string _id;
        private bool _isReadOnly = false;
        /// <summary>
        /// Looks up view-model entries by id inside the structure passed to UpdateViewModel.
        /// </summary>
        private ViewModelFindService _service = new ViewModelFindService();
        /// <summary>
        /// Set by SetMethodData; Initialize and SetInjModeText look entries up by these ids, so
        /// SetMethodData should run before UpdateViewModel.
        /// </summary>
        private string _injModeId;
        private string _solventWashId;

        private string _injModeDisplayText;

        /// <summary>
        /// Cleared while SetInjModeText rebuilds the text and set again once it is done.
        /// </summary>
        private bool _isTextChanged = true;

        public AutosamplerInjectionModeControl()
        {
            InitializeComponent();
            this._autosamplerInjectionModePopupControl = new AutosamplerInjectionModePopupControl();
        }

        public void SetMethodData(AOCMethod aocMethod)
        {
            _autosamplerInjectionModePopupControl.SetMethodData(aocMethod);
            _injModeId = aocMethod.Mode.InjMode.GetID();
            _solventWashId = ((EnumDataSimple<ESolventWashTimes>)aocMethod.Mode.SolventWashTimes).GetID();
        }

        public void UpdateUI(AutoSamplerModuleConfig module, IViewModelStruct viewModel, ELineNo lineNo)
        {
            _autosamplerInjectionModePopupControl.ConstructUI(module, viewModel, lineNo);
        }

        /// <summary>
        /// 注入モードの文字列を作成し表示する。
        /// </summary>
        public void SetInjModeText()
        {
            _isTextChanged = false;
            var sb = new StringBuilder();
            // Reads _viewModel, which Initialize stores, so before the first UpdateViewModel the
            // lookup runs against null.
            var viewModel = _service.Find(_injModeId, _viewModel) as ViewModelEnum;
            if (viewModel != null)
            {
                sb.Append(viewModel.DisplayValue);
                // Enum.Parse throws if Value is neither a name nor a number of AOCInjectionMode. A
                // mode of 0 shows only its own line. Any other mode with a wash entry gives two
                // lines, for example "mode" + NewLine + "wash".
                var mode = (Calvetix.TalleDex.GC2Def.AOCInjectionMode)Enum.Parse(typeof(Calvetix.TalleDex.GC2Def.AOCInjectionMode), viewModel.Value);
                if (mode != 0)
                {
                    var wash = _service.Find(_solventWashId, _viewModel) as ViewModelEnum;
                    if (wash != null)
                    {
                        sb.Append(Environment.NewLine);
                        sb.Append(wash.DisplayValue);
                    }
                }
            }
            _ultraTextInjectionMode.Text = sb.ToString();
            _injModeDisplayText = _ultraTextInjectionMode.Text;
            _isTextChanged = true;
        }

        private void Initialize(IViewModelStruct viewModel)
        {
            _viewModel = viewModel;
            var vm = _service.Find(_injModeId, viewModel) as IViewModelString;
            // If the injection mode entry is missing, or is not a string entry, the method returns
            // early and earlier bindings stay in place.
            if (vm == null)
            {
                return;
            }
            this.DataBindings.Clear();
            // Binding ReadOnly lets the view model disable the drop-down button through the
            // ReadOnly setter.
            this.DataBindings.Add("ReadOnly", vm, "ReadOnly");
            this.DataBindings.Add("Enabled", vm, "Enabled");

            _injModeText.DataBindings.Clear();
            // The binding uses formatting and updates on every property change. A view-model value
            // change updates _injModeText, which raises ValueChanged and rebuilds the summary.
            Binding binding = new Binding("Text", vm, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            _injModeText.DataBindings.Add(binding);

            var solventVm = _service.Find(_solventWashId, viewModel) as IViewModelString;
            if (solventVm != null)
            {
                _solventModeText.DataBindings.Clear();
                _solventModeText.DataBindings.Add("Text", solventVm, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        private void InjectionMode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The popup is attached and given a single border before every Show.
            _ultraPopupControlContainer.PopupControl = _autosamplerInjectionModePopupControl;
            _autosamplerInjectionModePopupControl.BorderStyle = BorderStyle.FixedSingle;
            _ultraPopupControlContainer.Show();
        }

        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            if (_ultraPopupControlContainer.PopupControl != null)
            {
                // Focuses the popup as it opens so that keyboard input reaches it.
                _ultraPopupControlContainer.PopupControl.Focus();
            }
        }

        private void _solventModeText_ValueChanged(object sender, EventArgs e)
        {
            SetInjModeText();
        }

        private void _injModeText_ValueChanged(object sender, EventArgs e)
        {
            SetInjModeText();
        }

        #region IIDDataUI メンバ

        /// <summary>
        /// ViewModelの更新時に呼ばれます。
        /// ビューとモデルの紐付け等を行います。
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            var viewModelStruct = viewModel as IViewModelStruct;
            if (viewModelStruct == null)
            {
                // Any view model that is not a structure hides the whole control and skips
                // binding.
                this.Visible = false;
                return;
            }

            this.Visible = true;
            // Initialize runs first because it stores _viewModel, which SetInjModeText searches.
            Initialize(viewModelStruct);
            _autosamplerInjectionModePopupControl.UpdateViewModel(viewModel);
        }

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
                // Always returns the same fixed string; the setter discards its value.
                return "(no use)";
            }
            set
            {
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
                // Index 0 is the only drop-down button, added to ButtonsRight in
                // InitializeComponent.
                _ultraTextInjectionMode.ButtonsRight[0].Enabled = !value;
            }
        }

        #endregion
    }
}
