/*
 * A dialog for editing one string member of one row in a view-model collection. Initialize must be
 * called before the dialog is shown. It can collapse the editor to a single line, loads the
 * member's current text, and looks up the column's metadata for validation. Every text change is
 * validated: OK is enabled only on a passing result, and the message goes to the error provider.
 * OK writes the text back into the row, first inserting a row when the index is past the end. Both
 * buttons carry a DialogResult, so the dialog closes with OK or Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    public partial class InputTextFormForGrid : Form
    {
        private IViewModelCollection _collectVM = null;
        private IIDMetaData _validator = null;
        /// <summary>
        /// Stays -1 until Initialize stores the target row.
        /// </summary>
        private int _rowIndex = -1;
        private string _columnID = null;

        public InputTextFormForGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="collectVM">単項目配置グリッド(単項目複数行)コントロールが表示しているViewModelのコレクション</param>
        /// <param name="rowIndex">対象行のインデックス</param>
        /// <param name="columnID">対象の項目ID</param>
        public void Initialize(IViewModelCollection collectVM, int rowIndex, string columnID, bool isMultiLine, string caption)
        {
            // The form shrinks by the editor's lost height. For example, a 100 px multi-line
            // editor that becomes 22 px tall shrinks the form by 78 px.
            if (!isMultiLine)
            {
                int baseHeight = _txtInputText.Height;
                _txtInputText.Multiline = false;
                _txtInputText.AcceptsReturn = false;
                _txtInputText.Scrollbars = ScrollBars.None;
                this.Height -= (baseHeight - _txtInputText.Height);
            }

            if (!string.IsNullOrEmpty(caption))
            {
                this.Text = caption;
            }
            _collectVM = collectVM;
            _rowIndex = rowIndex;
            _columnID = columnID;
            // When the row is not a StructValue, the editor keeps whatever text it already holds.
            StructValue structVal = _collectVM.GetViewElement(rowIndex) as StructValue;
            if (structVal != null)
            {
                IValueString valStr = structVal.GetMember(columnID) as IValueString;
                _txtInputText.Text = valStr.GetValue();
            }
            IIDMetaData entryMeta = collectVM.GetEntryMetaData();
            DataSearchService ss = new DataSearchService();
            // When Find returns null, every entry is accepted.
            _validator = ss.Find(entryMeta, columnID);
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            // 対象の行の入力欄を取得
            // 行の数が足りない場合は行を増やす
            if (_collectVM.Count() <= _rowIndex)
            {
                // For example, with Count 3 and rowIndex 3, a new row is inserted at index 3
                // before it is written.
                _collectVM.InsertNewAt(_rowIndex);
            }
            // When the row is not a StructValue, nothing is written, but the button's DialogResult
            // still closes the dialog with OK.
            StructValue structVal = _collectVM.GetViewElement(_rowIndex) as StructValue;
            if (structVal == null)
            {
                return;
            }

            // 編集後の値を作成
            IValueString valStr = structVal.GetMember(_columnID) as IValueString;
            // The edited value is built from the current text and is then wrapped into a changed
            // row value for SetViewValue.
            IValueString modified = valStr.CreateChanged(_txtInputText.Text);

            // 対象行に編集後の値を設定
            _collectVM.SetViewValue(_rowIndex, structVal.CreateChanged(new IValueAbstruct[] { modified }));
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// バインドされているテキストボックスの値が変更された
        /// </summary>
        private void _txtInputText_ValueChanged(object sender, EventArgs e)
        {
            // With no metadata for the column, any text is accepted.
            if (_validator == null)
            {
                _btnOK.Enabled = true;
                return;
            }
            // The metadata's default value serves as the template for building a candidate from
            // the typed text. A non-string default skips validation.
            IValueString valStr = _validator.GetDefault() as IValueString;
            if (valStr == null)
            {
                _btnOK.Enabled = true;
                return;
            }
            // Validation runs on a candidate value only; nothing reaches the collection until OK
            // is pressed.
            IValidationResult vResult = _validator.Validate(valStr.CreateChanged(_txtInputText.Text));

            _errorProvider.SetError(_txtInputText, vResult.GetMessage());
            // A failing result disables OK, so the AcceptButton cannot submit invalid text.
            _btnOK.Enabled = vResult.GetResult();
        }
    }
}
