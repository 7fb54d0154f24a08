/*
 * Shows a two-column grid of titles and contents bound to a collection view model of struct
 * values, with grid row i matching view element i. UpdateViewModel stores the view model,
 * registers this control for updates, and calls InitializeUI. InitializeUI maps column indexes to
 * member IDs, sets the captions and builds the rows. UpdateDisplay, UpdateCellsError and
 * ClearCellsError rely on that mapping and those rows, so UpdateViewModel must run first. A cell
 * button opens a text dialog that edits the model, and isFormOpen holds off display refreshes
 * while the dialog is open.
 */
using Infragistics.Win.UltraWinGrid;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    public partial class ColumnOptionGridUI : UserControl, IIDDataUIDesigner, IUpdatableUI
    {
        #region 内部変数
        /// <summary>
        /// These indexes follow the order the designer adds the DataColumns in: Title first, then
        /// Contents.
        /// </summary>
        private readonly int COLINDEX_TITLE = 0;
        private readonly int COLINDEX_CONTENTS = 1;
        private IViewModelCollection _elementViewModel;
        private bool _isReadOnly = false;
        private bool isFormOpen = false;
        /// <summary>
        /// Maps a grid column index to the struct member ID shown in that column. It is read
        /// forward to fetch members, and searched by value in UpdateCellsError to find a column
        /// from an ID.
        /// </summary>
        private Dictionary<int, string> _optionColumnIDDic = new Dictionary<int, string>();
        #endregion

        #region コンストラクタ

        public ColumnOptionGridUI()
        {
            InitializeComponent();
        }

        #endregion

        #region 画面初期

        /// <summary>
        /// 画面初期設定
        /// </summary>
        private void InitializeUI()
        {
            // The metadata's Title and Contents entries supply both the member IDs and the column
            // captions used below.
            var entryMetaData = _elementViewModel.GetEntryMetaData() as ColumnOptionElement;

            // Clearing first lets UpdateViewModel run more than once, since WinForms rejects a
            // second binding to the same property.
            this.DataBindings.Clear();
            this.DataBindings.Add("Enabled", _elementViewModel, "Enabled");
            this.DataBindings.Add("ReadOnly", _elementViewModel, "ReadOnly");

            // ID割り当てDic
            _optionColumnIDDic.Clear();
            _optionColumnIDDic.Add(COLINDEX_TITLE, entryMetaData.Title.GetID());
            _optionColumnIDDic.Add(COLINDEX_CONTENTS, entryMetaData.Contents.GetID());

            _dataTable.Columns[COLINDEX_TITLE].Caption = entryMetaData.Title.GetDisplayName();
            _dataTable.Columns[COLINDEX_CONTENTS].Caption = entryMetaData.Contents.GetDisplayName();

            // Exactly DisplayRowNum rows are rebuilt, with blanks where no StructValue exists, so
            // row indexes stay aligned with element indexes. For example, DisplayRowNum 3 with
            // only element 0 present gives one filled row and two empty rows.
            _dataTable.Rows.Clear();
            for (int i = 0; i < this.DisplayRowNum; i++)
            {
                var structElement = _elementViewModel.GetViewElement(i) as StructValue;
                if (structElement != null)
                {
                    var ivsTitle
                        = structElement.GetMember(_optionColumnIDDic[COLINDEX_TITLE]) as IValueString;
                    var ivsContents
                        = structElement.GetMember(_optionColumnIDDic[COLINDEX_CONTENTS]) as IValueString;
                    _dataTable.Rows.Add(new object[] { ivsTitle.GetValue(), ivsContents.GetValue() });
                }
                else
                {
                    _dataTable.Rows.Add(new object[] { string.Empty, string.Empty });
                }
            }

            // The rows are new, so their cell styles must be applied again to match the current
            // read-only state.
            this.SetReadOnly();
        }

        /// <summary>
        /// 読み取り専用に設定する
        /// </summary>
        private void SetReadOnly()
        {
            // Read-only mode swaps EditButton for plain Edit, which hides the buttons that open
            // the dialog. The columns are NoEdit, so cells are not typed into in either mode.
            Infragistics.Win.UltraWinGrid.ColumnStyle tempStyle = this._isReadOnly
                ? Infragistics.Win.UltraWinGrid.ColumnStyle.Edit
                : Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            foreach (UltraGridRow one in this._gridOption.Rows)
            {
                one.Cells[COLINDEX_TITLE].Style = tempStyle;
                one.Cells[COLINDEX_CONTENTS].Style = tempStyle;
            }
        }
        #endregion

        #region 各列ボタン押下

        /// <summary>
        /// 各行のボタンを押下
        /// </summary>
        /// <param name="sender">ボタン押下Cell</param>
        /// <param name="e">イベント引数</param>
        private void _gridOption_ClickCellButton(object sender, CellEventArgs e)
        {
            // The row index is also used as the view element index, which relies on the
            // one-row-per-element layout built in InitializeUI.
            int rowIndex = e.Cell.Row.Index;
            int menuColIndex = e.Cell.Column.Index;

            string targetName = string.Empty;
            var structElement = _elementViewModel.GetViewElement(rowIndex) as StructValue;

            if (structElement != null)
            {
                var ivs = structElement.GetMember(_optionColumnIDDic[menuColIndex]) as IValueString;
                targetName = ivs.GetValue();
            }

            // 各コントロールタイプによって入力形式を変える
            switch (menuColIndex)
            {
                // There is only a default case, so every column uses the same text input dialog.
                default:
                    using (InputTextFormForGrid formAmount = new InputTextFormForGrid())
                    {
                        // The dialog edits the view model directly, using the row index and member
                        // ID. The column caption is passed to it as well.
                        formAmount.Initialize(this._elementViewModel, rowIndex, this._optionColumnIDDic[menuColIndex], false, this._dataTable.Columns[menuColIndex].Caption);

                        // While this is true, UpdateDisplay returns early, so model changes made
                        // inside the dialog do not redraw the grid.
                        this.isFormOpen = true;
                        if (formAmount.ShowDialog() == DialogResult.OK)
                        {
                            // The element is fetched again because the earlier lookup may have
                            // returned null.
                            structElement = _elementViewModel.GetViewElement(rowIndex) as StructValue;

                            var ivs = structElement.GetMember(_optionColumnIDDic[menuColIndex]) as IValueString;
                            // Only the clicked cell is refreshed from the model; other cells wait
                            // for UpdateDisplay.
                            e.Cell.Value = ivs.GetValue();
                        }
                        this.isFormOpen = false;
                    }
                    break;
            }
        }
        #endregion

        #region 表示に関する値
        /// <summary>
        /// IDを取得
        /// ※ダミー実装。必要ない
        /// </summary>
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// 表示行数
        /// </summary>
        public int DisplayRowNum
        {
            // Must be set before UpdateViewModel, because it fixes how many rows InitializeUI
            // creates and UpdateDisplay updates.
            get;
            set;
        }

        /// <summary>
        /// 画面で表示する文字列
        /// ※ダミー実装。必要ない
        /// </summary>
        public string DisplayString
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 読み取り専用かどうか
        /// </summary>
        public bool ReadOnly
        {
            get { return this._isReadOnly; }
            set
            {
                bool beforeIsReadOnly = this._isReadOnly;
                this._isReadOnly = value;
                // The data binding can push the same value repeatedly, so cell styles are
                // reapplied only when the value actually changes.
                if (beforeIsReadOnly != value)
                {
                    this.SetReadOnly();
                }
            }
        }
        #endregion

        #region 表示に関するメソッド

        /// <summary>
        /// モデルとの紐づけ
        /// </summary>
        /// <param name="viewModel"></param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            this._elementViewModel = viewModel as IViewModelCollection;
            // If the view model is not a collection, the method returns, leaving the stored view
            // model null and the grid unchanged.
            if (this._elementViewModel == null) return;

            this._elementViewModel.SetUpdatableUI(this);
            this.InitializeUI();
        }

        /// <summary>
        /// 表示の更新をする
        /// </summary>
        public void UpdateDisplay()
        {
            // The grid is not refreshed while the dialog is open or while the view model reports
            // error text, so the displayed values stay as they are. Existing rows are updated in
            // place.
            if (isFormOpen ||
                (this._elementViewModel.Error != null && this._elementViewModel.Error != string.Empty)) return;
            for (int i = 0; i < this.DisplayRowNum; i++)
            {
                var structElement = _elementViewModel.GetViewElement(i) as StructValue;

                string csTitle = string.Empty;
                string csContents = string.Empty;

                if (structElement != null)
                {
                    var ivsTitle
                        = structElement.GetMember(_optionColumnIDDic[COLINDEX_TITLE]) as IValueString;
                    var ivsContents
                        = structElement.GetMember(_optionColumnIDDic[COLINDEX_CONTENTS]) as IValueString;

                    // 各フィール督の値を設定
                    csTitle = ivsTitle.GetValue();
                    csContents = ivsContents.GetValue();

                }
                _dataTable.Rows[i][COLINDEX_TITLE] = csTitle;
                _dataTable.Rows[i][COLINDEX_CONTENTS] = csContents;
            }
        }

        /// <summary>
        /// エラーありのセルに下線を引く
        /// </summary>
        /// <param name="result">エラー結果</param>
        public void UpdateCellsError(IValidationResultCollection result)
        {
            foreach (var oneRow in result.GetMemberResults())
            {
                // Results whose ID matches neither column are ignored. For example, a result with
                // the Contents ID at Row 2 marks row 2, column 1.
                if (this._optionColumnIDDic.ContainsValue(oneRow.ID))
                {
                    var columnPair = this._optionColumnIDDic.First((one) => one.Value == oneRow.ID);
                    this._dataTable.Rows[oneRow.Row].SetColumnError(columnPair.Key, oneRow.GetMessage());
                }
            }
        }

        /// <summary>
        /// エラーをクリア
        /// </summary>
        public void ClearCellsError()
        {
            // Clears the row and column errors on every row, undoing UpdateCellsError.
            for (int i = 0; i < this._dataTable.Rows.Count; i++)
            {
                this._dataTable.Rows[i].ClearErrors();
            }
        }
        #endregion
    }
}
