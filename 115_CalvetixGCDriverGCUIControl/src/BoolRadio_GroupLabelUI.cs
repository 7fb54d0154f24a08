/*
 * Shows a boolean view-model value as a two-choice option set inside a group box whose caption is
 * the model's display name. The constructors build the controls and enable the options; passing a
 * view model, or later calling UpdateViewModel, runs Initialize. Initialize copies the caption and
 * both choice texts, binds the option set's Value to the model's Value, and binds the control's
 * own ReadOnly and Enabled to the model. ReadOnly only disables the option set, so the group box
 * caption stays enabled.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCGenericUI;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>  
    /// ラジオボタンを使用したブール値制御UIの実装クラス  
    /// </summary>  
    public class BoolRadio_GroupLabelUI : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        /// <summary>
        /// ID
        /// </summary>
        private string _id = null;

        /// <summary>
        /// このUIが使用する ViewModel に対応したモデルクラスのインスタンス
        /// </summary>
        private IViewModelBool _viewModel = null;

        /// <summary>
        /// Backing field for ReadOnly; the getter returns this flag, not the option set's Enabled
        /// state.
        /// </summary>
        private bool _isReadOnly;

        private IContainer components = null;
        private UltraGroupBox _label;
        private UltraOptionSet _radioButton;

        public BoolRadio_GroupLabelUI()
        {
            // Must run before ReadOnly is set, because the ReadOnly setter writes to _radioButton.
            this.InitializeComponent();

            // 初期化  

            this.ReadOnly = false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public BoolRadio_GroupLabelUI(IViewModelBool viewModel)
            : this()
        {
            this.Initialize(viewModel);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel"></param>
        private void Initialize(IViewModelBool viewModel)
        {
            // viewModel must not be null, since DisplayName, both display values and ID are read
            // from it without a check.
            this._viewModel = viewModel;
            this._label.Text = viewModel.DisplayName;
            // Item 0 carries DataValue true and item 1 carries false (see InitializeComponent), so
            // the true text lands on index 0.
            this.radioTrueDisplayText = this._viewModel.TrueDisplayValue;
            this.radioFalseDisplayText = this._viewModel.FalseDisplayValue;

            // OnPropertyChanged writes each selection to the model as soon as it changes, rather
            // than waiting for validation.
            var valDataBinding = new Binding("Value", this._viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // Clearing first lets Initialize run again for a new model; WinForms rejects a second
            // binding on the same property.
            this._radioButton.DataBindings.Clear();
            this._radioButton.DataBindings.Add(valDataBinding);

            // The control's own bindings are also cleared, so a replacement model fully takes over
            // ReadOnly and Enabled.
            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", this._viewModel, "Readonly");
            this.DataBindings.Add("Enabled", this._viewModel, "Enabled");

            this._id = viewModel.ID;
        }

        #region プロパティ
        /// <summary>  
        /// このUIインスタンスを一意に識別するためのID  
        /// </summary>  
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

        /// <summary>  
        /// このUIの表示名  
        /// </summary>  
        public string DisplayString
        {
            set
            {
                this._label.Text = value;
            }
            get
            {
                return this._label.Text;
            }
        }

        /// <summary>        
        /// 読み取り専用か否かを取得・設定する。            
        /// </summary>        
        public bool ReadOnly
        {
            get
            {
                return this._isReadOnly;
            }
            set
            {
                this._isReadOnly = value;
                // The option set is the only control disabled here; the group box and its caption
                // stay enabled.
                this._radioButton.Enabled = !value;
            }
        }
        #endregion

        /// <summary>  
        /// 表示している ViewModel を更新する  
        /// </summary>  
        /// <param name="viewModel">置き換える ViewModel</param>  
        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelBool vm = viewModel as IViewModelBool;
            // A model of another kind hides the control and returns, leaving the earlier bindings
            // in place.
            if (vm == null)
            {
                this.Visible = false;
                return;
            }

            this.Visible = true;
            Initialize(vm);
        }

        /// <summary>        
        /// RadioTrueDisplayValue        
        /// </summary>        
        public string radioTrueDisplayText
        {
            get
            {
                return this._radioButton.Items[0].DisplayText;
            }
            set
            {
                this._radioButton.Items[0].DisplayText = value;
            }
        }

        /// <summary>        
        /// RadioFalseDisplayValue        
        /// </summary>        
        public string radioFalseDisplayText
        {
            get
            {
                return this._radioButton.Items[1].DisplayText;
            }
            set
            {
                this._radioButton.Items[1].DisplayText = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the option set inside a group box that fills the control, with the true item first
        /// and the false item second. BeginInit/EndInit and Suspend/ResumeLayout bracket the setup
        /// so that layout is applied once.
        /// </summary>
        private void InitializeComponent()
        {
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            this._label = new UltraGroupBox();
            this._radioButton = new UltraOptionSet();
            ((ISupportInitialize)(this._label)).BeginInit();
            this._label.SuspendLayout();
            ((ISupportInitialize)(this._radioButton)).BeginInit();
            this.SuspendLayout();
            // 
            // _label
            // 
            this._label.Controls.Add(this._radioButton);
            this._label.Dock = DockStyle.Fill;
            this._label.Location = new System.Drawing.Point(0, 0);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(358, 56);
            this._label.TabIndex = 4;
            this._label.Text = "ultraGroupBox1";
            // 
            // _radioButton
            // 
            this._radioButton.BorderStyle = UIElementBorderStyle.None;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Yes";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "No";
            this._radioButton.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._radioButton.Location = new System.Drawing.Point(8, 23);
            this._radioButton.Name = "_radioButton";
            this._radioButton.Size = new System.Drawing.Size(183, 22);
            this._radioButton.TabIndex = 5;
            // 
            // BoolRadio_GroupLabelUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._label);
            this.Name = "BoolRadio_GroupLabelUI";
            this.Size = new System.Drawing.Size(358, 56);
            ((ISupportInitialize)(this._label)).EndInit();
            this._label.ResumeLayout(false);
            ((ISupportInitialize)(this._radioButton)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
