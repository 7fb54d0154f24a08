/*
 * A WinForms control shows one integer choice from a view model. Both a drop-down list and a
 * read-only text box are bound to the model's Value, and RangeTable supplies the list choices,
 * storing Key and showing Value. The two controls sit at the same position, and ReadOnly decides
 * which one is visible. Initialize also binds ReadOnly, Enabled and Visible to the model, sets the
 * key and unit labels, and can be run again through UpdateViewModel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCKeyValueMetaData;


namespace Calvetix.GCGenericUI {
    public class DefaultIDPossibleIntUI : UserControl, IIDDataUIDesigner, IIDDataUI {

        private String _id;
        private IViewModelPossibleInt _viewModel;
        private bool _isReadOnly;

        public DefaultIDPossibleIntUI() {
            InitializeComponent();
            ReadOnly = false;
        }

        public DefaultIDPossibleIntUI(IViewModelPossibleInt viewModel)
            : this() {
            Initialize(viewModel);
        }

        private void Initialize(IViewModelPossibleInt viewModel) {
            _viewModel = viewModel;
            _lbKey.Text = viewModel.DisplayName;
            


            _comboBox.DataBindings.Clear();
            // SelectedValue is bound before DataSource is set, and ValueMember makes RangeTable's
            // Key column the value written back to the model.
            _comboBox.DataBindings.Add("SelectedValue", _viewModel, "Value");
            _comboBox.DataSource = viewModel.RangeTable;
            _comboBox.ValueMember = "Key";
            _comboBox.DisplayMember = "Value";
            // DropDownList allows only entries from the range table to be chosen, with no free
            // typing.
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            _textBox.DataBindings.Clear();
            // Binds with formatting enabled and OnPropertyChanged, so the text box follows the
            // model's Value as it changes.
            _textBox.DataBindings.Add("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);

            DataBindings.Clear();
            DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            DataBindings.Add("Enabled", _viewModel, "Enabled");
            DataBindings.Add("Visible", _viewModel, "Visible");            

            _lbUnit.Text = ((IViewModelUnit)viewModel == null) ? String.Empty : ((IViewModelUnit)viewModel).Unit;
            _id = _viewModel.ID;
        }

        #region IIDDataUIDesigner メンバ

        public string ID {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }

        public string DisplayString {
            get {
                return _lbKey.Text;
            }
            set {
                _lbKey.Text = value;
            }
        }

        public bool ReadOnly {
            get {
                return _isReadOnly;
            }
            // True shows the text box and hides the combo box; false does the reverse.
            set {
                _isReadOnly = value;
                _textBox.Visible = value;
                _comboBox.Visible = !value;
            }
        }
        #endregion

        #region IIDDataUI メンバ
        /// <summary>
        /// 指定したviewModelでUIを更新します
        /// </summary>
        public void UpdateViewModel(IViewModel viewModel) {
            // A model that is not a possible-int model hides the control and keeps the previous
            // binding.
            var viewModelPossibleInt = viewModel as IViewModelPossibleInt;
            if (viewModelPossibleInt == null) {
                this.Visible = false;
                return;
            }

            Initialize(viewModelPossibleInt);
        }

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox _comboBox;
        private System.Windows.Forms.Label _lbKey;
        private System.Windows.Forms.Label _lbUnit;
        private System.Windows.Forms.TextBox _textBox;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this._comboBox = new System.Windows.Forms.ComboBox();
            this._lbKey = new System.Windows.Forms.Label();
            this._lbUnit = new System.Windows.Forms.Label();
            this._textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _comboBox
            // 
            this._comboBox.FormattingEnabled = true;
            this._comboBox.Location = new System.Drawing.Point(204, 1);
            this._comboBox.Name = "_comboBox";
            this._comboBox.Size = new System.Drawing.Size(192, 20);
            this._comboBox.TabIndex = 0;
            // 
            // _lbKey
            // 
            this._lbKey.Location = new System.Drawing.Point(2, 5);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(195, 12);
            this._lbKey.TabIndex = 1;
            this._lbKey.Text = "lbKey";
            // 
            // _lbUnit
            // 
            this._lbUnit.Location = new System.Drawing.Point(402, 4);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(45, 12);
            this._lbUnit.TabIndex = 3;
            this._lbUnit.Text = "lbUnit";
            // 
            // _textBox
            // 
            this._textBox.Location = new System.Drawing.Point(204, 1);
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            this._textBox.Size = new System.Drawing.Size(192, 19);
            this._textBox.TabIndex = 4;
            this._textBox.TabStop = false;
            // 
            // DefaultIDPossibleIntUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this._lbKey);
            this.Controls.Add(this._comboBox);
            this.Name = "DefaultIDEnumUI";
            this.Size = new System.Drawing.Size(450, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
