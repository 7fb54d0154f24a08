/*
 * A WinForms user control shows a label next to an Infragistics text editor, and the editor holds
 * one of two configurable strings that depend on a bool. A view model comes in through the
 * constructor or UpdateViewModel. Both paths run Initialize, which sets the label and binds
 * ReadOnly, Enabled and Value to the view model. When the Value binding completes, the handler
 * writes TrueText or FalseText into the editor.
 */
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl {
    /// <summary>
    /// Bool型データをテキストで表示するUIのためのユーザコントロールです。
    /// </summary>
    public class BoolDisplayAsTextUI : UserControl, IIDDataUIDesigner, IIDDataUI {
        private string _id;
        private IViewModelBool _viewModel;
        private bool _isReadOnly;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValue;
        private Infragistics.Win.Misc.UltraLabel _lbKey;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BoolDisplayAsTextUI() {
            InitializeComponent();
            // The setter updates both the field and the editor, so the editor starts out editable.
            ReadOnly = false;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BoolDisplayAsTextUI(IViewModelBool viewModel)
            : this() {
            Initialize(viewModel);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="viewModel">Bool値のViewModel</param>
        private void Initialize(IViewModelBool viewModel) {
            _viewModel = viewModel;
            // A DisplayName of "Mode" gives the label text "Mode:".
            _lbKey.Text = viewModel.DisplayName + ":";
            // Formatting is enabled, and OnPropertyChanged writes back to the view model each time
            // the control's Value changes.
            Binding valueBinding = new Binding("Value", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += valueBinding_BindingComplete;
            // The old bindings are cleared so that a repeat call from UpdateViewModel does not
            // bind the same property twice, which WinForms rejects with an exception.
            DataBindings.Clear();
            DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            DataBindings.Add("Enabled", _viewModel, "Enabled");
            DataBindings.Add(valueBinding);
            // This overwrites any ID that was set earlier through the ID property.
            _id = _viewModel.ID;
        }

        /// <summary>
        /// Bindで値が反映された後に発生するイベントにBool用テキストを反映させます。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e) {
            // Value has already been filled by the binding at this point, so if Value is true and
            // TrueText is "ON", the editor shows "ON".
            if (Value) {
                _txValue.Text = TrueText;
            } else {
                _txValue.Text = FalseText;
            }
        }

        #region メンバ

        /// <summary>
        /// ID
        /// </summary>
        public string ID {
            get {
                return _id;
            }

            set {
                _id = value;
            }
        }

        /// <summary>
        /// コントロールに表示する名前
        /// </summary>
        public string DisplayString {
            get {
                // After Initialize, this text includes the trailing colon.
                return _lbKey.Text;
            }

            set {
                // This sets the label text as given, with no colon added.
                _lbKey.Text = value;
                _lbKey.Text = value;
            }
        }

        /// <summary>
        /// ReadOnly
        /// </summary>
        public bool ReadOnly {
            get {
                return _isReadOnly;
            }

            set {
                _isReadOnly = value;
                // Only the text editor changes state; the label is left as it is.
                _txValue.ReadOnly = value;
            }
        }

        /// <summary>
        /// ViewModelを更新した場合の設定を行います。
        /// </summary>
        /// <param name="viewModel">設定するViewModel</param>
        public void UpdateViewModel(IViewModel viewModel) {
            var vm = viewModel as IViewModelBool;
            if (vm == null) {
                // The control is hidden without clearing the current bindings, so the previous
                // view model stays bound.
                this.Visible = false;
                return;
            }

            this.Visible = true;
            Initialize(vm);
        }

        #endregion

        #region 表示値 ----------------

        /// <summary>
        /// ユーザ操作による変更後の真偽値
        /// </summary>
        public bool Value { get; set; }

        /// <summary>
        /// 表示するテキスト(True時)
        /// </summary>
        public string TrueText { get; set; }

        /// <summary>
        /// 表示するテキスト(False時)
        /// </summary>
        public string FalseText { get; set; }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Base disposal also releases the editor and label that were added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの配置を初期化します。
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance keyAppearance = new Infragistics.Win.Appearance();
            _txValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _lbKey = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(_txValue)).BeginInit();
            this.SuspendLayout();
            // 
            // _txValue
            // 
            _txValue.Dock = DockStyle.Left;
            _txValue.Location = new System.Drawing.Point(140, 0);
            _txValue.Name = "_txValue";
            _txValue.Size = new System.Drawing.Size(100, 21);
            _txValue.TabIndex = 3;
            // 
            // _lbKey
            // 
            keyAppearance.TextVAlignAsString = "Middle";
            _lbKey.Appearance = keyAppearance;
            _lbKey.Dock = DockStyle.Left;
            _lbKey.Location = new System.Drawing.Point(0, 0);
            _lbKey.Name = "_lbKey";
            _lbKey.Size = new System.Drawing.Size(140, 22);
            _lbKey.TabIndex = 4;
            _lbKey.Text = "lbKey";
            // 
            // BoolDisplayAsTextUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(_txValue);
            this.Controls.Add(_lbKey);
            this.Name = "BoolTextUI";
            this.Size = new System.Drawing.Size(262, 22);
            ((System.ComponentModel.ISupportInitialize)(_txValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
