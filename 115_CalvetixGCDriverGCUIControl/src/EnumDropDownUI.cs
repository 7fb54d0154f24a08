/*
 * Edits one string view-model value as a labelled drop-down with a unit label, and swaps in a
 * read-only text box when the view model is read-only. Initialize runs from the constructor or
 * from UpdateViewModel. It binds both editors to the view model's Value, and binds this control's
 * ReadOnly and Enabled to the view model's flags. A view model that offers a range table receives
 * this control as its range-update target, and UpdateRange fills the combo's list and decides
 * whether typed text is allowed.
 */
using Calvetix.GCGenericUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCUIControl
{
    public class EnumDropDownUI : UserControl, IIDDataUIDesigner, IPossibleStringUIRangeUpdate {
        private String _id;

        private IViewModelString _viewModel;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _textBox;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.Misc.UltraLabel space;

        public EnumDropDownUI() {
            InitializeComponent();
            ReadOnly = false;
        }

        public EnumDropDownUI(IViewModelString viewModel):this() {
            Initialize(viewModel);
        }

        private void Initialize(IViewModelString viewModel) {
            _viewModel = viewModel;
            this._lbKey.Text = viewModel.DisplayName + ":";

            var binding = new Binding("Value", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // Bindings are cleared before each add because Initialize runs again on every
            // UpdateViewModel, and WinForms rejects a second binding to the same control property.
            this._comboBox.DataBindings.Clear();
            this._comboBox.DataBindings.Add(binding);

            var vmPossible = viewModel as IViewModelPossibleString;
            if (vmPossible != null) {
                // Initialize never sets the combo's item list; the list arrives only through
                // UpdateRange.
                vmPossible.SetRangeUpdatableUI(this);
                // The read-only text box gets a filter built from the view model's RangeTable.
                this._textBox.DataFilter = new EnumDataFilter(vmPossible.RangeTable);
            }

            this._textBox.DataBindings.Clear();
            this._textBox.DataBindings.Add("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            
            this.DataBindings.Clear();
            // The view model's Readonly flag drives ReadOnly, which switches between the combo and
            // the text box.
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");
            var vmUnit = viewModel as IViewModelUnit;
            this._lbUnit.Text = vmUnit != null ? vmUnit.Unit : String.Empty;
            _id = _viewModel.ID;

            // An editable view model takes typed text; any other shows a fixed list, as UpdateRange
            // keeps it.
            _comboBox.DropDownStyle =
                (viewModel is IViewModelCanSelectInputString)
                    ? Infragistics.Win.DropDownStyle.DropDown
                    : Infragistics.Win.DropDownStyle.DropDownList;
        }

        /// <summary>
        /// Handlers attach directly to the combo's event, so only combo edits raise it and the text
        /// box never does.
        /// </summary>
        public event EventHandler ValueChanged {
            add { _comboBox.ValueChanged += value; }
            remove { _comboBox.ValueChanged -= value; }
        }

        public string GetCurrentValue()
        {
            // Returns null when nothing is selected and the string itself when the stored value is
            // a string; any other value goes through ToString, so a stored 3 gives "3".
            var current = _comboBox.Value;
            if (current == null)
                return null;
            if (current is string)
                return (string)current;
            return _comboBox.Value.ToString();
        }

        #region IIDDataUIDesigner プロパティ

        public string ID {
            get { return _id; }
            set { _id = value; }
        }

        public string DisplayString {
            get { return _lbKey.Text; }
            set { _lbKey.Text = value; }
        }

        private bool _isReadOnly;

        public bool ReadOnly {
            get { return _isReadOnly; }
            set {
                _isReadOnly = value;
                // True shows only the text box and false only the combo; a hidden docked control
                // takes no room, so its neighbours close the gap.
                _textBox.Visible = value;
                _comboBox.Visible = !value;
            }
        }

        #endregion


        #region IIDDataUIDesigner メソッド

        public void UpdateViewModel(IViewModel viewModel) {
            var vm = viewModel as IViewModelString;
            if (vm == null) {
                // A non-string view model hides the control and leaves the earlier bindings
                // attached.
                this.Visible = false;
                return;
            }
            else {
                this.Visible = true;
                Initialize(vm);
            }
        }

        public int LabelWidth {
            get { return _lbKey.Width; }
            set { _lbKey.Width = value; }
        }

        public int ComboBoxWidth {
            get { return _comboBox.Width; }
            set {
                _comboBox.Width = value;
                // Both editors share one width, so switching them through ReadOnly keeps the unit
                // label where it was.
                _textBox.Width = value;
            }
        }

        /// <summary>
        /// Initialize and UpdateRange both overwrite this, so a value set here lasts only until the
        /// next of those calls.
        /// </summary>
        public Infragistics.Win.DropDownStyle DropDownStyle {
            set { this._comboBox.DropDownStyle = value; }
            get { return this._comboBox.DropDownStyle; }
        }

        #endregion


        /// <summary>
        /// Clearing DataSource first makes the combo rebind even when the same list instance is
        /// passed again. The combo stores the pair's Key and shows its Value, and free text stays
        /// on only for IViewModelCanSelectInputString.
        /// </summary>
        public void UpdateRange(List<KeyValuePair<string, string>> rangeTable) {
            _comboBox.DataSource = null;
            _comboBox.DataSource = rangeTable;
            _comboBox.ValueMember = "Key";
            _comboBox.DisplayMember = "Value";
            _comboBox.DropDownStyle = (_viewModel is IViewModelCanSelectInputString)
                ? Infragistics.Win.DropDownStyle.DropDown
                : Infragistics.Win.DropDownStyle.DropDownList;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The children are added to Controls in reverse order because docking lays out the last
        /// added control first, which puts the key label leftmost and the unit label rightmost.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance keyAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance unitAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance spaceAppearance = new Infragistics.Win.Appearance();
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
            keyAppearance.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = keyAppearance;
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
            unitAppearance.TextVAlignAsString = "Middle";
            this._lbUnit.Appearance = unitAppearance;
            this._lbUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbUnit.Location = new System.Drawing.Point(345, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(72, 22);
            this._lbUnit.TabIndex = 8;
            this._lbUnit.Text = "lbUnit";
            // 
            // space
            // 
            spaceAppearance.TextVAlignAsString = "Middle";
            this.space.Appearance = spaceAppearance;
            this.space.Dock = System.Windows.Forms.DockStyle.Left;
            this.space.Location = new System.Drawing.Point(340, 0);
            this.space.Name = "space";
            this.space.Size = new System.Drawing.Size(5, 22);
            this.space.TabIndex = 11;
            // 
            // EnumDropDownUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this.space);
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._comboBox);
            this.Controls.Add(this._lbKey);
            this.Name = "EnumDropDownUI";
            this.Size = new System.Drawing.Size(424, 22);
            ((System.ComponentModel.ISupportInitialize)(this._comboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
