/*
 * Shows one integer view-model value as a labelled drop-down, or as a read-only text box when the
 * view model is read-only. Initialize runs from the constructor or from UpdateViewModel. It binds
 * both editors to Value, binds this control's ReadOnly and Enabled to the view model's flags, and
 * loads the combo's list straight from the range table when the view model offers one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl {
    public class IntDropDownUI : UserControl, IIDDataUIDesigner {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _textBox;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBox;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.Misc.UltraLabel space;

        public IntDropDownUI() {
            InitializeComponent();
            ReadOnly = false;
        }

        public IntDropDownUI(IViewModelInt viewModel) : this() {
            Initialize(viewModel);
        }

        

        private void Initialize(IViewModelInt viewModel) {
            _viewModel = viewModel;

            this._lbKey.Text = viewModel.DisplayName + ":";

            this._comboBox.DataBindings.Clear();
            this._comboBox.DataBindings.Add("Value", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);

            this._textBox.DataBindings.Clear();
            // The text box has no filter, so in read-only mode it shows the raw integer and not
            // the display text from the range table.
            this._textBox.DataBindings.Add("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);

            var vmPossible = viewModel as IViewModelPossibleInt;
            if (vmPossible != null) {
                // A range table becomes the list: the combo stores each pair's Key, shows its
                // Value, and accepts no typed text.
                _comboBox.DataSource = vmPossible.RangeTable;
                _comboBox.ValueMember = "Key";
                _comboBox.DisplayMember = "Value";
                _comboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            }
            else {
                // Without a range table the list is dropped, so a view model swapped in through
                // UpdateViewModel does not keep the previous one's items.
                _comboBox.DataSource = null;
            }

            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");
            var vmUnit = viewModel as IViewModelUnit;
            this._lbUnit.Text = vmUnit != null ? vmUnit.Unit : String.Empty;
            _id = _viewModel.ID;
        }

        #region IIDDataUIDesigner プロパティ

        private string _id;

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
                // True shows only the text box and false only the combo.
                _textBox.Visible = value;
                _comboBox.Visible = !value;
            }
        }

        #endregion
        

        #region IIDDataUIDesigner メソッド

        public void UpdateViewModel(IViewModel viewModel) {
            var vm = viewModel as IViewModelInt;
            if (vm == null) {
                // A non-integer view model hides the control and leaves the previous bindings
                // attached.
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

        public int ComboBoxWidth {
            get { return _comboBox.Width; }
            set {
                _comboBox.Width = value;
                // Both editors share one width, so switching between them keeps the unit label in
                // place.
                _textBox.Width = value;
            }
        }

        public Infragistics.Win.DropDownStyle DropDownStyle {
            set { this._comboBox.DropDownStyle = value; }
            // Initialize resets this to DropDownList whenever a range table is present.
            get { return this._comboBox.DropDownStyle; }
        }

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The children are added in reverse order because docking lays out the last added control
        /// first, which keeps the key label leftmost and the unit label rightmost.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance unitAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance keyAppearance = new Infragistics.Win.Appearance();
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this._textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._comboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this.space = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._textBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbUnit
            // 
            unitAppearance.TextVAlignAsString = "Middle";
            this._lbUnit.Appearance = unitAppearance;
            this._lbUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbUnit.Location = new System.Drawing.Point(345, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(72, 22);
            this._lbUnit.TabIndex = 13;
            this._lbUnit.Text = "lbUnit";
            // 
            // _textBox
            // 
            this._textBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._textBox.Location = new System.Drawing.Point(240, 0);
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            this._textBox.Size = new System.Drawing.Size(100, 21);
            this._textBox.TabIndex = 14;
            // 
            // _comboBox
            // 
            this._comboBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._comboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboBox.Location = new System.Drawing.Point(140, 0);
            this._comboBox.Name = "_comboBox";
            this._comboBox.Size = new System.Drawing.Size(100, 21);
            this._comboBox.TabIndex = 12;
            // 
            // _lbKey
            // 
            keyAppearance.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = keyAppearance;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 11;
            this._lbKey.Text = "lbKey";
            // 
            // space
            // 
            this.space.Dock = System.Windows.Forms.DockStyle.Left;
            this.space.Location = new System.Drawing.Point(340, 0);
            this.space.Name = "space";
            this.space.Size = new System.Drawing.Size(5, 22);
            this.space.TabIndex = 15;
            // 
            // IntDropDownUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this.space);
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._comboBox);
            this.Controls.Add(this._lbKey);
            this.Name = "IntDropDownUI";
            this.Size = new System.Drawing.Size(424, 22);
            ((System.ComponentModel.ISupportInitialize)(this._textBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
