/*
 * Edits a time program for one module in a grid bound to a one-table DataSet with columns Time,
 * Command, Value and Comment. After Procedure and CommandModule are set, UpdateUI fills the grid
 * from TimeProgramData, and the procedure supplies command and value lists, initial values,
 * validation and conversion back to TimeProgramData. Table change handlers round times, revalidate
 * rows, set IsDirty and raise DirtyEvent and UpdateTimeProgram. GetData and ValidateData check
 * every row and the line limits, then rebuild the grid sorted by time. Errors go to cell marks and
 * AddErrorEvent; a context menu and shortcuts cut, copy, paste and clear whole rows as clipboard
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI.Properties;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// タイムプログラムのUI部品
    /// </summary>
    public class TimeProgramUI : UserControl
    {
        /// <summary>
        /// FormError作成に使用するのindex値の加算値
        /// TimeProgram.ErrorProvider
        /// EventMethod.ErrorProvider
        /// RelayDetector.ErrorProvider
        /// RelayTimeProgram.ErrorProvider
        /// SignalTimeProgram.ErrorProvider
        /// </summary>
        static readonly int FORM_ERROR_BASE_INDEX = 0;

        /// <summary>
        /// PlainText用 改行文字
        /// </summary>
        static readonly String ENTER_STRING = "\r\n";

        /// <summary>
        /// Time小数点以下桁数
        /// </summary>
        static readonly int DECIMAL_POINT_TIME = 2;

        /// <summary>
        /// 時刻列
        /// </summary>
        static readonly int COLUMN_TIME = 0;

        /// <summary>
        /// コマンド列
        /// </summary>
        static readonly int COLUMN_COMMAND = 1;

        /// <summary>
        /// 値列
        /// </summary>
        static readonly int COLUMN_VALUE = 2;

        /// <summary>
        /// コメント列
        /// </summary>
        static readonly int COLUMN_COMMENT = 3;

        /// <summary>
        /// コピー/貼付内容保存文字列
        /// </summary>
        static string _clipboardText = "";

        /// <summary>
        /// Carrier passed in and out of the control: UpdateUI reads TimeProgram to fill the grid,
        /// while GetData returns one built by CreateTimeProgramUIData, which holds only complete
        /// rows sorted by ascending time.
        /// </summary>
        public class TimeProramUIData
        {
            /// <summary>
            /// Entries in display order; when loading, entries whose Command is null are skipped
            /// and get no grid row.
            /// </summary>
            public List<TimeProgramData> TimeProgram { get; set; }
        }

        /// <summary>
        /// Carries no data; UpdateTimeProgram listeners learn which control changed only through
        /// the sender argument.
        /// </summary>
        public class UpdateTimeProgramEventArgs : EventArgs
        {
        }

        /// <summary>
        /// UIの内容更新すべきことを通知するイベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// 外部表示を更新するためのイベントハンドラ
        /// </summary>
        public delegate void UpdateTimeProgramEventHandler(
            Control sender, UpdateTimeProgramEventArgs e);

        /// <summary>
        /// 外部表示を更新するためのイベント
        /// </summary>
        public event UpdateTimeProgramEventHandler UpdateTimeProgram;

        /// <summary>
        /// エラー通知用イベント
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// 時間プログラム登録値リスト
        /// </summary>
        Infragistics.Win.ValueList _moduleList;

        /// <summary>
        /// 時間プログラムUIの処理を行うProcedure
        /// </summary>
        TimeProgramUIProcedureBase _procedure;

        /// <summary>
        /// 時間プログラムのモジュール選択値
        /// </summary>
        TimeProgramConstant.EnumModule _module = TimeProgramConstant.EnumModule.Unknown;

        /// <summary>
        /// FormErrorCollection作成に使用するindex値の加算値
        /// </summary>
        public int FormErrorBaseIndex { get; set; }

        /// <summary>
        /// 時間プログラム操作ProcedureBaseクラスのインスタンス
        /// </summary>
        public TimeProgramUIProcedureBase Procedure
        {
            set
            {
                // The procedure's Module is copied into _module only when a module is already
                // chosen, so setting CommandModule before Procedure lets this setter replace that
                // choice with the procedure's own Module; while _module is still Unknown, as after
                // construction, it stays Unknown.
                this._procedure = value;

                // モジュール選択値が選択済みの場合、Procedureの値で更新する

                if (this._module != TimeProgramConstant.EnumModule.Unknown)
                {
                    this._module = this._procedure.Module;
                }
            }
        }

        /// <summary>
        /// タイムプログラムモジュール選択値
        /// </summary>
        public TimeProgramConstant.EnumModule CommandModule
        {
            get
            {
                return this._module;
            }

            set
            {
                // Stored locally first and forwarded to the procedure only when one is attached;
                // before that the value lives only in _module.
                this._module = value;
                if (this._procedure != null)
                {
                    this._procedure.Module = this._module;
                }
            }
        }

        /// <summary>
        /// 更新があるか
        /// タイムプログラム機能バーを動作させるかの判断に使用される。
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// 読み取り専用フラグ
        /// true:  読み取り専用
        /// false: 編集可能
        /// </summary>
        bool _isReadOnly;

        /// <summary>
        /// 最大行数切り替えフラグを設定する
        /// </summary>
        public bool IsFastLC { get; set; }

        /// <summary>
        /// Count of lines used elsewhere; ValidateRowCount adds it to the current line position
        /// only for the Pumps module, when checking against the total line limit.
        /// </summary>
        public int FlowProgramLine { get; set; }

        private IContainer components;
        /// <summary>
        /// Holds the single table whose column order Time, Command, Value, Comment must match
        /// COLUMN_TIME to COLUMN_COMMENT, because ValidateRow and GetMaxTimeInTimeProgram read
        /// values by position from ItemArray.
        /// </summary>
        private DataSet _dataSet;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        /// <summary>
        /// Bound to _dataSet; throughout the class a table row index is used directly as the grid
        /// row index and back, so grid row i is assumed to show table row i.
        /// </summary>
        private CustomUltraGrid _ultraGridTimeProgram;
        /// <summary>
        /// Carries the grid-level line-limit message; per-cell errors are DataRow column errors
        /// instead, drawn with the icon image assigned in the constructor.
        /// </summary>
        private ErrorProvider _errorProvider;
        private ContextMenuStrip _contextMenuStrip;
        private ToolStripMenuItem _menuCut;
        private ToolStripMenuItem _menuCopy;
        private ToolStripMenuItem _menuPaste;
        private ToolStripSeparator _toolStripSeparator;
        private ToolStripMenuItem _menuClear;
        private ToolStripMenuItem _menuSelectAll;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimeProgramUI()
        {
            // Must run first, because every control, the DataSet and the grid layout touched below
            // are created there.
            this.InitializeComponent();

            // Read once here; changing the option later does not show or hide the Comment column
            // of an existing control.
            bool ShowCommentEnabled = OptionalSettings.Settings.TimeProgramCommentEnabled;
            FlowProgramLine = 0;

            // 赤い小さな・アイコン表示設定
            this._ultraGridTimeProgram.DisplayLayout.Override.DataErrorCellAppearance.Image = this._errorProvider.Icon.ToBitmap();

            //  時刻の表示書式設定

            this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns["Time"].Format = "f2";

            //  コメント表示切替設定
            this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns["Comment"].Hidden = !ShowCommentEnabled;

            // Runs while _procedure is still null, so only _module is reset; the procedure
            // receives a module later through CommandModule.
            this.CommandModule = TimeProgramConstant.EnumModule.Unknown;

            this.FormErrorBaseIndex = TimeProgramUI.FORM_ERROR_BASE_INDEX;
            // Captions come from localized resources and only change the displayed header; code
            // keeps addressing the columns by their names.
            this._dataSet.Tables[0].Columns["Time"].Caption = Properties.Resources.TimeProgramUI_Column_Time;
            this._dataSet.Tables[0].Columns["Command"].Caption = Properties.Resources.TimeProgramUI_Column_Command;
            this._dataSet.Tables[0].Columns["Value"].Caption = Properties.Resources.TimeProgramUI_Column_Value;
            this._dataSet.Tables[0].Columns["Comment"].Caption = Properties.Resources.TimeProgramUI_Column_Comment;
        }

        /// <summary>
        /// 時間プログラムの情報で表示を更新する
        /// </summary>
        /// <param name="data">時間プログラムの情報</param>
        public void UpdateUI(TimeProramUIData data)
        {
            // The module list is rebuilt before the rows are loaded, because filling each row
            // looks up its command list in _moduleList. InitialUpdateRow loads with the table
            // handlers detached, so loading raises no dirty event, and IsDirty is reset after it.
            this.CreateModuleValueList();
            this.InitialUpdateRow(data.TimeProgram);
            this.IsDirty = false;
            // Commits any pending cell edit into the DataSet.
            this._ultraGridTimeProgram.UpdateData();

            // Without a module list no module colour is applied and the band keeps its previous
            // fore colour.
            if (this._moduleList == null)
            {
                return;
            }

            this._ultraGridTimeProgram.DisplayLayout.Bands[0].Override.CellAppearance.ForeColor =
                this._procedure.GetModuleColor(this.CommandModule);
        }

        /// <summary>
        /// 入力値を調べ、時間プログラムの情報を取得する
        /// </summary>
        /// <param name="data">時間プログラムの情報</param>
        public void GetData(out TimeProramUIData data, bool isSortOnUI = true)
        {
            // Pending edits are committed first so validation and the result read the current cell
            // contents; with isSortOnUI true, ValidateData also rebuilds the grid in time order
            // before the data is read back from it.
            this._ultraGridTimeProgram.UpdateData();
            if (ValidateData(isSortOnUI) == false)
            {
                data = null;
            }

            this.CreateTimeProgramUIData(out data);
            return;
        }

        /// <summary>
        /// 入力値を調べる
        /// </summary>
        /// <returns>true: OK, false: NG</returns>
        public bool ValidateData(bool isSortOnUI = true)
        {
            // 無効状態の場合はエラー表示をクリアする
            if (this.Enabled == false && 0 < this._ultraGridTimeProgram.Rows.Count)
            {
                // A disabled control reports success after removing every row's error marks, so
                // nothing stays flagged while editing is impossible; TimeProgramUI_EnabledChanged
                // depends on this path.
                foreach (UltraGridRow row in this._ultraGridTimeProgram.Rows)
                {
                    this.ClearErrorProvider(row);
                }
                return true;
            }
            //  _reflectsBindingを"false"しているので、フォーカスが外れた時にUpdateする必要がある。
            this._ultraGridTimeProgram.PerformAction(UltraGridAction.ExitEditMode);

            // Every row is checked even after a failure, so each faulty row gets its own error
            // mark and AddErrorEvent notice instead of only the first one found.
            Boolean valid_OK = true;
            foreach (DataRow row in this._dataSet.Tables[0].Rows)
            {
                if (this.ValidateRow(row) == false)
                {
                    valid_OK = false;
                }
            }

            if (valid_OK == false)
            {
                return valid_OK;
            }

            TimeProramUIData data = null;
            // The line-count check and the re-sort work on the list built from the grid, which
            // leaves out incomplete rows and the trailing blank entry row.
            CreateTimeProgramUIData(out data);

            if (valid_OK)
            {
                valid_OK = ValidateRowCount(data);
                if (valid_OK)
                {
                    // データを時間で整列しなおす
                    if (isSortOnUI)
                    {
                        // Rebuilds the table from the time-sorted list: rows are re-created in
                        // ascending time order and followed by a new blank entry row.
                        this.InitialUpdateRow(data.TimeProgram);
                    }
                }
            }

            return valid_OK;
        }

        /// <summary>
        /// Checks the line count against the per-module limit, and for Pumps also against a total
        /// limit that includes FlowProgramLine. currentLine is the one-based line about to be used;
        /// -1 means none, and then the per-module limit is raised by one. Failures show a message
        /// box when isShowMessageBox is true, otherwise the grid's error mark and an AddErrorEvent,
        /// both cleared on success. Example with a limit of N: a paste that would write line N+1
        /// fails, while ValidateData with N+1 complete rows passes.
        /// </summary>
        bool ValidateRowCount(TimeProramUIData data, int currentLine = -1, bool isShowMessageBox = false)
        {
            bool ValidateResult = false;

            // 最大行数
            int maxLine = IsFastLC ?
            TimeProgramUIProcedureBase.MAX_TIME_PROGRAM_LINE_FAST_LC :
            TimeProgramUIProcedureBase.MAX_TIME_PROGRAM_LINE;

            // Read before currentLine is shifted, for the Pumps total check below.
            int flowLine = this.FlowProgramLine;

            if (currentLine == -1)
            {
                maxLine ++;
            }

            // 入力行数チェック
            if (maxLine < currentLine || maxLine < data.TimeProgram.Count)
            {
                if (isShowMessageBox)
                {
                    ShowLineOverMessage(maxLine);
                }
                else
                {
                    SetErrorProvider(this._ultraGridTimeProgram,
                        String.Format(Properties.Resources.Error_TimeProgramIsOverMaxLine, maxLine));
                }
                ValidateResult = false;
            }
            else
            {
                //  OK Clear Message
                SetErrorProvider(this._ultraGridTimeProgram, String.Empty);
                ValidateResult = true;
            }

            // FLOWチューニングの場合
            if (ValidateResult)
            {
                // Pumps only: a second check against the total limit with the line position
                // shifted by FlowProgramLine. Example: currentLine 5 and FlowProgramLine 10 give
                // 15; with currentLine -1 the shift gives FlowProgramLine - 1. The list count is
                // compared unshifted and without the extra line allowed above.
                if (this._module == TimeProgramConstant.EnumModule.Pumps)
                {
                    // 最大行数切り替えフラグ
                    maxLine = IsFastLC ?
                        TimeProgramUIProcedureBase.MAX_TOTAL_TIME_PROGRAM_LINE_FAST_LC :
                        TimeProgramUIProcedureBase.MAX_TOTAL_TIME_PROGRAM_LINE;

                    currentLine += flowLine;

                    // 入力行数チェック
                    if (maxLine < currentLine || maxLine < data.TimeProgram.Count)
                    {
                        if (isShowMessageBox)
                        {
                            ShowLineOverMessage(maxLine);
                        }
                        else
                        {
                            SetErrorProvider(this._ultraGridTimeProgram,
                                String.Format(Properties.Resources.Error_TimeProgramIsOverMaxLine, maxLine));
                        }
                        ValidateResult = false;
                    }
                    else
                    {
                        //  OK Clear Message
                        SetErrorProvider(this._ultraGridTimeProgram, String.Empty);
                        ValidateResult = true;
                    }
                }
            }
            return ValidateResult;
        }

        /// <summary>
        /// Modal warning naming the exceeded limit; used instead of the error mark when a user
        /// action such as adding or pasting rows reaches the limit.
        /// </summary>
        private static void ShowLineOverMessage(int maxLine)
        {
            string message = String.Format(Properties.Resources.Error_TimeProgramIsOverMaxLine, maxLine);
            MessageBox.Show(message,
                Properties.Resources.MessageBoxTitle_confirmation,
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 読み取り専用モードを変更します
        /// </summary>
        /// <param name="readOnly">読み取り専用フラグ</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The flag blocks Enter-key row adding, automatic row adding on cell activation, cut,
            // paste and clear; disabling the grid also stops direct cell editing.
            this._isReadOnly = readOnly;
            this._ultraGridTimeProgram.Enabled = (readOnly == false);
        }

        /// <summary>
        ///  タイムプログラムコマンドコレクションにコマンドを追加します
        /// </summary>
        public void AddTimeProgramCommandCollection(int moduleType, int modulePort, String moduleName, Object resource)
        {
            // A null resource is ignored; otherwise the call goes straight to the procedure, which
            // must already be set.
            if (null == resource)
            {
                return;
            }

            this._procedure.AddTimeProgramCommandCollection(
                moduleType,
                modulePort,
                moduleName,
                resource);
        }

        /// <summary>
        /// タイムプログラムで利用出来るコマンドのリストを作成する
        /// </summary>
        private void CreateModuleValueList()
        {
            //  ModuleListの再作成
            this._moduleList = this._procedure.CreateModuleValueList();
            // With no list the Command column keeps whatever value list it had before.
            if (this._moduleList == null)
            {
                return;
            }

            // FLD, PDA, UVD, VWDの場合モジュール別検出器情報を更新する
            if (CommandModule == TimeProgramConstant.EnumModule.FLD_A
                || CommandModule == TimeProgramConstant.EnumModule.FLD_B
                || CommandModule == TimeProgramConstant.EnumModule.UVD_A
                || CommandModule == TimeProgramConstant.EnumModule.UVD_B)
            {
                ValueList valueList = this._procedure.UpdateDetectorValueList(CommandModule);
                if (valueList != null)
                {
                    this._moduleList.Tag = valueList;
                }
            }
            // ModuleListよりメモリに配置されているValueListを取り出す
            this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns["Command"].ValueList =
                (ValueList)this._moduleList.FindByDataValue(CommandModule).Tag;
            // The Command column shows the command list stored in the Tag of the module item
            // matching CommandModule, as a drop-down list limited to its items.
            this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns["Command"].Style =
                Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
        }

        /// <summary>
        /// モジュールに対応する、コマンドのValueListを作成する
        /// </summary>
        private ValueList GetCommandValueListForModule(TimeProgramConstant.EnumModule module)
        {
            ValueList commandValueList = null;
            ValueListItem moduleListItem = null;

            // Each module item's Tag holds that module's command ValueList, and each command
            // item's Tag holds the list of allowed values; this method reads the first level and
            // returns null when the module is not in _moduleList.
            moduleListItem = this._moduleList.FindByDataValue(module);

            if (moduleListItem != null)
            {
                // FLD, PDA, UVD, VWDの場合モジュール別検出器情報を更新する

                if (module == TimeProgramConstant.EnumModule.FLD_A
                    || module == TimeProgramConstant.EnumModule.FLD_B
                    || module == TimeProgramConstant.EnumModule.UVD_A
                    || module == TimeProgramConstant.EnumModule.UVD_B)
                {
                    // For detector modules the command list is rebuilt by the procedure and
                    // written back into the item's Tag, so later lookups for the same module see
                    // the rebuilt list.
                    ValueList valueList = this._procedure.UpdateDetectorValueList(module);
                    if (valueList != null)
                    {
                        moduleListItem.Tag = valueList;
                    }
                }

                commandValueList = (ValueList)moduleListItem.Tag;
            }

            return commandValueList;
        }

        /// <summary>
        /// タイムプログラムに使用できるパラメータのリストを作成する
        /// </summary>
        private ValueList GetPossibleValueListForCommand(ValueList commandValueList, Object dataValue)
        {
            ValueList possibleValueList = null;

            // Returns null when the command is not in the list or its item has no Tag;
            // UpdateValueCell then gives the Value cell the default, free-entry style.
            var commandListItem = commandValueList.FindByDataValue(dataValue);

            if (commandListItem != null)
            {
                possibleValueList = (ValueList)commandListItem.Tag;
            }
            return possibleValueList;
        }

        /// <summary>
        /// タイムプログラムの入力項目の値で構造体を作成する
        /// </summary>
        /// <param name="data">タイムプログラムの値</param>
        private void CreateTimeProgramUIData(out TimeProramUIData data)
        {
            // Builds the result from the grid rows. A row is used only when Time, Command and
            // Value are non-null and Time is a Double, so the trailing blank row, whose Time is
            // DBNull, is skipped. The procedure turns each row into TimeProgramData, and rows it
            // rejects with null are dropped.
            TimeProgramData timeProgramData = null;

            Object clmTime = 0.0d;
            Object clmCommand = null;
            Object clmValue = null;
            Object clmComment = string.Empty;

            Double guiTime = 0.0d;
            string guiComment = string.Empty;

            data = new TimeProramUIData();
            data.TimeProgram = new List<TimeProgramData>();

            foreach (UltraGridRow uRow in this._ultraGridTimeProgram.Rows)
            {
                clmTime = uRow.Cells["Time"].Value;
                clmCommand = uRow.Cells["Command"].Value;
                clmValue = uRow.Cells["Value"].Value;

                if (clmTime != null && clmCommand != null && clmValue != null)
                {

                    // A non-string Comment, such as DBNull in a cleared row, becomes an empty
                    // string.
                    if (uRow.Cells["Comment"].Value is string)
                    {
                        clmComment = (string)uRow.Cells["Comment"].Value;
                    }
                    else
                    {
                        clmComment = string.Empty;
                    }

                    if (clmTime is Double)
                    {
                        guiTime = (Double)clmTime;

                        if (clmComment is string)
                        {
                            guiComment = (String)clmComment;
                        }
                        else
                        {
                            guiComment = String.Empty;
                        }

                        timeProgramData = this._procedure.CreateTimeProgramData(
                            guiTime,
                            CommandModule,
                            clmCommand,
                            clmValue,
                            guiComment);
                        if (timeProgramData != null)
                        {
                            data.TimeProgram.Add(timeProgramData);
                        }
                    }
                }
            }

            // Sorted by ascending Time; LINQ orderby is stable, so commands with equal times keep
            // their grid order. Example: rows at 2.00, 0.50 (a), 0.50 (b) come out as 0.50 (a),
            // 0.50 (b), 2.00.
            var sortedPrograms = from m in data.TimeProgram orderby m.Time ascending select m;
            data.TimeProgram = sortedPrograms.ToList();
        }

        /// <summary>
        /// DataSetの値でGridの表示を更新する
        /// </summary>
        private void InitialUpdateRow(List<TimeProgramData> list)
        {
            //  _dataSet.Tables[0].Rows.Cleared;は非常に遅い。よって、イベントを外している。
            this._dataSet.Tables[0].ColumnChanging -= new DataColumnChangeEventHandler(this.TimeProgramUI_ColumnChanging);
            this._dataSet.Tables[0].ColumnChanged -= new DataColumnChangeEventHandler(this.TimeProgramUI_ColumnChanged);
            this._dataSet.Tables[0].Rows.Clear();
            // rowIndex counts only rows actually added, so it stays equal to the new table row and
            // its grid row even when entries with a null Command are skipped.
            Int32 rowIndex = 0;

            if (list != null)
            {
                Object initValueObj;
                ValueList initValueList;
                foreach (TimeProgramData timeProgramData in list)
                {
                    if (timeProgramData.Command != null)
                    {
                        //------------- Set Data -----------
                        this._dataSet.Tables[0].Rows.Add(
                            new Object[]{TimeProgramUIProcedureBase.INIT_TIMEPROGRAM_TIME,
                                        String.Empty,
                                        String.Empty,
                                        String.Empty,
                                        });

                        // Each new table row appears at the same index in the grid, and its cells
                        // are filled through the grid row so value lists and cell styles are
                        // applied as they are set.
                        this._ultraGridTimeProgram.Rows[rowIndex].Cells["Time"].Value = timeProgramData.Time;

                        // 該当モジュールのコマンドValueListを取得しセットする
                        UpdateCommandCell(this._ultraGridTimeProgram.Rows[rowIndex], timeProgramData.Command.GetModuleType());

                        // UpdateCommandCell has installed the module's command list and picked its
                        // first item; that pick is overwritten with the stored command, and
                        // UpdateValueCell then prepares the Value cell for it with the procedure's
                        // initial value.
                        this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].Value = timeProgramData.Command.GetCommandType();
                        // 該当コマンドの値を取得する
                        UpdateValueCell(this._ultraGridTimeProgram.Rows[rowIndex],
                            timeProgramData.Command.GetModuleType(), timeProgramData.Command.GetCommandType());

                        this._ultraGridTimeProgram.Rows[rowIndex].Cells["Comment"].Value = timeProgramData.Comment;

                        // The stored value replaces the initial one: without a value list it is
                        // written directly, a recorder output range going through GetDigitText;
                        // with a value list it is written only when the list contains it,
                        // otherwise the initial value from UpdateValueCell stays.
                        if (timeProgramData.Command.GetValue() != null)
                        {
                            initValueObj = timeProgramData.Command.GetValue();
                            initValueList =
                                this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].ValueList as ValueList;

                            if (initValueList == null)
                            {
                                // 出力レンジの場合は、9XX->9.XXに変更する
                                if (timeProgramData.Command is TimeProgramData.UVD_Command_RecorderOutputRange)
                                {
                                    this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value =
                                        TimeProgramData.UVD_Command_RecorderOutputRange.GetDigitText(timeProgramData.Command.GetValue());
                                }
                                else
                                {
                                    this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value = timeProgramData.Command.GetValue();
                                }
                            }
                            else if (initValueList.FindByDataValue(initValueObj) != null)
                            {
                                this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value = timeProgramData.Command.GetValue();
                            }
                        }

                        rowIndex++;
                    }
                }
            }

            //add item to row list. 
            this._dataSet.Tables[0].Rows.Add(
                new Object[]{System.DBNull.Value,
                            String.Empty,
                            String.Empty,
                            String.Empty,
                            });

            // The blank row with DBNull Time added above is the entry row and never part of the
            // data, since CreateTimeProgramUIData skips non-Double times. Every row is then
            // activated in turn and finally the first, leaving row 0 active after a load.
            foreach (UltraGridRow row in this._ultraGridTimeProgram.Rows)
            {
                row.Activate();
            }

            if (0 < this._ultraGridTimeProgram.Rows.Count)
            {
                this._ultraGridTimeProgram.Rows[0].Activate();
            }

            //  イベント付与
            this._dataSet.Tables[0].ColumnChanging += new DataColumnChangeEventHandler(this.TimeProgramUI_ColumnChanging);
            // Reattached after loading, so user edits trigger rounding, validation and dirty
            // events while the rows built here did not; detaching at the start of each call keeps
            // exactly one subscription however often this runs.
            this._dataSet.Tables[0].ColumnChanged += new DataColumnChangeEventHandler(this.TimeProgramUI_ColumnChanged);
        }

        /// <summary>
        /// コマンド欄の値を更新する
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="module">選択されたモジュール</param>
        private void UpdateCommandCell(UltraGridRow row, TimeProgramConstant.EnumModule module)
        {
            // Installs the module's command list on this one cell and preselects its first item; a
            // null or empty list leaves the cell value as it was.
            ValueList comList = this.GetCommandValueListForModule(module);
            row.Cells["Command"].ValueList = comList;

            if (comList != null && comList.ValueListItems != null && 0 < comList.ValueListItems.Count)
            {
                row.Cells["Command"].Value = comList.ValueListItems[0].DataValue;
            }
        }

        /// <summary>
        /// 値欄の値を更新する
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="module">選択されたモジュール</param>
        /// <param name="command">選択されたコマンド</param>
        private void UpdateValueCell(UltraGridRow row, TimeProgramConstant.EnumModule module, Object command)
        {
            // Resets the Value cell for a newly chosen command: a non-null initial value from the
            // procedure makes the cell editable, null makes it disabled and grey, and a command
            // item carrying a value list turns the cell into a drop-down.
            Object changeValue = this._procedure.GetInitialValue(module, command);
            UltraGridCell valueCell = row.Cells["Value"];
            this.SetValue(command, valueCell, changeValue);

            if (changeValue != null)
            {
                ValueList valueList = this.GetPossibleValueListForCommand(
                    (ValueList)row.Cells["Command"].ValueListResolved, command);
                if (valueList != null)
                {
                    valueCell.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                }
                else
                {
                    valueCell.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                }

                valueCell.ValueList = valueList;
            }
            else
            {
                // For a command without a value the row's earlier Value error is cleared, guarded
                // so the grid row's index is within the table.
                if (row.ListIndex < this._dataSet.Tables[0].Rows.Count)
                {
                    // 値を上書きするので処理をUl-Gridの更新処理後に処理する
                    SetErrorProvider(this._dataSet.Tables[0].Rows[row.ListIndex], this._dataSet.Tables[0].Columns["Value"], String.Empty);
                }
            }
        }

        /// <summary>
        /// セルに値を設定する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="cell">対象セル</param>
        /// <param name="valueText">値</param>
        private void SetValue(Object command, UltraGridCell cell, Object valueText)
        {
            // 新規入力セルは設定を更新する
            if (command is System.DBNull)
            {
                // A DBNull command marks an empty entry cell: it is emptied, freed of any list and
                // made editable with its normal back colour.
                cell.SetValue(String.Empty, false);
                cell.ValueList = null;
                cell.Activation = Activation.AllowEdit;
                cell.Appearance.BackColor = cell.Appearance.BackColor2;
                cell.ActiveAppearance.BackColor = cell.Appearance.BackColor;
                return;
            }

            // A null value means the command takes no value, so the cell is emptied, made Disabled
            // and painted light grey both normally and when active.
            if (valueText == null)
            {
                // Value列Disable固定
                cell.SetValue(String.Empty, false);
                cell.ValueList = null;
                cell.Activation = Activation.Disabled;
                cell.Appearance.BackColor = System.Drawing.Color.LightGray;
                cell.ActiveAppearance.BackColor = System.Drawing.Color.LightGray;
                return;
            }

            // int, double, bool and string values are stored as their text; a value of any other
            // type leaves the cell content unchanged, though the cell is still made editable
            // below.
            if (valueText is int)
            {
                cell.SetValue(valueText.ToString(), false);
            }
            else if (valueText is double)
            {
                cell.SetValue(valueText.ToString(), false);
            }
            else if (valueText is bool)
            {
                cell.SetValue(valueText.ToString(), false);
            }
            else if (valueText is String)
            {
                cell.SetValue(valueText.ToString(), false);
            }

            // Value列Enableを解除
            cell.Activation = Activation.AllowEdit;
            cell.Appearance.BackColor = cell.Appearance.BackColor2;
            cell.ActiveAppearance.BackColor = cell.Appearance.BackColor;
        }

        /// <summary>
        /// タイムプログラムの時間最大値を取得する
        /// </summary>
        /// <returns>時間プログラム上の最大値</returns>
        private double GetMaxTimeInTimeProgram()
        {
            // Returns the largest Time in the table; a row whose Time is not a Double, such as the
            // DBNull entry row, fails the cast and counts as 0. Since the scan starts at 0, an
            // empty table or only negative times give 0.
            Double maxTime = 0.0f;
            Double guiTime = 0.0f;

            foreach (DataRow row in this._dataSet.Tables[0].Rows)
            {
                if (null != row)
                {
                    try
                    {
                        guiTime = (Double)row.ItemArray.GetValue(COLUMN_TIME);
                    }
                    catch (Exception)
                    {
                        guiTime = 0.0f;
                    }

                    if (maxTime < guiTime)
                    {
                        maxTime = guiTime;
                    }
                }
            }

            return maxTime;
        }

        /// <summary>
        /// 指定した行に設定された値を検査する
        /// </summary>
        /// <param name="row">検証したデータ列</param>
        /// <returns>true:検証OK、false:検証NG</returns>
        private Boolean ValidateRow(DataRow row)
        {
            Boolean ret = true;
            // Reads values by position, so COLUMN_TIME, COLUMN_COMMAND and COLUMN_VALUE must match
            // the table's column order. Checks run command, then time, then value; a later check
            // runs only when the earlier ones passed, so its column's error mark is not refreshed
            // after an earlier failure.
            Object time = row.ItemArray.GetValue(COLUMN_TIME);
            Object module = this.CommandModule;
            Object command = row.ItemArray.GetValue(COLUMN_COMMAND);
            Object valueText = row.ItemArray.GetValue(COLUMN_VALUE);

            // 空のコマンドはnullとして扱う
            if (command is String && String.IsNullOrEmpty((String)command))
            {
                command = null;
            }

            Double guiTime = 0.0f;

            // A row without a Double time, such as the blank entry row, counts as valid and gets
            // no checks.
            if (time is Double)
            {
                guiTime = (Double)time;
                // The time is rounded to two decimals before the range check, the same rounding
                // ColumnChanging applies when a time is entered.
                CalvetixNumericEditor.MathRound(ref guiTime, 2);
            }
            else
            {
                return true;
            }

            // モジュールが未設定の場合は検証しない

            if ((module is TimeProgramConstant.EnumModule) == false)
            {
                return true;
            }

            ret = this.ValidateMoudleCommnad(module, command, row);
            if (ret)
            {
                ret = this.ValidateTime(row, row.Table.Columns["Time"], guiTime);
            }

            if (ret)
            {
                ret = this.ValidateValue(module, command, valueText, row);
            }

            return ret;
        }

        /// <summary>
        /// 指定した時間を検証する
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="column">対象カラム</param>
        /// <param name="time">時間</param>
        /// <returns>true:検証OK、false:検証NG</returns>
        private Boolean ValidateTime(DataRow row, DataColumn column, Double time)
        {
            Boolean ret = true;
            String message = String.Empty;

            // Passes when MIN_TIMEPROGRAM_TIME - time and time - MAX_TIMEPROGRAM_TIME are both
            // below LC_Constant.DoubleEpsilon, so time may lie between MIN - DoubleEpsilon and MAX
            // + DoubleEpsilon. The Time column error is set with the time in the message on
            // failure and cleared on success.
            if ((LC_Constant.DoubleEpsilon
                    > (TimeProgramUIProcedureBase.MIN_TIMEPROGRAM_TIME - time))
                && (LC_Constant.DoubleEpsilon
                        > (time - TimeProgramUIProcedureBase.MAX_TIMEPROGRAM_TIME)))
            {
                ret = true;
                message = String.Empty;
            }
            else
            {
                ret = false;
                message = String.Format(Properties.Resources.ErrorMessage_InvalidRange_Time, time);
            }

            SetErrorProvider(row, column, message);

            return ret;
        }

        /// <summary>
        /// 指定したコマンドを検証する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="row">対象行</param>
        /// <returns>true:検証OK、false:検証NG</returns>
        private Boolean ValidateMoudleCommnad(Object module, Object command, DataRow row)
        {
            Boolean ret = true;
            String message = String.Empty;

            // The procedure decides whether the command fits the module; its message becomes the
            // Command column error, and success clears it. A module argument that is not an
            // EnumModule skips the check and passes.
            TimeProgramConstant.EnumModule currentModule = this.CommandModule;
            if (module is TimeProgramConstant.EnumModule)
            {
                currentModule = (TimeProgramConstant.EnumModule)module;
            }
            else
            {
                return true;
            }

            this._procedure.ValidateModule(currentModule, out message);

            if (this._procedure.ValidateCommand(currentModule, command, out message))
            {
                SetErrorProvider(row, row.Table.Columns["Command"], String.Empty);
            }
            else
            {
                SetErrorProvider(row, row.Table.Columns["Command"], message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 指定した値を検証する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="value">値</param>
        /// <param name="row">対象行</param>
        /// <returns>true:検証OK、false:検証NG</returns>
        private Boolean ValidateValue(Object module, Object command, Object value, DataRow row)
        {
            Boolean ret = true;
            String message = String.Empty;

            // With a non-EnumModule argument the value is still checked, with Unknown as the
            // module; the Value column error is set from the procedure's message or cleared.
            TimeProgramConstant.EnumModule currentModule = TimeProgramConstant.EnumModule.Unknown;
            if (module is TimeProgramConstant.EnumModule)
            {
                currentModule = (TimeProgramConstant.EnumModule)module;
            }

            ret = this._procedure.ValidateValue(currentModule, command, value, out message);

            if (ret)
            {
                SetErrorProvider(row, row.Table.Columns["Value"], String.Empty);
            }
            else
            {
                SetErrorProvider(row, row.Table.Columns["Value"], message);
            }

            return ret;
        }

        /// <summary>
        /// 変更したことを外部へ通知する
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before notifying, so listeners of either event already see it; both
            // events fire on every stored column change and every drop-down pick, so one edit can
            // raise them more than once.
            this.IsDirty = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }

            if(UpdateTimeProgram != null)
            {
                UpdateTimeProgramEventArgs args = new UpdateTimeProgramEventArgs();
                this.UpdateTimeProgram(this, args);
            }
        }

        /// <summary>
        /// エラープロバイダのエラーアイコン表示を更新する
        /// </summary>
        /// <param name="sender">呼び出し元コントロール</param>
        /// <param name="message">表示するメッセージ</param>
        private void SetErrorProvider(Control sender, String message)
        {
            // Marks the control itself with the message, an empty message removing the mark, and
            // tells AddErrorEvent listeners, identifying the source as the control's TabIndex plus
            // FormErrorBaseIndex.
            if ((sender is CalvetixNumericEditor) == false)
            {
                this._errorProvider.SetError(sender, message);
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }

            if (AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                e.SenderID = sender.TabIndex + this.FormErrorBaseIndex;
                e.Message = message;

                AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// エラープロバイダのエラーアイコン表示を更新する
        /// </summary>
        /// <param name="row">呼び出し元行</param>
        /// <param name="column">呼び出し元カラム</param>
        /// <param name="message">表示するメッセージ</param>
        private void SetErrorProvider(DataRow row, DataColumn column, String message)
        {
            // Sets the cell error on the row, which the grid draws because it supports cell data
            // error info. Listeners get a one-based row prefix and an id of grid TabIndex + row
            // index + FormErrorBaseIndex. Example: an error on table row 2, grid TabIndex 5, base
            // 0 arrives as "Time program[3]:..." with id 7. Empty messages are passed on without
            // the prefix.
            row.SetColumnError(column, message);
            int index = this._dataSet.Tables[0].Rows.IndexOf(row);

            if (AddErrorEvent != null)
            {
                if (String.IsNullOrEmpty(message) == false)
                {
                    message = string.Format(@"Time program[{0}]:{1}", index + 1, message);
                }

                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                e.SenderID = this._ultraGridTimeProgram.TabIndex + index + this.FormErrorBaseIndex;
                e.Message = message;

                AddErrorEvent(row, e);
            }
        }

        /// <summary>
        /// グリッド上でキー操作が行われたときの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _ultraGridTimeProgram_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves one row down, adding a blank row first when leaving the last row; Delete
            // and Ctrl+C, X, V and A act on whole selected rows through the context menu handlers.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (this._isReadOnly == false)
                    {
                        // vertical scroll
                        this._ultraGridTimeProgram.PerformAction(UltraGridAction.ExitEditMode, false, false);

                        // Leaving the last row with Enter appends an empty row, so there is always
                        // a row below to move into; read-only mode skips the append and only
                        // moves.
                        if (this._ultraGridTimeProgram.ActiveRow.Index + 1
                            == this._ultraGridTimeProgram.Rows.Count)
                        {
                            DataRow addRow = this._dataSet.Tables[0].NewRow();
                            this._dataSet.Tables[0].Rows.Add(addRow);
                        }
                    }

                    // The key is marked handled, and the cell below is opened for editing right
                    // after the move.
                    this._ultraGridTimeProgram.PerformAction(UltraGridAction.BelowCell, false, false);
                    e.Handled = true;

                    this._ultraGridTimeProgram.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;

                case Keys.Delete:
                    // Delete clears whole selected rows only; with no row selected the key is not
                    // marked handled.
                    if (this.EnableContextMenu() == false)
                    {
                        break;
                    }

                    this._menuClear_Click(this._contextMenuStrip, new System.EventArgs());
                    break;

                case Keys.C:
                    if (e.Control == false)
                    {
                        break;
                    }

                    // With rows selected the row copy runs; otherwise, while a cell is being
                    // edited, its text selection length is set to 0 and the key is marked handled.
                    // A NotSupportedException from SelLength is ignored.
                    if (this.EnableContextMenu() == true)
                    {
                        this._menuCopy_Click(this._contextMenuStrip, new System.EventArgs());
                    }
                    else
                    {
                        if (this._ultraGridTimeProgram.ActiveCell != null
                            && this._ultraGridTimeProgram.ActiveCell.IsInEditMode)
                        {
                            try
                            {
                                this._ultraGridTimeProgram.ActiveCell.SelLength = 0;
                            }
                            catch (NotSupportedException)
                            {
                            }
                        }
                        e.Handled = true;
                    }
                    break;

                case Keys.X:
                    if (e.Control == false)
                    {
                        break;
                    }

                    // Same pattern as Ctrl+C, running the row cut when rows are selected.
                    if (this.EnableContextMenu() == true)
                    {
                        this._menuCut_Click(this._contextMenuStrip, new System.EventArgs());
                    }
                    else
                    {
                        if (this._ultraGridTimeProgram.ActiveCell != null
                            && this._ultraGridTimeProgram.ActiveCell.IsInEditMode)
                        {
                            try
                            {
                                this._ultraGridTimeProgram.ActiveCell.SelLength = 0;
                            }
                            catch (NotSupportedException)
                            {
                            }
                        }
                        e.Handled = true;
                    }
                    break;

                case Keys.V:
                    if (e.Control == false)
                    {
                        break;
                    }

                    // Same pattern as Ctrl+C, running the row paste when rows are selected.
                    if (this.EnableContextMenu() == true)
                    {
                        this._menuPaste_Click(this._contextMenuStrip, new System.EventArgs());
                    }
                    else
                    {
                        if (this._ultraGridTimeProgram.ActiveCell != null
                            && this._ultraGridTimeProgram.ActiveCell.IsInEditMode)
                        {
                            try
                            {
                                this._ultraGridTimeProgram.ActiveCell.SelLength = 0;
                            }
                            catch (NotSupportedException)
                            {
                            }
                        }
                        e.Handled = true;
                    }
                    break;

                case Keys.A:
                    // Ctrl+A selects every row, which also satisfies EnableContextMenu for the
                    // other row commands.
                    if (e.Control == true)
                    {
                        this._menuSelectAll_Click(this._contextMenuStrip, new System.EventArgs());
                    }
                    break;

                case Keys.B:
                    break;

                case Keys.W:
                    break;

                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// データ型形式が失敗した時のイベント処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _ultraGridTimeProgram_CellDataError(Object sender, CellDataErrorEventArgs e)
        {
            // Runs when typed text cannot be stored in the column's type. The message goes to the
            // active cell's table row; for the Time column (index 0) it names the allowed range
            // and the step 10^-2 = 0.01 from DECIMAL_POINT_TIME. Failures to set it are ignored,
            // and RaiseErrorEvent = false stops the grid from raising its own Error event.
            String message = String.Format("data type is fail.");

            UltraGridCell activeCell = this._ultraGridTimeProgram.ActiveCell;

            if (null == activeCell)
            {
                return;
            }

            int rowIndex = activeCell.Row.Index;
            int columnIndex = activeCell.Column.Index;

            if (0 == columnIndex)
            {
                message = String.Format(
                    Properties.Resources.ErrorMessage_InvalidRange,
                    TimeProgramUIProcedureBase.MIN_TIMEPROGRAM_TIME,
                    TimeProgramUIProcedureBase.MAX_TIMEPROGRAM_TIME,
                    Math.Pow(10, (-1 * DECIMAL_POINT_TIME)));
            }

            try
            {
                SetErrorProvider(this._dataSet.Tables[0].Rows[rowIndex],
                    this._dataSet.Tables[0].Columns[columnIndex], message);
            }
            catch (Exception)
            {
            }

            e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// 行列が編集前に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void TimeProgramUI_ColumnChanging(Object sender, DataColumnChangeEventArgs e)
        {
            // Adjusts proposed values before they are stored: times are rounded to two decimals,
            // and for UVD modules a RecorderRange value is passed through GetDigitText. Because
            // ProposedValue is replaced here, the adjusted value is what the table keeps and what
            // ColumnChanged sees.
            if (e.Column.ColumnName == "Time")
            {
                // A new time clears any earlier Time error first; ColumnChanged then revalidates
                // the whole row.
                this.SetErrorProvider(e.Row, e.Column, String.Empty);

                // 小数点以下第２位に四捨五入する
                Object valueObj = e.ProposedValue;
                double value = 0.0d;

                if (valueObj is Double)
                {
                    value = (Double)valueObj;
                    // ProposedValue is replaced only when MathRound returns true.
                    if (CalvetixNumericEditor.MathRound(ref value, 2))
                    {
                        e.ProposedValue = value;
                    }
                }
            }
            else if (e.Column.ColumnName == "Value")
            {
                // The table row index is used as the grid row index to read the Command cell.
                int rowIndex = this._dataSet.Tables[0].Rows.IndexOf(e.Row);

                Object valueObj = e.ProposedValue;

                TimeProgramConstant.EnumModule module = TimeProgramConstant.EnumModule.Unknown;

                if (e.Row.ItemArray.GetValue(1) is TimeProgramConstant.EnumModule)
                {
                    module = (TimeProgramConstant.EnumModule)e.Row.ItemArray.GetValue(1);
                }
                // The decision uses CommandModule in every case.
                module = this.CommandModule;

                if (module != TimeProgramConstant.EnumModule.UVD_A
                    && module != TimeProgramConstant.EnumModule.UVD_B)
                {
                    return;
                }

                Object command = null;
                // The command comes from the Command cell's list selection when there is one, else
                // from the row's Command column; with no list on the cell it stays null and no
                // conversion happens.
                if (this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].ValueListResolved != null)
                {
                    if (this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].ValueListResolved.SelectedItemIndex != -1)
                    {
                        command = ((ValueListItem)((ValueList)this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].ValueListResolved).SelectedItem).DataValue;
                    }
                    else
                    {
                        command = e.Row.ItemArray.GetValue(COLUMN_COMMAND);
                    }
                }

                if (command is TimeProgramConstant.EnumUVDCommand)
                {
                    TimeProgramConstant.EnumUVDCommand commandId =
                        (TimeProgramConstant.EnumUVDCommand)command;

                    if (commandId != TimeProgramConstant.EnumUVDCommand.RecorderRange)
                    {
                        return;
                    }

                    e.ProposedValue = TimeProgramData.UVD_Command_RecorderOutputRange.GetDigitText(e.ProposedValue);
                }
            }
        }

        /// <summary>
        /// 行が編集後に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void TimeProgramUI_ColumnChanged(Object sender, DataColumnChangeEventArgs e)
        {
            // Every stored change marks the control dirty first. A Time change revalidates the
            // row; a Command change resets the Value cell for the new command and then
            // revalidates; a Value change checks only the value, with the command resolved as in
            // ColumnChanging. A Comment change only marks dirty.
            this.FireDirtyEvent();

            if (e.Column.ColumnName == "Time")
            {
                this.ValidateRow(e.Row);
            }
            else if (e.Column.ColumnName == "Command")
            {
                int rowIndex = this._dataSet.Tables[0].Rows.IndexOf(e.Row);
                Object clmCommand = e.ProposedValue;

                UpdateValueCell(this._ultraGridTimeProgram.Rows[rowIndex], this.CommandModule, clmCommand);
                this.ValidateRow(e.Row);
            }
            else if (e.Column.ColumnName == "Value")
            {
                int rowIndex = this._dataSet.Tables[0].Rows.IndexOf(e.Row);
                Object clmValue = e.ProposedValue;

                Object command = null;
                if (this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].ValueListResolved != null)
                {
                    if (this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].ValueListResolved.SelectedItemIndex != -1)
                    {
                        command = ((ValueListItem)((ValueList)this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].ValueListResolved).SelectedItem).DataValue;
                    }
                    else
                    {
                        command = e.Row.ItemArray.GetValue(COLUMN_COMMAND);
                    }
                }

                this.ValidateValue(this.CommandModule, command, clmValue, e.Row);
            }
        }

        /// <summary>
        /// CellがActiveになった時に発生する、イベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _ultraGridTimeProgram_AfterCellActivate(Object sender, System.EventArgs e)
        {
            // When a cell is activated outside edit mode in an editable grid, AddNewRow tries to
            // append a blank row; it does so only when the active row is the last one and the line
            // limit allows, and shows the limit message otherwise. The last row's cells are then
            // made editable, or ActivateOnly when AddNewRow refused, so a row past the limit can
            // be selected but not typed into.
            if (this._isReadOnly == false && this._ultraGridTimeProgram.ActiveCell != null)
            {
                if (this._ultraGridTimeProgram.ActiveCell.IsInEditMode == false)
                {
                    bool isSuccessAddRow = this.AddNewRow(TimeProgramUIProcedureBase.INIT_TIMEPROGRAM_TIME);

                    int rowCount = this._ultraGridTimeProgram.Rows.Count;
                    if (isSuccessAddRow == true)
                    {
                        //	Cellの活性・・・有効
                        this._ultraGridTimeProgram.Rows[rowCount - 1].Cells["Time"].Activation
                            = Activation.AllowEdit;
                        this._ultraGridTimeProgram.Rows[rowCount - 1].Cells["Command"].Activation
                            = Activation.AllowEdit;
                        this._ultraGridTimeProgram.Rows[rowCount - 1].Cells["Value"].Activation
                            = Activation.AllowEdit;
                        this._ultraGridTimeProgram.Rows[rowCount - 1].Cells["Comment"].Activation
                            = Activation.AllowEdit;
                    }
                    else
                    {
                        //	Cellの活性・・・編集不可
                        this._ultraGridTimeProgram.Rows[rowCount - 1].Cells["Time"].Activation
                            = Activation.ActivateOnly;
                        this._ultraGridTimeProgram.Rows[rowCount - 1].Cells["Command"].Activation
                            = Activation.ActivateOnly;
                        this._ultraGridTimeProgram.Rows[rowCount - 1].Cells["Value"].Activation
                            = Activation.ActivateOnly;
                        this._ultraGridTimeProgram.Rows[rowCount - 1].Cells["Comment"].Activation
                            = Activation.ActivateOnly;
                    }
                }
            }
        }

        /// <summary>
        /// グリッドに新規行を挿入する
        /// </summary>
        /// <param name="initTime">初期時間</param>
        private bool AddNewRow(object initTime, int currentRowCount = -1)
        {
            //  Contextからの呼び出しの場合currentRowを指定する
            //  Nagative数の指定時only

            if (this._ultraGridTimeProgram.ActiveCell != null)
            {
                // An active cell's row overrides the passed index, so the parameter counts only
                // when no cell is active; with neither, the index stays negative and false is
                // returned.
                currentRowCount = this._ultraGridTimeProgram.ActiveCell.Row.Index;
            }

            bool isSuccess = true;
            if (0 <= currentRowCount)
            {
                if (currentRowCount == this._ultraGridTimeProgram.Rows.Count - 1)
                {
                    TimeProramUIData data;
                    CreateTimeProgramUIData(out data);

                    isSuccess = ValidateRowCount(data, currentRowCount+ 1,true);
                    if (isSuccess == true)
                    {
                        if (initTime != null)
                        {
                            this._dataSet.Tables[0].Rows[currentRowCount]["Time"] = initTime;
                        }
                        this._dataSet.Tables[0].Rows.Add(
                            new Object[]{System.DBNull.Value,
                                        String.Empty,
                                        String.Empty,
                                        String.Empty,
                                        });
                    }
                }
            }
            else
            {
                isSuccess = false;
            }

            return isSuccess;

        }

        /// <summary>
        /// コンボボックス選択変更時に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _ultraGridTimeProgram_CellListSelect(Object sender, CellEventArgs e)
        {
            // Picking an item from any drop-down counts as a change, even before the value is
            // stored.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// 値欄のコンボボックス（セル）展開前に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _ultraGridTimeProgram_BeforeCellListDropDown(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            // Only the Command column is handled, and only for detector modules: the procedure
            // rebuilds the command list, and the cell's list is replaced when it has none or a
            // different item count. Edit mode is left while the list is swapped and re-entered
            // before the drop-down opens; replacing an existing list also revalidates the row
            // against it. An unchanged count keeps the old list.
            const int columnIndexCommand = 1;

            // 表示カラムが「Command：1」の場合
            if (e.Cell.Column.Index != columnIndexCommand)
            {
                return;
            }

            // モジュールの設定を取得する
            if (this.CommandModule == TimeProgramConstant.EnumModule.FLD_A
                || this.CommandModule == TimeProgramConstant.EnumModule.FLD_B
                || this.CommandModule == TimeProgramConstant.EnumModule.UVD_A
                || this.CommandModule == TimeProgramConstant.EnumModule.UVD_B)
            {
                // 検出器リストを取得し、セルのValueListを上書きする
                var commandListTypeList = this._procedure.UpdateDetectorValueList(this.CommandModule);

                // セルのValueListが未設定の場合
                if (e.Cell.ValueList == null)
                {
                    
                    e.Cell.IsInEditMode = false;
                    e.Cell.ValueList = commandListTypeList;
                    e.Cell.IsInEditMode = true;
                    e.Cell.DroppedDown = true;
                }
                else
                {
                    if (e.Cell.ValueList.ItemCount != commandListTypeList.ValueListItems.Count)
                    {
                        e.Cell.IsInEditMode = false;
                        e.Cell.ValueList = commandListTypeList;
                        e.Cell.IsInEditMode = true;
                        ValidateRow(this._dataSet.Tables[0].Rows[e.Cell.Row.Index]);
                        e.Cell.DroppedDown = true;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// 右クリックメニューの切り取り選択時に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _menuCut_Click(Object sender, System.EventArgs e)
        {
            // Writes the visible cells of every selected row, in sorted row order, as text with a
            // tab after each cell and \r\n after each row, then sets every cell of those rows to
            // DBNull; the rows stay as empty lines. Example: row 0.50 | cmd | 1.0 with Comment
            // hidden gives "0.50\tcmd\t1.0\t\r\n". Exceptions are swallowed and UpdateData commits
            // whatever was done.
            if (this._isReadOnly == true)
            {
                return;
            }

            if (this.EnableContextMenu() == false)
            {
                return;
            }

            string strValue = String.Empty;

            try
            {
                if (0 != this._ultraGridTimeProgram.Selected.Rows.Count)
                {
                    SelectedRowsCollection rowsCollection = this._ultraGridTimeProgram.Selected.Rows;
                    rowsCollection.Sort();

                    foreach (UltraGridRow uRow in rowsCollection)
                    {
                        foreach (UltraGridCell uCell in uRow.Cells)
                        {
                            if (uCell.Column.Hidden == false)
                            {
                                strValue = strValue + uCell.Text + "\t";
                            }
                        }
                        strValue = strValue + ENTER_STRING;

                        //	選択された行をデータベースから削除
                        foreach (UltraGridCell uCell in uRow.Cells)
                        {
                            uCell.SetValue(System.DBNull.Value, true);
                        }
                    }
                }
                this.SetClipboardText(strValue);
            }
            catch (Exception)
            {
            }
            this._ultraGridTimeProgram.UpdateData();
        }

        /// <summary>
        /// 右クリックメニューのコピー選択時に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _menuCopy_Click(Object sender, System.EventArgs e)
        {
            // Builds the same text as cut from the sorted selection but clears nothing; unlike cut
            // and paste, it is allowed in read-only mode.
            if (this.EnableContextMenu() == false)
            {
                return;
            }

            string strValue = String.Empty;

            try
            {
                if (0 != this._ultraGridTimeProgram.Selected.Rows.Count)
                {
                    SelectedRowsCollection rowsCollection = this._ultraGridTimeProgram.Selected.Rows;
                    //	コレクションのソート
                    rowsCollection.Sort();

                    foreach (UltraGridRow uRow in rowsCollection)
                    {
                        foreach (UltraGridCell uCell in uRow.Cells)
                        {
                            if (uCell.Column.Hidden == false)
                            {
                                strValue = strValue + uCell.Text + "\t";
                            }
                        }
                        strValue = strValue + ENTER_STRING;
                    }
                }

                this.SetClipboardText(strValue);
            }
            catch (Exception)
            {
            }
            this._ultraGridTimeProgram.UpdateData();
        }

        /// <summary>
        /// 右クリックメニューの貼り付け選択時に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _menuPaste_Click(Object sender, System.EventArgs e)
        {
            if (this._isReadOnly == true)
            {
                return;
            }

            if (this.EnableContextMenu() == false)
            {
                return;
            }

            try
            {
                Object[] selectRowList = null;
                // Targets start at the lowest selected row, or at the active row when no row is
                // selected; with neither, nothing is pasted.
                if (0 != this._ultraGridTimeProgram.Selected.Rows.Count)
                {
                    selectRowList = this._ultraGridTimeProgram.Selected.Rows.All;
                }
                else if (this._ultraGridTimeProgram.ActiveRow != null)
                {
                    selectRowList = new UltraGridRow[1] { this._ultraGridTimeProgram.ActiveRow };
                }

                if (selectRowList != null)
                {
                    //  選択行によるソート作成
                    selectRowList = selectRowList.OrderBy(m => (m as UltraGridRow).Index).ToArray();

                    UltraGridRow firstRow = selectRowList[0] as UltraGridRow;
                    if (firstRow == null)
                    {
                        return;
                    }

                    int firstRowIndex = firstRow.Index;

                    if (firstRowIndex < 0)
                    {
                        return;
                    }

                    TimeProramUIData data;
                    CreateTimeProgramUIData(out data);

                    // A first line-limit check for the starting line, with a message box, before
                    // the clipboard is read.
                    if (!ValidateRowCount(data,firstRowIndex+1, true))
                    {
                        return;
                    }

                    String rowsString = this.GetClipboardText();
                    // null means the clipboard could not be read, and nothing is changed.
                    if (rowsString == null)
                    {
                        return;
                    }
                    // Each clipboard line fills one grid row, starting at the first target row
                    // however many rows were selected. Example: three copied lines pasted onto
                    // selected row 5 write rows 5, 6 and 7.
                    List<String> rowList = GetTextList(rowsString);

                    for (int addIndex = 0; addIndex < rowList.Count; addIndex++)
                    {
                        CreateTimeProgramUIData(out data);

                        // Rechecked for every line since each written row raises the count; the
                        // first line past the limit ends the paste, keeping the lines already
                        // written.
                        if (!ValidateRowCount(data, firstRowIndex+ addIndex + 1, true))
                        {
                            return;
                        }

                        bool isSuccess;
                        // A missing row is added through AddNewRow, which appends only from the
                        // last row; if it refuses, the remaining lines are dropped.
                        if (this._ultraGridTimeProgram.Rows.Count <= firstRowIndex + addIndex)
                        {
                            //  行不足ならば行を追加する
                            isSuccess = this.AddNewRow(null, this._ultraGridTimeProgram.Rows.Count - 1);
                            if (isSuccess == false)
                            {
                                break;
                            }
                        }

                        // Values are assigned to visible cells left to right; a hidden Comment
                        // column takes no value, and surplus values, such as the empty one after a
                        // trailing tab, are ignored.
                        String[] cellValues = rowList[addIndex].Split('\t');
                        int writeColumn = 0;
                        foreach (UltraGridCell uCell in this._ultraGridTimeProgram.Rows[firstRowIndex + addIndex].Cells)
                        {
                            if (uCell.Column.Hidden == false)
                            {
                                if (writeColumn < cellValues.Length)
                                {
                                    // For list cells the pasted text is matched against each
                                    // item's DisplayText and the matching item's DataValue is
                                    // stored, so copied display text maps back to the underlying
                                    // value; unmatched text, or a list that is not a ValueList, is
                                    // stored as plain text. dataValue is set for every item
                                    // examined and FirstOrDefault stops at the first match, so it
                                    // holds that item's value.
                                    if (uCell.ValueListResolved != null)
                                    {
                                        ValueList valueList = uCell.ValueListResolved as ValueList;
                                        if (valueList == null)
                                        {
                                            uCell.SetValue(cellValues[writeColumn], true);
                                            writeColumn++;
                                            continue;
                                        }

                                        Object dataValue = null;
                                        Object findItem = valueList.ValueListItems.All.FirstOrDefault(item =>
                                        {
                                            var valueListItem = item as ValueListItem;
                                            if (valueListItem != null)
                                            {
                                                dataValue = valueListItem.DataValue;
                                                return valueListItem.DisplayText == cellValues[writeColumn];
                                            }
                                            return false;
                                        });
                                        if (findItem == null)
                                        {
                                            uCell.SetValue(cellValues[writeColumn], true);
                                            writeColumn++;
                                            continue;
                                        }

                                        uCell.Value = dataValue;
                                    }
                                    else if (String.IsNullOrEmpty(cellValues[writeColumn]))
                                    {
                                        // An empty field clears the cell to DBNull.
                                        uCell.SetValue(System.DBNull.Value, true);
                                    }
                                    else if (uCell.Column.Index == COLUMN_COMMENT)
                                    {
                                        // Comment text is stored as it is.
                                        uCell.SetValue(cellValues[writeColumn], true);
                                    }
                                    else
                                    {
                                        // Other columns take the text only when it parses as a
                                        // decimal; otherwise the cell keeps its value. Example:
                                        // "1.25" is stored, "abc" is skipped.
                                        Decimal result = new Decimal(0);
                                        if (Decimal.TryParse(cellValues[writeColumn], out result))
                                        {
                                            uCell.SetValue(cellValues[writeColumn], true);
                                        }
                                    }
                                }
                                writeColumn++;
                            }
                        }
                    }

                    // When the paste ended on the last grid row, a new blank row is appended so an
                    // entry row remains below the pasted data.
                    if (this._ultraGridTimeProgram.Rows.Count == (firstRowIndex + rowList.Count))
                    {
                        this.AddNewRow(null, this._ultraGridTimeProgram.Rows.Count - 1);
                    }
                }
            }
            catch (Exception)
            {
            }
            this._ultraGridTimeProgram.UpdateData();
        }

        /// <summary>
        /// 右クリックメニューの消去選択時に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _menuClear_Click(Object sender, System.EventArgs e)
        {
            if (this._isReadOnly == true)
            {
                return;
            }

            if (this.EnableContextMenu() == false)
            {
                return;
            }

            try
            {
                // Sets every cell of each selected row to DBNull; the rows stay, and they
                // disappear only when ValidateData rebuilds the grid from complete rows.
                if (0 != this._ultraGridTimeProgram.Selected.Rows.Count)
                {
                    int idx = -1;
                    foreach (UltraGridRow uRow in this._ultraGridTimeProgram.Selected.Rows)
                    {
                        // A row not found in the grid's row collection, index -1, is skipped.
                        idx = this._ultraGridTimeProgram.Rows.IndexOf(uRow);
                        if (0 <= idx)
                        {
                            foreach (UltraGridCell uCell in uRow.Cells)
                            {
                                uCell.SetValue(System.DBNull.Value, true);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            this._ultraGridTimeProgram.UpdateData();
        }

        /// <summary>
        /// 右クリックメニューの全選択選択時に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _menuSelectAll_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // 選択開始開始位置に移動
                this._ultraGridTimeProgram.PerformAction(UltraGridAction.ExitEditMode, false, false);
                // With edit mode ended and no active cell, the row selection made below is the
                // only selection, which is what EnableContextMenu checks.
                this._ultraGridTimeProgram.ActiveCell = null;

                //	全選択
                foreach (UltraGridRow uRow in this._ultraGridTimeProgram.Rows)
                {
                    uRow.Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 文字列を選択された値に分割する
        /// </summary>
        /// <param name="text">選択された値の文字列</param>
        /// <returns>分割結果リスト</returns>
        private List<String> GetTextList(String text)
        {
            // Splits on '\r' and skips ENTER_STRING.Length, two characters, after it, so lines are
            // expected to end with \r\n; a final \r\n adds no empty entry, but an empty line
            // between two others does. Example: "a\tb\r\nc\r\n" gives ["a\tb", "c"]; text
            // separated only by \n comes back as one line, and empty text gives an empty list.
            List<String> newList = new List<string>();

            String rowText = String.Empty;
            while (text != String.Empty)
            {
                if (text.IndexOf(ENTER_STRING[0]) != -1)
                {
                    rowText = text.Substring(0, text.IndexOf(ENTER_STRING[0]));
                    text = text.Substring(text.IndexOf(ENTER_STRING[0]) + ENTER_STRING.Length);
                }
                else
                {
                    rowText = text;
                    text = String.Empty;
                }
                newList.Add(rowText);

            }

            return newList;
        }

        /// <summary>
        /// 右クリックメニューの開いた時に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト
        /// </param>
        /// <param name="e">イベントの引数</param>
        private void _contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Row commands are enabled only while rows are selected; Select All stays available.
            this._menuCut.Enabled = this.EnableContextMenu();
            this._menuCopy.Enabled = this.EnableContextMenu();
            this._menuPaste.Enabled = this.EnableContextMenu();
            this._menuClear.Enabled = this.EnableContextMenu();
        }

        /// <summary>
        /// 右クリックメニューの有効・無効状態を取得する
        /// </summary>
        /// <returns>true:有効、false:無効</returns>
        private bool EnableContextMenu()
        {
            // True only when whole rows are selected; an active or selected cell alone does not
            // count.
            return (_ultraGridTimeProgram.Selected.Rows != null) &&
              (0 < this._ultraGridTimeProgram.Selected.Rows.Count);
        }

        /// <summary>
        /// クリップボードのテキスト情報を取得する
        /// </summary>
        /// <returns>文字列</returns>
        private string GetClipboardText()
        {
            // The clipboard is read on a new STA thread, as the WinForms Clipboard requires, and
            // Join waits for it; the text travels back through the static _clipboardText, which
            // all instances share.
            Thread thread = new Thread(TimeProgramUI.GetClipboardTextData);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            return TimeProgramUI._clipboardText;
        }

        /// <summary>
        /// 別スレッドでクリップボード文字列を取得する
        /// </summary>
        private static void GetClipboardTextData()
        {
            try
            {
                TimeProgramUI._clipboardText = System.Windows.Forms.Clipboard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                // Another process holds the clipboard; null tells the paste to change nothing.
                TimeProgramUI._clipboardText = null;
            }
        }

        /// <summary>
        /// クリップボードにテキスト情報を格納する
        /// </summary>
        /// <param name="text">文字列</param>
        private void SetClipboardText(string text)
        {
            // The text is staged in the shared static field for the worker thread to read; Join
            // blocks until the write has finished.
            TimeProgramUI._clipboardText = text;

            Thread thread = new Thread(TimeProgramUI.SetClipboardTextData);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }

        /// <summary>
        /// クリップボード文字列を別スレッドで書き込む
        /// </summary>
        private static void SetClipboardTextData()
        {
            // An empty text is not written, leaving the clipboard as it was; a failure to open the
            // clipboard is ignored.
            if (TimeProgramUI._clipboardText != string.Empty)
            {
                try
                {
                    System.Windows.Forms.Clipboard.SetText(TimeProgramUI._clipboardText);
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                }
            }
        }
        /// <summary>
        /// OptionのWavelengthMode(1/2/3/4)の値を更新する
        /// </summary>
        public void UpdateWavelengthMode(TimeProgramConstant.EnumModule module,int mode)
        {
            // Stores the new mode in the procedure's command set, then deletes each row whose
            // command needs a higher mode. Rows are collected during the loop and deleted
            // afterwards, since deleting inside the foreach would change the collection being
            // enumerated. Nothing is removed unless module equals CommandModule and that module is
            // FLD_A, FLD_B, UVD_A or UVD_B.
            this._procedure.TimeProgramCommand.WavelengthMode = mode;
            List<UltraGridRow> removeRows = new List<UltraGridRow>();
            // -1 marks a row whose Command is not of the module's command type; GetWavelengthMode
            // gives 0 for it, so such a row stays for any mode of 0 or more.
            TimeProgramConstant.EnumUVDCommand uvdCommand = (TimeProgramConstant.EnumUVDCommand)(-1);
            TimeProgramConstant.EnumFLDCommand fldCommand = (TimeProgramConstant.EnumFLDCommand)(-1);
            //----------------------------------------
            //  全行を対象にモードチェックを行う
            //----------------------------------------
            foreach (UltraGridRow row in this._ultraGridTimeProgram.Rows)
            {
                switch (this.CommandModule)
                {
                    case TimeProgramConstant.EnumModule.FLD_A:
                    case TimeProgramConstant.EnumModule.FLD_B:
                        //-----------------------------
                        //  Module がFLD の場合
                        //-----------------------------
                        if (this.CommandModule == module)
                        {
                            if (row.Cells["Command"].Value is TimeProgramConstant.EnumFLDCommand)
                            {
                                fldCommand = (TimeProgramConstant.EnumFLDCommand)row.Cells["Command"].Value;
                            }
                            else
                            {
                                fldCommand = (TimeProgramConstant.EnumFLDCommand)(-1);
                            }
                            // A row is removed when the new mode is below the mode its command
                            // needs. For example, with mode 2, Ex/EmWavelength3Ch (needs 3) and
                            // Ex/EmWavelength4Ch (needs 4) are removed, while Wavelength2Ch
                            // (needs 2) stays.
                            if (mode < this.GetWavelengthMode(fldCommand))
                            {
                                removeRows.Add(row);
                                this.ClearErrorProvider(row);
                            }
                        }
                        break;

                    case TimeProgramConstant.EnumModule.UVD_A:
                        //-----------------------------
                        //  Module がUVD の場合
                        //-----------------------------
                        if (this.CommandModule == module)
                        {
                            if (row.Cells["Command"].Value is TimeProgramConstant.EnumUVDCommand)
                            {
                                uvdCommand = (TimeProgramConstant.EnumUVDCommand)row.Cells["Command"].Value;
                            }
                            else
                            {
                                uvdCommand = (TimeProgramConstant.EnumUVDCommand)(-1);
                            }
                            // Example for UVD: with mode 1, Wavelength2Ch rows (need 2) are
                            // removed and Wavelength1Ch rows (need 1) stay.
                            if (mode < this.GetWavelengthMode(uvdCommand))
                            {
                                removeRows.Add(row);
                                this.ClearErrorProvider(row);
                            }
                        }
                        break;

                    case TimeProgramConstant.EnumModule.UVD_B:
                        //-----------------------------
                        //  Module がVWD の場合
                        //-----------------------------
                        if (this.CommandModule == module)
                        {
                            if (row.Cells["Command"].Value is TimeProgramConstant.EnumUVDCommand)
                            {
                                uvdCommand = (TimeProgramConstant.EnumUVDCommand)row.Cells["Command"].Value;
                            }
                            else
                            {
                                uvdCommand = (TimeProgramConstant.EnumUVDCommand)(-1);
                            }
                            if (mode < this.GetWavelengthMode(uvdCommand))
                            {
                                removeRows.Add(row);
                                this.ClearErrorProvider(row);
                            }
                        }
                        break;

                    case TimeProgramConstant.EnumModule.Controller:
                    case TimeProgramConstant.EnumModule.Pumps:
                    case TimeProgramConstant.EnumModule.OvenA:
                    case TimeProgramConstant.EnumModule.OvenB:
                    case TimeProgramConstant.EnumModule.OvenC:
                    case TimeProgramConstant.EnumModule.Autosampler:
                    case TimeProgramConstant.EnumModule.Subcon:
                    case TimeProgramConstant.EnumModule.OvenD:
                    default:
                        break;
                }
                // Errors are cleared for every row, whatever the module, including rows about to
                // be deleted.
                this.ClearErrorProvider(row);
            }
            //--------------------------------------------------------
            // 対象行を削除する
            //--------------------------------------------------------
            foreach (UltraGridRow row in removeRows)
            {
                // Delete(false) removes the row without a confirmation prompt.
                row.Delete(false);
            }
            //--------------------------------------------------------
            //  全行が削除された場合、初期行を表示する
            //--------------------------------------------------------
            if (this._ultraGridTimeProgram.Rows.Count == 0)
            {
                // When every row was removed, a row with the initial time and empty cells is added
                // so the grid is not left empty.
                this._dataSet.Tables[0].Rows.Add(new object[] { TimeProgramUIProcedureBase.INIT_TIMEPROGRAM_TIME, String.Empty, String.Empty, String.Empty });
            }
            // 改めて、エラープロバイダを更新する
            foreach (System.Data.DataRow row in this._dataSet.Tables[0].Rows)
            {
                // Revalidating the remaining rows restores the error marks cleared above.
                this.ValidateRow(row);
            }
        }

        /// <summary>
        /// 指定した行のErrorProviderをクリアします
        /// </summary>
        private void ClearErrorProvider(UltraGridRow row)
        {
            // The grid row's Index is used as the table index, assuming both are in the same
            // order; each column's error is cleared and reported empty to listeners.
            DataRow dataRow = this._dataSet.Tables[0].Rows[row.Index];
            foreach (DataColumn column in this._dataSet.Tables[0].Columns)
            {
                SetErrorProvider(dataRow, column, string.Empty);
            }
        }

        /// <summary>
        /// 指定したコマンドの波長モードを取得します
        /// </summary>
        private int GetWavelengthMode(TimeProgramConstant.EnumFLDCommand fldCommand)
        {
            // Maps each FLD wavelength command to the lowest mode that supports it: the plain
            // Ex/Em forms 1, then the 2Ch, 3Ch and 4Ch forms 2 to 4; every other command maps to
            // 0.
            int WavelengthMode = 0;
            switch (fldCommand)
            {
                //------------------------------------------------------------------------
                //  ExWavelength
                //  EmWavelength
                //------------------------------------------------------------------------
                case TimeProgramConstant.EnumFLDCommand.ExWavelength:
                case TimeProgramConstant.EnumFLDCommand.EmWavelength:
                    // モードが1未満の場合削除
                    WavelengthMode = 1;
                    break;


                //------------------------------------------------------------------------
                //  ExWavelength2Ch
                //  EmWavelength2Ch
                //------------------------------------------------------------------------
                case TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch:
                case TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch:
                    // モードが2未満の場合削除
                    WavelengthMode = 2;
                    break;


                //------------------------------------------------------------------------
                //  ExWavelength3Ch
                //  EmWavelength3Ch
                //------------------------------------------------------------------------
                case TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch:
                case TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch:
                    // モードが3未満の場合削除
                    WavelengthMode = 3;
                    break;


                //------------------------------------------------------------------------
                //  ExWavelength4Ch
                //  EmWavelength4Ch
                //------------------------------------------------------------------------
                case TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch:
                case TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch:
                    // モードが4未満の場合削除
                    WavelengthMode = 4;
                    break;

                default:
                    break;
            }

            return WavelengthMode;
        }


        /// <summary>
        /// 指定したコマンドの波長モードを取得します
        /// </summary>
        private int GetWavelengthMode(TimeProgramConstant.EnumUVDCommand uvdCommand)
        {
            // UVD counterpart: Wavelength1Ch needs mode 1, Wavelength2Ch needs 2, and any other
            // command 0.
            int waveLengthMode = 0;
            switch (uvdCommand)
            {
                //------------------------------------------------------------------------
                //  Wavelength1Ch
                //------------------------------------------------------------------------
                case TimeProgramConstant.EnumUVDCommand.Wavelength1Ch:
                    // モードが1未満の場合削除
                    waveLengthMode = 1;
                    break;


                //------------------------------------------------------------------------
                //  Wavelength2Ch
                //------------------------------------------------------------------------
                case TimeProgramConstant.EnumUVDCommand.Wavelength2Ch:
                    // モードが2未満の場合削除
                    waveLengthMode = 2;
                    break;

                default:
                    break;
            }

            return waveLengthMode;
        }


        private void TimeProgramUI_EnabledChanged(object sender, EventArgs e)
        {
            // Validates without re-sorting, so enabling or disabling never reorders rows; when the
            // control becomes disabled, ValidateData only clears the error marks.
            ValidateData(false);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the context menu and error provider
            // created in InitializeComponent.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Table1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Command");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Comment");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeProgramUI));
            this._dataSet = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this._ultraGridTimeProgram = new CustomUltraGrid();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this._menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this._menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridTimeProgram)).BeginInit();
            this._contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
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
            this.dataColumn1,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Time";
            this.dataColumn1.DataType = typeof(double);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Command";
            this.dataColumn3.DataType = typeof(object);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Value";
            this.dataColumn4.DataType = typeof(object);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Comment";
            // 
            // _ultraGridTimeProgram
            // 
            this._ultraGridTimeProgram.ContextMenuStrip = this._contextMenuStrip;
            this._ultraGridTimeProgram.DataSource = this._dataSet;
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._ultraGridTimeProgram.DisplayLayout.Appearance = appearance1;
            this._ultraGridTimeProgram.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn9.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            resources.ApplyResources(ultraGridColumn9, "ultraGridColumn9");
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.MinWidth = 80;
            ultraGridColumn9.PromptChar = ' ';
            ultraGridColumn9.Width = 82;
            ultraGridColumn9.ForceApplyResources = "";
            ultraGridColumn10.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.MinWidth = 180;
            ultraGridColumn10.Width = 220;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.MinWidth = 104;
            ultraGridColumn11.Width = 106;
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 203;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            appearance2.BackColorDisabled = System.Drawing.Color.LightGray;
            ultraGridBand1.Override.CellAppearance = appearance2;
            this._ultraGridTimeProgram.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridTimeProgram.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridTimeProgram.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridTimeProgram.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridTimeProgram.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this._ultraGridTimeProgram.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridTimeProgram.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this._ultraGridTimeProgram.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridTimeProgram.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridTimeProgram.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this._ultraGridTimeProgram.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridTimeProgram.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridTimeProgram.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridTimeProgram.DisplayLayout.Override.CellAppearance = appearance8;
            this._ultraGridTimeProgram.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridTimeProgram.DisplayLayout.Override.CellPadding = 0;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraGridTimeProgram.DisplayLayout.Override.DataErrorCellAppearance = appearance9;
            this._ultraGridTimeProgram.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridTimeProgram.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(185, 185, 185);
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraGridTimeProgram.DisplayLayout.Override.HeaderAppearance = appearance11;
            this._ultraGridTimeProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridTimeProgram.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance12.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this._ultraGridTimeProgram.DisplayLayout.Override.RowAlternateAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowAppearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(185, 185, 185);
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorAppearance = appearance14;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorWidth = 30;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridTimeProgram.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._ultraGridTimeProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridTimeProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this._ultraGridTimeProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this._ultraGridTimeProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ultraGridTimeProgram.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this._ultraGridTimeProgram, "_ultraGridTimeProgram");
            this._ultraGridTimeProgram.Name = "_ultraGridTimeProgram";
            this._ultraGridTimeProgram.AfterCellActivate += new System.EventHandler(this._ultraGridTimeProgram_AfterCellActivate);
            this._ultraGridTimeProgram.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._ultraGridTimeProgram_CellListSelect);
            this._ultraGridTimeProgram.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this._ultraGridTimeProgram_BeforeCellListDropDown);
            this._ultraGridTimeProgram.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridTimeProgram_CellDataError);
            this._ultraGridTimeProgram.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ultraGridTimeProgram_KeyDown);
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuCut,
            this._menuCopy,
            this._menuPaste,
            this._toolStripSeparator,
            this._menuClear,
            this._menuSelectAll});
            this._contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
            this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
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
            // _toolStripSeparator
            // 
            this._toolStripSeparator.Name = "_toolStripSeparator";
            resources.ApplyResources(this._toolStripSeparator, "_toolStripSeparator");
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
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // TimeProgramUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraGridTimeProgram);
            this.Name = "TimeProgramUI";
            this.EnabledChanged += new System.EventHandler(this.TimeProgramUI_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridTimeProgram)).EndInit();
            this._contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

    }// End Of Class
}// End Of NameSpace
