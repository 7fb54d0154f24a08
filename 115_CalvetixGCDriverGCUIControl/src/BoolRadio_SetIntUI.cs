/*
 * Edits a boolean view-model value with a two-choice option set inside a group box that also holds
 * an integer editor. The constructors build the layout and clear ReadOnly. Initialize, reached
 * through the view-model constructor or UpdateViewModel, sets the captions, binds the option set's
 * Value to the view model, and binds the control's ReadOnly and Enabled. Initialize never touches
 * the integer editor, which is set up only through the Int* properties.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
    public class BoolRadio_SetIntUI : UserControl, IIDDataUIDesigner
    {
        public BoolRadio_SetIntUI()
        {
            InitializeComponent();
            // Also enables the group box.
            ReadOnly = false;
        }

        public BoolRadio_SetIntUI(IViewModelBool viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._radioButton = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._grouplabel = new Infragistics.Win.Misc.UltraGroupBox();
            this._intText = new Calvetix.GCDriver.GCUIControl.IntUI();
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grouplabel)).BeginInit();
            this._grouplabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _radioButton
            // 
            this._radioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "する";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "しない";
            this._radioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._radioButton.Location = new System.Drawing.Point(5, 23);
            this._radioButton.Name = "_radioButton";
            this._radioButton.Size = new System.Drawing.Size(104, 20);
            this._radioButton.TabIndex = 4;
            // 
            // _grouplabel
            // 
            this._grouplabel.Controls.Add(this._intText);
            this._grouplabel.Controls.Add(this._radioButton);
            this._grouplabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grouplabel.Location = new System.Drawing.Point(0, 0);
            this._grouplabel.Name = "_grouplabel";
            this._grouplabel.Size = new System.Drawing.Size(419, 79);
            this._grouplabel.TabIndex = 5;
            this._grouplabel.Text = "_groupLabel";
            // 
            // _intText
            // 
            this._intText.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intText.DisplayString = "lbKey";
            this._intText.ID = "";
            this._intText.LabelVisible = true;
            this._intText.LabelWidth = 210;
            this._intText.Location = new System.Drawing.Point(26, 43);
            this._intText.Name = "_intText";
            this._intText.ReadOnly = false;
            this._intText.Size = new System.Drawing.Size(330, 22);
            this._intText.TabIndex = 5;
            this._intText.TextBoxWidth = 60;
            // 
            // BoolRadio_SetIntUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._grouplabel);
            this.Name = "BoolRadio_SetIntUI";
            this.Size = new System.Drawing.Size(419, 79);
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grouplabel)).EndInit();
            this._grouplabel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraOptionSet _radioButton;
        private Infragistics.Win.Misc.UltraGroupBox _grouplabel;
        private IntUI _intText;

        private void Initialize(IViewModelBool viewModel)
        {
            _viewModel = viewModel;

            _grouplabel.Text = viewModel.DisplayName;
            // The option set is built with the true item at index 0 and the false item at index 1,
            // so these indexes rely on that order.
            _radioButton.Items[0].DisplayText = _viewModel.TrueDisplayValue;
            _radioButton.Items[1].DisplayText = _viewModel.FalseDisplayValue;

            // Formatting is on and updates happen OnPropertyChanged, so each click on a choice
            // writes to the view model at once instead of waiting for validation.
            Binding bind = new Binding("Value", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // Clearing first lets Initialize run again through UpdateViewModel without adding a
            // second binding for the same property, which WinForms would reject with an exception.
            _radioButton.DataBindings.Clear();
            _radioButton.DataBindings.Add(bind);

            DataBindings.Clear();
            // Through this binding the ReadOnly setter runs, so the view model's flag turns the
            // group box on or off.
            DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            DataBindings.Add("Enabled", _viewModel, "Enabled");

            // The ID is copied once, so later changes to the view model's ID are not seen here.
            _id = viewModel.ID;
        }

        #region IIDDataUIDesigner メンバ

        private string _id;
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DisplayString
        {
            get { return _grouplabel.Text; }
            set { _grouplabel.Text = value; }
        }

        private IViewModelBool _viewModel;
        private bool _isReadOnly;

        public bool ReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                // The group box follows ReadOnly while the control's own Enabled follows the
                // Enabled binding, so both must allow editing.
                _grouplabel.Enabled = !value;
            }
        }
        public void UpdateViewModel(IViewModel viewModel)
        {
            // A view model of another type hides the control instead of failing, and the earlier
            // bindings are left in place.
            var m = viewModel as IViewModelBool;
            if (m == null)
            {
                Visible = false;
                return;
            }
            Visible = true;
            Initialize(m);
        }
        #endregion

        public string IntID
        {
            get
            {
                return _intText.ID;
            }
            set
            {
                _intText.ID = value;
            }
        }

        public int IntLabelWidth
        {
            get
            {
                return _intText.LabelWidth;
            }
            set
            {
                _intText.LabelWidth = value;
            }
        }
        public int IntTextBoxWidth
        {
            get
            {
                return _intText.TextBoxWidth;
            }
            set
            {
                _intText.TextBoxWidth = value;
            }
        }
        /// <summary>
        /// Index 0 is the item whose DataValue is true, so this caption labels the true choice.
        /// </summary>
        public string RadioTrueDisplayText
        {
            get
            {
                return _radioButton.Items[0].DisplayText;
            }
            set
            {
                _radioButton.Items[0].DisplayText = value;
            }
        }
        public string RadioFalseDisplayText
        {
            get
            {
                return _radioButton.Items[1].DisplayText;
            }
            set
            {
                _radioButton.Items[1].DisplayText = value;
            }
        }
    }
}
