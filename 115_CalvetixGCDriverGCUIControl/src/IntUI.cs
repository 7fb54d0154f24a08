/*
 * Edits one integer view-model value in a labelled, right-aligned text box with a unit label and
 * an error icon. Initialize binds the text to Value with formatting on, binds ReadOnly and Enabled
 * to the view model, and listens for the view model's Enabled changes. After every binding
 * transfer, valueBinding_BindingComplete may mark the view model as in error and shows an error
 * text beside the box. It then reports that text through UIValueChanged. The label shows either
 * the view model's display name or an override string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl {
    public class IntUI : UserControl, IIDDataUIDesigner, IIDDataUIValueChanged {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValue;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.Misc.UltraLabel space;

        public event OnUIValueChangedEventHandler UIValueChanged;

        public IntUI() {
            InitializeComponent();
            ReadOnly = false;
        }

        public IntUI(IViewModelInt viewModel)
            : this() {
            Initialize(viewModel);
        }

        private string _overrideDisplayString = String.Empty;

        private void UpdateLabelText() {
            // The override string is used exactly as given, while the display name gets a colon
            // appended.
            _lbKey.Text = _useOverrideDisplayString ? _overrideDisplayString : _viewModel.DisplayName + ":";
        }

        private void Initialize(IViewModelInt viewModel) {
            _viewModel = viewModel;

            UpdateLabelText();

            // Formatting is on, so typed text is parsed into the integer Value, and a failed parse
            // arrives as an Exception state in BindingComplete.
            var valueBinding = new System.Windows.Forms.Binding("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);
            _txValue.DataBindings.Clear();
            _txValue.DataBindings.Add(valueBinding);

            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");
            var vmUnit = viewModel as IViewModelUnit;
            this._lbUnit.Text = vmUnit != null ? vmUnit.Unit : String.Empty;
            _id = _viewModel.ID;

            // Enabled is copied from the view model both through the binding above and through
            // this handler.
            _viewModel.PropertyChanged += _viewModel_PropertyChanged;
        }

        void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "Enabled") {
                this.Enabled = _viewModel.Enabled;
            }
        }

        void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e) {
            // The flag is only ever raised here: once InErrorState is true, or while the view
            // model is disabled, it stays as it is, and a successful transfer assigns false only
            // when it was already false.
            if (!_viewModel.InErrorState && _viewModel.Enabled) {
                _viewModel.InErrorState = !(e.BindingCompleteState == BindingCompleteState.Success);
            }
            
            // A conversion failure, such as a typed letter, shows the view model's range text; any
            // other state passes ErrorText, which is empty on success and so clears the icon.
            var errorString = ((e.BindingCompleteState == BindingCompleteState.Exception)
                ? _viewModel.GetRangeDisplayInfo()
                : e.ErrorText);
            _errorProvider.SetError(e.Binding.Control, errorString);
            // Listeners get the same error text along with this control's ID and tab index, on
            // every transfer whether it succeeded or not.
            if (UIValueChanged != null) {
                OnUIValueChangedEventArgs args = new OnUIValueChangedEventArgs();
                args.ErrorText = errorString;
                args.ID = this._id;
                args.TabOrder = this.TabIndex;
                UIValueChanged(this, args);
            }
        }

        #region IIDDataUIDesigner プロパティ

        private string _id;

        public string ID {
            get { return _id; }
            set { _id = value; }
        }

        public string DisplayString {
            get { return _lbKey.Text; }
            // Writes the label directly; the next UpdateLabelText call, from Initialize or from
            // the override switch, replaces it.
            set { _lbKey.Text = value; }
        }

        private bool _useOverrideDisplayString;

        public bool UseOverrideDisplayString {
            get { return _useOverrideDisplayString; }
            set {
                // An unchanged value returns early, so the label refreshes only on a real switch;
                // switching off reads the view model's DisplayName, so a view model must already
                // be set.
                if (_useOverrideDisplayString == value)
                    return;

                _useOverrideDisplayString = value;
                UpdateLabelText();
            }
        }

        public string OverrideDisplayString {
            get { return this._overrideDisplayString; }
            // Setting this does not refresh the label, so set it before turning
            // UseOverrideDisplayString on.
            set { this._overrideDisplayString = value; }
        }

        public bool ReadOnly {
            // Only locks the text box; unlike the drop-down controls, nothing is hidden.
            get { return _txValue.ReadOnly; }
            set { _txValue.ReadOnly = value; }
        }

        #endregion


        #region IIDDataUIDesigner メソッド

        public void UpdateViewModel(IViewModel viewModel) {
            var vm = viewModel as IViewModelInt;
            if (vm == null) {
                this.Visible = false;
                return;
            }
            else {
                this.Visible = true;
                Initialize(vm);
            }
        }

        private IViewModelInt _viewModel;

        public int LabelWidth {
            get { return _lbKey.Width; }
            set { _lbKey.Width = value; }
        }

        public int TextBoxWidth {
            get { return _txValue.Width; }
            set { _txValue.Width = value; }
        }


        public bool LabelVisible {
            get { return _lbKey.Visible; }
            set { _lbKey.Visible = value; }
        }

        #endregion


        #region IIDDataUIValueChanged メンバ
        public string UIText
        {
            get
            {
                // Returns the raw editor text, which can differ from the bound Value after a
                // failed parse.
                return _txValue.Text;
            }
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The error provider is created inside the components container so that Dispose releases
        /// it; children are added in reverse order because docking lays out the last added control
        /// first.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance unitAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance valueAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance keyAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance spaceAppearance = new Infragistics.Win.Appearance();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this._txValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this.space = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // _lbUnit
            // 
            unitAppearance.TextVAlignAsString = "Middle";
            this._lbUnit.Appearance = unitAppearance;
            this._lbUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbUnit.Location = new System.Drawing.Point(245, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(72, 22);
            this._lbUnit.TabIndex = 15;
            this._lbUnit.Text = "lbUnit";
            // 
            // _txValue
            // 
            valueAppearance.TextHAlignAsString = "Right";
            this._txValue.Appearance = valueAppearance;
            this._txValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._txValue.Location = new System.Drawing.Point(140, 0);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(100, 21);
            this._txValue.TabIndex = 13;
            // 
            // _lbKey
            // 
            keyAppearance.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = keyAppearance;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 14;
            this._lbKey.Text = "lbKey";
            // 
            // space
            // 
            spaceAppearance.TextVAlignAsString = "Middle";
            this.space.Appearance = spaceAppearance;
            this.space.Dock = System.Windows.Forms.DockStyle.Left;
            this.space.Location = new System.Drawing.Point(240, 0);
            this.space.Name = "space";
            this.space.Size = new System.Drawing.Size(5, 22);
            this.space.TabIndex = 16;
            // 
            // IntUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this.space);
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbKey);
            this.Name = "IntUI";
            this.Size = new System.Drawing.Size(303, 22);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
