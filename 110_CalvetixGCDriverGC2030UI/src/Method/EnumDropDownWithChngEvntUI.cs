/*
 * Shows one string setting from a view model as a row with a name label, a drop-down editor, a
 * read-only text box and a unit label. Initialize binds the drop-down's Value, the text box's
 * Text, and the control's ReadOnly and Enabled to the view model. ReadOnly swaps which of the two
 * editors is visible. UpdateRange loads the drop-down's key/value items and rebinds Value. From
 * then on, each completed binding transfer raises DropDownValueChangedEventHandler.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// Docked children sit side by side at fixed widths, and the host can resize them through
    /// LabelWidth and ComboBoxWidth.
    /// </summary>
    public class EnumDropDownWithChngEvntUI : UserControl, IIDDataUIDesigner, IIDDataUI, IPossibleStringUIRangeUpdate
    {
        public delegate void DropDownValueChanged();

        #region Private Fields
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _textBox;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.Misc.UltraLabel space;

        /// <summary>
        /// Copied from the view model in Initialize, but the ID setter can overwrite it afterwards.
        /// </summary>
        private string _id;

        /// <summary>
        /// Viewmodel to bind to
        /// </summary>
        private IViewModelString _viewModel;
        /// <summary>
        /// Backing value for ReadOnly; the setter also decides which editor is visible.
        /// </summary>
        private bool _isReadOnly;

        #endregion

        #region Public Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._comboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this.space = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._comboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbKey
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance1;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 5;
            this._lbKey.Text = "lbKey";
            // 
            // _comboBox
            // 
            this._comboBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._comboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboBox.Location = new System.Drawing.Point(140, 0);
            this._comboBox.Name = "_comboBox";
            this._comboBox.Size = new System.Drawing.Size(100, 21);
            this._comboBox.TabIndex = 7;
            // 
            // _textBox
            // 
            this._textBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._textBox.Location = new System.Drawing.Point(240, 0);
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            this._textBox.Size = new System.Drawing.Size(100, 21);
            this._textBox.TabIndex = 10;
            // 
            // _lbUnit
            // 
            appearance2.TextVAlignAsString = "Middle";
            this._lbUnit.Appearance = appearance2;
            this._lbUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbUnit.Location = new System.Drawing.Point(345, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(72, 22);
            this._lbUnit.TabIndex = 8;
            this._lbUnit.Text = "lbUnit";
            // 
            // space
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.space.Appearance = appearance3;
            this.space.Dock = System.Windows.Forms.DockStyle.Left;
            this.space.Location = new System.Drawing.Point(340, 0);
            this.space.Name = "space";
            this.space.Size = new System.Drawing.Size(5, 22);
            this.space.TabIndex = 11;
            // 
            // EnumDropDownWithChngEvntUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this.space);
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._comboBox);
            this.Controls.Add(this._lbKey);
            this.Name = "EnumDropDownWithChngEvntUI";
            this.Size = new System.Drawing.Size(424, 22);
            ((System.ComponentModel.ISupportInitialize)(this._comboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion // Component Designer generated code

        #endregion

        #region Public Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public EnumDropDownWithChngEvntUI()
        {
            InitializeComponent();
            // Goes through the setter so the combo box shows and the text box hides, because the
            // designer leaves both visible.
            ReadOnly = false;
        }

        /// <summary>
        /// Constructor - API Use
        /// </summary>
        /// <param name="viewModel"></param>
        public EnumDropDownWithChngEvntUI(IViewModelString viewModel) : this()
        {
            Initialize(viewModel);
        }

        #endregion

        #region Template Methods
        /// <summary>
        /// Setup the Data Binding to the Datamodel
        /// </summary>
        private void Initialize(IViewModelString viewModel)
        {
            _viewModel = viewModel;
            // A colon is appended, so the text becomes, for example, "Mode:" and DisplayString
            // returns it with the colon.
            _lbKey.Text = viewModel.DisplayName + ":";

            // OnPropertyChanged writes each selection to the view model right away, instead of
            // waiting for validation.
            var valueBinding = new System.Windows.Forms.Binding("Value", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // Initialize runs again on each UpdateViewModel call, and WinForms rejects a second
            // binding to the same control property, so old bindings are removed first.
            this._comboBox.DataBindings.Clear();
            this._comboBox.DataBindings.Add(valueBinding);

            var viewModelForDrive = viewModel as IViewModelPossibleString;
            if (viewModelForDrive != null)
            {
                // Hands this control to the view model as the IPossibleStringUIRangeUpdate target,
                // whose UpdateRange fills the item list.
                viewModelForDrive.SetRangeUpdatableUI(this);

                //フィルタ
                this._textBox.DataFilter = new Calvetix.GCDriver.GCUIControl.EnumDataFilter(viewModelForDrive.RangeTable);
            }
            //文字列表示
            this._textBox.DataBindings.Clear();
            // The text box gets the same Value, passed through the EnumDataFilter built from
            // RangeTable when there is one.
            this._textBox.DataBindings.Add("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);

            this.DataBindings.Clear();
            // Binds to the view model's "Readonly" member, so each change runs the ReadOnly setter
            // and swaps the visible editor.
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");

            var viewModelWithUnit = viewModel as IViewModelUnit;
            // A model without IViewModelUnit leaves the unit label blank rather than keeping its
            // previous text.
            this._lbUnit.Text  = (viewModelWithUnit != null) ? viewModelWithUnit.Unit : String.Empty;

            _id = _viewModel.ID;

            //リストサジェスティング機能追加。
            _comboBox.DropDownStyle = (viewModel is IViewModelCanSelectInputString)
                ? DropDownStyle.DropDown
                : DropDownStyle.DropDownList;

        }
        #endregion

        #region Implementation of IIDDataUIDesigner

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DisplayString
        {
            get { return _lbKey.Text; }
            set { _lbKey.Text = value; }
        }
        #endregion

        #region Implementation of IIDDataUI
        public bool ReadOnly
        {
            get { return _isReadOnly; }

            set
            {
                _isReadOnly = value;
                _textBox.Visible = value;      //ReadOnly 状態
                _comboBox.Visible = !value;     //通常状態
            }
        }

        public void UpdateViewModel(IViewModel viewModel)
        {
            var viewModelWithString = viewModel as IViewModelString;
            if (viewModelWithString == null)
            {
                // A model that is not IViewModelString hides the whole row and keeps the earlier
                // bindings.
                Visible = false;
                return;
            }
            Visible = true;
            Initialize(viewModelWithString);
        }
        #endregion

        #region PUBLIC FLAG PROPERTIES

        public int LabelWidth
        {
            get { return _lbKey.Width; }
            set { _lbKey.Width = value; }
        }

        public int ComboBoxWidth
        {
            get { return _comboBox.Width; }
            // Both editors get the same width, so switching ReadOnly does not shift the unit
            // label.
            set { _comboBox.Width = value; _textBox.Width = value; }
        }

        public DropDownStyle DropDownStyle
        {
            get { return _comboBox.DropDownStyle; }
            set { _comboBox.DropDownStyle = value; }
        }
        #endregion

        #region Public Methods

        public void UpdateRange(List<KeyValuePair<string, string>> rangeTable)
        {
            _comboBox.DataSource = null;
            _comboBox.DataSource = rangeTable;
            // Each pair's Key is what binds to the view model's Value, and the pair's Value is the
            // text shown; for example, ("1", "Low") displays "Low" and stores "1".
            _comboBox.ValueMember = "Key";
            _comboBox.DisplayMember = "Value";
            // This keeps the editable style that Initialize picks for IViewModelCanSelectInputString
            // and uses a fixed list otherwise.
            _comboBox.DropDownStyle = (_viewModel is IViewModelCanSelectInputString)
                ? DropDownStyle.DropDown
                : DropDownStyle.DropDownList;

            // The Value binding is rebuilt so it resolves against the new items. Only this
            // binding, not the one made in Initialize, carries the BindingComplete handler.
            var valueBinding = new System.Windows.Forms.Binding("Value", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += valueBinding_BindingComplete;
            this._comboBox.DataBindings.Clear();
            this._comboBox.DataBindings.Add(valueBinding);
        }

        /// <summary>
        /// Has no arguments, so subscribers read the new value from the view model themselves.
        /// </summary>
        public event DropDownValueChanged DropDownValueChangedEventHandler;

        /// <summary>
        /// BindingComplete fires after every transfer in either direction, so view model updates
        /// raise the event as well as user picks.
        /// </summary>
        private void valueBinding_BindingComplete(object sender, System.Windows.Forms.BindingCompleteEventArgs e)
        {
            if (this.DropDownValueChangedEventHandler != null)
                this.DropDownValueChangedEventHandler();
        }


        #endregion
    }
}
