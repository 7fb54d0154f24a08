/*
 * Edits a time program in a grid bound to a one-table DataSet and keeps that table in step, row
 * for row, with a List<FlowProgramData> owned by the caller. Each row holds a time, a flow, B/C/D
 * concentrations with A derived from them, and three curve values. UpdateUI loads the list, locks
 * the first row and adds one trailing blank row for entry. From then on ColumnChanging rounds and
 * range-checks every proposed value and ColumnChanged copies the row back into the list entry at
 * the same index and redraws the graph. GetData and ValidateData return or check that list, and
 * the cut, copy, paste, clear and select-all handlers work on whole selected rows through a static
 * clipboard string. GraphUI and the GetTimeProgramLine, UpdateFlowProgramLine and
 * ValidateLCStopTime delegates are invoked without null checks, so the host must set them before
 * UpdateUI or any edit.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// クロマトフィーパネルのアドバンスト入力用フォーム
    /// </summary>
    public partial class AdvancedGradientSettingsUI : UserControl
    {
        #region //　変数宣言

        #region //　定数定義

        /// <summary>DataSetに定義されている列番号Time</summary>
        private static readonly int ROW_TIME = 0;
        /// <summary>DataSetに定義されている列番号Flow</summary>
        private static readonly int ROW_FLOW = 1;
        /// <summary>DataSetに定義されている列番号A.Conc</summary>
        private static readonly int ROW_A_CONC = 2;
        /// <summary>DataSetに定義されている列番号B.Conc</summary>
        private static readonly int ROW_B_CONC = 3;
        /// <summary>DataSetに定義されている列番号C.Conc</summary>
        private static readonly int ROW_C_CONC = 4;
        /// <summary>DataSetに定義されている列番号D.Conc</summary>
        private static readonly int ROW_D_CONC = 5;
        /// <summary>DataSetに定義されている列番号B.Curve</summary>
        private static readonly int ROW_B_CURVE = 6;
        /// <summary>DataSetに定義されている列番号C.Curve</summary>
        private static readonly int ROW_C_CURVE = 7;
        /// <summary>DataSetに定義されている列番号D.Curve</summary>
        private static readonly int ROW_D_CURVE = 8;

        /// <summary>入力エラー時のエラーインデックスをすべて一意に扱うため、FormIDを加算する値</summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 200;

        /// <summary>Timeの小数点以下の桁数</summary>
        private static readonly int DECIMAL_POINT_TIME = 2;

        /// <summary>Concの小数点以下の桁数</summary>
        private static readonly int DECIMAL_POINT_CONC = 1;

        /// <summary>Copy、Pasteで扱う改行の文字列情報</summary>
        private static readonly string ENTER_STRING = "\r\n";

        #endregion

        #region //　フィールド

        #region //　内部フィールド

        /// <summary>クリップボードのテキストを保持しておくフィールド</summary>
        private static string _clipboardText = "";

        /// <summary>データの変更を伝えるイベントハンドラ</summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>エラー情報を親画面に通知するイベントハンドラ</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        #endregion

        #region //　プライベートフィールド

        /// <summary>OperationSettings画面にて最後に設定された流量値</summary>
        private List<FlowProgramData> _timeProgramList;

        /// <summary>Readonlyモードに入っているか</summary>
        private bool _isReadOnly;

        /// <summary>セルの入力値にエラーが発生したか</summary>
        private bool _hasDataError;

        /// <summary>Flowの小数点以下の桁数</summary>
        private int _decimalPoint = 4;

        #endregion

        #endregion

        #endregion

        #region //　プロパティ

        #region //　パブリックプロパティ

        /// <summary>
        /// Read by UpdateUI to choose the visible columns through SetGridShow, and passed to every
        /// ValidateFlowProgram call, so it must be set before UpdateUI for both the layout and the
        /// program check to match the pump.
        /// </summary>
        public Calvetix.BELRARO.CBM20A.CommonData.PumpMode PumpOperationMode
        {
            get;
            set;
        }

        /// <summary>
        /// UpdateGradientGraph calls UpdateGraph on this without a null check, so it must be
        /// assigned before UpdateUI or any edit, Enter or row addition that redraws the graph.
        /// </summary>
        public GradientGraphUI GraphUI
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor sets this to false and SetDirty sets it to true on every committed
        /// column change. Nothing else in this class resets it, so the host has to clear it after
        /// saving.
        /// </summary>
        public bool IsDirty
        {
            get;
            set;
        }

        /// <summary>高速LCかどうか(trueの場合、曲線値は[0]で固定し、フォームの入力ページの曲線値チェックボックスはチェックなしで固定する)</summary>
        public bool FastLC
        {
            // Passed to ValidateFlowProgram and ValidateLineCount. When true, ValidateCurve
            // accepts only 0 and the curve error texts switch to the FastLC message.
            get;
            set;
        }

        #endregion

        #endregion

        #region //　生成・破棄

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdvancedGradientSettingsUI()
        {
            // Must run first, because every grid, table, menu and error-provider field used below
            // is created there.
            this.InitializeComponent();
            // The grid draws this bitmap in cells whose DataRow column error is set (the designer
            // enables SupportDataErrorInfo for cells), so row errors set by SetErrorProvider show
            // the same icon as the error provider's own.
            _ultraGridTimeProgram.DisplayLayout.Override.DataErrorCellAppearance.Image = _errorProvider.Icon.ToBitmap();
            this.IsDirty = false;
            this.FastLC = false;
            // Time is shown with two decimals to match DECIMAL_POINT_TIME, and the concentration
            // columns with one to match DECIMAL_POINT_CONC. Flow is left to SetFlowDecimalPoint so
            // that its display format and _decimalPoint are always set together.
            _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_TIME].Format = "f2";
            SetFlowDecimalPoint(4);
            _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Format = "f1";
            _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Format = "f1";
            _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Format = "f1";
            _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Format = "f1";

            // アドバンスト画面用のヘッダー名称の反映
            _dataSet.Tables[0].Columns["Time"].Caption      = Properties.Resources.FlowProgramSettingsUI_Time;
            // Captions are replaced from resources. CheckColumn puts column.Caption into its error
            // messages, so these texts also appear in the error summary.
            _dataSet.Tables[0].Columns["Flow"].Caption      = Properties.Resources.FlowProgramSettingsUI_Flow;
            _dataSet.Tables[0].Columns["A.Conc"].Caption    = Properties.Resources.FlowProgramSettingsUI_A_Conc;
            _dataSet.Tables[0].Columns["B.Conc"].Caption    = Properties.Resources.FlowProgramSettingsUI_B_Conc;
            _dataSet.Tables[0].Columns["C.Conc"].Caption    = Properties.Resources.FlowProgramSettingsUI_C_Conc;
            _dataSet.Tables[0].Columns["D.Conc"].Caption    = Properties.Resources.FlowProgramSettingsUI_D_Conc;
            _dataSet.Tables[0].Columns["B.Curve"].Caption   = Properties.Resources.FlowProgramSettingsUI_B_Curve;
            _dataSet.Tables[0].Columns["C.Curve"].Caption   = Properties.Resources.FlowProgramSettingsUI_C_Curve;
            _dataSet.Tables[0].Columns["D.Curve"].Caption   = Properties.Resources.FlowProgramSettingsUI_D_Curve;
        }
        #endregion

        #region //　プライベートメソッド

        internal void SetFlowDecimalPoint(int decimalPoint)
        {
            // _decimalPoint keeps whatever is passed and drives Flow rounding in ColumnChanging
            // and the step shown in Flow error messages. The display only knows "f3" or "f4":
            // passing 2 stores 2 for rounding but still shows four decimals.
            _decimalPoint = decimalPoint;
            if (decimalPoint == 3)
            {
                _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_FLOW].Format = "f3";
            }
            else
            {
                _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_FLOW].Format = "f4";
            }
        }

        /// <summary>
        /// 渡された流量時間プログラムリストを画面に反映する
        /// </summary>
        /// <param name="flow">渡す現在設定値情報</param>
        /// <param name="timeProgram">1ページの時間プログラムのリスト</param>
        internal bool UpdateUI(double flow, List<FlowProgramData> timeProgram)
        {
            // Grid表示如何の制御　injectionモードはTIME、FLOW、CONCの表示
            SetGridShow(this.PumpOperationMode);
            // プロパティを渡されたデータに置き換える
            _timeProgramList = timeProgram;

            // Removing before adding keeps exactly one subscription per handler across repeated
            // UpdateUI calls. The constructor never subscribes, so the first UpdateUI is what
            // turns on live checking and list syncing.
            _dataSet.Tables[0].ColumnChanging -= AdvancedGradientSettingsUI_ColumnChanging;
            _dataSet.Tables[0].ColumnChanged -= AdvancedGradientSettingsUI_ColumnChanged;

            // グリッドに表示されている情報をクリアーする
            _dataSet.Tables[0].Rows.Clear();

            // データが一行もない場合、初期値を設定する
            if (timeProgram.Count == 0)
            {
                // For an empty list a default first line is built: time 0, the flow passed in, and
                // zero B/C/D percentages. It is added to the caller's own list object, so the
                // caller sees the new entry as well.
                FlowProgramData initData = new FlowProgramData();
                initData.Time = 0;
                initData.Flow = flow;
                initData.PercentB = 0;
                initData.PercentC = 0;
                initData.PercentD = 0;
                initData.CurveB = MethodData.INIT_CURVE;
                initData.CurveC = MethodData.INIT_CURVE;
                initData.CurveC = MethodData.INIT_CURVE;
                // 親画面にて保持していたFlowProgramに初期値を設定する
                timeProgram.Add(initData);
            }
            // Re-subscribed before rows are added. For a row that is not yet in the table, IndexOf
            // returns -1, and ColumnChanged then skips both of its list branches.
            _dataSet.Tables[0].ColumnChanging += AdvancedGradientSettingsUI_ColumnChanging;
            _dataSet.Tables[0].ColumnChanged += AdvancedGradientSettingsUI_ColumnChanged;

            // widnowsForm用のデータセットObject
            DataRow dataRow = null;
            _dataSet.Tables[0].Clear();
            // Each list entry becomes one table row in the same order. This keeps list index equal
            // to table row index, which ColumnChanged relies on when it writes back. SetRowData
            // leaves a null entry as a blank row.
            foreach (FlowProgramData rowData in timeProgram)
            {
                dataRow = _dataSet.Tables[0].NewRow();
                this.SetRowData(dataRow, rowData);
                _dataSet.Tables[0].Rows.Add(dataRow);
            }
            // 最終行の追加
            dataRow = _dataSet.Tables[0].NewRow();
            // One blank row always follows the program lines and acts as the entry row. Activating
            // it or pressing Enter on it turns it into a program line through AddNewRow. For an
            // empty input list the table ends with two rows: the default line and this blank row.
            _dataSet.Tables[0].Rows.Add(dataRow);

            // ActiveRowのアクティベーションチェック 
            _ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            // Row 0 is locked in every editable column here, and A.Conc is disabled for the whole
            // column by the designer. Row 0 changes only through UpdateFlow and UpdatedInitFlow.
            // Rows[0] always exists, because at least the default row and the blank row were
            // added.
            _ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            // The foreground equal to the background on row 0's Time cell makes its text
            // invisible, in the normal and in the active appearance.
            _ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].Appearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].Appearance.ForeColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].Appearance.BackColorDisabled = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].ActiveAppearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].ActiveAppearance.ForeColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Appearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Appearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_B_CONC].Appearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_C_CONC].Appearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_D_CONC].Appearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_B_CURVE].Appearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_C_CURVE].Appearance.BackColor = System.Drawing.Color.Silver;
            _ultraGridTimeProgram.Rows[0].Cells[ROW_D_CURVE].Appearance.BackColor = System.Drawing.Color.Silver;

            // エラーチェック中サマリーデータの生成
            var advancedFlowProgName = new AdvancedFlowProgramData();
            // The program check is run on the freshly loaded list so that the host gets the
            // current line through UpdateFlowProgramLine. No message is shown at load time.
            advancedFlowProgName.TimeProgramList = timeProgram;

            var infoMessage = string.Empty;
            int returnLine = 0;
            advancedFlowProgName.TimeProgramLine = this.GetTimeProgramLine();
            bool validate = advancedFlowProgName.ValidateFlowProgram(this.FastLC, this.PumpOperationMode, out infoMessage, out returnLine);
            this.UpdateFlowProgramLine(returnLine);

            // グラフ表示のアップデート
            this.UpdateGradientGraph(timeProgram);
            // Pushes pending grid changes to the DataSet. The method returns true on every path.
            _ultraGridTimeProgram.UpdateData();

            return true;
        }

        /// <summary>
        /// 現在Gridに設定されている内容をOperationSettings画面に反映するために渡す
        /// </summary>
        /// <param name="timeProgram">Grid上に表示されている時間プログラム情報</param>
        internal void GetData(out List<FlowProgramData> timeProgram, bool isValidate = true, bool isRemoveNull = true)
        {
            // ActiveノードのプロパティをGridに反映する(しないとイベントが呼ばれない)
            _ultraGridTimeProgram.UpdateData();
            // Committing the open cell runs ColumnChanging and ColumnChanged, so the list already
            // holds the last edit when it is read. The check uses no message box and skips the
            // line-limit test. A failed input check yields a new empty list, never null.
            _ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            // 設定した値の妥当性チェックを行う
            if (isValidate && !this.ValidateData(false, false))
            {
                timeProgram = new List<FlowProgramData>();
            }
            else
            {
                // NULLのObjectを削除する
                if (isRemoveNull)
                {
                    // Null entries come from rows that ColumnChanged could not read completely,
                    // such as cleared rows. Removing them shifts later entries down, so after this
                    // the list index matches the table row again only once UpdateUI reloads the
                    // table.
                    _timeProgramList.RemoveAll(m => m == null);
                }

                // The caller receives the same list object the control keeps editing, not a copy,
                // so later grid edits change it in place.
                timeProgram = _timeProgramList;
            }
        }

        /// <summary>
        /// 現在Gridに設定されている内容をOperationSettings画面に反映するために渡す
        /// </summary>
        /// <returns> true:入力制限チェック  false:入力許容値オーバーのマシンパラメータ, 流量</returns>
        internal bool ValidateData(bool isShowMessage = true, bool isCheckMaxLine = true)
        {
            // Commits the open cell first so that the table rows read below hold the typed value.
            _ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            #region // 入力制限チェック

            bool isValidate = true;

            List<double> timeList = new List<double>();
            // Checks run in table order, and the first failing row or first duplicate time returns
            // false at once. Neither case shows a message, even when isShowMessage is true.
            foreach (DataRow dataRow in _dataSet.Tables[0].Rows)
            {
                // ValidateRowData treats incomplete rows as valid, so blank rows and the trailing
                // entry row pass here. Cell-level errors on such rows are caught only through
                // HasErrors below.
                isValidate = this.ValidateRowData(dataRow);
                if (!isValidate)
                {
                    return isValidate;
                }

                double time = 0;
                // Rows whose Time is not a readable number, such as the blank row whose Time
                // defaults to "", take no part in the duplicate check.
                if (!this.GetDoubleFromText(dataRow.ItemArray.GetValue(ROW_TIME), out time))
                {
                    continue;
                }

                // Times are compared after the two-place rounding done by GetDoubleFromText. Two
                // rows both holding 1.5 make the second one hit this check.
                if (timeList.Contains(time))
                {
                    return false;
                }

                timeList.Add(time);
            }

            // timeProgramListがnullもしくはListのカウントが0の場合もHasErrorがtrueとなるため、実データを見たほうがよいのかも。
            if (_dataSet.Tables[0].HasErrors)
            {
                // HasErrors is true while any cell holds a column error set through
                // SetErrorProvider with a non-empty message. Clearing with an empty message
                // removes the error.
                isValidate = false;
            }

            // ここまでで入力項目として不備があった場合はすぐにエラーを返す
            if (!isValidate && !isCheckMaxLine)
            {
                // Without the line check a failed input check ends here. With the line check,
                // control continues even after an input failure, so the program check still runs
                // and reports its line and message.
                return isValidate;
            }
            #endregion

            #region // マシンパラメータチェック

            var flowProgram = new FlowProgramData();

            // マシンパラメータチェックのためにクロマトフィー用のデータとして再生成
            var advancedFlowProgram = new AdvancedFlowProgramData();
            advancedFlowProgram.TimeProgramList = _timeProgramList;
            string infoMessage  = string.Empty;

            // エラーチェック
            int returnLine      = 0;
            // The host's GetTimeProgramLine supplies TimeProgramLine for this check, as it does at
            // every other ValidateFlowProgram call in this class.
            advancedFlowProgram.TimeProgramLine = this.GetTimeProgramLine();
            // From here the result is that of ValidateFlowProgram on _timeProgramList together
            // with the input check above, or true when isCheckMaxLine is false.
            isValidate          = advancedFlowProgram.ValidateFlowProgram(this.FastLC, this.PumpOperationMode, out infoMessage, out returnLine) && isValidate;

            // The returned line goes to the host whether the check passed or failed.
            this.UpdateFlowProgramLine(returnLine);

            // A warning appears only when the result is false, the line check was requested, a
            // message exists and isShowMessage is true. A failure with an empty message returns
            // false silently.
            if (!isValidate && isCheckMaxLine == true && !string.IsNullOrEmpty(infoMessage))
            {
                if (isShowMessage)
                {
                    MessageBox.Show(infoMessage, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (!isCheckMaxLine)
            {
                // Reached only when the input check passed, since a failed input check already
                // returned at the earlier isCheckMaxLine test.
                isValidate = true;
            }
            #endregion

            return isValidate;
        }

        internal void SetReadOnlyMode(bool readOnly)
        {
            // Copy and select-all stay usable in read-only mode. _contextMenuStrip_Opening later
            // re-enables these three items from EnableContextMenu alone, so the cut, paste and
            // clear handlers also check _isReadOnly themselves.
            _isReadOnly = readOnly;

            _menuCut.Enabled = !readOnly;
            _menuClear.Enabled = !readOnly;
            _menuPaste.Enabled = !readOnly;

            // Activation is set only on rows that exist now. In edit mode, rows added later get
            // their activation from AddNewRow.
            for (int index = 0; index < _ultraGridTimeProgram.Rows.Count; index++)
            {
                var changeRow = _ultraGridTimeProgram.Rows[index];

                if (readOnly)
                {
                    changeRow.Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    changeRow.Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    changeRow.Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    changeRow.Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    changeRow.Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    changeRow.Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    changeRow.Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    changeRow.Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
                else
                {
                    // Time項目が編集不可。時間プログラムは最初の時間を常に既定値として計算される//
                    if (index == 0)
                    {
                        // When editing is allowed, row 0 keeps Time and Flow locked but gets
                        // concentrations and curves unlocked. UpdateUI, by contrast, locks every
                        // column of row 0.
                        changeRow.Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        changeRow.Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    }
                    else
                    {
                        changeRow.Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        changeRow.Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    changeRow.Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    changeRow.Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    changeRow.Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    changeRow.Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    changeRow.Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    changeRow.Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
            }
        }

        #endregion

        #region //　デリゲート定義
        /// <summary>
        /// Host-supplied callbacks. GetTimeProgramLine feeds each AdvancedFlowProgramData built
        /// here, UpdateFlowProgramLine receives the line that ValidateFlowProgram returns, and
        /// ValidateLCStopTime runs after each completed list update in ColumnChanged and after each
        /// AddNewRow. Its bool result is not used here.
        /// </summary>
        internal delegate int DelegateGetTimeProgramLine();
        internal delegate void DelegateUpdateFlowProgramLine(int line);
        internal delegate bool DelegateValidateLCStopTime();
        internal DelegateGetTimeProgramLine GetTimeProgramLine;
        internal DelegateUpdateFlowProgramLine UpdateFlowProgramLine;

        internal DelegateValidateLCStopTime ValidateLCStopTime;
        #endregion

        #region //　プライベートメソッド

        /// <summary>
        /// フローにセットされている初期値よりUpdateしてTimeProgramを更新する
        /// </summary>
        /// <param name="flow">TimeProgramの初期値として渡す</param>
        internal void UpdateFlow(double flow)
        {
            // Data変更しないと2ページ目を表示しても１ページ目と同じ値が入る。
            _ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Value = flow;
        }

        /// <summary>
        /// Grid表示が、injection、gradient、ternaryかternaryadvanceでの表示内容の変更を行う
        /// </summary>
        /// <param name="pumpMode">ポンプモード</param>
        private void SetGridShow(Calvetix.BELRARO.CBM20A.CommonData.PumpMode pumpMode)
        {
            // Time and Flow are never hidden. A.Conc is shown whenever B.Conc is. Any PumpMode
            // value not listed leaves the previous visibility unchanged. The Hidden flags set here
            // are read again by SetNullRowData, ColumnChanged and the cut, copy, clear and paste
            // handlers.
            switch (pumpMode)
            {
                // CH1でIsoの場合、しかないため列を全て非表示にする
                case CommonData.PumpMode.ISO:
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = true;
                    break;

                // Binaryの場合A.Conc、B.Conc列を表示させ、C.Conc、D.Conc列を非表示にする
                case CommonData.PumpMode.BGE:
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = true;
                    break;

                // Ternaryの場合A.Conc、B.Conc、C.Conc列を表示させD.Conc列を非表示にする
                case CommonData.PumpMode.TGE:
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = true;
                    break;

                // Quaternaryの場合A.Conc、B.Conc、C.Conc、D.Conc列を表示させる
                case CommonData.PumpMode.LPGE:
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = false;
                    break;

                // A.Conc、B.Conc列を表示させ、C.Conc、D.Conc列を非表示にする(binaryと同じ内容を表示)
                case CommonData.PumpMode.BGEx2:
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = false;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = true;
                    _ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = true;
                    break;
            }
        }

        /// <summary>
        /// ViewからWindowForm用のDataSetの行情報生成（Viewの情報をProgramの情報で置き換える）
        /// </summary>
        /// <param name="row">編集する行データ</param>
        /// <param name="program">Viewから渡された行データ</param>
        private void SetRowData(DataRow row, FlowProgramData program)
        {
            // A null entry leaves the row at its column defaults: Time "" and the typed columns
            // DBNull, so CheckRowData fails on it.
            if (program != null)
            {
                row[ROW_TIME] = program.Time;
                row[ROW_FLOW] = program.Flow;
                // A is derived, not stored. For B 30, C 20 and D 0 the cell gets MAX_PERCENTAGE −
                // 50.
                row[ROW_A_CONC] = MethodData.MAX_PERCENTAGE - (program.PercentB + program.PercentC + program.PercentD);
                row[ROW_B_CONC] = program.PercentB;
                row[ROW_C_CONC] = program.PercentC;
                row[ROW_D_CONC] = program.PercentD;
                row[ROW_B_CURVE] = program.CurveB;
                row[ROW_C_CURVE] = program.CurveC;
                row[ROW_D_CURVE] = program.CurveD;
            }
        }

        /// <summary>
        /// Copies a row into a new one with its time advanced by one: 2.5 becomes 3.5, and an
        /// unreadable time counts as 0 and gives 1. A DBNull in any typed cell of baseRow makes a
        /// cast throw InvalidCastException. The Enter path checks CheckRowData first, and AddNewRow
        /// catches the exception.
        /// </summary>
        private void SetRowData(DataRow taretRow, DataRow baseRow)
        {
            double time = 0;
            GetDoubleFromText(baseRow.ItemArray.GetValue(ROW_TIME), out time);
            taretRow[ROW_TIME] = time + 1;
            taretRow[ROW_FLOW] = (double)baseRow.ItemArray.GetValue(ROW_FLOW);
            taretRow[ROW_B_CONC] = (double)baseRow.ItemArray.GetValue(ROW_B_CONC);
            taretRow[ROW_C_CONC] = (double)baseRow.ItemArray.GetValue(ROW_C_CONC);
            taretRow[ROW_D_CONC] = (double)baseRow.ItemArray.GetValue(ROW_D_CONC);
            taretRow[ROW_A_CONC] = MethodData.MAX_PERCENTAGE - ((double)baseRow.ItemArray.GetValue(ROW_B_CONC)
                                                              + (double)baseRow.ItemArray.GetValue(ROW_C_CONC)
                                                              + (double)baseRow.ItemArray.GetValue(ROW_D_CONC));
            taretRow[ROW_B_CURVE] = (int)baseRow.ItemArray.GetValue(ROW_B_CURVE);
            taretRow[ROW_C_CURVE] = (int)baseRow.ItemArray.GetValue(ROW_C_CURVE);
            taretRow[ROW_D_CURVE] = (int)baseRow.ItemArray.GetValue(ROW_D_CURVE);
        }

        /// <summary>
        /// 選択された１行のデータを入力制限チェック　true：入力ＯＫ　false：入力エラー
        /// </summary>
        /// <param name="row">選択行</param>
        /// <returns>入力ＯＫならｔｒｕｅ、ＳｅｔＯＫならｔｒｕｅ</returns>
        private bool ValidateRowData(DataRow row)
        {
            // A row that is incomplete or has an unreadable time counts as valid here, because
            // those cells are reported by the cell-level checks. The && chain stops at the first
            // failed check.
            bool isValidate = true;

            try
            {
                if (!this.CheckRowData(row))
                {
                    return true;
                }

                double time = 0;
                if (!this.GetDoubleFromText(row.ItemArray.GetValue(ROW_TIME), out time))
                {
                    return true;
                }

                // These casts are expected to succeed because CheckRowData has already confirmed
                // each type. The catch below treats a failed cast as valid as well.
                double flow = (double)row.ItemArray.GetValue(ROW_FLOW);
                double percentA = (double)row.ItemArray.GetValue(ROW_A_CONC);
                double percentB = (double)row.ItemArray.GetValue(ROW_B_CONC);
                double percentC = (double)row.ItemArray.GetValue(ROW_C_CONC);
                double percentD = (double)row.ItemArray.GetValue(ROW_D_CONC);
                int curveB = (int)row.ItemArray.GetValue(ROW_B_CURVE);
                int curveC = (int)row.ItemArray.GetValue(ROW_C_CURVE);
                int curveD = (int)row.ItemArray.GetValue(ROW_D_CURVE);

                // The index is used only so that ValidateTime can exempt row 0.
                int rowCount = _dataSet.Tables[0].Rows.IndexOf(row);

                // Timeチェック
                isValidate = isValidate && this.ValidateTime(time, rowCount);

                // Flowチェック
                isValidate = isValidate && this.ValidateFlow(flow);

                // B液の値チェック
                isValidate = isValidate && this.ValidatePercent(percentB);

                // C液の値チェック
                isValidate = isValidate && this.ValidatePercent(percentC);

                // D液の値チェック
                isValidate = isValidate && this.ValidatePercent(percentD);

                // 液の割合チェック
                isValidate = isValidate && this.ValidateTotalPercent(percentB, percentC, percentD);

                // B液の曲線値の値チェック
                isValidate = isValidate && this.ValidateCurve(curveB);

                // C液の曲線値の値チェック
                isValidate = isValidate && this.ValidateCurve(curveC);

                // D液の曲線値の値チェック
                isValidate = isValidate && this.ValidateCurve(curveD);
            }
            catch (InvalidCastException)
            {
                return true;
            }

            return isValidate;
        }

        /// <summary>
        /// 選択された１行のデータを入力制限チェック　true：入力ＯＫ　false：入力エラー
        /// </summary>
        /// <param name="row">選択行</param>
        /// <returns>入力ＯＫならｔｒｕｅ、ＳｅｔＯＫならｔｒｕｅ</returns>
        private bool CheckRowData(DataRow row)
        {
            // 型を取得できなかったものに対しては入力時にエラーが発生
            if (!(row.ItemArray.GetValue(ROW_FLOW) is double) || !(row.ItemArray.GetValue(ROW_A_CONC) is double) ||
                !(row.ItemArray.GetValue(ROW_B_CONC) is double) || !(row.ItemArray.GetValue(ROW_C_CONC) is double) ||
                !(row.ItemArray.GetValue(ROW_D_CONC) is double) || !(row.ItemArray.GetValue(ROW_B_CURVE) is int) ||
                !(row.ItemArray.GetValue(ROW_C_CURVE) is int) || !(row.ItemArray.GetValue(ROW_D_CURVE) is int))
            {
                // Time is not checked because its column is object-typed. Any DBNull or wrongly
                // typed Flow, concentration or curve cell makes the row count as incomplete.
                // Several callers use this as their "row fully filled" test.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力されたTime値を入力範囲チェック　true：入力ＯＫ　false：入力エラー
        /// </summary>
        /// <param name="time">Timeの値</param>
        /// <param name="rowCount">時間プログラムの行数</param>
        /// <returns>入力ＯＫならtrue</returns>
        private bool ValidateTime(double time, int rowCount)
        {
            // Time値は１行目は0から入力できないため、特殊にチェック対象から外す
            if (rowCount == 0)
            {
                // Row 0's time is fixed and never range-checked.
                return true;
            }

            // Time値チェック
            return (MethodData.MIN_LC_STOP_TIME - time < LC_Constant.DoubleEpsilon) &&
                   (time - MethodData.MAX_LC_STOP_TIME < LC_Constant.DoubleEpsilon);
        }

        /// <summary>
        /// 入力されたFlow値を入力範囲チェック　true：入力ＯＫ　false：入力エラー
        /// </summary>
        /// <param name="flow">Flowの値</param>
        /// <returns>入力ＯＫならtrue</returns>
        private bool ValidateFlow(double flow)
        {
            // Flow値チェック
            return ((MethodData.MIN_FLOW - flow < LC_Constant.DoubleEpsilon) &&
                   (flow - MethodData.MAX_FLOW < LC_Constant.DoubleEpsilon));
        }

        /// <summary>
        /// 入力された比率値を入力範囲チェック　true：入力ＯＫ　false：入力エラー
        /// </summary>
        /// <param name="percent">入力された比率の値</param>
        /// <returns>入力ＯＫならtrue</returns>
        private bool ValidatePercent(double percent)
        {
            // 比率値チェック
            return ((MethodData.MIN_PERCENTAGE - percent < LC_Constant.DoubleEpsilon) &&
                   (percent - MethodData.MAX_PERCENTAGE < LC_Constant.DoubleEpsilon));
        }

        /// <summary>
        /// 入力された比率の総計値を入力範囲チェック　true：入力ＯＫ　false：入力エラー
        /// </summary>
        /// <param name="percentB">B液比率</param>
        /// <param name="percentC">C液比率</param>
        /// <param name="percentD">D液比率</param>
        /// <returns>入力ＯＫならｔｒｕｅ</returns>
        private bool ValidateTotalPercent(double percentB, double percentC, double percentD)
        {
            // 入力された比率の総和から(A液の比率を)引き、入力された比率値を入力範囲チェック 
            double percentA = MethodData.MAX_PERCENTAGE - (percentB + percentC + percentD);
            // Rejects combinations that leave A out of range. For B 60, C 50 and D 0, A would be
            // MAX_PERCENTAGE − 110, and this fails whenever that is below MIN_PERCENTAGE.
            return this.ValidatePercent(percentA);
        }

        /// <summary>
        /// 入力された状態曲線値を入力範囲チェック true：入力ＯＫ　false：入力エラー
        /// </summary>
        /// <param name="curve">入力された状態曲線値</param>
        /// <returns>入力ＯＫならｔｒｕｅ</returns>
        private bool ValidateCurve(double curve)
        {
            // Normal mode accepts the closed range MIN_CURVE to MAX_CURVE. In FastLC mode only 0
            // passes.
            bool isValidate = false;
            if (!this.FastLC)
            {
                isValidate = MethodData.MIN_CURVE <= curve && curve <= MethodData.MAX_CURVE;
            }
            // 高速LCの時は曲線値「-5～0」 -> 「0」に制限する
            else
            {
                isValidate = (0 == (int)curve);
            }

            return isValidate;
        }

        /// <summary>
        /// Objectで受けたデータをdoubleにキャストする
        /// </summary>
        /// <param name="text">Object型のデータ</param>
        /// <param name="value">Object型をdoubleにキャストしたデータ</param>
        /// <returns>キャストに成功したか</returns>
        private bool GetDoubleFromText(object text, out double value)
        {
            // Strings are parsed with double.TryParse in the current culture, and doubles are
            // taken as they are. Anything else, such as DBNull, an int or null, reports failure
            // with value 0.
            bool isCast = true;
            value = 0;

            if (text is string)
            {
                if (!double.TryParse((string)text, out value))
                {
                    value = 0;
                    isCast = false;
                }
            }
            else if (text is double)
            {
                value = (double)text;
            }
            else
            {
                isCast = false;
            }

            if (isCast)
            {
                // The value is rounded through MathRound with 2 places, and MathRound's bool
                // result decides whether the value counts as read.
                isCast = Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref value, 2);
            }

            return isCast;
        }

        /// <summary>
        /// コンテンツのいずれかに変更が加えられた時に呼ばれる処理
        /// </summary>
        private void SetDirty()
        {
            // Called at the end of every ColumnChanged, including the A.Conc recalculations that
            // handler triggers itself.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// テーブルに登録された行ごとに適切なエラーチェックのメソッドを呼び出す
        /// </summary>
        /// <param name="row">編集対象の行</param>
        /// <param name="column">編集対象の項目</param>
        private void CheckColumn(DataRow row, DataColumn column, object proposedValue)
        {
            // For rows other than 0, an empty or DBNull value clears the cell error and stops, so
            // blanking a cell is never reported. Row 0 goes on to the typed checks below.
            int rowCount = _dataSet.Tables[0].Rows.IndexOf(row);

            if (rowCount != 0)
            {
                if (proposedValue is System.DBNull || string.IsNullOrEmpty(proposedValue.ToString()))
                {
                    this.SetErrorProvider(row, column, string.Empty);
                    return;
                }
            }

            if (column.ColumnName == "Time")
            {

                // Starting at -1 means a value that is neither a double nor a parsable string
                // reaches ValidateTime as -1.
                double time = -1;

                if (proposedValue is double)
                {
                    time = (double)proposedValue;
                }
                else if (proposedValue is string)
                {
                    // 入力された値をdoubleにキャストし、キャストに成功すれば数値を丸める(丸められなくても、入力項目にはdoubleと認識されているはず)
                    if (this.GetDoubleFromText(proposedValue, out time))
                    {
                        Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref time, DECIMAL_POINT_TIME);
                    }
                }

                if (!this.ValidateTime(time, rowCount))
                {
                    if (0 < rowCount)
                    {
                        this.SetErrorProvider(row, column, string.Format(Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.ErrorMessage_InvalidRange_Cell_Time, column.Caption, MethodData.MIN_LC_STOP_TIME, MethodData.MAX_LC_STOP_TIME));
                    }
                }
                else
                {
                    // チェックしている端を除いて全ての行をStringからdoubleにキャストする
                    List<double> timeList = new List<double>();

                    // 全行のTimeをリスト化し、既存のエラーを解除する
                    double tempTime = 0;
                    // The table still holds the old value during ColumnChanging. All times are
                    // therefore gathered first, with every row's Time error cleared, and the
                    // proposed value is put in at the edited row's index. Unreadable times are
                    // stored as -1 so they never count as duplicates.
                    foreach (DataRow tempRow in _dataSet.Tables[0].Rows)
                    {
                        if (GetDoubleFromText(tempRow.ItemArray.GetValue(ROW_TIME), out tempTime))
                        {
                            timeList.Add(tempTime);
                            this.SetErrorProvider(tempRow, ROW_TIME, string.Empty);
                        }
                        else
                        {
                            timeList.Add(-1);    // どの値にも当てはまらなかったDataSetを他行に含まれない値とし、エラー表示を行う
                        }
                    }

                    // 編集中の行は入力された値で置き換える
                    int chackTime = row.Table.Rows.IndexOf(row);
                    // IndexOf gives -1 for a row not yet in the table, in which case the proposed
                    // value is not put into the list.
                    if ((0 <= chackTime) && (chackTime < timeList.Count))
                    {
                        timeList[chackTime] = time;
                    }

                    for (int index = 0; index < _dataSet.Tables[0].Rows.Count; index++)
                    {
                        tempTime = timeList[index];

                        // 値がすでに登録されていたらエラー表示し、null化（このままだとエラーが解除されないから、他のTimeと比較するときにはnullなどに変更する）
                        timeList[index] = -1;
                        // Each index is set to -1 for a moment so that Contains finds only other
                        // rows. With times [0, 1, 1, 2], index 1 is reported against FindIndex 2
                        // and index 2 against 1. A real time of -1 is never reported.
                        if (tempTime != -1 && timeList.Contains(tempTime))
                        {
                            this.SetErrorProvider(_dataSet.Tables[0].Rows[index], ROW_TIME, string.Format(Properties.Resources.ErrorMessage_SaveTime, index, timeList.FindIndex(a => a.Equals(tempTime))));
                        }

                        timeList[index] = tempTime;    // 既存値への復帰
                    }

                }
                return;
            }
            else if (column.ColumnName == "Flow")
            {
                // 流量値は浮動小数であることが確約されている whyかというと、入力制限が入力ＯＫならセットし、そうでなければセットしないから
                double flow = (double)proposedValue;

                // The step in the message follows _decimalPoint. With 4 it is 10^-4 = 0.0001.
                if (!this.ValidateFlow(flow))
                {
                    this.SetErrorProvider(row, column, string.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption, MethodData.MIN_FLOW, MethodData.MAX_FLOW, Math.Pow(10, (-1*_decimalPoint))));
                }
                else
                {
                    this.SetErrorProvider(row, column, string.Empty);
                }
                return;
            }
            else if (column.ColumnName == "A.Conc")
            {
                // A液は計算で求めるため桁数入力チェック情報を渡さない
                string message = string.Empty;

                // A.Conc gets the same fixed message whether it is empty or out of range, because
                // its value is derived from B, C and D.
                if (proposedValue is System.DBNull || string.IsNullOrEmpty(proposedValue.ToString()))
                {
                    message = Properties.Resources.ErrorMessage_InvalidRange_OtherConcSetting;
                }
                else
                {
                    double percent = (double)proposedValue;

                    if (!ValidatePercent(percent))
                    {
                        message = Properties.Resources.ErrorMessage_InvalidRange_OtherConcSetting;
                    }
                }
                this.SetErrorProvider(row, column, message);

                return;
            }
            else if (column.ColumnName == "B.Conc" || column.ColumnName == "C.Conc" || column.ColumnName == "D.Conc")
            {
                // B、C、D液は桁数入力チェック情報を渡すことで、数値の丸めが行われる
                string message = string.Empty;

                // The step in the message is 10^-1 = 0.1, matching DECIMAL_POINT_CONC.
                if (proposedValue is System.DBNull || string.IsNullOrEmpty(proposedValue.ToString()))
                {
                    message = string.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, Math.Pow(10, (-1 * DECIMAL_POINT_CONC)));
                }
                else
                {
                    double percent = (double)proposedValue;

                    if (!ValidatePercent(percent))
                    {
                        message = string.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, Math.Pow(10, (-1 * DECIMAL_POINT_CONC)));
                    }
                }
                this.SetErrorProvider(row, column, message);

                return;
            }
            else if (column.ColumnName == "B.Curve" || column.ColumnName == "C.Curve" || column.ColumnName == "D.Curve")
            {
                // 曲線値は入力制限で浮動小数を弾くため、整数値が確約されている
                string message = string.Empty;
                // The step is (int)10^0 = 1. In FastLC mode, both an empty and a nonzero curve use
                // the FastLC message.
                if (proposedValue is System.DBNull || string.IsNullOrEmpty(proposedValue.ToString()))
                {
                    if (this.FastLC)
                    {
                        message = string.Format(Properties.Resources.ErrorMessage_InvalidCurve_FastLC, column.Caption);
                    }
                    else
                    {
                        message = string.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption, MethodData.MIN_CURVE, MethodData.MAX_CURVE, (int)Math.Pow(10, (-1 * 0)));
                    }
                }
                else
                {
                    int curve = (int)proposedValue;

                    if (!ValidateCurve(curve))
                    {
                        if (this.FastLC)
                        {
                            message = string.Format(Properties.Resources.ErrorMessage_InvalidCurve_FastLC, column.Caption);
                        }
                        else
                        {
                            message = string.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption, MethodData.MIN_CURVE, MethodData.MAX_CURVE, (int)Math.Pow(10, (-1 * 0)));
                        }
                    }
                }
                this.SetErrorProvider(row, column, message);
            }
        }

        /// <summary>
        /// 入力制限を超える値が入れられた行を、NULLで画面に反映する
        /// </summary>
        /// <param name="row">対象の行番号</param>
        private void SetNullRowData(int row)
        {
            // Visible typed cells become DBNull so that they show blank, and hidden ones get 0.
            // This lets a later fill of just the visible cells pass the type tests in
            // CheckRowData.
            _dataSet.Tables[0].Rows[row][ROW_TIME] = string.Empty;
            _dataSet.Tables[0].Rows[row][ROW_FLOW] = System.DBNull.Value;

            if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden)
            {
                _dataSet.Tables[0].Rows[row][ROW_A_CONC] = System.DBNull.Value;
            }
            else
            {
                _dataSet.Tables[0].Rows[row][ROW_A_CONC] = 0;
            }

            if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden)
            {
                _dataSet.Tables[0].Rows[row][ROW_B_CONC] = System.DBNull.Value;
            }
            else
            {
                _dataSet.Tables[0].Rows[row][ROW_B_CONC] = 0;
            }

            if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden)
            {
                _dataSet.Tables[0].Rows[row][ROW_C_CONC] = System.DBNull.Value;
            }
            else
            {
                _dataSet.Tables[0].Rows[row][ROW_C_CONC] = 0;
            }

            if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden)
            {
                _dataSet.Tables[0].Rows[row][ROW_D_CONC] = System.DBNull.Value;
            }
            else
            {
                _dataSet.Tables[0].Rows[row][ROW_D_CONC] = 0;
            }

            if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden)
            {
                _dataSet.Tables[0].Rows[row][ROW_B_CURVE] = System.DBNull.Value;
            }
            else
            {
                _dataSet.Tables[0].Rows[row][ROW_B_CURVE] = 0;
            }

            if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden)
            {
                _dataSet.Tables[0].Rows[row][ROW_C_CURVE] = System.DBNull.Value;
            }
            else
            {
                _dataSet.Tables[0].Rows[row][ROW_C_CURVE] = 0;
            }

            if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden)
            {
                _dataSet.Tables[0].Rows[row][ROW_D_CURVE] = System.DBNull.Value;
            }
            else
            {
                _dataSet.Tables[0].Rows[row][ROW_D_CURVE] = 0;
            }
        }
        #endregion

        #region //　イベントメソッド

        #region //　プライベートイベント

        /// <summary>
        /// グリッドのキー入力時の処理
        /// </summary>
        private void _ultraGridTimeProgram_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the keys listed here are handled. All others pass through to the grid.
            switch (e.KeyCode)
            {
                // enterキーを押した情報を取得するたびに、行追加を行う
                case Keys.Enter:

                    // In read-only mode Enter still moves to the next cell and enters edit mode
                    // below, but adds no row.
                    if (_isReadOnly == false)
                    {
                        // ActiveノードのプロパティをGridに反映する(しないとイベントが呼ばれない)
                        _ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);

                        // A row is appended only when Enter is pressed on the grid's last row and
                        // the last table row holds typed values in every cell. The new row copies
                        // the last table row with its time one greater and is also added to
                        // _timeProgramList, so list and table indices stay in step.
                        if (_ultraGridTimeProgram.ActiveRow.Index + 1 == _ultraGridTimeProgram.Rows.Count
                            && this.CheckRowData(_dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.Count - 1]))
                        {
                            DataRow newRow = _dataSet.Tables[0].NewRow();
                            DataRow oldRow = _dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.Count - 1];

                            this.SetRowData(newRow, oldRow);
                            _dataSet.Tables[0].Rows.Add(newRow);

                            // 新規で登録した行もデータベースに登録
                            FlowProgramData flowProg = new FlowProgramData();
                            double value = 0;

                            // An unreadable time leaves flowProg.Time at whatever FlowProgramData
                            // starts with.
                            if (GetDoubleFromText(newRow.ItemArray.GetValue(ROW_TIME), out value))
                            {
                                flowProg.Time = value;
                            }

                            flowProg.Flow = (double)newRow.ItemArray.GetValue(ROW_FLOW);
                            flowProg.PercentB = (double)newRow.ItemArray.GetValue(ROW_B_CONC);
                            flowProg.PercentC = (double)newRow.ItemArray.GetValue(ROW_C_CONC);
                            flowProg.PercentD = (double)newRow.ItemArray.GetValue(ROW_D_CONC);
                            flowProg.CurveB = (int)newRow.ItemArray.GetValue(ROW_B_CURVE);
                            flowProg.CurveC = (int)newRow.ItemArray.GetValue(ROW_C_CURVE);
                            flowProg.CurveD = (int)newRow.ItemArray.GetValue(ROW_D_CURVE);
                            _timeProgramList.Add(flowProg);
                            // The graph is redrawn only if no cell holds an error (see
                            // UpdateGradientGraph).
                            this.UpdateGradientGraph(_timeProgramList);
                        }
                    }
                    // 次のセルへ移動する
                    _ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab, false, false);
                    // Marking the key handled stops the grid's own Enter handling, so only the tab
                    // move and edit-mode entry here take effect.
                    e.Handled=true;

                    // 編集モードにする
                    _ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
                    break;

                // deleteキーの場合、選択行をクリアする
                case Keys.Delete:
                    // Delete clears rows only when whole rows are selected and no cell is active.
                    // Otherwise the key reaches the grid or the cell editor.
                    if (this.EnableContextMenu())
                    {
                        _menuClear_Click(this._contextMenuStrip, new EventArgs());
                    }                    
                    break;

                // With rows selected and no active cell, Ctrl+C copies whole rows. Otherwise the
                // editor's text selection is collapsed and the key is swallowed, so no partial
                // cell text is copied.
                case Keys.C:
                    if (e.Control)
                    {
                        if (this.EnableContextMenu())
                        {
                            _menuCopy_Click(this._contextMenuStrip, new EventArgs());
                        }
                        else
                        {
                            // 編集中のセルでは選択を解除し、ショートカットを無効にする
                            if (_ultraGridTimeProgram.ActiveCell != null)
                            {
                                if (_ultraGridTimeProgram.ActiveCell.IsInEditMode)
                                {
                                    _ultraGridTimeProgram.ActiveCell.SelLength = 0;
                                }
                            }
                            // The key is marked handled even when no cell is active.
                            e.Handled = true;
                        }
                    }
                    break;

                case Keys.X:
                    if (e.Control)
                    {
                        if (this.EnableContextMenu())
                        {
                            _menuCut_Click(this._contextMenuStrip, new EventArgs());
                        }
                        else
                        {
                            // 編集中のセルでは選択を解除し、ショートカットを無効にする
                            if (_ultraGridTimeProgram.ActiveCell != null)
                            {
                                if (_ultraGridTimeProgram.ActiveCell.IsInEditMode)
                                {
                                    _ultraGridTimeProgram.ActiveCell.SelLength = 0;
                                }
                            }
                            e.Handled = true;
                        }
                    }
                    break;

                case Keys.V:
                    if (e.Control)
                    {
                        if (this.EnableContextMenu())
                        {
                            _menuPaste_Click(this._contextMenuStrip, new EventArgs());
                            // Marked handled so the grid does not run its own paste after the row
                            // paste.
                            e.Handled = true;
                        }
                        else
                        {
                            // 編集中のセルでは選択を解除し、ショートカットを無効にする
                            if (_ultraGridTimeProgram.ActiveCell != null)
                            {
                                if (_ultraGridTimeProgram.ActiveCell.IsInEditMode)
                                {
                                    _ultraGridTimeProgram.ActiveCell.SelLength = 0;
                                    // This empties the system clipboard itself, not just this
                                    // paste, when Ctrl+V is pressed inside an open cell editor.
                                    Clipboard.Clear();
                                }
                            }
                            e.Handled = true;
                        }                    
                    }
                    break;
                case Keys.A:
                    if (e.Control)
                    {
                        // Runs in any state. The handler leaves edit mode and clears the active
                        // cell first, which makes the row commands usable right after.
                        this._menuSelectAll_Click(this._contextMenuStrip, new EventArgs());
                    }
                    break;
            }
        }

        /// <summary>
        /// セルに対する入力制限値を超えた場合（enum、int、value）
        /// </summary>
        private void _ultraGridTimeProgram_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // The fallback text remains only for columns not matched below, such as the disabled
            // A.Conc.
            string message = string.Format("data type is fail.");
            Infragistics.Win.UltraWinGrid.UltraGridCell activeCell = _ultraGridTimeProgram.ActiveCell;
            if (activeCell == null)
            {
                return;
            }

            // The grid row and column indices are used directly as table indices. This holds
            // because the designer forbids column moving and row filtering.
            int rowCount = activeCell.Row.Index;
            int columnCount = activeCell.Column.Index;

            // 入力可能範囲の出力
            if (columnCount == ROW_TIME)
            {
                message = string.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell_Time_NoName, MethodData.MIN_LC_STOP_TIME, MethodData.MAX_LC_STOP_TIME);
            }
            else if (columnCount == ROW_FLOW)
            {
                message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_FLOW, MethodData.MAX_FLOW, Math.Pow(10, (-1 * _decimalPoint)));
            }
            else if (columnCount == ROW_B_CONC || columnCount == ROW_C_CONC || columnCount == ROW_D_CONC)
            {
                message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, Math.Pow(10, (-1 * DECIMAL_POINT_CONC)));
            }
            else if (columnCount == ROW_B_CURVE || columnCount == ROW_C_CURVE || columnCount == ROW_D_CURVE)
            {
                // Curves pass 0 as the step.
                message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_CURVE, MethodData.MAX_CURVE, 0);
            }

            try
            {
                // Any exception from setting the error is swallowed, and _hasDataError then stays
                // as it was. AfterExitEditMode clears this error again when the flag is set.
                this.SetErrorProvider(_dataSet.Tables[0].Rows[rowCount], _dataSet.Tables[0].Columns[columnCount], message);
                _hasDataError = true;
            }
            catch (Exception)
            {
            }
            // Suppresses the grid's own data-error dialog, so only the cell error and summary
            // report the problem.
            e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// Gridの列情報データが変更される前にエラーチェック情報を変更(値を含んでいないのでプロパティを使ってチェック、nullが入っていないことを確認する必要あり)
        /// </summary>
        private void AdvancedGradientSettingsUI_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Every new value is judged from scratch: the cell's previous error and the data-error
            // flag are cleared before any check.
            SetErrorProvider(e.Row, e.Column, string.Empty);
            _hasDataError = false;

            int rowCount = _dataSet.Tables[0].Rows.IndexOf(e.Row);

            if (e.Column.ColumnName == "Time")
            {
                double time = 0;

                // TimeはTime項目表示でのみ呼ばれるメソッドで、ここで純粋に値を丸める
                if (GetDoubleFromText(e.ProposedValue, out time))
                {
                    // The rounded value replaces the proposed one only when MathRound returns
                    // true. Replacing e.ProposedValue changes what the table stores.
                    bool isRound = Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref time, DECIMAL_POINT_TIME);
                    if (isRound)
                    {
                        e.ProposedValue = time;
                    }
                }
            }
            else if (e.Column.ColumnName == "Flow")
            {
                // The cast is inside try because Flow may receive a value that is not a boxed
                // double. A failed cast leaves the proposed value unrounded.
                if (e.ProposedValue != System.DBNull.Value)
                {
                    try
                    {
                        double value = (double)e.ProposedValue;
                        bool isRound = Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref value, _decimalPoint);

                        if (isRound)
                        {
                            e.ProposedValue = value;
                        }
                    }
                    catch (Exception)
                    { 
                    }
                }
            }
            else if (e.Column.ColumnName == "B.Conc" || e.Column.ColumnName == "C.Conc" || e.Column.ColumnName == "D.Conc")
            {
                if (e.ProposedValue != System.DBNull.Value)
                {
                    // The concentration cast has no try of its own. Values reach here from the
                    // double-typed column or from paste.
                    double value = (double)e.ProposedValue;
                    bool isRound = Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref value, DECIMAL_POINT_CONC);

                    if (isRound)
                    {
                        e.ProposedValue = value;
                    }
                }
            }

            // Runs after rounding, so range and duplicate checks see the value that will be
            // stored.
            this.CheckColumn(e.Row, e.Column, e.ProposedValue);

            // カラム表示処理中に数値が入った場合のキャストと丸め込み
            if (e.Column.ColumnName == "Time" && e.ProposedValue is double)
            {
                // A double Time is stored as a double, not as the formatted string.
                double time = (double)e.ProposedValue;
                e.ProposedValue = string.Format("{0:f2}", time);
                e.ProposedValue = time;
            }
        }

        /// <summary>
        /// Gridの列情報データが変更された時にエラーチェックを再度行いFlowProgram変数を更新する(このときにGrid上に表示されている値が確定しているので、プロパティを見ても良いはず)
        /// </summary>
        private void AdvancedGradientSettingsUI_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // A row inside the list range is mirrored into the list entry at the same index.
            int rowCount = e.Row.Table.Rows.IndexOf(e.Row);

            if (0 <= rowCount && rowCount < _timeProgramList.Count)
            {
                // 値がnullの行を作っていく作業中
                if (_timeProgramList[rowCount] == null)
                {
                    _timeProgramList[rowCount] = new FlowProgramData();
                }

                try
                {
                    // この時値が変更されている可能性がある
                    double time = -1;
                    if (!GetDoubleFromText(e.Row.ItemArray.GetValue(ROW_TIME), out time))
                    {
                        // An unreadable time or any wrongly typed cell turns the entry into null
                        // instead of keeping stale values. GetData drops these nulls.
                        _timeProgramList[rowCount] = null;
                    }
                    // 表示項目として不正な値が入っていたらnullにして再描画させる
                    else if (!CheckRowData(e.Row))
                    {
                        _timeProgramList[rowCount] = null;
                    }
                    else
                    {
                        _timeProgramList[rowCount].Time = time;
                        _timeProgramList[rowCount].Flow = (double)e.Row.ItemArray.GetValue(ROW_FLOW);
                        _timeProgramList[rowCount].PercentB = (double)e.Row.ItemArray.GetValue(ROW_B_CONC);
                        _timeProgramList[rowCount].PercentC = (double)e.Row.ItemArray.GetValue(ROW_C_CONC);
                        _timeProgramList[rowCount].PercentD = (double)e.Row.ItemArray.GetValue(ROW_D_CONC);
                        _timeProgramList[rowCount].CurveB = (int)e.Row.ItemArray.GetValue(ROW_B_CURVE);
                        _timeProgramList[rowCount].CurveC = (int)e.Row.ItemArray.GetValue(ROW_C_CURVE);
                        _timeProgramList[rowCount].CurveD = (int)e.Row.ItemArray.GetValue(ROW_D_CURVE);
                        // Called only after a complete row has been copied into the list.
                        this.ValidateLCStopTime();
                    }
                }
                catch (InvalidCastException)
                {
                    // 1行単位なので例外が発生したらnullで該当行を更新
                    _timeProgramList[rowCount] = null;
                }

                // A.Concを変更した場合はそれ以外の項目が連動しないようにする
                if (e.Column.ColumnName != "A.Conc")
                {
                    // B、C、D液が未入力でnullになった場合、A液に入っている値が中途半端な状態になるため、ここから抜ける(そのあと連動して再び呼ばれるのでOK)
                    if (_timeProgramList[rowCount] != null)
                    {
                        // Writing A.Conc raises ColumnChanging and ColumnChanged again, for
                        // A.Conc. The check for A.Conc above stops that second pass from
                        // recalculating again, so the updates do not loop.
                        double percentA = MethodData.MAX_PERCENTAGE - (_timeProgramList[rowCount].PercentB + _timeProgramList[rowCount].PercentC + _timeProgramList[rowCount].PercentD);
                        _dataSet.Tables[0].Rows[rowCount][ROW_A_CONC] = percentA;
                    }
                }

                // The graph is redrawn on every change to a listed row. Null entries are passed
                // along as they are.
                this.UpdateGradientGraph(_timeProgramList);
            }
            else if (-1 < rowCount)    // 空の行を追加するときにはrowCount以上の値なので、データ編集用の処理となる。
            {
                // Rows past the list, such as the trailing entry row, only get A.Conc kept in
                // step. Visible B/C/D values count, and missing or hidden ones count as 0. With B
                // 40 and C, D hidden, A becomes MAX_PERCENTAGE − 40.
                if (e.Column.ColumnName == "B.Conc" || e.Column.ColumnName == "C.Conc" || e.Column.ColumnName == "D.Conc")
                {
                    var checkValue = _dataSet.Tables[0].Rows[rowCount][ROW_B_CONC] as double?;
                    var checkValue2 = _dataSet.Tables[0].Rows[rowCount][ROW_C_CONC] as double?;
                    var checkValue3 = _dataSet.Tables[0].Rows[rowCount][ROW_D_CONC] as double?;

                    if (_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden)
                    {
                        checkValue = null;
                    }
                    if (_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden)
                    {
                        checkValue2 = null;
                    }
                    if (_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden)
                    {
                        checkValue3 = null;
                    }

                    if (checkValue != null ||
                        checkValue2 != null ||
                        checkValue3 != null)
                    {
                        double percentA = MethodData.MAX_PERCENTAGE - ((checkValue ?? 0) + (checkValue2 ?? 0) + (checkValue3 ?? 0));
                        _dataSet.Tables[0].Rows[rowCount][ROW_A_CONC] = percentA;
                    }
                }
            }

            // Even changes to rows outside the list mark the control dirty.
            this.SetDirty();
        }

        /// <summary>
        /// 次のRowをActiveにする、Timeの初期値を1とする（NULLを挿入しようとするとDBExceptionが発生）
        /// </summary>
        private void _ultraGridTimeProgram_AfterCellActivate(object sender, EventArgs e)
        {
            // Activating a cell without editing it, on the last grid row, turns that row into a
            // program line. For three grid rows, activating row 2 calls AddNewRow(3), which acts
            // because 3 equals the row count.
            if (_isReadOnly)
            {
                return;
            }
            if (_ultraGridTimeProgram.ActiveCell == null)
            {
                return;
            }
            if (_ultraGridTimeProgram.ActiveCell.IsInEditMode)
            {
                return;
            }
            // UltraGridで変更したらDataSetを更新させる
            int activeRow = _ultraGridTimeProgram.ActiveCell.Row.Index;

            // 入力行を変更した場合には行追加処理を行う
            this.AddNewRow(activeRow + 1, true);
        }

        /// <summary>
        /// Gridの編集モード終了時にセルエラーが発生した場合は一時的なエラーなのでエラーを隠す
        /// </summary>
        private void _ultraGridTimeProgram_AfterExitEditMode(object sender, EventArgs e)
        {
            var activeCell = _ultraGridTimeProgram.ActiveCell;
            // The error raised by CellDataError is cleared once editing ends. The table indices
            // are taken from the active grid cell, as in CellDataError.
            if (_hasDataError)
            {
                this.SetErrorProvider(_dataSet.Tables[0].Rows[activeCell.Row.Index], _dataSet.Tables[0].Columns[activeCell.Column.Index], string.Empty);
            }
            _hasDataError = false;
        }

        /// <summary>
        /// 行が足りない場合に行の追加を行う
        /// </summary>
        /// <param name="rowCount">足りない行番</param>
        /// <param name="isCopyUpperRow">上の行のデータを補完するか</param>
        private void AddNewRow(int rowCount, bool isCopyUpperRow)
        {
            // 新規行の追加
            if (0 < rowCount && rowCount == _ultraGridTimeProgram.Rows.Count)
            {
                // maxラインチェック
                var advancedFlowProgram = new AdvancedFlowProgramData();
                advancedFlowProgram.TimeProgramList = _timeProgramList;

                string infoMessage = string.Empty;
                int returnLine = 0;
                advancedFlowProgram.TimeProgramLine = this.GetTimeProgramLine();
                // The check runs over the current list before the new line exists, so at the line
                // limit the trailing row is refused.
                bool isValidate = advancedFlowProgram.ValidateFlowProgram(this.FastLC, this.PumpOperationMode, out infoMessage, out returnLine);
                this.UpdateFlowProgramLine(returnLine);

                // At the limit the warning is shown and the trailing row is locked with NoEdit.
                // Paste checks exactly this NoEdit state to stop. A failure with an empty message
                // does not stop the row from being added.
                if (!isValidate && !string.IsNullOrEmpty(infoMessage))
                {
                    MessageBox.Show(infoMessage, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                    // 行追加ができないことをわかりやすくするため、visibleで早くから行を作っているのでactivateの表示を編集不可にしている
                    _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    return;
                }

                // Unlocks the trailing row, undoing any earlier NoEdit lock.
                _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                _ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                // UltraGridに行を追加する
                DataRow newRow = _dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.Count - 1];
                // The table has at least two rows here, because rowCount is greater than 0 and
                // equals the grid row count.
                DataRow oldRow = _dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.Count - 2];

                try
                {
                    if (isCopyUpperRow)
                    {
                        // If the row above has a DBNull in a typed cell, a cast throws
                        // InvalidCastException. The catch then leaves this row partly filled, with
                        // no list entry and no new blank row.
                        this.SetRowData(newRow, oldRow);

                        FlowProgramData flowProg = new FlowProgramData();

                        // 上の行をコピーした新規行を時間プログラムにも追加する
                        if (this.CheckRowData(newRow))
                        {
                            double value = 0;
                            if (GetDoubleFromText(newRow.ItemArray.GetValue(ROW_TIME), out value))
                            {
                                flowProg.Time = value;
                            }

                            flowProg.Flow       = (double)newRow.ItemArray.GetValue(ROW_FLOW);
                            flowProg.PercentB   = (double)newRow.ItemArray.GetValue(ROW_B_CONC);
                            flowProg.PercentC   = (double)newRow.ItemArray.GetValue(ROW_C_CONC);
                            flowProg.PercentD   = (double)newRow.ItemArray.GetValue(ROW_D_CONC);
                            flowProg.CurveB     = (int)   newRow.ItemArray.GetValue(ROW_B_CURVE);
                            flowProg.CurveC     = (int)   newRow.ItemArray.GetValue(ROW_C_CURVE);
                            flowProg.CurveD     = (int)   newRow.ItemArray.GetValue(ROW_D_CURVE);
                            // The list entry is appended at the index matching this table row,
                            // keeping the index pairing.
                            _timeProgramList.Add(flowProg);
                        }

                        // A new trailing blank row replaces the one just filled, so there is
                        // always an entry row.
                        DataRow dataRow = _dataSet.Tables[0].NewRow();
                        _dataSet.Tables[0].Rows.Add(dataRow);

                        this.UpdateGradientGraph(_timeProgramList);
                    }
                }
                catch (InvalidCastException)
                {

                }
                finally
                {
                    // Runs even when the copy failed, and also when isCopyUpperRow is false.
                    this.ValidateLCStopTime();
                }
            }
        }

        /// <summary>
        /// 時間プログラムグラフを更新する
        /// </summary>
        /// <param name="list">時間プログラム</param>
        private void UpdateGradientGraph(List<FlowProgramData> list)
        {
            // 入力エラーがある場合は更新しない
            if (!_dataSet.Tables[0].HasErrors)
            {
                // While any cell holds an error the graph keeps its last drawing. Null list
                // entries are not filtered here.
                GraphUI.UpdateGraph(list);
            }
        }

        /// <summary>
        /// 初期濃度と曲線値の変更を1行目に反映する
        /// </summary>
        public void UpdatedInitFlow(double concB, double concC, double concD, int curveB, int curveC, int curveD)
        {
            // Returns early before UpdateUI has loaded a list, or when the list is empty.
            if (_timeProgramList == null || _timeProgramList.Count == 0)
            {
                return;
            }

            // 初期値変更時は１行目と連動し、表示している行は再度処理を行い、未変更行は再度処理を行わない
            _dataSet.Tables[0].Rows[0][ROW_B_CONC] = MethodData.MAX_PERCENTAGE - (concB + concC + concD);
            // Each assignment goes through ColumnChanging and ColumnChanged, so row 0's list
            // entry, its A.Conc and the graph follow these values without further calls.
            _dataSet.Tables[0].Rows[0][ROW_B_CONC] = concB;
            _dataSet.Tables[0].Rows[0][ROW_C_CONC] = concC;
            _dataSet.Tables[0].Rows[0][ROW_D_CONC] = concD;
            _dataSet.Tables[0].Rows[0][ROW_B_CURVE] = curveB;
            _dataSet.Tables[0].Rows[0][ROW_C_CURVE] = curveC;
            _dataSet.Tables[0].Rows[0][ROW_D_CURVE] = curveD;
        }

        #region //　コンテキストメニュー処理の切り分け

        /// <summary>
        /// 切り取りコンテナAction(deleteは最初のデータを削除できない処理)
        /// </summary>
        private void _menuCut_Click(object sender, EventArgs e)
        {
            // Cut copies the visible cells of each selected row in column order: each cell's text
            // followed by a tab, and each row ended by "\r\n". A BGE row gives
            // "1.00\t0.5000\t50.0\t50.0\t0\t\r\n". Rows after the first are then blanked, and
            // hidden cells are set to 0 in every selected row, row 0 included.
            if (_isReadOnly || !this.EnableContextMenu())
            {
                return;
            }

            string copyString = string.Empty;

            try
            {
                if (_ultraGridTimeProgram.Selected.Rows.Count != 0)
                {
                    var selectedRows = _ultraGridTimeProgram.Selected.Rows;
                    // Sorting makes the text follow grid order regardless of the order in which
                    // rows were selected.
                    selectedRows.Sort();

                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in selectedRows)
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in row.Cells)
                        {
                            if (cell.Column.Hidden == false)
                            {
                                copyString += cell.Text + "\t";
                                if (row.Index != 0)
                                {
                                    // 先頭行以外は切り取り後に空にする
                                    cell.SetValue(System.DBNull.Value, true);
                                }
                            }
                            else
                            {
                                cell.SetValue(0, true);
                            }
                        }

                        copyString += ENTER_STRING;
                    }
                }

                // An empty result is not written to the system clipboard (see
                // SetClipboardTextData), so the clipboard keeps its previous content.
                this.SetClipboardText(copyString);
            }
            catch (Exception)
            {
            }

            _ultraGridTimeProgram.UpdateData();
        }

        /// <summary>
        /// グリッドコピー(セルに入っている値をstringに追加する)
        /// </summary>
        private void _menuCopy_Click(object sender, EventArgs e)
        {
            // Copy builds the same text as cut but changes no cells. It is not blocked in
            // read-only mode.
            if (!this.EnableContextMenu())
            {
                return;
            }

            string copyString    = string.Empty;
            try
            {
                
                if (_ultraGridTimeProgram.Selected.Rows.Count != 0)
                {
                    var selectedRows = _ultraGridTimeProgram.Selected.Rows;
                    selectedRows.Sort();

                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in selectedRows)
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in row.Cells)
                        {
                            if (cell.Column.Hidden == false)
                            {
                                copyString += cell.Text + "\t";
                            }
                        }

                        copyString += ENTER_STRING;
                    }
                }

                this.SetClipboardText(copyString);
            }
            catch (Exception)
            {

            }

            _ultraGridTimeProgram.UpdateData();
        }

        /// <summary>
        /// グリッドペースト(ClipboardのStringから数値を取得し、Gridのセルに貼り付ける)
        /// </summary>
        private void _menuPaste_Click(object sender, EventArgs e)
        {
            // The paste target starts at the lowest selected row, or at the active row when no row
            // is selected. Clipboard lines fill consecutive rows from there.
            if (_isReadOnly || !EnableContextMenu())
            {
                return;
            }

            try
            {
                object[] selectedRowObjects = null;
                if (_ultraGridTimeProgram.Selected.Rows.Count != 0)
                {
                    selectedRowObjects     = _ultraGridTimeProgram.Selected.Rows.All;
                    // いかがぶぐる? 配列のA~Cで逆に入る時がある
                }
                else if (_ultraGridTimeProgram.ActiveRow != null)
                {
                    selectedRowObjects    = new Infragistics.Win.UltraWinGrid.UltraGridRow[1];
                    selectedRowObjects[0] = _ultraGridTimeProgram.ActiveRow;
                }

                if (selectedRowObjects != null)
                {
                    // Sorting by grid index makes the first element the topmost row, whatever
                    // order Selected.Rows.All returns.
                    selectedRowObjects        = selectedRowObjects.OrderBy(m => (m as Infragistics.Win.UltraWinGrid.UltraGridRow).Index).ToArray();
                    var startRow = selectedRowObjects[0] as Infragistics.Win.UltraWinGrid.UltraGridRow;
                    if (startRow == null)
                    {
                        return;
                    }

                    var startRowCount = startRow.Index;
                    if (startRowCount < 0)
                    {
                        return;
                    }

                    // 始まりが一番下を選択している場合、1行追加させているので
                    if (startRowCount == _ultraGridTimeProgram.Rows.Count - 1)
                    {
                        var advancedFlowProgram = new AdvancedFlowProgramData();
                        advancedFlowProgram.TimeProgramList = _timeProgramList;

                        string infoMessage = string.Empty;
                        int returnLine = 0;
                        advancedFlowProgram.TimeProgramLine = this.GetTimeProgramLine();
                        var isValidate = advancedFlowProgram.ValidateFlowProgram(this.FastLC, this.PumpOperationMode, out infoMessage, out returnLine);
                        if (!isValidate)
                        {
                            if (!string.IsNullOrEmpty(infoMessage))
                            {
                                MessageBox.Show(infoMessage, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            return;
                        }
                    }

                    // ペースト数値行数分ループし、1行以上Gridにデータ追加
                    string clipboardText = GetClipboardText();
                    // Null means the clipboard could not be read (see GetClipboardTextData), and
                    // the paste changes nothing.
                    if (clipboardText == null)
                    {
                        return;
                    }
                    // Lines are split on "\r\n", so text copied from this grid yields one line per
                    // copied row.
                    List<string> lines      = GetTextList(clipboardText);

                    for (int clipboardRowIndex = 0; clipboardRowIndex < lines.Count; clipboardRowIndex++)
                    {
                        // A line that lands on the trailing blank row first makes it a program
                        // line, as activating that row does, and a new blank row follows it.
                        if (startRowCount + clipboardRowIndex == _ultraGridTimeProgram.Rows.Count - 1)
                        {
                            // AddNewRow copies the row above and adds a new blank row before the
                            // pasted fields overwrite the copy.
                            this.AddNewRow(startRowCount + clipboardRowIndex + 1, true);

                            // At the line limit AddNewRow has warned and locked the row; stop here.
                            if (_ultraGridTimeProgram.Rows[startRowCount + clipboardRowIndex].Cells[ROW_TIME].Activation
                                == Infragistics.Win.UltraWinGrid.Activation.NoEdit)
                            {
                                return;
                            }
                        }

                        // numRows以上の場合、次の行を足してデータ編集できるようにしておく
                        if (_ultraGridTimeProgram.Rows.Count <= startRowCount + clipboardRowIndex)
                        {
                            var advancedFlowProgram = new AdvancedFlowProgramData();
                            advancedFlowProgram.TimeProgramList = _timeProgramList;

                            string infoMessage = string.Empty;
                            int returnLine = 0;
                            advancedFlowProgram.TimeProgramLine = this.GetTimeProgramLine();
                            var isValidate = advancedFlowProgram.ValidateFlowProgram(this.FastLC, this.PumpOperationMode, out infoMessage, out returnLine);
                            if (!isValidate)
                            {
                                if (!string.IsNullOrEmpty(infoMessage))
                                {
                                    MessageBox.Show(infoMessage, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                                return;
                            }

                            // With false and an index equal to the row count, AddNewRow adds no
                            // row. It checks the limit again and sets the last row's activation,
                            // and the next line appends the blank row.
                            this.AddNewRow(startRowCount + clipboardRowIndex, false);
                            _dataSet.Tables[0].Rows.Add(_dataSet.Tables[0].NewRow());
                        }
                        else
                        {
                            AdvancedFlowProgramData advancedFlowProgram = new AdvancedFlowProgramData();
                            string infoMessage = string.Empty;
                            // A fresh AdvancedFlowProgramData is checked against the target row
                            // index alone. Its list is not set.
                            if (!advancedFlowProgram.ValidateLineCount(this.FastLC, startRowCount + clipboardRowIndex, out infoMessage))
                            {
                                if (!string.IsNullOrEmpty(infoMessage))
                                {
                                    MessageBox.Show(infoMessage, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                                return;
                            }
                        }

                        // 開始される編集行から数えたClipboardの1行をセパレートし、列行分ループ（Enterで区切られている項目は１行とカウント）
                        string[] clipboardColumnDatas = lines[clipboardRowIndex].Split('\t');
                        int clipboardColumnIndex = 0;
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell dataGridCell in _ultraGridTimeProgram.Rows[startRowCount + clipboardRowIndex].Cells)
                        {
                            // 非表示の列は対象外とする
                            if (dataGridCell.Column.Hidden == false)
                            {
                                // 活性状態を書き込まない、Gridが書き込める値を取得しようとするとNGった値が書き込まれないため、判別を行う
                                // 2013/05/30 活性でない値をコピーした場合
                                // →貼り付け先で有効だった行数がクリップボードの行数より多かった場合は、軸がぶれる。(AAA\r\nBBBを\tCCCに張り付けた結果\tAAA\r\nBBB)
                                // clipboardColumnIndexを獲得しなかった場合は、未入力部分に詰めが行われる。(AAA\r\nBBBを\tCCCに張り付けた結果AAA\r\nBBB)
                                if (dataGridCell.Activation != Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                                {
                                    clipboardColumnIndex += 1;
                                    continue;
                                }

                                // Clipboardのデータを列行数分見て、値が入っているセルにだけデータを入れる
                                if (clipboardColumnIndex < clipboardColumnDatas.Length && string.IsNullOrEmpty(clipboardColumnDatas[clipboardColumnIndex]) == false)
                                {
                                    // Integer parsing is used only when the cell already holds an
                                    // int. A DBNull curve cell goes to the Decimal branch below.
                                    if (dataGridCell.Value is int)
                                    {
                                        int newValue = 0;
                                        if (int.TryParse(clipboardColumnDatas[clipboardColumnIndex], out newValue))
                                        {
                                            dataGridCell.SetValue(newValue, true);
                                        }
                                    }
                                    else if (dataGridCell.GetType() == typeof(string))
                                    {
                                        dataGridCell.SetValue(clipboardColumnDatas[clipboardColumnIndex], true);
                                    }
                                    else
                                    {
                                        Decimal newValue = new Decimal(0);
                                        if (Decimal.TryParse(clipboardColumnDatas[clipboardColumnIndex], out newValue))
                                        {
                                            // The original text, not the parsed Decimal, is handed
                                            // to the grid, and the grid converts it to the column
                                            // type. Text that does not parse as Decimal is
                                            // ignored.
                                            dataGridCell.SetValue(clipboardColumnDatas[clipboardColumnIndex], true);
                                        }
                                    }
                                }
                                clipboardColumnIndex++;
                            }
                        }
                    }

                    // 編集した行を合わせると最初の行と同じだった場合は1行を補てんしておく
                    if (_ultraGridTimeProgram.Rows.Count == startRowCount + lines.Count)
                    {
                        // This is reached only when the last pasted line filled the grid's final
                        // row. AddNewRow with false adds no row; it only checks the line limit and
                        // sets that row's activation.
                        this.AddNewRow(_ultraGridTimeProgram.Rows.Count, false);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any exception ends the paste early, leaving rows pasted so far in place. UpdateData
            // then commits them.
            _ultraGridTimeProgram.UpdateData();
        }

        /// <summary>
        /// グリッドクリア(削除を行った場合にDataSetにnullを流して空行にする)
        /// </summary>
        private void _menuClear_Click(object sender, EventArgs e)
        {
            // Clear blanks the visible cells of selected rows from 1 on, and sets their hidden
            // cells to 0. ColumnChanged then nulls the matching list entries, and GetData drops
            // them. The rows themselves stay in the table as blank lines.
            if (_isReadOnly || !this.EnableContextMenu())
            {
                return;
            }

            try
            {
                if (_ultraGridTimeProgram.Selected.Rows.Count != 0)
                {
                    int rowCount = -1;

                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow getRow in _ultraGridTimeProgram.Selected.Rows)
                    {
                        // Clearはリストの削除と表示項目のnull化変更
                        rowCount = _ultraGridTimeProgram.Rows.IndexOf(getRow);
                        // Selecting row 0 shows the warning instead of clearing it, while other
                        // selected rows are still cleared.
                        if (1 <= rowCount)
                        {
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in getRow.Cells)
                            {
                                if (cell.Column.Hidden == false)
                                {
                                    cell.SetValue(System.DBNull.Value, true);
                                }
                                else
                                {
                                    cell.SetValue(0, true);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.ErrorMessage_NotDeleteFirstRow, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception)
            {
            
            }

            #region // データセット全体のRowを確認しエラーの状態をセットし直す
            // A cleared Time no longer conflicts with any other row, so the duplicate-time errors
            // are rebuilt over all rows. This uses the same clear, -1 sentinel and self-masking
            // scan as CheckColumn.
            List<double> timeList   = new List<double>();
            double time = 0;
            foreach (DataRow tempRow in _dataSet.Tables[0].Rows)
            {
                if (GetDoubleFromText(tempRow.ItemArray.GetValue(ROW_TIME), out time))
                {
                    timeList.Add(time);
                    this.SetErrorProvider(tempRow, ROW_TIME, string.Empty);
                }
                else
                {
                    timeList.Add(-1);    // どの値にも当てはまらなかったDataSetを他行に含まれない値とし、エラー表示を行う
                }
            }

            // 値がすでに登録されていたらエラー表示し、null化（このままだとエラーが解除されないから、他のTimeと比較するときにはnullなどに変更する）
            double tempTime = 0;
            for (int index = 0; index < _dataSet.Tables[0].Rows.Count; index++)
            {
                tempTime = timeList[index];
                timeList[index] = -1;
                if (tempTime != -1 && timeList.Contains(tempTime))
                {
                    this.SetErrorProvider(_dataSet.Tables[0].Rows[index], ROW_TIME, string.Format(Properties.Resources.ErrorMessage_SaveTime, index, timeList.FindIndex(a => a.Equals(tempTime))));
                }
                timeList[index] = tempTime;    // 既存値への復帰
            }
            #endregion
            _ultraGridTimeProgram.UpdateData();
        }

        /// <summary>
        /// 全選択メソッド
        /// </summary>
        private void _menuSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaving edit mode and clearing the active cell makes EnableContextMenu true, so
                // cut, copy, paste and clear work right after. The trailing entry row is selected
                // as well.
                _ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                _ultraGridTimeProgram.ActiveCell = null;

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in _ultraGridTimeProgram.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Clipboardで取得した文字列を行ごとのリストに分割する
        /// </summary>
        /// <param name="text">"\r\n"の文字列を挟んで両脇は"\t"の特殊文字列</param>
        /// <returns>置換終了後のリスト型で、Gridのセルに代入可能</returns>
        private List<string> GetTextList(string text)
        {
            // Splits at each '\r' and drops the character after it, expecting "\r\n". A final
            // segment without a break is kept, and a trailing "\r\n" adds no empty line.
            // "a\tb\r\nc\r\n" gives ["a\tb", "c"], while "a\nb" stays one line.
            List<string> lines = new List<string>();
            string line = string.Empty;

            while (text != string.Empty)
            {
                if (text.IndexOf(ENTER_STRING[0]) != -1)
                {
                    line = text.Substring(0, text.IndexOf(ENTER_STRING[0]));

                    // 改行コードをカンマに変更する処理をしているようだが、実際には次のline用のデータを取得しているだけ。
                    text = text.Substring(text.IndexOf(ENTER_STRING[0]) + ENTER_STRING.Length);
                }
                else
                {
                    line = text;
                    text = string.Empty;
                }

                lines.Add(line);
            }

            return lines;
        }

        /// <summary>
        /// コンテキストメニューをパネルに表示する前にメニューの利用可否を設定方法
        /// </summary>
        private void _contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Enables the items from selection state only, ignoring read-only mode. The cut, paste
            // and clear handlers check _isReadOnly themselves. Select All is never disabled.
            _menuCut.Enabled = this.EnableContextMenu();
            _menuCopy.Enabled = this.EnableContextMenu();
            _menuPaste.Enabled = this.EnableContextMenu();
            _menuClear.Enabled = this.EnableContextMenu();
        }        
        #endregion

        #endregion

        #region //　内部メソッド

        /// <summary>
        /// エラーインデックスの登録を行いエラーをサマリーに表示する
        /// </summary>
        /// <param name="sender">エラーの発生した場所</param>
        /// <param name="message">表示するエラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Reports under FORM_ERROR_BASE_INDEX alone, which is the same sender ID that the row
            // overloads use for row 0.
            _errorProvider.SetError(sender, message);

            // エラーがあればサマリー表示する
            if (this.AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                e.SenderID = FORM_ERROR_BASE_INDEX;
                e.Message = message;

                this.AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// エラーインデックスの登録を行いエラーをサマリーに表示する
        /// </summary>
        /// <param name="row">エラーの発生した行情報</param>
        /// <param name="column">エラーの発生した列情報</param>
        /// <param name="message">表示するエラーメッセージ</param>
        private void SetErrorProvider(DataRow row, DataColumn column, string message)
        {
            // An empty message clears this cell's error. HasErrors then reflects the row's
            // remaining cells, and the 1-based row number is added to the message only while
            // errors remain.
            row.SetColumnError(column, message);
            int rowCount = _dataSet.Tables[0].Rows.IndexOf(row);

            if (this.AddErrorEvent != null)
            {
                if (row.HasErrors)
                {
                    message = string.Format(Properties.Resources.Error_AdvancedGradientSettings, rowCount + 1, message);
                }

                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                // Each row reports under its own ID: row 3 uses 203, and a row not in the table
                // (IndexOf -1) uses 199. This lets the host keep one summary entry per row.
                e.SenderID = rowCount + FORM_ERROR_BASE_INDEX;
                e.Message = message;

                this.AddErrorEvent(row, e);
            }
        }

        /// <summary>
        /// エラーインデックスの登録を行いエラーをサマリーに表示する
        /// </summary>
        /// <param name="row">エラーの発生した行情報</param>
        /// <param name="columnIndex">エラーの発生した列情報index</param>
        /// <param name="message">表示するエラーメッセージ</param>
        private void SetErrorProvider(DataRow row, int columnIndex, string message)
        {
            // Same as the DataColumn overload, but the column is given by index and the prefix
            // uses the ErrorMessage_AdvancedGradientSettingsUI resource.
            row.SetColumnError(columnIndex, message);
            int rowCount = _dataSet.Tables[0].Rows.IndexOf(row);

            if (this.AddErrorEvent != null)
            {
                if (row.HasErrors)
                {
                    message = string.Format(Properties.Resources.ErrorMessage_AdvancedGradientSettingsUI, rowCount + 1, message);
                }

                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                e.SenderID = rowCount + FORM_ERROR_BASE_INDEX;
                e.Message = message;

                this.AddErrorEvent(row, e);
            }
        }

        #region //　コンテキストメニューの処理

        /// <summary>
        /// クリップボードの文字列を取得する
        /// </summary>
        /// <returns>クリップボードの文字列</returns>
        private string GetClipboardText()
        {
            // Clipboard access needs an STA thread, so a short-lived STA thread does the read.
            // Join blocks the calling UI thread until it finishes, and the result comes back
            // through the static _clipboardText, which all instances share.
            Thread thread = new Thread(GetClipboardTextData);
            thread.SetApartmentState(ApartmentState.STA);

            // COMapertmentの使用は終了を待つ、何かの処理完了まで待つで、Clipboardの値取得待ち。
            thread.Start();
            thread.Join();

            return _clipboardText;
        }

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

        private void SetClipboardText(string text)
        {
            // The text goes through the same static field to an STA thread, and Join waits until
            // the write attempt is done.
            _clipboardText = text;
            Thread thread = new Thread(SetClipboardTextData);
            thread.SetApartmentState(ApartmentState.STA);

            // COMapertmentの使用は終了を待つ、何かの処理完了まで待つで、Clipboard.GetTextの値取得待ち。
            thread.Start();
            thread.Join();
        }

        private static void SetClipboardTextData()
        {
            // An empty string is never written, so an empty copy or cut leaves the clipboard
            // unchanged. A failure to open the clipboard is swallowed.
            if (_clipboardText != string.Empty)
            {
                try
                {
                    Clipboard.SetText(_clipboardText);
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                }
            }
        }

        /// <summary>
        /// 選択行数によって右クリック、ショートカットの制御をする
        /// </summary>
        /// <returns>行を選択していてアクティブセルがない場合はtrue</returns>
        private bool EnableContextMenu()
        {
            // 行が選択範囲に含まれていて、Active
            return (_ultraGridTimeProgram.Selected.Rows != null &&
                   0 < _ultraGridTimeProgram.Selected.Rows.Count &&
                   _ultraGridTimeProgram.ActiveCell == null);
        }
        #endregion

        #endregion
    }
}
