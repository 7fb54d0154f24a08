/*
 * Edits a multi-page pretreatment program, one command per row in a one-column grid, together with
 * an edit page, a start page and a comment, and checks them through a PretreatProgramChecker.
 * UpdateUI splits the command text into _programPage at each end line, and the grid shows only the
 * page the edit-page editor names. Changing the page saves the grid into the old page before
 * loading the new one. GetData saves the current page and joins every page into CRLF text. Each
 * grid cell change reruns the program, start-page and size checks, reports errors through
 * AddErrorEvent with IDs offset by 3000, and raises DirtyEvent.
 */
using Calvetix.LCDriver.CBM20A.CommonUI;
using System;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public partial class PretreatProgramUI : UserControl
    {
        #region privateメンバー
        /// <summary>
        /// Line separator used when joining pages into command text and when splitting clipboard
        /// text; GetTextList splits on its first character and skips past its full two-character
        /// length.
        /// </summary>
        private const string ENTER_STRING = "\r\n";
        /// <summary>
        /// This is the number of grid rows created at start.
        /// </summary>
        private const int MAX_LINE = 200;
        /// <summary>
        /// Added to a row index or to a control's TabIndex to form the SenderID of each
        /// AddErrorEvent, so row 0 reports 3000 and a control with TabIndex 5 reports 3005; both
        /// kinds share this base.
        /// </summary>
        private const int FORM_ERROR_BASE_INDEX = 3000;
        /// <summary>
        /// Static buffer that carries text to and from the short-lived clipboard threads; every
        /// instance shares it, and it holds the last text cut, copied or read, or null after a
        /// failed read.
        /// </summary>
        private static string _clipboardText = "";

        private IContainer components;

        #endregion

        /// <summary>Dirtyイベント</summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>エラー情報追加イベント</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        #region プロパティ
        /// <summary>このコントロールでdirtyになったかどうか</summary>
        public bool IsDirty { get; set; }
        #endregion

        #region データメンバー
        /// <summary>
        /// Rack type used until ChangeSampleRack supplies one; this field and the plate fields
        /// below record what was last passed on to the checker.
        /// </summary>
        private NeedleStrokeRackData.EnumRackType _sampleRackType = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;
        /// <summary>
        /// One command list per page, index 0 being page 1; a null entry is a page with no stored
        /// list, which GetCommandText writes as a lone end line and the grid shows as a single end
        /// row.
        /// </summary>
        private List<string>[] _programPage = new List<string>[PretreatLimits.MAX_PROGRAM_PAGE];        // 予備洗浄プログラム
        private NeedleStrokeStackData.EnumPlateType _plateA = new NeedleStrokeStackData.EnumPlateType();
        private NeedleStrokeStackData.EnumPlateType _plateB = new NeedleStrokeStackData.EnumPlateType();
        private NeedleStrokeStackData.EnumPlateType _plateC = new NeedleStrokeStackData.EnumPlateType();
        private NeedleStrokeStackData.EnumPlateType _plateD = new NeedleStrokeStackData.EnumPlateType();
        /// <summary>
        /// Set by SetReadOnlyMode and tested by the cut, paste and clear handlers in addition to
        /// the disabled menu items; copy and select-all do not test it.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// One-based number of the page now in the grid, 0 until SetProgramPage first accepts a
        /// page, and UpdateProgramPage stores nothing while it is 0. It keeps the old number until
        /// SetProgramPage runs, which is what lets a page change save the grid into the page being
        /// left.
        /// </summary>
        private int _currentEditPage = 0;
        /// <summary>
        /// Receives the configuration, rack, dilution, reagent and rinse settings pushed in by the
        /// Set methods, and does the command checking, size counting, command list and default
        /// program for this control.
        /// </summary>
        private PretreatProgramChecker _pretreatChecker = new PretreatProgramChecker();
        #endregion

        #region 外部アクセスメソッド
        #region コントローラーコンストラクタ

        /// <summary>
        /// コントローラーコンストラクタ
        /// </summary>
        public PretreatProgramUI()
        {
            InitializeComponent();

            // Cells whose DataRow carries a column error show the error provider's icon, which is
            // how the row errors set by ValidateProgram and UpdateProgramSize become visible.
            _ultraGridProgram.DisplayLayout.Override.DataErrorCellAppearance.Image = _errorProvider.Icon.ToBitmap();

            // 行列挿入位置分がなくなる可能性があるので編集用に多めに定義しておく
            for (int i = 0; i < MAX_LINE; i++)
            {
                // Rows start as empty strings, not DBNull; page content is always written from row
                // 0 down into this fixed pool, so a page can hold at most as many lines as the
                // table has rows.
                _dataSet.Tables[0].Rows.Add(new object[]{string.Empty});
            }
            // 初期値でサイズ計算する。
            _ultraLabelSize.Text = string.Format(
                Properties.Resources.Pretreat_Program_UseSize, 0, PretreatLimits.MAX_PROGRAM_BYTE_SIZE);

            // 現在ページの初期値設定
            _ultraNumericEditPage.MinValue = PretreatLimits.MIN_PROGRAM_PAGE;
            // The edit-page and start-page editors share one range, which ValidateNumeric and the
            // spin handling enforce again.
            _ultraNumericEditPage.MaxValue = PretreatLimits.MAX_PROGRAM_PAGE;

            // 開始ページ初期値設定
            _ultraNumericStartPage.MinValue = PretreatLimits.MIN_PROGRAM_PAGE;
            _ultraNumericStartPage.MaxValue = PretreatLimits.MAX_PROGRAM_PAGE;
            
            // DataGridに入力項目がないとき、文字を入力した際にDataChanged、DirtyStatusChangedイベントを
            // 起こしてしまう不具合に対応
            _dataSet.Tables[0].ColumnChanging += 
                new DataColumnChangeEventHandler(this.PretreatProgramUI_ColumnChanging);
            // ColumnChanged drives validation, the size label and the dirty flag after every cell
            // write; SetProgramPage detaches it while loading a page, and the ColumnChanging
            // handler attached above has an empty body.
            _dataSet.Tables[0].ColumnChanged +=
                new DataColumnChangeEventHandler(this.PretreatProgramUI_ColumnChanged);

            _dataSet.Tables[0].Columns["Command"].Caption = Properties.Resources.PretreatProgramUI_Command;
        }
        #endregion

        #region UI更新
        /// <summary>
        /// コンポーネント要素を更新します
        /// </summary>
        internal void UpdateUI(PretreatmentProgramData data)
        {
            // The Command column's drop-down list is built once from the checker; later calls
            // return at once.
            CreatesValueList();

            // dataがnullだった場合はデフォルトパラメータで表示
            if (data == null)
            {
                // A null argument is shown with the default PretreatmentProgramData values.
                data = new PretreatmentProgramData();
            }

            // The edit page is set before the command text because SetCommandText ends by loading
            // whichever page this editor names.
            _ultraNumericEditPage.Value = data.EditPage;
            _ultraNumericStartPage.Value = data.StartPage;
            _ultraTextEditorComment.Text = data.Comment;
            // Replaces every stored page and loads the edit page into the grid; when the command
            // is not null and the page is in range this runs the ColumnChanged handler through
            // SetProgramPage, so loading data also raises DirtyEvent and sets IsDirty.
            SetCommandText(data.Command);

            // Validation runs right after loading so problems in the loaded data are marked at
            // once; the result is not used here.
            ValidateData();
        }

        /// <summary>
        /// データを取得します
        /// </summary>
        /// <param name="data">取得するデータクラス</param>
        internal void GetData(out PretreatmentProgramData data)
        {
            // Pushes any pending cell edit into the DataSet so the checks and the page store read
            // the latest text.
            _ultraGridProgram.UpdateData();
            // On any failed check the out value is null and the stored pages are left as they
            // were.
            if (!ValidateData())
            {
                // バリデート失敗した場合はnull
                data = null;
                return;
            }

            data = new PretreatmentProgramData();

            data.EditPage = (int)_ultraNumericEditPage.Value;
            data.StartPage = (int)_ultraNumericStartPage.Value;
            data.Comment = _ultraTextEditorComment.Text;
            // カレントページの予備設定入力を反映
            UpdateProgramPage();
            // Joins all page slots, including pages never opened in the grid, into one
            // CRLF-separated string; a null slot comes out as a single end line.
            data.Command = GetCommandText();
        }
        #endregion

        #region your methods

        #region バリデート

        /// <summary>
        /// バリデートします
        /// </summary>
        /// <returns>成功した場合はtrue</returns>
        internal bool ValidateData()
        {
            // Every check runs even after one fails, so all error marks are refreshed in one pass;
            // the result is true only when all five pass.
            bool isSucceeded = true;

            //グリッドをバリデートしてもデーターソースが更新されない。
            _ultraGridProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);

            // Clears messages set on the error provider; row errors are cleared separately inside
            // ValidateProgram, and the numeric editors keep their own ErrorText until revalidated.
            _errorProvider.Clear();

            // Only the page in the grid is checked in full; other stored pages are looked at only
            // through ValidateStartPage's test of the start page's first line.
            List<string> programList = GetCurrentProgramList();
            // プログラムのバリデート
            if (!ValidateProgram(programList))
            {
                isSucceeded = false;
            }

            // プログラムページバリデート
            if (!ValidateNumeric(_ultraNumericEditPage, PretreatLimits.MIN_PROGRAM_PAGE, PretreatLimits.MAX_PROGRAM_PAGE))
            {
                isSucceeded = false;
            }

            // スタートページのバリデート
            if (!ValidateNumeric(_ultraNumericStartPage, PretreatLimits.MIN_PROGRAM_PAGE, PretreatLimits.MAX_PROGRAM_PAGE))
            {
                isSucceeded = false;
            }

            // スタートページのバリデート
            if (!ValidateStartPage())
            {
                isSucceeded = false;
            }

            // コメントのバリデート
            if (!ValidateComment())
            {
                isSucceeded = false;
            }

            return isSucceeded;
        }
        #endregion

        #region コントロール状態設定
        /// <summary>
        /// 読み取り専用モードを設定します
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The flag is stored as well as applied, because cut, paste and clear test it
            // directly.
            _isReadOnly = readOnly;
            _menuCut.Enabled = !readOnly;
            _menuClear.Enabled = !readOnly;
            _menuPaste.Enabled = !readOnly;
            _menuDeleteRow.Enabled = !readOnly;
            _menuInsertRow.Enabled = !readOnly;
            // Only rows that exist now are switched; rows added later by insert or delete are not
            // touched by this loop.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in _ultraGridProgram.Rows)
            {
                row.Cells[0].Activation = readOnly ?
                    Infragistics.Win.UltraWinGrid.Activation.Disabled : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            _ultraNumericEditPage.ReadOnly = readOnly;
            _ultraNumericStartPage.ReadOnly = readOnly;
            _ultraButtonSetDefault.Enabled = !readOnly;
            _ultraTextEditorComment.ReadOnly = readOnly;
        }

        #endregion

        #region 予備洗浄プログラム定義
        /// <summary>
        /// PretreatProgramCheckクラスにコンフィグデータを設定します。
        /// </summary>
        /// <param name="data">コンフィグデータ</param>
        internal void SetConfigurationData(ConfigData data)
        {
            // Only stored on the checker; nothing is rechecked until the next cell change or
            // ValidateData call.
            _pretreatChecker.ConfigurationData = data;
        }

        /// <summary>
        /// 希釈設定値からチェック用プログラムリストを設定します。
        /// </summary>
        /// <param name="dilutionData"></param>
        internal void SetDilutionData(PretreatmentDilutionData dilutionData)
        {
            // Page 1 is replaced with the program the checker builds from the dilution settings,
            // dropping what was stored there; SetReagentData writes the same slot, so whichever
            // runs last decides page 1.
            List<string> dilutionProgramList = _pretreatChecker.GetDilutionProgram(dilutionData);
            _programPage[0] = dilutionProgramList;

            // 編集ページ1だったらUIへ反映も行う
            if (_currentEditPage == 1)
            {
                // Writing the grid here raises ColumnChanged per row, so the page is checked and
                // DirtyEvent fires; when another page is in the grid only the stored list changes.
                SetProgramInGrid(dilutionProgramList);
            }
        }

        /// <summary>
        /// 試薬設定値からチェック用プログラムリストを設定します。
        /// </summary>
        /// <param name="reagentData"></param>
        internal void SetReagentData(Calvetix.LCDriver.CommonData.PretreatmentReagentData reagentData)
        {
            // Same as SetDilutionData, with the page 1 program built from the reagent settings
            // instead.
            List<string> reagentProgramList = _pretreatChecker.GetReagentProgram(reagentData);
            _programPage[0] = reagentProgramList;

            // 編集ページ1だったらUIへ反映も行う
            if (_currentEditPage == 1)
            {
                SetProgramInGrid(reagentProgramList);
            }
        }

        #endregion

        #region サンプルラック変更

        /// <summary>
        /// サンプルラックを変更した場合、情報を更新します。
        /// </summary>
        /// <param name="sampleRackType">サンプルラックタイプ</param>
        internal void ChangeSampleRack(
            NeedleStrokeRackData.EnumRackType sampleRackType,
            NeedleStrokeStackData.EnumPlateType plateA,
            NeedleStrokeStackData.EnumPlateType plateB,
            NeedleStrokeStackData.EnumPlateType plateC,
            NeedleStrokeStackData.EnumPlateType plateD)
        {
            // The rack and plate values are kept in fields and passed to the checker in the same
            // call; no recheck happens here.
            _sampleRackType = sampleRackType;
            _plateA = plateA;
            _plateB = plateB;
            _plateC = plateC;
            _plateD = plateD;
            _pretreatChecker.SetSampleRack(sampleRackType, plateA, plateB, plateC, plateD);
        }
        #endregion

        #region モデル依存情報アクセスメソッド
        /// <summary>
        /// コマンドを設定します
        /// </summary>
        /// <param name="command">設定コマンド</param>
        private void SetCommandText(string command)
        {
            List<string> programList = new List<string>();
            int pageCounter = 0;    // カウント
            // A null command leaves every stored page and the grid unchanged, while any other
            // value first empties all page slots.
            if (command == null)
            {
                return;
            }
            // Pages that the new text does not reach are left empty.
            Array.Clear(_programPage, 0, _programPage.Length);
            // CRLF becomes LF so one separator is enough for the split.
            command = command.Replace(ENTER_STRING, "\n");
            // Text with no line break at all is taken as commands run together: a break is put
            // after every occurrence of end, and doubled breaks are then merged into one.
            if (command.IndexOf("\n") == -1)
            {
                command = command.Replace("end", "end\n");
                command = command.Replace("\n\n", "\n"); ;
            }
            // 改行でスプリットして１行ずつリストに収めていく
            // "end"コマンドがあれば1ページ分プログラム完了とみなして次ページの
            // プログラム開始とする。
            // "end"が無い場合は最大ページ数を超えた場合は超えたコマンドは無視
            string[] tmpList = command.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            string tmpStr = string.Empty;
            foreach (string str in tmpList)
            {
                // Each line is trimmed, and a trimmed line equal to COMMAND_END closes the current
                // page; lines after the last such line never reach _programPage. Example:
                // "a\r\nend\r\nb\r\nend\r\nc" gives page 1 [a, end], page 2 [b, end], and c is
                // dropped.
                tmpStr = str.Trim();
                programList.Add(tmpStr);
                if (tmpStr == PretreatProgramChecker.COMMAND_END)
                {
                    _programPage[pageCounter] = programList;
                    programList = new List<string>();
                    pageCounter++;
                }
                // Once every page slot is filled, the remaining text is ignored.
                if (pageCounter >= PretreatLimits.MAX_PROGRAM_PAGE)
                {
                    break;
                }
            }
            // 編集ページ1のプログラムを表示
            SetProgramPage();
        }

        /// <summary>
        /// コマンドを取得します
        /// </summary>
        private string GetCommandText()
        {
            // "end"を含まないと行数が増えないができない
            // "end"を含むとエラーの発生元がわかりにくい
            string retStr = string.Empty;
            // Slots are walked in order, and a null slot still yields an end line, so splitting
            // this text again in SetCommandText puts each page back in the same slot. Example:
            // with two slots, [a, end] and null give "a\r\nend\r\nend".
            foreach (List<string> programPage in _programPage)
            {
                if (programPage == null)
                {
                    retStr += PretreatProgramChecker.COMMAND_END + ENTER_STRING;
                    continue;
                }
                foreach (string command in programPage)
                {
                    retStr += command + ENTER_STRING;
                }
            }
            // 最後に改行が挿入されているので削除する。
            if (retStr.Length >= ENTER_STRING.Length)
            {
                // Only the final separator is removed; if every page is an empty list the result
                // stays empty.
                retStr = retStr.Remove(retStr.Length - ENTER_STRING.Length);
            }
            return retStr;
        }


        /// <summary>
        /// プログラムページを設定します
        /// </summary>
        private void SetProgramPage()
        {
            // The page is read from the editor, since _currentEditPage still names the page shown
            // before.
            int page = (int)_ultraNumericEditPage.Value;
            if ((page <= 0) || (page > PretreatLimits.MAX_PROGRAM_PAGE))
            {
                // An out-of-range value is put back to the last page shown and nothing is loaded.
                _ultraNumericEditPage.Value = _currentEditPage;
                return;
            }
            // 現在の編集ページ番号を設定する
            _currentEditPage = page;

            // UIからのイベントである場合はイベントを抑止しておく。
            // 一時的にイベントを抑止するときは瞬間にイベント抑止すると
            // 直前に行ったUIの変更がイベントを起こすことがある。
            _dataSet.Tables[0].ColumnChanged -=
                new DataColumnChangeEventHandler(this.PretreatProgramUI_ColumnChanged);

            // 入力表示はイベントが抑止されていない状態で行う。
            SetProgramInGrid(_programPage[(page - 1)]);

            // ダーティ、エラー状態の更新を行う
            PretreatProgramUI_ColumnChanged(_ultraGridProgram, null);

            // UIからのイベント抑止を解除する。
            _dataSet.Tables[0].ColumnChanged +=
                new DataColumnChangeEventHandler(this.PretreatProgramUI_ColumnChanged);

            // Because the handler was detached while the rows were written, the page was checked,
            // sized and marked dirty once by the direct call above instead of once per row.
            _ultraGridProgram.UpdateData();
        }

        /// <summary>
        /// グリッド内プログラムを設定します
        /// </summary>
        /// <param name="programList">プログラムリスト</param>
        private void SetProgramInGrid(List<string> programList)
        {
            // 以前のプログラムページが残らないように初期化しておく
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in _ultraGridProgram.Rows)
            {
                // Grid cells and then the underlying rows are emptied, with each row's column
                // error removed, so no text or error mark from the previous page stays visible.
                row.Cells[0].SetValue(string.Empty, false);
            }
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                row[0] = string.Empty;
                // An empty message clears the row error and is still sent through AddErrorEvent,
                // once for every row in the table.
                SetErrorProvider(row, _dataSet.Tables[0].Columns[0], "");
            }
            // グリッドに設定
            if (programList == null)
            {
                // A page with no stored list is shown as a single end row, the form
                // CheckInitialize treats as an empty program.
                _dataSet.Tables[0].Rows[0][0] = PretreatProgramChecker.COMMAND_END;
                return;
            }
            for (int i = 0; i < programList.Count; i++)
            {
                // Row i receives line i; rows below the list stay empty from the clearing above.
                _dataSet.Tables[0].Rows[i][0] = programList[i];
            }
        }

        /// <summary>
        /// カレントプログラムページにグリッドの内容を反映する
        /// </summary>
        private void UpdateProgramPage()
        {
            // プログラムページ数以上のページは無効
            if ((_currentEditPage <= 0) ||
                (PretreatLimits.MAX_PROGRAM_PAGE < _currentEditPage))
            {
                // While no page has been shown (_currentEditPage 0) there is nothing to store.
                return;
            }

            if (_programPage[(_currentEditPage - 1)] == null)
            {
                // A null slot gets a new list, so storing the grid always leaves the slot
                // non-null.
                _programPage[(_currentEditPage - 1)] = new List<string>();
            }

            // 反映すつ
            _programPage[(_currentEditPage - 1)].Clear();
            string currentCmd = string.Empty;
            // Blank rows are skipped and copying stops after the first end row, so the stored page
            // is compacted and rows below end are dropped. Example: rows a, blank, b, end, c store
            // [a, b, end].
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                currentCmd = row[0] as string;
                if ((currentCmd != null) && (currentCmd != string.Empty))
                {
                    _programPage[(_currentEditPage - 1)].Add(currentCmd);
                }
                if (currentCmd == "end")
                {
                    break;
                }
            }
            // 「end」が無い場合は「end」を補う
            if (!_programPage[(_currentEditPage - 1)].Contains(PretreatProgramChecker.COMMAND_END))
            {
                // When no end row was found, end is appended, so a stored page always contains
                // COMMAND_END.
                _programPage[(_currentEditPage - 1)].Add(PretreatProgramChecker.COMMAND_END);
            }

        }
        #endregion

        #region サイズ計算
        /// <summary>
        /// 現在のプログラムリストを取得します。
        /// </summary>
        private List<string> GetCurrentProgramList()
        {
            // Unlike UpdateProgramPage, blank rows are kept as empty strings and rows after end
            // are kept, so list index i is grid row i and the checker's error lines can be used as
            // row indexes.
            List<string> programList = new List<string>();
            string command = string.Empty;
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                command = row[0] as string;
                if ((command != null) &&
                    (command != string.Empty))
                {
                    programList.Add(command);
                }
                else
                {
                    programList.Add("");
                }
            }
            if (!programList.Contains(PretreatProgramChecker.COMMAND_END))
            {
                // End is appended only when no row holds it, landing one past the last row; an
                // error reported on that line is shown on the last row.
                programList.Add(PretreatProgramChecker.COMMAND_END);
            }
            return programList;
        }

        /// <summary>
        /// プログラムのサイズ計算を行います。
        /// </summary>
        /// <param name="programList"></param>
        private void UpdateProgramSize(List<string> programList)
        {
            int size = 0;
            List<PretreatProgramChecker.ErrorInfo> infoList = null;
            // On success GetSize yields the byte size for the label; on failure it yields the
            // errors that stopped the count.
            bool result = _pretreatChecker.GetSize(programList, out size, out infoList);
            if (result)
            {
                _ultraLabelSize.Text = string.Format(Properties.Resources.Pretreat_Program_UseSize,
                    size, PretreatLimits.MAX_PROGRAM_BYTE_SIZE);

                return;
            }

            foreach (PretreatProgramChecker.ErrorInfo info in infoList)
            {
                result = false;

                if (_dataSet.Tables[0].Rows.Count <= info.Line)
                {
                    info.Line = _dataSet.Tables[0].Rows.Count - 1;
                }
                else if (info.Line < 0)
                {
                    info.Line = 0;
                }

                SetErrorProvider(_dataSet.Tables[0].Rows[info.Line],
                    _dataSet.Tables[0].Columns[0], info.Message);
            }
        }
        #endregion

        /// <summary>
        /// プログラムのバリデート
        /// </summary>
        /// <param name="programList">プログラムリスト</param>
        /// <returns>true->成功</returns>
        private bool ValidateProgram(List<string> programList)
        {
            bool retVal = true;

            List<PretreatProgramChecker.ErrorInfo> errorList = null;
            // The check runs on the full row list, blanks included, so each reported line number
            // is a grid row index.
            _pretreatChecker.CheckCommand(programList, out errorList);

            // エラーリストをクリア
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                // Only rows that hold an error now are cleared, so each clear sends exactly one
                // AddErrorEvent.
                if (row.HasErrors)
                {
                    SetErrorProvider(row, _dataSet.Tables[0].Columns[0], string.Empty);
                }
            }

            // バリデート
            if (Enabled == false)
            {
                // A disabled control passes, and the clearing above has already removed any old
                // row marks.
                return true;
            }

            // Error lines are used as row indexes, with a line past the last row shown on the last row.
            foreach (PretreatProgramChecker.ErrorInfo info in errorList)
            {
                retVal = false;
                int line = Math.Min(info.Line, _dataSet.Tables[0].Rows.Count - 1);
                SetErrorProvider(_dataSet.Tables[0].Rows[line], _dataSet.Tables[0].Columns[0], info.Message);
            }
            return retVal;

        }

        /// <summary>
        /// スタートページのバリデート
        /// </summary>
        /// <returns>true->成功</returns>
        private bool ValidateStartPage()
        {
            bool retVal = true;
            
            // A null start page fails without a message being set here.
            if (_ultraNumericStartPage.Value == null)
            {
                return false;
            }

            int startPage = (int)_ultraNumericStartPage.Value;
            List<string> programList = null;

            // The start page's program comes from the stored pages, except when it is the page in
            // the grid, whose unsaved rows are read instead.
            if (startPage != _currentEditPage)
            {
                // 開始すつのプログラムを取得
                programList = _programPage[startPage - 1];
            }
            else
            {
                programList = GetCurrentProgramList();
            }

            // A page counts as empty when it has no list, no lines, or begins with end; only the
            // first line is looked at. Example: a stored page [end] is rejected and [a, end] is
            // accepted.
            if ((programList == null) || (programList.Count <= 0))
            {
                SetErrorProvider(_ultraNumericStartPage, Properties.Resources.ErrorMessage_NoPretreatProgram);
                retVal = false;
            }
            else if (programList[0] == PretreatProgramChecker.COMMAND_END)
            {
                SetErrorProvider(_ultraNumericStartPage, Properties.Resources.ErrorMessage_NoPretreatProgram);
                retVal = false;
            }
            else
            {
                // A passing check clears the message, which also sends the cleared state through
                // AddErrorEvent.
                SetErrorProvider(_ultraNumericStartPage, string.Empty);
                retVal = true;
            }
            return retVal;
        }
        #endregion
        #endregion

        #region その他メソッド
        #region イベント発行
        /// <summary>
        /// Dirtyイベントを発行します
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before the event so handlers see it as true; no code in this class
            // sets it back to false.
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }
        #endregion

        #region ErrorProvider設定
        /// <summary>
        /// 指定されたコントロールにエラーメッセージを提示します
        /// </summary>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show the message in their own ErrorText instead of through the error
            // provider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            if (AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                // The ID comes from the control's TabIndex, so the same control always reports
                // under the same ID, and an empty message is sent too.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// 指定された行、列にエラーメッセージを提示します
        /// </summary>
        private void SetErrorProvider(DataRow row, DataColumn column, string message)
        {
            // The error is stored on the DataRow itself, where the grid shows it with the icon set
            // up in the constructor.
            row.SetColumnError(column, message);
            // The row's position in the table, used for the one-based label and for the ID.
            int index = _dataSet.Tables[0].Rows.IndexOf(row);

            // OnErrorEventExecutedメソッドを実行しないように直接イベントをキック
            if (AddErrorEvent != null)
            {
                // エラーリストからエラーがあるかどうかで表示文字列を変化させる
                if (row.HasErrors)
                {
                    // エラーがある場合は、行数を修正するメッセージを
                    message = string.Format("Pretreatment program[{0}]:{1}", index + 1, message);
                }
                // HasErrors is read after the error is set, so only a non-empty message gets the
                // "Pretreatment program[n]:" prefix, n being the index plus 1; an empty message is
                // sent unchanged. Example: index 4 with message m sends "Pretreatment
                // program[5]:m" under ID 3004.
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                e.SenderID = index + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                // The grid, not the row, is passed as the sender.
                AddErrorEvent(_ultraGridProgram, e);
            }
        }
        #endregion
        #endregion

        #region private関数

        #region 数値入力バリデート
        /// <summary>
        /// 数値入力のバリデートを行います
        /// </summary>
        /// <param name="ultraNumericEditor">数値入力エディタ</param>
        /// <param name="min">許容最小値</param>
        /// <param name="max">許容最大値</param>
        /// <returns>true->許容値内</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // A disabled editor passes and keeps whatever error text it had.
            if (ultraNumericEditor.Enabled == false)
            {
                return true;
            }
            // The editor's ErrorText after ValidateValue goes through SetErrorProvider, so
            // AddErrorEvent reports the outcome whether the check passed or failed.
            bool isSucceeded = ultraNumericEditor.ValidateValue(min, max);
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return isSucceeded;
        }
        #endregion

        #region AllowError

        /// <summary>
        /// AllowError設定
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Shared leave handler: numeric editors get the page-range check, the comment editor
            // gets the comment check, and any other sender is ignored.
            CalvetixNumericEditor ultraNumericEditor = sender as CalvetixNumericEditor;
            if (ultraNumericEditor != null)
            {
                ValidateNumeric(ultraNumericEditor, PretreatLimits.MIN_PROGRAM_PAGE, PretreatLimits.MAX_PROGRAM_PAGE);
            }
            else
            {
                if (sender == _ultraTextEditorComment)
                {
                    ValidateComment();
                }
            }
        }

        /// <summary>
        /// コメントのバリデートを行います
        /// </summary>
        /// <returns>true -> 成功</returns>
        private bool ValidateComment()
        {
            // A disabled control passes and has its comment message cleared.
            if (Enabled == false)
            {
                // メッセージはクリアしておく。
                SetErrorProvider(_ultraTextEditorComment, "");
                return true;
            }
            string message = "";
            // The comment rules are in PretreatData.ValidateComment; its message is shown on
            // failure and cleared on success.
            bool result = PretreatData.ValidateComment(_ultraTextEditorComment.Text, out message);
            if (result)
            {
                SetErrorProvider(_ultraTextEditorComment, "");
            }
            else
            {
                SetErrorProvider(_ultraTextEditorComment, message);
            }
            return result;
        }
        #endregion

        #region スピンボタン操作

        /// <summary>
        /// キーボード入力でインクリメント、デクリメントを行う
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _ultraNumericEditPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys become spin-button clicks: Up is sent as PreviousItem and Down as
            // NextItem, which the spin handler turns into plus one and minus one.
            if (sender == _ultraNumericEditPage)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        NumericPage_EditorSpinButtonClick(sender, new Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs((Infragistics.Win.UltraWinEditors.SpinEditorButton)_ultraNumericEditPage.ButtonsRight[0], null, Infragistics.Win.UltraWinEditors.SpinButtonItem.PreviousItem));
                        break;
                    case Keys.Down:
                        NumericPage_EditorSpinButtonClick(sender, new Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs((Infragistics.Win.UltraWinEditors.SpinEditorButton)_ultraNumericEditPage.ButtonsRight[0], null, Infragistics.Win.UltraWinEditors.SpinButtonItem.NextItem));
                        break;
                }
            }
            else if (sender == _ultraNumericStartPage)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        NumericPage_EditorSpinButtonClick(sender, new Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs((Infragistics.Win.UltraWinEditors.SpinEditorButton)_ultraNumericStartPage.ButtonsRight[0], null, Infragistics.Win.UltraWinEditors.SpinButtonItem.PreviousItem));
                        break;
                    case Keys.Down:
                        NumericPage_EditorSpinButtonClick(sender, new Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs((Infragistics.Win.UltraWinEditors.SpinEditorButton)_ultraNumericStartPage.ButtonsRight[0], null, Infragistics.Win.UltraWinEditors.SpinButtonItem.NextItem));
                        break;
                }
            }
            }


        /// <summary>
        /// ページ数のボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void NumericPage_EditorSpinButtonClick(object sender, Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs e)
        {
            // Only numeric editors are handled; any other sender does nothing.
            CalvetixNumericEditor txt = sender as CalvetixNumericEditor;
            if (txt != null)
            {
                // プログラムのチェックを行い
                List<string> programList = GetCurrentProgramList();
                // The number moves only when the program in the grid passes the check, so spinning
                // cannot leave a page that fails it.
                bool result = ValidateProgram(programList);

                if (result)
                {
                    // 入力箇所以外の入力箇所のプログラムに問題がなかったらページの増減を行う
                    int currentVal = 1;
                    // ErrorText is saved and written back around each access to Value; when Value
                    // is null the step starts from 1 and that 1 becomes the new value.
                    string err = txt.ErrorText;
                    if(txt.Value != null)
                    {
                        txt.ErrorText = err; // ビジュアルスタジオがバインドした文字を初期化してしまう
                        currentVal = (int)txt.Value;
                    }
                    // PreviousItem raises the number by one and NextItem lowers it; a step past
                    // the page range leaves the value alone. Example: value 3 with PreviousItem
                    // becomes 4 when the maximum page is at least 4.
                    if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.PreviousItem)
                    {
                        if (txt.Value != null)
                        {
                            currentVal = currentVal + 1;
                        }
                        txt.ErrorText = err; // ビジュアルスタジオがバインドした文字を初期化してしまう
                        if (currentVal <= PretreatLimits.MAX_PROGRAM_PAGE)
                        {
                            txt.Value = currentVal;
                        }
                    }
                    else if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.NextItem)
                    {
                        if (txt.Value != null)
                        {
                            currentVal = currentVal - 1;
                        }
                        txt.ErrorText = err; // ビジュアルスタジオがバインドした文字を初期化してしまう
                        if (currentVal >= PretreatLimits.MIN_PROGRAM_PAGE)
                        {
                            txt.Value = currentVal;
                        }
                    }
                }
            }
        }

        private void _ultraNumericEditPage_ValueChanged(object sender, EventArgs e)
        {
            // An out-of-range page is rejected before any page data moves.
            if (!ValidateNumeric(_ultraNumericEditPage, PretreatLimits.MIN_PROGRAM_PAGE, PretreatLimits.MAX_PROGRAM_PAGE))
            {
                // プログラムページを範囲外にしてしまったら変更はすつ
                return;
            }
            List<string> programList = GetCurrentProgramList();
            // The grid must pass the check before it is stored, so a page change never stores a
            // page that failed it.
            bool result = ValidateProgram(programList);

            if (result)
            {
                // 正常終了時はプログラム確定しておく
                UpdateProgramPage();
                // Order matters: UpdateProgramPage above saved the grid into _currentEditPage,
                // which still names the old page, and SetProgramPage then moves it to the new page
                // and loads that page. Example: going from 1 to 2 saves the grid into slot 0, then
                // shows slot 1.
                SetProgramPage();
            }
            else
            {
                // バリデート失敗したら元に戻しておく
                _ultraNumericEditPage.Text = _currentEditPage.ToString();
                return;
            }
        }

        /// <summary>
        /// 開始ページが変更されたときにバリデートを行います
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _ultraNumericStartPage_ValueChanged(object sender, EventArgs e)
        {
            // The start page's content is checked only once the number is in range, and any
            // in-range change raises DirtyEvent.
            if (!ValidateNumeric(_ultraNumericStartPage, PretreatLimits.MIN_PROGRAM_PAGE, PretreatLimits.MAX_PROGRAM_PAGE))
            {
                return;
            }
            ValidateStartPage();
            FireDirtyEvent();
        }
        #endregion

        #region グリッド処理
        /// <summary>
        /// 改行が「改行+半角スペース」と表示されてしまうのを防止する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the row and leaves edit mode before moving down one cell, and is
            // marked handled so the cell editor does not also process the key.
            switch (e.KeyCode) 
            { 
                case Keys.Return: 
                    _ultraGridProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow, false, false); 
                    _ultraGridProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false); 
                    e.Handled = true;
                    _ultraGridProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, false, false); 
                    break; 
            }

        }

        #endregion

        #region テキストボックス変更イベント
        private void _ultraTextEditorComment_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }
        #endregion

        /// <summary>
        /// Raised by the DataTable for each cell write, and called directly with null arguments by
        /// SetProgramPage and the row insert and delete handlers, so the arguments are never read.
        /// Each run rechecks the whole grid and the start page, updates the size label only when
        /// the program passed, and marks the control dirty.
        /// </summary>
        private void PretreatProgramUI_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            List<string> programList = GetCurrentProgramList();
            bool updateSize = ValidateProgram(programList);
            ValidateStartPage();       // リスト変更時は必ずスタートページ確認

            // プログラムリストのバリデートに成功していたら更新
            if (updateSize)
            {
                UpdateProgramSize(programList);
            }

            FireDirtyEvent();
        }

        private void PretreatProgramUI_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
        }
        #endregion

        #region ボタンアクション
        /// <summary>
        /// Only the grid receives the default program; the row writes raise ColumnChanged, which
        /// checks and marks dirty, and the stored page is updated at the next page change or
        /// GetData.
        /// </summary>
        private void _ultraButtonSetDefault_Click(object sender, EventArgs e)
        {
            List<string> defaultProgramList = _pretreatChecker.GetDefaultProgram();
            SetProgramInGrid(defaultProgramList);
            _ultraGridProgram.UpdateData();
        }
        #endregion

        #region コンテキストメニュー
        /// <summary>
        /// Always true, so only the read-only flag can block the editing commands.
        /// </summary>
        private bool EnableContextMenu()
        {
            return true;
        }

        private void _menuCut_Click(object sender, EventArgs e)
        {
            if (_isReadOnly || (!EnableContextMenu()))
            {
                 return;
            }
            
            string tmpTxt = string.Empty;
            try
            {
                // Selected rows are copied in grid order as tab-separated visible cell text, one
                // CRLF-ended line per row, and then set to DBNull; without a row selection only
                // the active cell's selected text is copied, but the whole cell is emptied.
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    Infragistics.Win.UltraWinGrid.SelectedRowsCollection tmpRows = _ultraGridProgram.Selected.Rows;
                    tmpRows.Sort();
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow tmpRow in tmpRows)
                    {
                        // 非表示カラムのデータはCopyしない。
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in tmpRow.Cells)
                        {
                            if (!c.Column.Hidden)
                            {
                                tmpTxt += c.Text + "\t";
                            }
                        }
                        tmpTxt += ENTER_STRING;

                        // Cut後の値を設定する。
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in tmpRow.Cells)
                        {
                            c.SetValue(DBNull.Value, true);
                        }
                    }
                }
                else
                {
                    if (_ultraGridProgram.ActiveCell != null)
                    {
                        tmpTxt = _ultraGridProgram.ActiveCell.SelText;
                        _ultraGridProgram.ActiveCell.SetValue(DBNull.Value, true);
                    }
                }
                // テキストをクリップボードに格納
                SetClipboardText(tmpTxt);
            }
            catch (Exception) { }

            // Any exception during the cut is swallowed, and the grid is committed either way.
            _ultraGridProgram.UpdateData();
        }

        private void _menuCopy_Click(object sender, EventArgs e)
        {
            // Copy does not test _isReadOnly; it only reads the grid.
            if (!EnableContextMenu())
            {
                return;
            }
            string tmpTxt = string.Empty;
            try
            {
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    Infragistics.Win.UltraWinGrid.SelectedRowsCollection tmpRows = _ultraGridProgram.Selected.Rows;
                    tmpRows.Sort();
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow tmpRow in tmpRows)
                    {
                        // 非表示カラムのデータはCopyしない。
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in tmpRow.Cells)
                        {
                            if (!c.Column.Hidden)
                            {
                                tmpTxt += c.Text + "\t";
                            }
                        }
                        tmpTxt += ENTER_STRING;
                    }
                }
                else
                {
                    if (_ultraGridProgram.ActiveCell != null)
                    {
                        tmpTxt = _ultraGridProgram.ActiveCell.SelText;
                    }
                }
                // テキストをクリップボードに格納
                SetClipboardText(tmpTxt);
            }
            catch (Exception) { }

            _ultraGridProgram.UpdateData();
        }

        private void _menuPaste_Click(object sender, EventArgs e)
        {
            if (_isReadOnly || (!EnableContextMenu()))
            {
                return;
            }

            try
            {
                object[] selectedRows = null;
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    selectedRows = _ultraGridProgram.Selected.Rows.All;
                }

                if (selectedRows != null)
                {
                    // Rows are ordered by index so pasting starts at the topmost selected row and
                    // runs down one clipboard line per row, however many rows were selected.
                    selectedRows = selectedRows.OrderBy(m => (m as Infragistics.Win.UltraWinGrid.UltraGridRow).Index).ToArray();
                    Infragistics.Win.UltraWinGrid.UltraGridRow row = selectedRows[0] as Infragistics.Win.UltraWinGrid.UltraGridRow;
                    if (row == null)
                    {
                        return;
                    }
                    int currentRow = row.Index;
                    if (currentRow < 0)
                    {
                        return;
                    }
                    // テキストをクリップボードから取得
                    string tmpText = GetClipboardText();
                    // Null means the clipboard could not be read, and nothing is pasted.
                    if (tmpText == null)
                    {
                        return;
                    }
                    // 改行で分割
                    List<string> tmpTextList = GetTextList(tmpText);
                    // Example: three clipboard lines pasted at row 198 of 200 fill rows 198 and
                    // 199, and the third line is dropped.
                    for (int i = 0; i < tmpTextList.Count; ++i)
                    {
                        // Pasting stops at the last row of the grid.
                        if (currentRow + i >= _ultraGridProgram.Rows.Count)
                        {
                            break;
                        }
                        // Tab-separated parts fill the visible cells left to right; hidden columns
                        // take no part.
                        string[] values = tmpTextList[i].Split('\t');
                        int writeColumn = 0;
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in _ultraGridProgram.Rows[currentRow + i].Cells)
                        {
                            if (!c.Column.Hidden)
                            {
                                // 非表示カラム以外の場合だけ格納
                                if (writeColumn < values.Length)
                                {
                                    object dataValue = null;
                                    // For a cell with a value list, text matching an item's
                                    // display text is stored as that item's data value;
                                    // FirstOrDefault stops at the first match, so dataValue holds
                                    // the matched item's value, and text matching no item is
                                    // stored as typed.
                                    Infragistics.Win.ValueList valueList = c.ValueListResolved as Infragistics.Win.ValueList;
                                    if (valueList == null)
                                    {
                                        c.SetValue(values[writeColumn], true);
                                        continue;
                                    }
                                    var tmpValue = valueList.ValueListItems.All.FirstOrDefault(item =>
                                    {
                                        Infragistics.Win.ValueListItem listItem = item as Infragistics.Win.ValueListItem;
                                        if (listItem != null)
                                        {
                                            dataValue = listItem.DataValue;
                                            return (listItem.DisplayText == values[writeColumn]);
                                        }
                                        return false;
                                    });
                                    if (tmpValue == null)
                                    {
                                        c.SetValue(values[writeColumn], true);
                                        continue;
                                    }
                                    c.Value = dataValue;
                                }
                                writeColumn++;
                            }
                        }
                    }
                }
                else
                {
                    if (_ultraGridProgram.ActiveCell != null)
                    {
                        string tmpText = GetClipboardText();
                        if (tmpText == null)
                        {
                            return;
                        }
                        List<string> tmpTextList = GetTextList(tmpText);
                        string tmpStr = "";
                        // With only an active cell, just the first clipboard line is pasted,
                        // trimmed; empty clipboard text empties the cell.
                        if (0 < tmpTextList.Count && !string.IsNullOrEmpty(tmpTextList[0]))
                        {
                            tmpStr = tmpTextList[0].Trim();
                        }
                        _ultraGridProgram.ActiveCell.SetValue(tmpStr, true);
                    }
                }

            }
            catch (Exception) { }

            _ultraGridProgram.UpdateData();
        }

        private void _menuClear_Click(object sender, EventArgs e)
        {
            if (_isReadOnly || (!EnableContextMenu()))
            {
                return;
            }

            try
            {
                // Selected rows are emptied to DBNull in place, keeping the row count, and the
                // whole form is rechecked afterwards.
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    int index = -1;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in _ultraGridProgram.Selected.Rows)
                    {
                        index = _ultraGridProgram.Rows.IndexOf(row);
                        if (0 <= index)
                        {
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in row.Cells)
                            {
                                c.SetValue(DBNull.Value, true);
                            }
                        }
                    }
                }
                else
                {
                    if (_ultraGridProgram.ActiveCell != null)
                    {
                        _ultraGridProgram.ActiveCell.SetValue(DBNull.Value, true);
                    }
                }

            }
            catch (Exception) { }

            _ultraGridProgram.UpdateData();
            ValidateData();
        }

        private void _menuSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The pending edit is committed and the active cell dropped first, so the other
                // menu commands, which test row selection before the active cell, then act on the
                // selected rows.
                _ultraGridProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow, false, false);
                _ultraGridProgram.ActiveCell = null;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in _ultraGridProgram.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (Exception) { }
        }

        private void _menuInsertRow_Click(object sender, EventArgs e)
        {
            // 直前にバリデートしていたら挿し込んだ行にエラーメッセージが残って表示されてしまうのを防止する。
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                if (row.HasErrors)
                {
                    SetErrorProvider(row, _dataSet.Tables[0].Columns[0], string.Empty);
                }
            }
            // The position is the first selected row, or the active row when none is selected;
            // with neither, no row is inserted but the checks still run.
            int currentRow = -1;
            if (_ultraGridProgram.Selected.Rows.Count != 0)
            {
                currentRow = _ultraGridProgram.Rows.IndexOf(_ultraGridProgram.Selected.Rows[0]);
            }
            else if (_ultraGridProgram.ActiveRow != null)
            {
                currentRow = _ultraGridProgram.ActiveRow.Index;
            }

            if (0 <= currentRow)
            {
                // The new row goes above the chosen row and nothing is removed, so the row count
                // grows by one on each insert.
                _dataSet.Tables[0].Rows.InsertAt(_dataSet.Tables[0].NewRow(), currentRow);
            }
            _ultraGridProgram.UpdateData();
            ValidateData();
            // The handler is called directly so the size label and dirty flag follow the
            // structural change.
            PretreatProgramUI_ColumnChanged(null, null);
        }

        private void _menuDeleteRow_Click(object sender, EventArgs e)
        {
            // 直前にバリデートしていたら挿し込んだ行にエラーメッセージが残って表示されてしまうのを防止する。
            foreach (DataRow row in _dataSet.Tables[0].Rows)
            {
                if (row.HasErrors)
                {
                    SetErrorProvider(row, _dataSet.Tables[0].Columns[0], string.Empty);
                }
            }
            try
            {
                if (_ultraGridProgram.Selected.Rows.Count != 0)
                {
                    // Deleted rows are replaced by the same number of new rows at the bottom, so
                    // later rows move up. Example: deleting rows 3 and 4 of 200 moves row 5 to row
                    // 3 and leaves 200 rows.
                    int count = _ultraGridProgram.Selected.Rows.Count;
                    _ultraGridProgram.DeleteSelectedRows(false);
                    // 行数が減るとバリデートに差し障りが出るので行数維持のため
                    // マルチとして行を追加して行数を増やす。
                    for (int i = 0; i < count; ++i)
                    {
                        _dataSet.Tables[0].Rows.Add(_dataSet.Tables[0].NewRow());
                    }
                }
                else if (_ultraGridProgram.Selected.Columns.Count != 0)
                {
                    // With whole columns selected, all rows are selected and the handler runs
                    // again, which takes the selected-rows branch and empties the grid at the same
                    // row count.
                    _ultraGridProgram.Selected.Columns.Clear();
                    _menuSelectAll_Click(sender, e);
                    _menuDeleteRow_Click(sender, e);
                }
                else
                {
                    if (_ultraGridProgram.ActiveRow != null)
                    {
                        int index = _ultraGridProgram.ActiveRow.Index;
                        if (0 <= index)
                        {
                            // With only an active row, that single row is deleted and no
                            // replacement row is added.
                            _dataSet.Tables[0].Rows[index].Delete();
                        }
                    }
                }

            }
            catch (Exception) { }

            _ultraGridProgram.UpdateData();
            ValidateData();
            PretreatProgramUI_ColumnChanged(null, null);
        }

        /// <summary>
        /// 改行で分割された文字列のリストを取得する。
        /// </summary>
        /// <param name="text">改行が含まれた文字列</param>
        /// <returns>分割された文字列のリスト</returns>
        private List<string> GetTextList(string text)
        {
            List<string> tmpTextList = new List<string>();
            string tmpText = string.Empty;

            // Splits on the first character of ENTER_STRING, skips ENTER_STRING.Length characters,
            // and trims trailing white space, which drops the tab copy writes after each cell.
            // Example: "a\t\r\nc\r\n" gives ["a", "c"], with no empty entry for the final break.
            while (text != string.Empty)
            {
                if (text.IndexOf(ENTER_STRING[0]) != -1)
                {
                    tmpText = text.Substring(0, text.IndexOf(ENTER_STRING[0]));
                    text = text.Substring(text.IndexOf(ENTER_STRING[0]) + ENTER_STRING.Length);
                }
                else
                {
                    tmpText = text;
                    text = string.Empty;
                }
                tmpTextList.Add(tmpText.TrimEnd());
            }

            return tmpTextList;
        }

        /// <summary>
        /// クリップボードからテキストを取得する。
        /// </summary>
        /// <returns>クリップボードから取得した文字列</returns>
        private string GetClipboardText()
        {
            // The clipboard is reached on a new STA thread, as the Windows clipboard requires, and
            // Join blocks until it ends; the result comes back through the static _clipboardText.
            System.Threading.Thread tmpThread = new System.Threading.Thread(GetClipboardTextData);
            tmpThread.SetApartmentState(System.Threading.ApartmentState.STA);
            tmpThread.Start();
            tmpThread.Join();
            return _clipboardText;
        }

        /// <summary>
        /// テキストをクリップボードに設定する。
        /// </summary>
        /// <param name="text">クリップボードに設定する文字列</param>
        private void SetClipboardText(string text)
        {
            // The text goes into the static field before the thread starts, because the thread
            // method takes no argument.
            _clipboardText = text;
            System.Threading.Thread tmpThread = new System.Threading.Thread(SetClipboardTextData);
            tmpThread.SetApartmentState(System.Threading.ApartmentState.STA);
            tmpThread.Start();
            tmpThread.Join();
        }
        /// <summary>
        /// クリップボードからテキストを取得する。
        /// </summary>
        static void GetClipboardTextData()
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
        /// クリップボードにテキストを設定する。
        /// </summary>
        static void SetClipboardTextData()
        {
            // Empty text is not written, so cutting or copying nothing leaves the clipboard as it
            // was.
            if (string.IsNullOrEmpty(_clipboardText))
            {
                return;
            }
            try
            {
                // A write failure is caught and ignored.
                Clipboard.SetText(_clipboardText);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
        }
        #endregion

        private void CreatesValueList()
        {
            // The list is kept in the grid layout under the PretreatCommand key, so finding it
            // there means the Command column is already bound.
            if (_ultraGridProgram.DisplayLayout.ValueLists.Exists("PretreatCommand"))
            {
                return;
            }

            var valueList = _ultraGridProgram.DisplayLayout.ValueLists.Add("PretreatCommand");
            var tmpList = _pretreatChecker.CreateCommandList();
            foreach (string strCommand in tmpList)
            {
                valueList.ValueListItems.Add(strCommand);
            }
            _ultraGridProgram.DisplayLayout.Bands[0].Columns["Command"].ValueList = (Infragistics.Win.IValueList)_ultraGridProgram.DisplayLayout.ValueLists["PretreatCommand"];
            _ultraGridProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveRow, false, false);
        }

        #region ラウンドポンプ関連
        internal void SetRinseType(EnumRinseType rinseType)
        {
            // These setters only store rinse and injection settings on the checker; nothing here
            // rechecks the grid, so the values count from the next check.
            _pretreatChecker.RinseType = rinseType;
        }

        internal void SetRinsePumpMethod(MethodData.EnumRinsePumpMethod rinsePumpMethod)
        {
            _pretreatChecker.RinsePumpMethod = rinsePumpMethod;
        }

        internal void SetUseAirGapVolume(bool useAirGapVolume)
        {
            _pretreatChecker.UseAirGapVolume = useAirGapVolume;
        }

        internal void SetLoopInjectionType(int type)
        {
            _pretreatChecker.LoopInjectionType = type;
        }

        internal void SetRinsePMode(MethodData.EnumRinseMode mode)
        {
            _pretreatChecker.RinseMode = mode;
        }

        internal void SetRinseVolume(int rinseVolume)
        {
            _pretreatChecker.RinseVolume = rinseVolume;
        }

        internal void SetMeasuringLinePurgeVolume(int purgeVolume)
        {
            _pretreatChecker.MeasuringLinePurgeVolume = purgeVolume;
        }
        #endregion

        internal void CheckInitialize()
        {
            // A first row holding exactly end is the single-row form SetProgramInGrid writes for a
            // page with no stored list, and such a grid gets the default program; the type test
            // keeps a DBNull cell from being cast.
            if ((_dataSet.Tables[0].Rows[0][0] is string) && ((string)_dataSet.Tables[0].Rows[0][0] == "end"))
            {
                _ultraButtonSetDefault_Click(_ultraButtonSetDefault, null);
            }
        }
    }
}
