/*
 * Modal dialog that edits a string view model's value in a text box. Initialize must run before
 * the form is shown: it snapshots the view model, can collapse the editor to a single line, and
 * binds the editor's Text so each change is pushed straight into the view model. The binding's
 * completion handler shows errors and enables OK only while the text converts cleanly. Cancel
 * rolls the view model back to the snapshot, while OK just closes and keeps the value already
 * written.
 */
using System;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    /// <summary>
    /// 文字列入力フォーム
    /// </summary>
    public partial class InputTextForm : Form
    {
        #region メンバー変数定義

        /// <summary>
        /// Used by the binding handler and Cancel, both of which assume Initialize has set it.
        /// </summary>
        private IViewModelString _stringVM;
        #endregion

        #region コンストラクタ 

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public InputTextForm()
        {
            InitializeComponent();
        }

        #endregion
        
        #region その他のメンバー

        /// <summary>
        /// 初期化処理
        /// コンストラクタより呼び出される
        /// </summary>
        /// <param name="stringVM">文字列をインプットする ViewModel</param>
        /// <param name="isMultiLine">複数行入力を許可する</param>
        /// <param name="caption">キャプション</param>
        public void Initialize(IViewModelString stringVM, bool isMultiLine, string caption)
        {
            this._stringVM = stringVM;
            // The snapshot is Cancel's restore point, needed because the binding writes into the
            // view model while the user types.
            this._stringVM.TakeSnapShot();

            if (!isMultiLine)
            {
                // Keeps the multi-line height so the form shrinks by exactly what the editor
                // loses; for example an editor going from 100 to 22 pixels shrinks the form by 78.
                var diff = _txtInputText.Height;
                _txtInputText.Multiline = false;
                _txtInputText.AcceptsReturn = false;
                _txtInputText.Scrollbars = ScrollBars.None;
                this.Height -= diff - _txtInputText.Height;
            }

            if (!string.IsNullOrEmpty(caption))
            {
                this.Text = caption;
            }

            Binding valueBinding;
            var posibleStringGC = stringVM as IViewModelPossibleString;
            if (posibleStringGC != null)
            {
                // View models with display values bind through DisplayValue, so the user sees and
                // types the display form instead of the stored one.
                valueBinding = new Binding("Text", posibleStringGC, "DisplayValue", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                valueBinding = new Binding("Text", this._stringVM, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);

            // Clearing first lets Initialize run again on the same form without two bindings on
            // one property.
            _txtInputText.DataBindings.Clear();
            _txtInputText.DataBindings.Add("Enabled", this._stringVM, "Enabled");
            _txtInputText.DataBindings.Add(valueBinding);
        }

        /// <summary>
        /// バインド完了後のイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Only raises the error flag, never clears it, and leaves disabled models untouched.
            if (!_stringVM.InErrorState && _stringVM.Enabled)
            {
                _stringVM.InErrorState = (e.BindingCompleteState != BindingCompleteState.Success);
            }
            // A conversion exception shows the model's range information; otherwise the binding's
            // own error text is used, which is empty on success, so OK is enabled again once input
            // is valid.
            string errText = e.BindingCompleteState == BindingCompleteState.Exception ? this._stringVM.GetRangeDisplayInfo() : e.ErrorText;
            _errorProvider.SetError(e.Binding.Control, errText);
            _btnOK.Enabled = string.IsNullOrEmpty(errText);
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the form closes after this rollback.
            this._stringVM.ResetToSnapShot();
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
