/*
 * Shows one string view model as a label and a text box, the box made read-only by the
 * parameterless constructor. Initialize binds the control's Enabled to the view model and the
 * box's Text to DisplayValue when the view model is an IViewModelPossibleString, otherwise to
 * Value. Each binding completion updates the view model's error flag and the error icon.
 * UpdateViewModel hides the control for anything that is not an IViewModelString, and otherwise
 * rebinds it through Initialize.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Config.UIControl
{
    /// <summary>
    /// 文字列用のキーと値ペアのUIクラス。
    /// ユーザーが変更不可。
    /// </summary>
    public partial class StringLabelUI : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        /// <summary>
        /// Key returned by ID; copied from the view model on each Initialize, but the setter can
        /// overwrite it.
        /// </summary>
        private string _id;
        private IViewModelString _viewModel;

        /// <summary>
        /// コンストラクタ
        /// ReadOnly = true
        /// </summary>
        public StringLabelUI()
        {
            InitializeComponent();

            this.ReadOnly = true;   // 常にReadOnly
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StringLabelUI(IViewModelString viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel"></param>
        private void Initialize(IViewModelString viewModel)
        {
            _viewModel = viewModel;

            // ラベルの設定
            _lbKey.Text = viewModel.DisplayName + ":";

            // データバインド
            this.DataBindings.Clear();
            // Cleared first so that repeated Initialize calls do not add a second Enabled binding.
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");

            // 可能なら表示情報の返す文字列に、そうでなければ値のバインド
            Binding valueBinding;
            // The cast yields null for a plain string view model, which selects the Value binding
            // below.
            IViewModelPossibleString possibleVM = _viewModel as IViewModelPossibleString;
            
            if (possibleVM != null){
                // Formatting is enabled and the source is updated on each property change, so
                // every edit runs the BindingComplete handler.
                valueBinding = new Binding("Text", possibleVM, "DisplayValue", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else{
                valueBinding = new Binding("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);
            // WinForms rejects two bindings to the same property, so the old Text binding must be
            // removed before rebinding.
            _txValue.DataBindings.Clear();
            _txValue.DataBindings.Add(valueBinding);


            _id = viewModel.ID;
        }

        /// <summary>
        /// 書式・範囲チェックのイベント処理。
        /// エラーがある場合はエラーアイコンの表示、
        /// 問題なければ表示情報をセットする。
        /// </summary>
        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // The flag is only raised here, never cleared, and only while the view model is
            // enabled.
            if (!_viewModel.InErrorState && _viewModel.Enabled)
            {
                _viewModel.InErrorState = e.BindingCompleteState != BindingCompleteState.Success;
            }

            // For an Exception state, the view model's range text is shown instead of the
            // binding's error text; other states use e.ErrorText.
            string errorText = e.BindingCompleteState != BindingCompleteState.Exception ? e.ErrorText : _viewModel.GetRangeDisplayInfo();  // プロパティに不正な値がセットされた場合GregorianDateTimeVMでは実装されていないのでExceptionになるが、範囲表示はエラーにせず通常表示する。
            
            // Targets the bound text box.
            _errorProvider.SetError(e.Binding.Control, errorText);
        }


        /// <summary>
        /// ユーザーインターフェースで使用できるコンポーネント設定ファイルのキー。
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// この入力用ユーザーインターフェースの表示文字列。
        /// </summary>
        public string DisplayString
        {
            get { return _lbKey.Text; }
            set { _lbKey.Text = value; }
        }


        /// <summary>
        /// 読み取り専用にすべき場合は true に設定して、そうでない場合は false に設定します。
        /// Trueの場合はテキストの背景色もReadOnlyの色にします。
        /// </summary>
        public bool ReadOnly
        {
            get { return _txValue.ReadOnly; }
            set { _txValue.ReadOnly = value; }
        }

        /// <summary>
        /// 表示されているユーザーインターフェースに対して与えられたデータで適切な操作を行います。
        /// </summary>
        /// <param name="viewModel">編集する内容</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelString vm = viewModel as IViewModelString;
            if (vm == null)
            {
                // The previous view model and bindings are kept while the control is hidden.
                this.Hide();
                return;
            }

            this.Show();

            Initialize(vm);
        }


        /// <summary>
        /// 全体のUIからラベル部分のみ見ての幅。
        /// </summary>
        public int LabelWidth
        {
            get { return _lbKey.Width; }
            set { _lbKey.Width = value; }
        }

        /// <summary>
        /// 全体のUIからテキストボックス部分のみを見ての幅。
        /// </summary>
        public int TextBoxWidth
        {
            // Both widths act directly on left-docked children, so changing one shifts the text
            // box within the 277-pixel control.
            get { return _txValue.Width; }
            set { _txValue.Width = value; }
        }
    }
}
