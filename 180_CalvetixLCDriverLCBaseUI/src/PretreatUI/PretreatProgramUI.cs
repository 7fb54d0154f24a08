/*
 * Edits a paged pretreatment program in a fixed-height grid, one page at a time, while the full
 * set of pages lives in _programPage. UpdateUI splits the incoming command text into pages at end
 * lines and shows the page chosen in the edit-page editor. GetData commits the grid, validates,
 * copies the shown page back into its slot and joins every slot into CRLF text. Checking, size
 * counting, default and generated programs come from an IPretreatProgramChecker; without one,
 * program validation always fails and no command list is built. Errors go to cells, editors or the
 * ErrorProvider and are also raised through AddErrorEvent with IDs offset by
 * FORM_ERROR_BASE_INDEX, while clipboard text passes through short-lived STA threads that share
 * one static field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.Properties;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    /// <summary>
    /// Pages are 1-based in the editors and in _currentEditPage, while _programPage is 0-based, so
    /// page n is stored at index n - 1. A slot stays null until a page has been parsed or saved.
    /// Only the shown page is held in the grid, and grid content reaches its slot only through
    /// UpdateProgramPage.
    /// </summary>
    public class PretreatProgramUI : UserControl
    {
        #region Field

        /// <summary>
        /// クリップボードテキスト
        /// </summary>
        private static string _clipboardText = "";

        /// <summary>
        /// 改行コード
        /// </summary>
        private static readonly string ENTER_STRING = "\r\n";

        /// <summary>
        /// プログラム行数
        /// </summary>
        private static readonly int MAX_LINE = 200;

        /// <summary>
        /// エラーインデックスベース
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 3000;

        /// <summary>
        /// 読み取りモードか
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// 表示前処理プログラムページ
        /// </summary>
        private int _currentEditPage;

        /// <summary>
        /// プログラムページのプログラムリスト
        /// </summary>
        private List<string>[] _programPage = new List<string>[PretreatData.MAX_PROGRAM_PAGE];

        /// <summary>
        /// 前処理プログラムチェッカー
        /// </summary>
        private IPretreatProgramChecker _pretreatChecker;

        private System.ComponentModel.IContainer components;
        private System.Data.DataSet _dataSet;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        /// <summary>
        /// Bound to the single table of _dataSet, whose one column "Command" holds one program line
        /// per row; the row index doubles as the line index in checker errors.
        /// </summary>
        private CustomUltraGrid _ultraGridProgram;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _menuCut;
        private System.Windows.Forms.ToolStripMenuItem _menuCopy;
        private System.Windows.Forms.ToolStripMenuItem _menuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _menuClear;
        private System.Windows.Forms.ToolStripMenuItem _menuSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _menuInsertRow;
        private System.Windows.Forms.ToolStripMenuItem _menuDeleteRow;
        /// <summary>
        /// Shows the byte size last reported by the checker against
        /// PretreatData.MAX_PROGRAM_BYTE_SIZE; it keeps its old text while the program has errors.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSize;
        /// <summary>
        /// Selects the page shown in the grid; a valid change saves the shown page and loads the
        /// new one through _ultraNumericEditPage_ValueChanged.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericEditPage;
        /// <summary>
        /// Chosen start page; ValidateStartPage requires that page to exist and to have a first
        /// line other than end.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericStartPage;
        private Infragistics.Win.Misc.UltraButton _ultraButtonSetDefault;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorComment;

        #endregion

        #region Event

        /// <summary>
        /// 表示内容がダーティになった場合のイベント
        /// </summary>
        public event CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー情報更新イベント
        /// </summary>
        public event CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

        #endregion

        #region Variable

        /// <summary>
        /// ダーティフラグ
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// 前処理プログラムチェッカー
        /// </summary>
        public IPretreatProgramChecker PretreatProgramChecker
        {
            get { return _pretreatChecker; }
            set { _pretreatChecker = value; }
        }

        /// <summary>
        /// Write-only pass-through to the checker; a value set before PretreatProgramChecker is
        /// assigned is dropped, not kept for later.
        /// </summary>
        public PretreatProgramCheckerInfo PretreatProgramCheckerInfo
        {
            set
            {
                if (_pretreatChecker == null)
                {
                    return;
                }
                _pretreatChecker.PretreatProgramCheckerInfo = value;
            }
        }

        #endregion

        /// <summary>
        /// 初期化します。
        /// </summary>
        public PretreatProgramUI()
        {
            // Must run first, because every control and _dataSet used below are created there.
            InitializeComponent();

            // セル内エラー表示、の設定をします。
            _ultraGridProgram.DisplayLayout.Override.DataErrorCellAppearance.Image = _errorProvider.Icon.ToBitmap();

            // 行数追加
            for (int i = 0; i < MAX_LINE; i++)
            {
                // Fills the table with MAX_LINE (200) empty rows up front; SetProgramInGrid writes
                // pages into these existing rows by index, so a page list has to fit in the row
                // count.
                _dataSet.Tables[0].Rows.Add(new object[] { String.Empty });
            }

            // 使用サイズ
            _ultraLabelSize.Text = String.Format(Resources.Pretreat_Program_UseSize, 0,
                                                 PretreatData.MAX_PROGRAM_BYTE_SIZE);

            // プログラムページ設定
            _ultraNumericEditPage.MinValue = PretreatData.MIN_PROGRAM_PAGE;
            // Both page editors share one range, the same range ValidateNumeric checks again on
            // each validation.
            _ultraNumericEditPage.MaxValue = PretreatData.MAX_PROGRAM_PAGE;
            _ultraNumericStartPage.MinValue = PretreatData.MIN_PROGRAM_PAGE;
            _ultraNumericStartPage.MaxValue = PretreatData.MAX_PROGRAM_PAGE;

            // コマンド変更イベント追加
            _dataSet.Tables[0].ColumnChanging += PretreatProgramUI_ColumnChanging;
            // ColumnChanged reruns validation, size and dirty handling after every single cell
            // write; SetProgramPage detaches it while filling the grid in bulk.
            _dataSet.Tables[0].ColumnChanged += PretreatProgramUI_ColumnChanged;

            // 列の見出しを設定
            _dataSet.Tables[0].Columns["Command"].Caption = Resources.PretreatProgramUI_Command;
        }

        /// <summary>
        /// コントロールの表示内容を更新します。
        /// </summary>
        /// <param name="data">プログラムデータ</param>
        internal void UpdateUI(PretreatmentProgramData data)
        {
            // 値リストが登録されていなければ登録
            CreatesValueList();

            // A null argument is replaced by a new data object so the property reads below do not
            // throw.
            if (data == null)
            {
                data = new PretreatmentProgramData();
            }

            // Page numbers are set before the commands so that SetCommandText's call to
            // SetProgramPage already reads the new edit page. Setting this value can also raise
            // _ultraNumericEditPage_ValueChanged, which works on the pages still held from before.
            _ultraNumericEditPage.Value = data.EditPage;
            _ultraNumericStartPage.Value = data.StartPage;
            _ultraTextEditorComment.Text = data.Comment;

            // A null Command returns early inside SetCommandText, leaving the earlier pages and
            // grid as they were.
            SetCommandText(data.Command);
            // Marks errors for the loaded data right away; the result is not used here.
            ValidateData();
        }

        /// <summary>
        /// プログラムデータを入力チェックし、チェックエラーが無ければ返します。
        /// </summary>
        /// <returns>プログラムデータ</returns>
        internal PretreatmentProgramData GetData()
        {
            // Pushes any pending grid edit into the DataTable, since every check below reads rows
            // from the table.
            _ultraGridProgram.UpdateData();

            // Any failed check yields null instead of partial data; the caller sees the marked
            // errors on the controls.
            if (!ValidateData())
            {
                return null;
            }

            // The casts expect both page editors to hold values.
            var data = new PretreatmentProgramData
            {
                EditPage = (int)_ultraNumericEditPage.Value,
                StartPage = (int)_ultraNumericStartPage.Value,
                Comment = _ultraTextEditorComment.Text,
            };

            // 現在編集ページを取得して格納
            UpdateProgramPage();
            // UpdateProgramPage must run first, otherwise the text would carry the shown page as
            // it was last saved rather than as edited.
            data.Command = GetCommandText();

            return data;
        }

        /// <summary>
        /// 入力データチェックを行います。
        /// </summary>
        /// <returns>チェック結果</returns>
        internal bool ValidateData()
        {
            // Every check runs even after one has failed, so all failing controls get their error
            // marks in a single pass.
            bool result = true;

            // グリッドの編集内容を確定する
            _ultraGridProgram.PerformAction(UltraGridAction.CommitRow);

            // エラー情報をクリアする
            _errorProvider.Clear();

            //プログラムのチェック
            var progList = GetCurrentProgramList();
            // Fails whenever no checker is assigned, because ValidateProgram returns false in that
            // case.
            if (!ValidateProgram(progList))
            {
                result = false;
            }

            //編集ページのチェック
            if (!ValidateNumeric(_ultraNumericEditPage, PretreatData.MIN_PROGRAM_PAGE, PretreatData.MAX_PROGRAM_PAGE))
            {
                result = false;
            }

            //開始ページ番号のチェック
            if (!ValidateNumeric(_ultraNumericStartPage, PretreatData.MIN_PROGRAM_PAGE, PretreatData.MAX_PROGRAM_PAGE))
            {
                result = false;
            }

            //開始ページのチェック
            if (!ValidateStartPage())
            {
                // ValidateStartPage reads the grid when the start page is the shown page and the
                // stored slot otherwise.
                result = false;
            }

            //コメントのチェック
            if (!ValidateComment())
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 読み取り専用を設定します。
        /// </summary>
        /// <param name="readOnly">読み取り専用</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            //保持しておく
            _isReadOnly = readOnly;

            //コンテキストメニュー
            _menuCut.Enabled = !readOnly;
            // Copy and Select All stay enabled in read-only mode; cut, clear and paste also check
            // _isReadOnly inside their handlers.
            _menuClear.Enabled = !readOnly;
            _menuPaste.Enabled = !readOnly;

            _menuDeleteRow.Enabled = !readOnly;
            _menuInsertRow.Enabled = !readOnly;

            foreach (UltraGridRow row in _ultraGridProgram.Rows)
            {
                // Disabled cells cannot be entered or edited, which keeps typing out of the grid
                // in read-only mode.
                row.Cells[0].Activation = !readOnly ? Activation.AllowEdit : Activation.Disabled;
            }

            _ultraNumericEditPage.ReadOnly = readOnly;
            _ultraNumericStartPage.ReadOnly = readOnly;

            _ultraButtonSetDefault.Enabled = !readOnly;
            _ultraTextEditorComment.ReadOnly = readOnly;
        }

        /// <summary>
        /// 希釈の値よりプログラムを生成し、再表示を行います。
        /// </summary>
        /// <param name="dilutionData">希釈情報</param>
        internal void SetDilutionData(PretreatmentDilutionData dilutionData)
        {
            if (_pretreatChecker == null)
            {
                return;
            }

            // The generated program always replaces page 1 (slot 0), whatever page is shown; if
            // another page is on screen, the new page 1 appears when the user switches back to it.
            var dilutionProg = _pretreatChecker.GetDilutionProgram(dilutionData);
            _programPage[0] = dilutionProg;

            // When page 1 is on screen the grid is rewritten at once, and each row write raises
            // ColumnChanged, so validation and the dirty event follow.
            if (_currentEditPage == 1)
            {
                // 前処理プログラムを1ページ目に設定
                SetProgramInGrid(dilutionProg);
            }
        }

        /// <summary>
        /// 試薬の値よりプログラムを生成し、再表示を行います。
        /// </summary>
        /// <param name="reagentData">試薬情報</param>
        internal void SetReagentData(PretreatmentReagentData reagentData)
        {
            if (_pretreatChecker == null)
            {
                return;
            }

            // Same flow as SetDilutionData, with the reagent program taking page 1.
            var reagentProg = _pretreatChecker.GetReagentProgram(reagentData);
            _programPage[0] = reagentProg;

            if (_currentEditPage == 1)
            {
                // 前処理プログラムを1ページ目に設定
                SetProgramInGrid(reagentProg);
            }
        }

        /// <summary>
        /// データに記録された装置構成情報とプログラムの格納位置を更新します
        /// </summary>
        /// <param name="rackSettingsList">装置構成情報</param>
        /// <param name="specified">ユーザーによるトレイの指定があるか</param>
        internal void UpdateRackSettings(List<IRackSettings> rackSettingsList, bool specified)
        {
            if (_pretreatChecker == null)
            {
                return;
            }

            // Only forwarded to the checker; the grid is not refreshed here.
            _pretreatChecker.UpdateRackSettings(rackSettingsList, specified);
        }

        /// <summary>
        /// 先頭行がendのみの場合、初期プログラムを設定します。
        /// </summary>
        internal void CheckInitialize()
        {
            // Compares the first table row with the literal "end"; the type test skips DBNull or
            // other non-string cells so the cast after it only sees strings.
            if (_dataSet.Tables[0].Rows[0][0] is string && (string)_dataSet.Tables[0].Rows[0][0] == "end")
            {
                // Calls the button handler directly, so the default program is loaded only into
                // the grid; its page slot is updated when UpdateProgramPage next runs.
                _ultraButtonSetDefault_Click(_ultraButtonSetDefault, null);
            }
        }

        #region ## プログラム操作メソッド ##

        /// <summary>
        /// プログラムページにCommandのデータを設定します。
        /// </summary>
        /// <param name="command">Command列データ</param>
        private void SetCommandText(string command)
        {
            List<string> programList = new List<string>();
            int page = 0;

            // Returns before the page array is cleared, so a null command keeps every existing
            // page and leaves the grid unchanged.
            if (command == null)
            {
                return;
            }

            // Clears every slot so no page from earlier data survives a command text with fewer
            // pages.
            Array.Clear(_programPage, 0, _programPage.Length);

            // Normalises CRLF to LF so only one separator is split on; a lone CR at the end of a
            // line is later removed by Trim.
            command = command.Replace(ENTER_STRING, "\n");

            // 改行前にendがあった場合、先に改行がくるように変換する
            if (command.IndexOf("\n") == -1)
            {
                // Only single-line text reaches here; each end gets a line break after it, so the
                // text "end" becomes "end\n" and splits into one line.
                command = command.Replace("end", "end\n");
                command = command.Replace("\n\n", "\n");
            }

            // RemoveEmptyEntries drops blank lines, so "a\r\n\r\nend" becomes the page [a, end]
            // with no empty line between.
            String[] textLine = command.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            string lineString = string.Empty;
            foreach (String s in textLine)
            {
                // Lines are trimmed, so "  end " still counts as the end line.
                lineString = s.Trim();
                programList.Add(lineString);
                // Every end line closes the current page and starts the next, and lines after the
                // last end are not stored. Slots not reached are left empty.
                if (lineString == PretreatProgramCommand.COMMAND_END)
                {
                    // Example: "a\r\nb\r\nend\r\nc\r\nend" gives page 1 = [a, b, end] and page 2 =
                    // [c, end], with later slots left null.
                    _programPage[page] = programList;

                    programList = new List<string>();

                    page++;
                }

                // Stops once MAX_PROGRAM_PAGE pages are filled, so extra pages in the text are
                // ignored instead of indexing past the array.
                if (PretreatData.MAX_PROGRAM_PAGE <= page)
                {
                    break;
                }
            }

            // Shows whichever page the edit-page editor holds, which UpdateUI sets before calling
            // here.
            SetProgramPage();
        }

        /// <summary>
        /// 編集中のプログラムからCommand文字列を作成します。
        /// </summary>
        /// <returns>Command文字列</returns>
        private string GetCommandText()
        {
            // Concatenates the pages in slot order, one CRLF after each line.
            string command = string.Empty;
            foreach (List<string> program in _programPage)
            {
                if (program == null)
                {
                    // A null slot still writes one end line, so each slot yields at least one end
                    // and the page count survives a round trip: SetCommandText turns that lone end
                    // back into a page holding [end].
                    command += PretreatProgramCommand.COMMAND_END + ENTER_STRING;
                }
                else
                {
                    foreach (string commandLine in program)
                    {
                        // Lines of a non-null page are written unchanged; no end is added for it
                        // here.
                        command += commandLine + ENTER_STRING;
                    }
                }
            }

            // 最後の改行を削除
            if (command.EndsWith(ENTER_STRING))
            {
                // Drops only the final CRLF: with slots [a, end] and then null, the text begins a,
                // end, end separated by CRLF, and the last line has no CRLF after it.
                command = command.Remove(command.Length - ENTER_STRING.Length);
            }

            return command;
        }

        /// <summary>
        /// プログラムを表示します。
        /// </summary>
        private void SetProgramPage()
        {
            // The cast expects the editor to hold a value.
            int page = (int)_ultraNumericEditPage.Value;
            if (page <= 0 || PretreatData.MAX_PROGRAM_PAGE < page)
            {
                // An out-of-range page puts the editor back to the page currently shown and leaves
                // the grid unchanged.
                _ultraNumericEditPage.Value = _currentEditPage;
                return;
            }

            // _currentEditPage is updated before the grid is refilled, so the handler call below
            // and later saves target the new page.
            _currentEditPage = page;
            // Detached so the row writes in SetProgramInGrid, up to MAX_LINE of them, do not each
            // rerun validation and the dirty event.
            _dataSet.Tables[0].ColumnChanged -= PretreatProgramUI_ColumnChanged;
            SetProgramInGrid(_programPage[page - 1]);
            // One manual call then validates the new page, updates the size label and fires the
            // dirty event, so loading or switching pages also sets IsDirty.
            PretreatProgramUI_ColumnChanged(_ultraGridProgram, null);
            _dataSet.Tables[0].ColumnChanged += PretreatProgramUI_ColumnChanged;

            _ultraGridProgram.UpdateData();
        }

        /// <summary>
        /// プログラムリストをグリッドに表示します。
        /// </summary>
        /// <param name="programList">プログラムのリスト</param>
        private void SetProgramInGrid(List<string> programList)
        {
            // Clears each grid cell and then each bound row, so no old line stays visible below a
            // shorter page.
            foreach (UltraGridRow row in _ultraGridProgram.Rows)
            {
                row.Cells[0].SetValue(String.Empty, false);
            }

            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                row[0] = String.Empty;
                // Each row's cell error is removed, and SetErrorProvider raises AddErrorEvent once
                // per row with an empty message.
                SetErrorProvider(row, _dataSet.Tables[0].Columns[0], "");
            }

            if (programList == null)
            {
                // A null page is shown as a single end line in the first row.
                _dataSet.Tables[0].Rows[0][0] = PretreatProgramCommand.COMMAND_END;
                return;
            }

            // Lines go into rows 0, 1, 2 and so on, relying on the list having no more lines than
            // the table has rows. When ColumnChanged is attached, as for every caller but
            // SetProgramPage, each write triggers a full validation.
            for (int i = 0; i < programList.Count; i++)
            {
                _dataSet.Tables[0].Rows[i][0] = programList[i];
            }
        }

        /// <summary>
        /// グリッドに表示されたプログラムをプログラムページに反映します
        /// </summary>
        private void UpdateProgramPage()
        {
            // Nothing is saved before any page has been shown, since _currentEditPage starts at 0.
            if (_currentEditPage <= 0 || PretreatData.MAX_PROGRAM_PAGE < _currentEditPage)
            {
                return;
            }

            // Creates the slot on first save; an existing list is cleared and refilled in place.
            if (_programPage[_currentEditPage - 1] == null)
            {
                _programPage[_currentEditPage - 1] = new List<string>();
            }

            _programPage[_currentEditPage - 1].Clear();
            String program = String.Empty;
            foreach (var row in _dataSet.Tables[0].Rows)
            {
                program = ((DataRow)row)[0] as String;
                // Empty and non-string cells are skipped, so blank rows between commands are
                // compacted out.
                if (program != null && program != String.Empty)
                {
                    _programPage[_currentEditPage - 1].Add(program);
                }

                // Stops at the first row equal to the literal "end"; rows below it are not saved.
                // Example: rows a, blank, b, end, c give [a, b, end].
                if (program == "end")
                {
                    break;
                }
            }

            // Appends an end line when no row held one, so SetCommandText can later split the
            // joined text back into the same page.
            if (!_programPage[_currentEditPage - 1].Contains(PretreatProgramCommand.COMMAND_END))
            {
                _programPage[_currentEditPage - 1].Add(PretreatProgramCommand.COMMAND_END);
            }
        }

        /// <summary>
        /// 現在編集しているプログラムを取得します。
        /// </summary>
        /// <returns>プログラムのリスト</returns>
        private List<string> GetCurrentProgramList()
        {
            // Unlike UpdateProgramPage, keeps every row, blank ones as "", and does not stop at
            // end, so list index i is table row i and checker error lines can be used directly as
            // row indexes.
            List<string> programList = new List<string>();
            String program = String.Empty;
            foreach (var row in _dataSet.Tables[0].Rows)
            {
                program = ((DataRow)row)[0] as String;
                if (program != null && program != String.Empty)
                {
                    programList.Add(program);
                }
                else
                {
                    programList.Add("");
                }
            }

            // Without an end anywhere, one is appended after the last row, at index Rows.Count
            // (200 for the initial table); UpdateProgramSize clamps such line numbers back into
            // the table.
            if (!programList.Contains(PretreatProgramCommand.COMMAND_END))
            {
                programList.Add(PretreatProgramCommand.COMMAND_END);
            }

            return programList;
        }
        #endregion

        #region ## プログラムチェッカーに対するアクセスメソッド ##

        /// <summary>
        /// 前処理プログラムのサイズを設定します。
        /// </summary>
        /// <param name="programList">プログラムのリスト</param>
        private void UpdateProgramSize(List<string> programList)
        {
            // Without a checker the size label keeps its current text.
            if (_pretreatChecker == null)
            {
                return;
            }

            int size = 0;
            List<ErrorInfo> errorList = null;
            // On success the label shows the size against PretreatData.MAX_PROGRAM_BYTE_SIZE; on
            // failure each reported error is attached to a row instead.
            if (_pretreatChecker.GetSize(programList, out size, out errorList))
            {
                _ultraLabelSize.Text = String.Format(Resources.Pretreat_Program_UseSize, size, PretreatData.MAX_PROGRAM_BYTE_SIZE);
            }
            else
            {
                foreach (var error in errorList)
                {
                    if (_dataSet.Tables[0].Rows.Count <= error.Line)
                    {
                        error.Line = _dataSet.Tables[0].Rows.Count - 1;
                    }
                    else if (error.Line < 0)
                    {
                        error.Line = 0;
                    }
                    SetErrorProvider(_dataSet.Tables[0].Rows[error.Line], _dataSet.Tables[0].Columns[0], error.Message);
                }
            }
        }

        /// <summary>
        /// プログラムリストをチェックします。
        /// </summary>
        /// <param name="programList">プログラムのリスト</param>
        /// <returns>チェック結果</returns>
        private bool ValidateProgram(List<string> programList)
        {
            // No checker means failure, which also blocks page changes through the spin and
            // value-changed handlers.
            if (_pretreatChecker == null)
            {
                return false;
            }

            bool result = true;
            List<ErrorInfo> errorList = null;
            // The checker fills errorList; it is read below only when the control is enabled.
            _pretreatChecker.CheckCommand(programList, out errorList);
            // Clears only rows that currently carry an error, each through SetErrorProvider so
            // AddErrorEvent reports the clearing.
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                if (row.HasErrors)
                {
                    SetErrorProvider(row,
                    _dataSet.Tables[0].Columns[0],
                    string.Empty);
                }
            }

            if (!Enabled)
            {
                // A disabled control reports success after the clearing, so its old row errors are
                // removed but new ones are not marked.
                return true;
            }

            foreach (var error in errorList)
            {
                // Each listed error marks the row at its line index and makes the result false; an
                // empty list leaves the result true.
                result = false;
                SetErrorProvider(_dataSet.Tables[0].Rows[error.Line],
                    _dataSet.Tables[0].Columns[0],
                    error.Message);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// 開始ページのプログラムをチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateStartPage()
        {
            bool result = true;
            if (_ultraNumericStartPage.Value == null)
            {
                // An empty editor fails without setting any error text.
                return false;
            }
            int page = (int)_ultraNumericStartPage.Value;

            List<string> check = null;
            // A page other than the shown one is read from its stored slot; the shown page is read
            // from the grid, because its slot holds only the last saved state.
            if (page != _currentEditPage)
            {
                // Page n is stored at slot n - 1.
                check = _programPage[page - 1];
            }
            else
            {
                check = GetCurrentProgramList();
            }

            if (check == null || check.Count <= 0)
            {
                // A page never parsed or saved has a null slot and counts as having no program.
                SetErrorProvider(_ultraNumericStartPage, Resources.ErrorMessage_NoPretreatProgram);
                result = false;
            }
            else if (check[0] == PretreatProgramCommand.COMMAND_END)
            {
                // A page whose first line is end has no commands; a blank first grid row is ""
                // rather than end, so it passes this test.
                SetErrorProvider(_ultraNumericStartPage, Resources.ErrorMessage_NoPretreatProgram);
                result = false;
            }
            else
            {
                // Success clears any earlier message on the editor.
                SetErrorProvider(_ultraNumericStartPage, String.Empty);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 数値をチェックします。
        /// </summary>
        /// <param name="ultraNumericEditor">チェックする対象</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>チェック結果</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            if (!ultraNumericEditor.Enabled)
            {
                // A disabled editor is not checked and keeps whatever error text it already has.
                return true;
            }

            // ValidateValue receives the bounds; the editor's ErrorText afterwards is what gets
            // shown and reported.
            bool result = ultraNumericEditor.ValidateValue(min, max);

            // エラー情報を入力ダイアログのプロバイダに登録する
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return result;
        }

        /// <summary>
        /// ダーティフラグを設定し、ダーティイベントを発行します。
        /// </summary>
        private void FireDirtyEvent()
        {
            // Set even without subscribers; within this class IsDirty is only ever set to true.
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// 指定したコントロールにエラー情報を設定します。
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="message">メッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // CalvetixNumericEditor shows its own error through ErrorText; other controls use the
            // shared ErrorProvider.
            var numericEditor = sender as CalvetixNumericEditor;
            if (numericEditor != null)
            {
                // 独自コントロールの場合
                numericEditor.ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            if (AddErrorEvent != null)
            {
                var args = new CommonEvent.AddErrorInformationEventArgs(this);
                // IDs are the control's TabIndex plus 3000, so TabIndex 2 gives 3002; grid rows
                // use the same base with their row index.
                args.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                args.Message = message;
                // Raised for empty messages too, which report that the control's error was
                // cleared.
                AddErrorEvent(sender, args);
            }
        }

        /// <summary>
        /// 指定したセルにエラー情報を設定します。
        /// </summary>
        /// <param name="row">セルのある行</param>
        /// <param name="column">セルのある列</param>
        /// <param name="message">メッセージ</param>
        private void SetErrorProvider(DataRow row, DataColumn column, string message)
        {
            // An empty message clears the cell error, and with only one column HasErrors then
            // becomes false.
            row.SetColumnError(column, message);
            // The row's position in the table gives both the ID and the number shown in the
            // message.
            int i = _dataSet.Tables[0].Rows.IndexOf(row);
            if (AddErrorEvent != null)
            {
                if (row.HasErrors)
                {
                    // Only a real error gets the prefix with a 1-based row number: row index 4
                    // with message M becomes "Pretreatment program[5]:M" with SenderID 3004.
                    message = String.Format("Pretreatment program[{0}]:{1}", (i + 1), message);
                }

                var args = new CommonEvent.AddErrorInformationEventArgs(this);
                args.SenderID = i + FORM_ERROR_BASE_INDEX;
                args.Message = message;
                // The grid, not the row, is passed as the sender for row errors.
                AddErrorEvent(_ultraGridProgram, args);
            }
        }

        /// <summary>
        /// Leaveイベントを処理します。
        /// 数値エディターの場合に入力チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void Numeric_Leave(object sender, System.EventArgs e)
        {
            // In the designer code this handler is attached only to the comment editor's Leave
            // event, so the comment branch is the one reached through it.
            CalvetixNumericEditor numeric = sender as CalvetixNumericEditor;
            if (numeric != null)
            {
                // Any numeric editor is checked against the page range.
                ValidateNumeric(numeric, PretreatData.MIN_PROGRAM_PAGE, PretreatData.MAX_PROGRAM_PAGE);
            }
            else if (sender == _ultraTextEditorComment)
            {
                ValidateComment();
            }
        }

        /// <summary>
        /// コメントのバリデート
        /// </summary>
        /// <returns>bool</returns>
        private bool ValidateComment()
        {
            // 使用禁止状態
            if (!Enabled)
            {
                // A disabled control clears the comment error and passes.
                SetErrorProvider(_ultraTextEditorComment, "");
                return true;
            }

            string errMessage = "";
            // The comment rules live in PretreatData.ValidateComment, which also supplies the
            // message.
            bool result = PretreatData.ValidateComment(_ultraTextEditorComment.Text, out errMessage);
            if (result)
            {
                SetErrorProvider(_ultraTextEditorComment, "");
                return result;
            }

            SetErrorProvider(_ultraTextEditorComment, errMessage);
            return result;
        }

        #region play event handler

        /// <summary>
        /// キー押下を処理します。
        /// 矢印キーが押下され、対象がUpDownになっていたらUpDownValueを変更
        /// </summary>
        private void _ultraNumericEditPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Attached to the KeyDown of both page editors; Up maps to PreviousItem and Down to
            // NextItem, which the spin handler turns into +1 and -1.
            if (sender == _ultraNumericEditPage)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        // Uses the first SpinEditorButton on the right; the designer adds one to
                        // each editor.
                        NumericPage_EditorSpinButtonClick(sender,
                            new SpinButtonClickEventArgs(_ultraNumericEditPage.ButtonsRight.OfType<SpinEditorButton>().First(),
                                null,
                                SpinButtonItem.PreviousItem));
                        break;
                    case Keys.Down:
                        NumericPage_EditorSpinButtonClick(sender,
                            new SpinButtonClickEventArgs(_ultraNumericEditPage.ButtonsRight.OfType<SpinEditorButton>().First(),
                                null,
                                SpinButtonItem.NextItem));
                        break;
                }
            }
            else if (sender == _ultraNumericStartPage)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        NumericPage_EditorSpinButtonClick(sender,
                            new SpinButtonClickEventArgs(_ultraNumericStartPage.ButtonsRight.OfType<SpinEditorButton>().First(),
                                null,
                                SpinButtonItem.PreviousItem));
                        break;
                    case Keys.Down:
                        NumericPage_EditorSpinButtonClick(sender,
                            new SpinButtonClickEventArgs(_ultraNumericStartPage.ButtonsRight.OfType<SpinEditorButton>().First(),
                                null,
                                SpinButtonItem.NextItem));
                        break;
                }
            }
        }

        /// <summary>
        /// 数値エディターのスピンボタンのクリックを処理します。
        /// </summary>
        private void NumericPage_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            CalvetixNumericEditor numeric = sender as CalvetixNumericEditor;
            if (numeric != null)
            {
                // No page change happens while the shown grid page has errors.
                var progList = GetCurrentProgramList();
                if (ValidateProgram(progList))
                {
                    // An empty editor starts from 1 and is not stepped, so a spin on an empty
                    // editor sets page 1.
                    int value = 1;
                    // ErrorText is read before the change and written back around the new value.
                    var message = numeric.ErrorText;
                    if (numeric.Value != null)
                    {
                        numeric.ErrorText = message;
                        value = (int)numeric.Value;
                    }

                    if (e.ButtonType == SpinButtonItem.PreviousItem)
                    {
                        if (numeric.Value != null)
                        {
                            // PreviousItem steps up: 3 becomes 4, written only if 4 is within
                            // MAX_PROGRAM_PAGE; at the top the value stays put.
                            value++;
                        }

                        numeric.ErrorText = message;
                        if (value <= PretreatData.MAX_PROGRAM_PAGE)
                        {
                            // Setting Value raises the editor's ValueChanged, where the edit page
                            // actually switches.
                            numeric.Value = value;
                        }
                    }
                    else if (e.ButtonType == SpinButtonItem.NextItem)
                    {
                        if (numeric.Value != null)
                        {
                            // NextItem steps down; a result below MIN_PROGRAM_PAGE is not written.
                            value--;
                        }

                        numeric.ErrorText = message;
                        if (PretreatData.MIN_PROGRAM_PAGE <= value)
                        {
                            numeric.Value = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 値変更後処理。表示ページを変更する。
        /// </summary>
        private void _ultraNumericEditPage_ValueChanged(object sender, System.EventArgs e)
        {
            // Switches only when the new number is in range and the shown page passes the checker.
            if (ValidateNumeric(_ultraNumericEditPage, PretreatData.MIN_PROGRAM_PAGE, PretreatData.MAX_PROGRAM_PAGE))
            {
                var progList = GetCurrentProgramList();
                if (ValidateProgram(progList))
                {
                    // Saves the grid into the old page's slot, since _currentEditPage still points
                    // to it, before SetProgramPage loads the new one.
                    UpdateProgramPage();
                    SetProgramPage();
                }
                else
                {
                    // Puts the editor text back to the page still shown, so the user stays on the
                    // page with errors.
                    _ultraNumericEditPage.Text = _currentEditPage.ToString();
                }
            }
        }

        /// <summary>
        /// 値変更後処理。値チェックを行う。
        /// </summary>
        private void _ultraNumericStartPage_ValueChanged(object sender, System.EventArgs e)
        {
            // Out-of-range values stop here without marking the control dirty.
            if (!ValidateNumeric(_ultraNumericStartPage, PretreatData.MIN_PROGRAM_PAGE, PretreatData.MAX_PROGRAM_PAGE))
            {
                return;
            }
            // The result only sets the error mark; the dirty event is raised either way.
            ValidateStartPage();
            FireDirtyEvent();
        }

        /// <summary>
        /// キー入力時処理
        /// </summary>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            //Enter
            if (key == Keys.Return)
            {
                // コミット処理し下へ移動
                _ultraGridProgram.PerformAction(UltraGridAction.CommitRow, false, false);
                // Moves to the cell below once the row is committed.
                _ultraGridProgram.PerformAction(UltraGridAction.BelowCell, false, false);
                // Marked handled so the grid does not apply its own Enter handling.
                e.Handled = true;
                // Reopens editing so the user can type the next line directly.
                _ultraGridProgram.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
        }
        /// <summary>
        /// コメントの値変更後処理
        /// </summary>
        private void _ultraTextEditorComment_ValueChanged(object sender, System.EventArgs e)
        {
            // Every text change, including one made by UpdateUI, marks the control dirty.
            FireDirtyEvent();
        }

        #endregion

        #region play event handler

        /// <summary>
        /// コマンド変更処理
        /// </summary>
        private void PretreatProgramUI_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Also called directly with null arguments, which it never reads.
            var progList = GetCurrentProgramList();

            // 入力チェック
            var result = ValidateProgram(progList);
            // The start page is rechecked because editing the shown page may empty or fill it; its
            // result does not affect the size update.
            ValidateStartPage();

            if (result)
            {
                // Size is recomputed only for an error-free program, so the label keeps the last
                // good size.
                UpdateProgramSize(progList);
            }

            FireDirtyEvent();
        }

        /// <summary>
        /// コマンド変更中処理
        /// </summary>
        private void PretreatProgramUI_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// 初期設定ボタンイベントハンドラ
        /// </summary>
        private void _ultraButtonSetDefault_Click(object sender, System.EventArgs e)
        {
            if (_pretreatChecker == null)
            {
                return;
            }

            // Writes only to the grid; each row write raises ColumnChanged, and the slot is saved
            // later by UpdateProgramPage.
            var defaultProg = _pretreatChecker.GetDefaultProgram();
            SetProgramInGrid(defaultProg);
            _ultraGridProgram.UpdateData();
        }

        #endregion

        /// <summary>
        /// コンテキストメニューの有効無効を取得します。
        /// </summary>
        /// <returns>True：有効</returns>
        private bool EnableContextMenu()
        {
            // Always true here, so the menu handlers are gated only by _isReadOnly.
            return true;
        }

        #region plau contextmenu event handler

        /// <summary>
        /// Cutメニューがクリックされた際の処理を行います。
        /// </summary>
        private void _menuCut_Click(object sender, System.EventArgs e)
        {
            if (_isReadOnly || !EnableContextMenu())
            {
                return;
            }

            string saveData = string.Empty;
            try
            {
                // Whole selected rows take priority over the active cell.
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    // 選択された行を一覧順（上から順）に取得
                    SelectedRowsCollection selection = _ultraGridProgram.Selected.Rows;
                    // Sorts the selection into row order so the text runs top to bottom whatever
                    // order the rows were picked in.
                    selection.Sort();

                    foreach (UltraGridRow row in selection)
                    {
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            if (!cell.Column.Hidden)
                            {
                                // Each visible cell is followed by a tab and each row by CRLF:
                                // rows "a" and "b" give "a\t\r\nb\t\r\n".
                                saveData += cell.Text + "\t";
                            }
                        }

                        saveData += ENTER_STRING;

                        foreach (UltraGridCell gridCell in row.Cells)
                        {
                            // Cells are cleared only after their text was captured.
                            gridCell.SetValue(DBNull.Value, true);
                        }
                    }
                }
                else if (_ultraGridProgram.ActiveCell != null)
                {
                    // 編集中の切り取りがありえるので、SelTextを使用する
                    saveData = _ultraGridProgram.ActiveCell.SelText;
                    // Only the selected part of the text is copied, but the whole cell is cleared.
                    _ultraGridProgram.ActiveCell.SetValue(DBNull.Value, true);
                }

                // Empty text is not written, so the clipboard keeps its previous content.
                SetClipboardText(saveData);
            }
            catch (System.Exception)
            {
            }

            // Any exception above is swallowed, and the grid is committed anyway.
            _ultraGridProgram.UpdateData();
        }

        /// <summary>
        /// Copyメニューがクリックされた際の処理を行います。
        /// </summary>
        private void _menuCopy_Click(object sender, System.EventArgs e)
        {
            // No read-only check here, so copying works in read-only mode.
            if (!EnableContextMenu())
            {
                return;
            }

            string saveData = string.Empty;
            try
            {
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    // Builds the same tab and CRLF text as Cut, without clearing any cell.
                    SelectedRowsCollection selection = _ultraGridProgram.Selected.Rows;
                    selection.Sort();
                    foreach (UltraGridRow row in selection)
                    {
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            if (!cell.Column.Hidden)
                            {
                                saveData += cell.Text + "\t";
                            }
                        }
                        saveData += ENTER_STRING;
                    }
                }
                else if (_ultraGridProgram.ActiveCell != null)
                {
                    saveData = _ultraGridProgram.ActiveCell.SelText;
                }

                SetClipboardText(saveData);

                // 選択されたセルの情報をクリップボードにストアする
            }
            catch (System.Exception)
            {
            }

            _ultraGridProgram.UpdateData();
        }

        /// <summary>
        /// Pasteメニューがクリックされた際の処理を行います。
        /// </summary>
        private void _menuPaste_Click(object sender, System.EventArgs e)
        {
            if (_isReadOnly || !EnableContextMenu())
            {
                return;
            }

            try
            {
                object[] sel = null;
                // 選択された行を一覧順（上から順）に取得
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    sel = _ultraGridProgram.Selected.Rows.All;
                }

                // 行選択されている場合
                if (sel != null)
                {
                    // 行の並び順に並び替え
                    sel = sel.OrderBy(m => (m as UltraGridRow).Index).ToArray();
                    var firstRow = sel[0] as UltraGridRow;
                    if (firstRow == null)
                    {
                        return;
                    }

                    var index = firstRow.Index;
                    if (index < 0)
                    {
                        return;
                    }

                    // Null means the clipboard could not be read, and nothing changes then.
                    string saveData = GetClipboardText();
                    if (saveData == null)
                    {
                        return;
                    }
                    // Lines are split at CR and end-trimmed, so the trailing tab from Copy is
                    // dropped: "a\t\r\nb\t" gives a and b.
                    List<String> lineList = GetTextList(saveData);
                    for (int i = 0; i < lineList.Count; i++)
                    {
                        // Row inserts can push the table above MAX_LINE rows (201 after one
                        // insert), and then no line is pasted.
                        if (MAX_LINE < _ultraGridProgram.Rows.Count)
                        {
                            break;
                        }

                        string[] values = lineList[i].Split('\t');
                        int writeColumn = 0;
                        foreach (UltraGridCell cell in _ultraGridProgram.Rows[index + i].Cells)
                        {
                            if (!cell.Column.Hidden)
                            {
                                if (writeColumn < values.Length)
                                {
                                    // For a cell with a value list, the text is matched against
                                    // item display texts; a match stores the item's DataValue,
                                    // otherwise the raw text is stored.
                                    var valueList = cell.ValueListResolved as ValueList;
                                    if (valueList == null)
                                    {
                                        cell.SetValue(values[writeColumn], true);
                                        continue;
                                    }

                                    object dataValue = null;
                                    if (valueList.ValueListItems.All.FirstOrDefault(item =>
                                        {
                                            var listItem = item as ValueListItem;
                                            if (listItem != null)
                                            {
                                                // dataValue is written for each item visited, and
                                                // FirstOrDefault stops at the first match, so
                                                // afterwards it holds the matched item's value.
                                                dataValue = listItem.DataValue;
                                                return listItem.DisplayText == values[writeColumn];
                                            }
                                            return false;
                                        }) == null)
                                    {
                                        cell.SetValue(values[writeColumn], true);
                                        continue;
                                    }

                                    cell.Value = dataValue;
                                }

                                writeColumn++;
                            }
                        }
                    }
                }
                else if (_ultraGridProgram.ActiveCell != null)
                {
                    // Without selected rows only the first clipboard line, trimmed, goes into the
                    // active cell; empty clipboard text sets the cell to "".
                    string saveData = GetClipboardText();
                    if (saveData == null)
                    {
                        return;
                    }
                    List<String> lineList = GetTextList(saveData);
                    string text = "";
                    if (0 < lineList.Count && !string.IsNullOrEmpty(lineList[0]))
                    {
                        text = lineList[0].Trim();
                    }
                    _ultraGridProgram.ActiveCell.SetValue(text, true);
                }
            }
            catch (System.Exception)
            {
            }

            _ultraGridProgram.UpdateData();
        }

        /// <summary>
        /// Clearメニューがクリックされた際の処理を行います。
        /// </summary>
        private void _menuClear_Click(object sender, System.EventArgs e)
        {
            if (_isReadOnly || !EnableContextMenu())
            {
                return;
            }

            try
            {
                //行選択されている場合
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    int gridRowIdx = -1;

                    foreach (UltraGridRow row in _ultraGridProgram.Selected.Rows)
                    {
                        // Rows not found in the grid's row collection are skipped.
                        gridRowIdx = _ultraGridProgram.Rows.IndexOf(row);
                        if (0 <= gridRowIdx)
                        {
                            foreach (UltraGridCell gridCell in row.Cells)
                            {
                                // Cells become DBNull, which UpdateProgramPage and
                                // GetCurrentProgramList treat like blank rows.
                                gridCell.SetValue(DBNull.Value, true);
                            }
                        }
                    }
                }
                else if (_ultraGridProgram.ActiveCell != null)
                {
                    _ultraGridProgram.ActiveCell.SetValue(DBNull.Value, true);
                }
            }
            catch (System.Exception)
            {
            }

            _ultraGridProgram.UpdateData();

            // Revalidates after the commit so cleared lines update the error marks.
            ValidateData();
        }

        /// <summary>
        /// SelectAllメニューがクリックされた際の処理を行います。
        /// </summary>
        private void _menuSelectAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                // グリッドの編集内容を確定する
                _ultraGridProgram.PerformAction(UltraGridAction.CommitRow, false, false);
                // The active cell is dropped so the selection is whole rows, which the cut, copy,
                // clear and delete handlers check first.
                _ultraGridProgram.ActiveCell = null;
                foreach (UltraGridRow row in _ultraGridProgram.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// InsertRowメニューがクリックされた際の処理を行います。
        /// </summary>
        private void _menuInsertRow_Click(object sender, System.EventArgs e)
        {
            // エラー情報をクリアする
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                // Row errors are cleared first because they are reported by row index, and the
                // insert shifts every index below it.
                if (row.HasErrors)
                {
                    SetErrorProvider(row,
                    _dataSet.Tables[0].Columns[0],
                    string.Empty);
                }
            }

            int gridRowIdx = -1;
            //行選択されている場合
            if (_ultraGridProgram.Selected.Rows.Count != 0)
            {
                // The first entry of the selection, which is not sorted here, sets the position.
                gridRowIdx = _ultraGridProgram.Rows.IndexOf(_ultraGridProgram.Selected.Rows[0]);
            }
            else if (_ultraGridProgram.ActiveRow != null)
            {
                gridRowIdx = _ultraGridProgram.ActiveRow.Index;
            }

            if (0 <= gridRowIdx)
            {
                // The empty row goes above the chosen row and the table grows by one; nothing is
                // removed at the bottom, so 200 rows become 201.
                _dataSet.Tables[0].Rows.InsertAt(_dataSet.Tables[0].NewRow(), gridRowIdx);
            }

            _ultraGridProgram.UpdateData();

            ValidateData();
            // A direct handler call recomputes the size and raises the dirty event, as inserting a
            // row raises no ColumnChanged.
            PretreatProgramUI_ColumnChanged(null, null);
        }

        /// <summary>
        /// DeleteRowメニューがクリックされた際の処理を行います。
        /// </summary>
        private void _menuDeleteRow_Click(object sender, System.EventArgs e)
        {
            // エラー情報をクリアする
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                if (row.HasErrors)
                {
                    SetErrorProvider(row,
                    _dataSet.Tables[0].Columns[0],
                    string.Empty);
                }
            }

            try
            {
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    int count = _ultraGridProgram.Selected.Rows.Count;
                    // The same number of empty rows is then added at the bottom so the table keeps
                    // its length.
                    _ultraGridProgram.DeleteSelectedRows(false);

                    // 削除した分の行を末尾に追加
                    for (int i = 0; i < count; i++)
                    {
                        _dataSet.Tables[0].Rows.Add(_dataSet.Tables[0].NewRow());
                    }
                }
                else if (_ultraGridProgram.Selected.Columns.Count != 0)
                {
                    // A column selection turns into a full row selection and the handler calls
                    // itself once, which then takes the selected-rows branch and empties the page.
                    _ultraGridProgram.Selected.Columns.Clear();
                    _menuSelectAll_Click(sender, e);
                    _menuDeleteRow_Click(sender, e);
                }
                else if (_ultraGridProgram.ActiveRow != null)
                {
                    int gridRowIdx = _ultraGridProgram.ActiveRow.Index;
                    if (0 <= gridRowIdx)
                    {
                        // Deleting the active row adds no replacement row at the bottom.
                        _dataSet.Tables[0].Rows[gridRowIdx].Delete();
                    }
                }
            }
            catch (System.Exception)
            {
            }

            _ultraGridProgram.UpdateData();

            ValidateData();
            PretreatProgramUI_ColumnChanged(null, null);
        }
        #endregion

        /// <summary>
        /// 文字列を改行で分解し、リストで返します。
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <returns>分解したリスト</returns>
        private List<string> GetTextList(string text)
        {
            List<string> textList = new List<string>();
            string line = string.Empty;
            while (text != string.Empty)
            {
                // Splits only at CR and skips two characters, treating each break as CRLF:
                // "a\r\nb" gives a and b, while LF-only text "a\nb" stays one entry.
                if (text.IndexOf(ENTER_STRING[0]) != -1)
                {
                    line = text.Substring(0, text.IndexOf(ENTER_STRING[0]));
                    text = text.Substring(text.IndexOf(ENTER_STRING[0]) + ENTER_STRING.Length);
                }
                else
                {
                    line = text;
                    text = string.Empty;
                }

                // TrimEnd removes trailing spaces and tabs from each line.
                textList.Add(line.TrimEnd());
            }

            return textList;
        }

        #region ## clipboard event handlers ##

        /// <summary>
        /// クリップボードのテキストを返します。
        /// </summary>
        /// <returns>クリップボードのテキスト</returns>
        private string GetClipboardText()
        {
            // Clipboard access needs an STA thread, so the read runs on a new STA thread and Join
            // blocks the caller until it finishes; the text comes back through the static field.
            var t = new Thread(GetClipboardTextData);
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();

            return _clipboardText;
        }

        /// <summary>
        /// クリップボードのテキストを取得します。
        /// </summary>
        private static void GetClipboardTextData()
        {
            try
            {
                _clipboardText = Clipboard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                // Another process holds the clipboard; null tells the paste to change nothing.
                _clipboardText = null;
            }
        }

        /// <summary>
        /// クリップボードにテキストを格納します。
        /// </summary>
        /// <param name="text">テキスト</param>
        private void SetClipboardText(string text)
        {
            // The text goes into the static field before the thread starts, because the thread
            // method takes no argument.
            _clipboardText = text;

            var t = new Thread(SetClipboardTextData);
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
        }

        /// <summary>
        /// クリップボードにデータを格納します
        /// </summary>
        private static void SetClipboardTextData()
        {
            // Null or empty text leaves the clipboard as it was.
            if (string.IsNullOrEmpty(_clipboardText))
            {
                return;
            }

            try
            {
                // A failure to open the clipboard is ignored, and the static field still holds the
                // text.
                Clipboard.SetText(_clipboardText);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
        }

        #endregion

        #region ## 値リスト生成メソッド ##

        /// <summary>
        /// 値リストを生成します。
        /// </summary>
        private void CreatesValueList()
        {
            // Without a checker the column gets no drop-down; a later UpdateUI tries again.
            if (_pretreatChecker == null)
            {
                return;
            }

            // すでに登録されていた場合は何もしない
            if (_ultraGridProgram.DisplayLayout.ValueLists.Exists("PretreatCommand"))
            {
                return;
            }

            var valueList = _ultraGridProgram.DisplayLayout.ValueLists.Add("PretreatCommand");
            // Each command string from the checker becomes one item.
            foreach (string s in _pretreatChecker.CreateCommandList())
            {
                valueList.ValueListItems.Add(s);
            }

            // Binding the list to the Command column gives every cell the command drop-down, and
            // Paste matches clipboard text against these items.
            _ultraGridProgram.DisplayLayout.Bands[0].Columns["Command"].ValueList =
                _ultraGridProgram.DisplayLayout.ValueLists["PretreatCommand"];

            _ultraGridProgram.PerformAction(UltraGridAction.FirstRowInGrid, false, false);
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container owns the context menu and the ErrorProvider, so disposing it
            // releases both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Binds the grid to _dataSet, gives both page editors the input mask "nn" with one spin
        /// button each, and attaches every event handler above except the ColumnChanging and
        /// ColumnChanged pair, which the constructor adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel ultraLabelEditPage;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatProgramUI));
            Infragistics.Win.Misc.UltraLabel ultraLabelStartPage;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelComment;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton2 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Table1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Command");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(13946100);
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(13951997);
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(13952605);
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(13952761);
            Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(13954259);
            Infragistics.Win.ValueList valueList6 = new Infragistics.Win.ValueList(13954430);
            this._dataSet = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this._menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this._menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._menuInsertRow = new System.Windows.Forms.ToolStripMenuItem();
            this._menuDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraLabelSize = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonSetDefault = new Infragistics.Win.Misc.UltraButton();
            this._ultraTextEditorComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraNumericStartPage = new CalvetixNumericEditor();
            this._ultraNumericEditPage = new CalvetixNumericEditor();
            this._ultraGridProgram = new CustomUltraGrid();
            ultraLabelEditPage = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelStartPage = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelComment = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this._contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelEditPage
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelEditPage.Appearance = appearance1;
            resources.ApplyResources(ultraLabelEditPage, "_ultraLabelEditPage");
            ultraLabelEditPage.Name = "_ultraLabelEditPage";
            // 
            // ultraLabelStartPage
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelStartPage.Appearance = appearance2;
            resources.ApplyResources(ultraLabelStartPage, "_ultraLabelStartPage");
            ultraLabelStartPage.Name = "_ultraLabelStartPage";
            // 
            // ultraLabelComment
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelComment.Appearance = appearance3;
            resources.ApplyResources(ultraLabelComment, "_ultraLabelComment");
            ultraLabelComment.Name = "_ultraLabelComment";
            // 
            // _dataSet
            // 
            this._dataSet.DataSetName = "NewDataSet";
            this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Command";
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuCut,
            this._menuCopy,
            this._menuPaste,
            this.toolStripSeparator1,
            this._menuClear,
            this._menuSelectAll,
            this.toolStripSeparator2,
            this._menuInsertRow,
            this._menuDeleteRow});
            this._contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
            // 
            // _menuCut
            // 
            this._menuCut.Name = "_menuCut";
            resources.ApplyResources(this._menuCut, "_menuCut");
            this._menuCut.Click += new System.EventHandler(this._menuCut_Click);
            // 
            // _menuCopy
            // 
            this._menuCopy.Name = "_menuCopy";
            resources.ApplyResources(this._menuCopy, "_menuCopy");
            this._menuCopy.Click += new System.EventHandler(this._menuCopy_Click);
            // 
            // _menuPaste
            // 
            this._menuPaste.Name = "_menuPaste";
            resources.ApplyResources(this._menuPaste, "_menuPaste");
            this._menuPaste.Click += new System.EventHandler(this._menuPaste_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _menuClear
            // 
            this._menuClear.Name = "_menuClear";
            resources.ApplyResources(this._menuClear, "_menuClear");
            this._menuClear.Click += new System.EventHandler(this._menuClear_Click);
            // 
            // _menuSelectAll
            // 
            this._menuSelectAll.Name = "_menuSelectAll";
            resources.ApplyResources(this._menuSelectAll, "_menuSelectAll");
            this._menuSelectAll.Click += new System.EventHandler(this._menuSelectAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // _menuInsertRow
            // 
            this._menuInsertRow.Name = "_menuInsertRow";
            resources.ApplyResources(this._menuInsertRow, "_menuInsertRow");
            this._menuInsertRow.Click += new System.EventHandler(this._menuInsertRow_Click);
            // 
            // _menuDeleteRow
            // 
            this._menuDeleteRow.Name = "_menuDeleteRow";
            resources.ApplyResources(this._menuDeleteRow, "_menuDeleteRow");
            this._menuDeleteRow.Click += new System.EventHandler(this._menuDeleteRow_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraLabelSize
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelSize.Appearance = appearance18;
            resources.ApplyResources(this._ultraLabelSize, "_ultraLabelSize");
            this._ultraLabelSize.Name = "_ultraLabelSize";
            // 
            // _ultraButtonSetDefault
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraButtonSetDefault.Appearance = appearance4;
            resources.ApplyResources(this._ultraButtonSetDefault, "_ultraButtonSetDefault");
            this._ultraButtonSetDefault.Name = "_ultraButtonSetDefault";
            this._ultraButtonSetDefault.Click += new System.EventHandler(this._ultraButtonSetDefault_Click);
            // 
            // _ultraTextEditorComment
            // 
            this._ultraTextEditorComment.AcceptsReturn = true;
            this._ultraTextEditorComment.AlwaysInEditMode = true;
            resources.ApplyResources(this._ultraTextEditorComment, "_ultraTextEditorComment");
            this._ultraTextEditorComment.MaxLength = 71680;
            this._ultraTextEditorComment.Name = "_ultraTextEditorComment";
            this._ultraTextEditorComment.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this._ultraTextEditorComment.ValueChanged += new System.EventHandler(this._ultraTextEditorComment_ValueChanged);
            this._ultraTextEditorComment.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericStartPage
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericStartPage.Appearance = appearance5;
            this._ultraNumericStartPage.ButtonsRight.Add(spinEditorButton1);
            this._ultraNumericStartPage.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStartPage, "_ultraNumericStartPage");
            this._ultraNumericStartPage.MaskInput = "nn";
            this._ultraNumericStartPage.MaxLength = 15;
            this._ultraNumericStartPage.MaxValue = null;
            this._ultraNumericStartPage.MinValue = null;
            this._ultraNumericStartPage.Name = "_ultraNumericStartPage";
            this._ultraNumericStartPage.PromptChar = ' ';
            this._ultraNumericStartPage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStartPage.ValueChanged += new System.EventHandler(this._ultraNumericStartPage_ValueChanged);
            this._ultraNumericStartPage.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.NumericPage_EditorSpinButtonClick);
            this._ultraNumericStartPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ultraNumericEditPage_KeyDown);
            // 
            // _ultraNumericEditPage
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericEditPage.Appearance = appearance6;
            this._ultraNumericEditPage.ButtonsRight.Add(spinEditorButton2);
            this._ultraNumericEditPage.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEditPage, "_ultraNumericEditPage");
            this._ultraNumericEditPage.MaskInput = "nn";
            this._ultraNumericEditPage.MaxLength = 15;
            this._ultraNumericEditPage.MaxValue = null;
            this._ultraNumericEditPage.MinValue = null;
            this._ultraNumericEditPage.Name = "_ultraNumericEditPage";
            this._ultraNumericEditPage.PromptChar = ' ';
            this._ultraNumericEditPage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEditPage.ValueChanged += new System.EventHandler(this._ultraNumericEditPage_ValueChanged);
            this._ultraNumericEditPage.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.NumericPage_EditorSpinButtonClick);
            this._ultraNumericEditPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ultraNumericEditPage_KeyDown);
            // 
            // _ultraGridProgram
            // 
            this._ultraGridProgram.ContextMenuStrip = this._contextMenuStrip;
            this._ultraGridProgram.DataSource = this._dataSet;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraGridProgram.DisplayLayout.Appearance = appearance7;
            this._ultraGridProgram.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 256;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this._ultraGridProgram.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridProgram.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridProgram.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraGridProgram.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridProgram.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this._ultraGridProgram.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridProgram.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this._ultraGridProgram.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridProgram.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridProgram.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            this._ultraGridProgram.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridProgram.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraGridProgram.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridProgram.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._ultraGridProgram.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridProgram.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridProgram.DisplayLayout.Override.CellAppearance = appearance13;
            this._ultraGridProgram.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridProgram.DisplayLayout.Override.CellPadding = 0;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraGridProgram.DisplayLayout.Override.DataErrorCellAppearance = appearance14;
            this._ultraGridProgram.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            this._ultraGridProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridProgram.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridProgram.DisplayLayout.Override.RowAppearance = appearance16;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this._ultraGridProgram.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._ultraGridProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraGridProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this._ultraGridProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ultraGridProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ultraGridProgram.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4,
            valueList5,
            valueList6});
            resources.ApplyResources(this._ultraGridProgram, "_ultraGridProgram");
            this._ultraGridProgram.Name = "_ultraGridProgram";
            this._ultraGridProgram.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyDown);
            // 
            // PretreatProgramUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraTextEditorComment);
            this.Controls.Add(this._ultraButtonSetDefault);
            this.Controls.Add(ultraLabelComment);
            this.Controls.Add(this._ultraNumericStartPage);
            this.Controls.Add(this._ultraNumericEditPage);
            this.Controls.Add(this._ultraGridProgram);
            this.Controls.Add(ultraLabelEditPage);
            this.Controls.Add(this._ultraLabelSize);
            this.Controls.Add(ultraLabelStartPage);
            this.DoubleBuffered = true;
            this.Name = "PretreatProgramUI";
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this._contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
