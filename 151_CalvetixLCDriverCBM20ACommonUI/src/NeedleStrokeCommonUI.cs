/*
 * Shows needle stroke values for a rack and, when a rack changer is present, for up to four stacks
 * in one two-column grid, and writes edited values back to the item objects. UpdateUI builds a
 * DataTable with one title row per group and one row per item, and fills the parallel list
 * _tableTag so that index i holds the item behind table row i, or null for a title row. Edits are
 * checked as they happen through the table's ColumnChanging event and the grid's CellDataError and
 * AfterExitEditMode events, which report messages through AddErrorEvent and raise DirtyEvent.
 * Callers set the data properties, call UpdateUI, then use ValidateData, IsDirty and
 * GetNeedleStrokeData, all of which read _table and so need UpdateUI to have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinGrid;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI.Properties;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.CommonUI {
    public partial class NeedleStrokeCommonUI : UserControl {

        #region プロパティ
        /// <summary>
        /// Rack whose items become the first group of rows; when null, UpdateUI adds no rack rows,
        /// not even the title.
        /// </summary>
        public NeedleStrokeRackData RackData {
            get;
            set;
        }

        /// <summary>
        /// Stack groups are shown only when HasRackChanger is true, and a null stack adds no rows.
        /// </summary>
        public NeedleStrokeStackData StackA {
            get;
            set;
        }

        public NeedleStrokeStackData StackB {
            get;
            set;
        }

        public NeedleStrokeStackData StackC {
            get;
            set;
        }

        public NeedleStrokeStackData StackD {
            get;
            set;
        }

        /// <summary>
        /// When true, UpdateUI adds the stack groups after the rack group, in the order D, C, B, A.
        /// </summary>
        public bool HasRackChanger {
            get;
            set;
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Kept so that UpdateUI can reapply the read-only state to the rows it rebuilds.
        /// </summary>
        bool _isReadOnly = false;
        /// <summary>
        /// Replaced on each UpdateUI call; column 0 holds display text and column 1 the stroke as
        /// int, null in title rows. It is null until the first UpdateUI.
        /// </summary>
        System.Data.DataTable _table;

        /// <summary>
        /// Set by CellDataError when typed text could not be stored as a value and cleared by
        /// AfterExitEditMode; ValidateData returns false while it is set, unless the control is
        /// disabled.
        /// </summary>
        bool _hasDataError = false;

        /// <summary>
        /// Title row colors; the gray and white defaults are replaced by the static constructor
        /// when the style supplies colors.
        /// </summary>
        static readonly Color TitleBackColor = Color.Gray;
        static readonly Color TitleForeColor = Color.White;

        /// <summary>
        /// ダイアログのイベント。<br />
        /// Dirtyになる入力があったら発生させる
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// 情報エラー,ErrorProviderに表示するイベント<br/>
        /// コントロール(値)に#エラーがある場合は、イベントを発生させる
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        /// <summary>
        /// Runs once before the type is first used: looks up the "Inbox Button" colors of the
        /// configured style library and uses them for title rows.
        /// </summary>
        static NeedleStrokeCommonUI() {

            Infragistics.Win.AppStyling.StyleManager sm = StyleManager.FromName(
                 "Default",
                 Calvetix.LCDriver.CommonData.OptionalSettings.Settings.StyleName);
            // When no style manager is found, the default colors stay.
            if (sm != null) {

                object backcolor = sm.GetComponentPropertyValue("Inbox Button", "BackColor");
                object forecolor = sm.GetComponentPropertyValue("Inbox Button", "ForeColor");

                // The is Color test also rejects a value of another type, which then leaves the
                // default in place.
                if (backcolor != null && backcolor is Color) {
                    TitleBackColor = (Color)backcolor;
                }

                if (forecolor != null && forecolor is Color) {
                    TitleForeColor = (Color)forecolor;
                }
            }
        }

        /// <summary>
        /// Parallel to the rows of _table: every method maps row i to its item through index i, so
        /// rows and tags must be added together and in the same order, as AddRows and AddStackRows
        /// do.
        /// </summary>
        private List<object> _tableTag = new List<object>();

        /// <summary>
        /// NeedleStrokeCommonUIコストラクタ
        /// </summary>
        public NeedleStrokeCommonUI() {
            this.InitializeComponent();

            // Gives cells with data errors the same icon as the error provider; this needs
            // InitializeComponent to have created both objects.
            _ultraGridNeedleStroke.DisplayLayout.Override.DataErrorCellAppearance.Image = _errorProvider.Icon.ToBitmap();
        }

        /// <summary>
        /// 画面入力のバリデーション(画面入力の妥当性チェック)を行う
        /// </summary>
        /// <returns>OK/NG値</returns>
        public bool ValidateData() {

            // 入力値チェック
            bool result = true;

            // A value that could not be converted is never stored in the table, so this flag is
            // the only record of it.
            if (_hasDataError) {
                result = false;

            }

            string errorMessage = string.Empty;

            // Each item row is rechecked against its own item; title rows have a null tag and fail
            // both type tests, so they are skipped.
            for (int i = 0; i < _table.Rows.Count; i++) {

                object tag = _tableTag[i];

                NeedleStrokeStackData.StackNeedleStroke stackData = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackData = tag as NeedleStrokeRackData.RackNeedleStroke;

                if (stackData != null) {
                    // The unboxing cast is done only for item rows, whose stroke cell was filled
                    // with an int.
                    int needleStroke = (int)_table.Rows[i].ItemArray.GetValue(1);

                    if (!stackData.ValidateData(needleStroke, out errorMessage)) {
                        // On a disabled control the message is blanked so no error mark is shown
                        // where the user cannot edit.
                        errorMessage = !this.Enabled? "" : errorMessage;
                        _table.Rows[i].SetColumnError(1, errorMessage);
                        // Any failing row sets the result to false, and later passing rows do not
                        // restore it.
                        result = result == false ? false : false;
                    }
                    else {
                        // On success the message returned by the item is written as well, which
                        // replaces any earlier error text on that cell.
                        _table.Rows[i].SetColumnError(1, errorMessage);
                    }

                    // The row index is passed as the sender ID, so receivers of AddErrorEvent
                    // identify cells by table row.
                    SetErrorProvider(i, errorMessage);
                }

                if (rackData != null) {
                    int needleStroke = (int)_table.Rows[i].ItemArray.GetValue(1);

                    if (!rackData.ValidateData(needleStroke, out errorMessage)) {
                        errorMessage = !this.Enabled? "" : errorMessage;
                        _table.Rows[i].SetColumnError(1, errorMessage);
                        result = result == false ? false : false;
                    }
                    else {
                        _table.Rows[i].SetColumnError(1, errorMessage);

                    }

                    SetErrorProvider(i, errorMessage);
                }
            }

            // A disabled control always passes, even with a pending data error.
            if (!this.Enabled) {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Does nothing when no handler is attached; the event's sender is the DataTable, while the
        /// arguments carry this control, the row index and the message.
        /// </summary>
        private void SetErrorProvider(int senderId, string message) {

            if (AddErrorEvent != null) {
                AddErrorInformationEventArgs e
                    = new AddErrorInformationEventArgs(this);

                e.SenderID = senderId;
                e.Message = message;
                AddErrorEvent(this._table, e);
            }
        }

        /// <summary>
        /// 画面リソースデータからデータセットにデータを取得する
        /// </summary>
        public void GetNeedleStrokeData() {

            // Copies column 1 of each item row into the NeedleStroke of its item; title rows are
            // skipped, and values are copied whether or not they passed validation.
            for (int i = 0; i < _table.Rows.Count; i++) {
                object tag = _tableTag[i];

                NeedleStrokeStackData.StackNeedleStroke stackData = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackData = tag as NeedleStrokeRackData.RackNeedleStroke;

                if (stackData != null) {
                    int needleStroke = (int)_table.Rows[i].ItemArray.GetValue(1);
                    stackData.NeedleStroke = needleStroke;
                }

                if (rackData != null) {
                    int needleStroke = (int)_table.Rows[i].ItemArray.GetValue(1);
                    rackData.NeedleStroke = needleStroke;
                }
            }
        }

        /// <summary>
        /// 画面リソースデータのReadOnly属性を設定を行う
        /// </summary>
        /// <param name="isReadOnly">ReadOnly属性値</param>
        public void SetReadOnlyMode(bool isReadOnly) {
            // Stored so that UpdateUI can apply it again after rebuilding.
            _isReadOnly = isReadOnly;

            // Grid row i is taken to show table row i; title rows, with a null tag, keep the
            // NoEdit state UpdateUI gave them.
            for (int i = 0; i < _tableTag.Count; i++) {
                if (_tableTag[i] != null) {
                    UltraGridRow ug = _ultraGridNeedleStroke.Rows[i];
                    // The type column is never editable; only the stroke column follows the
                    // read-only flag.
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmRackType)].Activation = Activation.NoEdit;
                    if (_isReadOnly) {
                        ug.Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].Activation = Activation.NoEdit;
                    }
                    else {
                        ug.Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].Activation = Activation.AllowEdit;
                    }
                }
            }
        }

        /// <summary>
        /// 更新されているかどうか
        /// </summary>
        /// <returns>true:Dirty</returns>
        public bool IsDirty() {

            // Returns true at the first item row whose shown stroke differs from its item's value.
            // After GetNeedleStrokeData copies the table into the items, this returns false until
            // the next edit.
            for (int i = 0; i < _table.Rows.Count; i++) {

                object tag = _tableTag[i];

                NeedleStrokeStackData.StackNeedleStroke stackData = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackData = tag as NeedleStrokeRackData.RackNeedleStroke;

                if (stackData != null) {
                    int needleStroke = (int)_table.Rows[i].ItemArray.GetValue(1);

                    if (stackData.NeedleStroke != needleStroke) {
                        return true;
                    }
                }

                if (rackData != null) {
                    int needleStroke = (int)_table.Rows[i].ItemArray.GetValue(1);

                    if (rackData.NeedleStroke != needleStroke) {
                        return true;
                    }
                }
            }

            return false;
        }

        #region イベント処理

        #region ユーザーコントロールイベント

        private void NeedleStrokeCommonUI_Load(object sender, EventArgs e) {
            // Nothing else is done on load; the grid is filled only by UpdateUI.
            if (this.DesignMode == true) {
                return;
            }
        }

        #endregion ユーザーコントロールイベント

        #region データテーブルイベント

        /// <summary>
        /// テーブルにラックラベル行を追加する
        /// </summary>
        /// <param name="rackData">表示するラックデータ</param>
        /// <param name="stackLabel">"ラック"</param>
        private void AddRows(NeedleStrokeRackData rackData, string stackLabel) {

            // A null rack adds no rows and no tags.
            if (rackData == null) {
                return;
            }

            // Title row: label in column 0, null stroke, paired with a null tag, which is how all
            // other methods recognize title rows.
            _table.Rows.Add(new object[] { stackLabel, null });
            _tableTag.Add(null);

            foreach (NeedleStrokeRackData.RackNeedleStroke item in rackData.NeedleStrokeData) {
                // The GetShowText overload is chosen by the type that GetRackType returns.
                _table.Rows.Add(new object[] { GetShowText(item.GetRackType()), item.NeedleStroke });
                _tableTag.Add(item);
            }
        }

        /// <summary>
        /// テーブルにスタックラベル行を追加する
        /// </summary>
        /// <param name="stack">表示するスタックデータ</param>
        /// <param name="stackLabel">"スタック"</param>
        private void AddStackRows(NeedleStrokeStackData stack, string stackLabel) {

            // A null stack adds no rows and no tags.
            if (stack == null) {
                return;
            }

            _table.Rows.Add(new object[] { stackLabel, null });
            _tableTag.Add(null);

            // One row per item, holding the display text and the item's current stroke.
            foreach (NeedleStrokeStackData.StackNeedleStroke item in stack.NeedleStrokeData) {
                _table.Rows.Add(new object[] { GetShowText(item.GetRackType()), item.NeedleStroke });
                _tableTag.Add(item);
            }
        }

        /// <summary>
        /// ラックタイプを文字表示に変換して返す
        /// </summary>
        /// <param name="rackType">ラックタイプ</param>
        /// <returns>文字列表示</returns>
        private string GetShowText(NeedleStrokeRackData.EnumRackType rackType) {

            // A rack type not listed below returns the empty string, so its row shows a blank
            // label.
            string retVal = string.Empty;
            switch (rackType) {
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_Rack1p5mL_Vial105;
                    break;
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_Rack1p5mL_Vial70;
                    break;
                case NeedleStrokeRackData.EnumRackType.Rack1mL_Cool:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_Rack1mL_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.Rack4mL_Cool:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_Rack4mL_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.RackMTP96_Cool:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_RackMTP96_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.RackMTP384_Cool:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_RackMTP384_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_RackDeepWell_96_Cool;    
                    break;
                case NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_RackDeepWell_384_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.ControlVialRack:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.RackType_ControlVialRack;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// スタックタイプを文字表示に変換して返す
        /// </summary>
        /// <param name="stackType">スタックタイプ</param>
        /// <returns>文字列表示</returns>
        private string GetShowText(NeedleStrokeStackData.EnumPlateType stackType) {

            // A plate type not listed below returns the empty string, so its row shows a blank
            // label.
            string retVal = string.Empty;
            switch (stackType) {
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_96:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.StackType_MTP96;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_96:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.StackType_DWP96;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_1p5mL:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.StackType_1p5mL;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_384:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.StackType_MTP384;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_384:
                    retVal = Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.StackType_DWP384;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// 表示を更新
        /// </summary>
        public void UpdateUI() {
            // テーブルの初期化
            _table = new System.Data.DataTable("NeedleStroke");
            // The other methods read the stroke both as index 1 and as (int)ClmStroke, so this
            // column must stay second.
            _table.Columns.Add(Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.Column_RackType, typeof(string));
            _table.Columns.Add(Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.Column_NeedleStroke, typeof(int));
            // Cleared along with the new table so tag indices start at 0 again and match the rows.
            _tableTag.Clear();

            // ラック情報を表示
            AddRows(RackData, Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.NeedleStroke_Rack);

            // スタックがあれば情報を表示
            if (this.HasRackChanger) {
                // Stacks are listed from D down to A.
                AddStackRows(StackD, Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.NeedleStroke_StackD);
                AddStackRows(StackC, Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.NeedleStroke_StackC);
                AddStackRows(StackB, Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.NeedleStroke_StackB);
                AddStackRows(StackA, Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.NeedleStroke_StackA);
            }            
            
            // グリッドにデータセットを貼り付ける
            _ultraGridNeedleStroke.SetDataBinding(_table, "");

            // カラムの初期幅を設定する
            int halfWidth = (int)(this.Width * 0.5);
            // Widths follow the control width: at a width of 300 the type column gets 150 - 1 =
            // 149 and the stroke column 120 - 1 = 119.
            _ultraGridNeedleStroke.DisplayLayout.Bands[0].Columns[(int)(EnumNeedleStrokeColumn.ClmRackType)].Width = halfWidth - 1 - 0;
            _ultraGridNeedleStroke.DisplayLayout.Bands[0].Columns[(int)(EnumNeedleStrokeColumn.ClmStroke)].Width = (int)(this.Width * 0.4) - 1;

            // グリッドの見栄え調整
            for (int i = 0; i < _table.Rows.Count; i++) {
                // Title rows are locked and colored; item rows keep the grid's default look.
                UltraGridRow ug = _ultraGridNeedleStroke.Rows[i];
                if (_tableTag[i] == null) {
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmRackType)].Activation = Activation.NoEdit;
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].Activation = Activation.NoEdit;

                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmRackType)].Appearance.BackColor = TitleBackColor;
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].Appearance.BackColor = TitleBackColor;

                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmRackType)].Appearance.ForeColor = TitleForeColor;
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].Appearance.ForeColor = TitleForeColor;

                    // Row 0 is always a title row when any row exists, and its colors were set on
                    // the first pass of this loop, so the active colors equal the title colors and
                    // selecting a title cell does not change how it looks.
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmRackType)].ActiveAppearance.BackColor
                        = _ultraGridNeedleStroke.Rows[0].Cells[(int)(EnumNeedleStrokeColumn.ClmRackType)].Appearance.BackColor;
                    
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].ActiveAppearance.BackColor
                        = _ultraGridNeedleStroke.Rows[0].Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].Appearance.BackColor;
                    
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmRackType)].ActiveAppearance.ForeColor
                        = _ultraGridNeedleStroke.Rows[0].Cells[(int)(EnumNeedleStrokeColumn.ClmRackType)].Appearance.ForeColor;
                    
                    ug.Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].ActiveAppearance.ForeColor
                        = _ultraGridNeedleStroke.Rows[0].Cells[(int)(EnumNeedleStrokeColumn.ClmStroke)].Appearance.ForeColor;
                }
            }

            // スクロールが出ないように背の高さを調整する
            int rowCount = _ultraGridNeedleStroke.Rows.Count;
            // Sized to show every row without scrolling: 8 rows of 20 pixels with a 25 pixel
            // header give 8 * 20 + 25 + 10 = 195. With no rows, the height is the header plus 10.
            int rowHeight = 0;
            if (0 < rowCount) {
                rowHeight = _ultraGridNeedleStroke.Rows[0].Height;
            }

            int headerHeight = _ultraGridNeedleStroke.DisplayLayout.Bands[0].Header.Height;
            this.Height = (rowCount * rowHeight) + headerHeight + 10; // マージン

            // データソース変更イベント時処理
            _table.ColumnChanging += new System.Data.DataColumnChangeEventHandler(this._table_ColumnChanging);

            // Runs after binding because it sets Activation on the grid rows just created; the
            // ColumnChanging handler is attached only after the rows are filled, so filling raises
            // no validation or DirtyEvent.
            SetReadOnlyMode(_isReadOnly);
        }

        /// <summary>
        /// データテーブルの列変更イベント発生時処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納しているDataColumnChangeEventArgs</param>
        private void _table_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e) {

            // 入力値チェック
            string errorMessage = string.Empty;

            // ColumnChanging fires before the value is stored, so the proposed value is checked;
            // changes to other columns are ignored.
            if (e.Column.ColumnName == _table.Columns[(int)EnumNeedleStrokeColumn.ClmStroke].ColumnName) {

                // The row's position in the table is the index into _tableTag.
                int rowIndex = e.Row.Table.Rows.IndexOf(e.Row);

                object tag = _tableTag[rowIndex];

                NeedleStrokeStackData.StackNeedleStroke stackData = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackData = tag as NeedleStrokeRackData.RackNeedleStroke;

                bool judge = true;

                if (stackData != null) {
                    // Title rows have a null tag, so neither check runs for them.
                    judge = stackData.ValidateData((int)e.ProposedValue, out errorMessage);
                    e.Row.SetColumnError(e.Column, errorMessage);
                    SetErrorProvider(rowIndex, errorMessage);
                }

                if (rackData != null) {
                    judge = rackData.ValidateData((int)e.ProposedValue, out errorMessage);
                    e.Row.SetColumnError(e.Column, errorMessage);
                    SetErrorProvider(rowIndex, errorMessage);
                }

                if (!judge) {
                    _hasDataError = false;
                }
                
                // Dirty処理
                if (DirtyEvent != null) {
                    // Raised on every stroke change, whether the new value is valid or not.
                    DirtyEvent();
                }

            }
        }

        /// <summary>
        /// グリッドのデータエラー操作
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータを格納しているDataErrorEventArgs</param>
        private void _ultraGridNeedleStroke_CellDataError(object sender, CellDataErrorEventArgs e) {

            string.Format("data type is fail.");

            // Raised when typed text cannot be stored in the cell; the active cell identifies the
            // row, and with none nothing is marked.
            var activeCell = this._ultraGridNeedleStroke.ActiveCell;
            if (activeCell == null) {
                return;
            }

            int rowIndex = activeCell.Row.Index;
            if (activeCell.Column.Index == (int)EnumNeedleStrokeColumn.ClmStroke) {
                object tag = _tableTag[rowIndex];

                NeedleStrokeStackData.StackNeedleStroke stackData = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackData = tag as NeedleStrokeRackData.RackNeedleStroke;

                string errorMessage = string.Empty;

                // The entry has no int value, so -1 is checked in its place and whatever message
                // the item returns for it is shown on the stroke cell.
                int invalidStroke = -1;

                if (stackData != null) {
                    if (!stackData.ValidateData(invalidStroke, out errorMessage)) {
                        _table.Rows[rowIndex].SetColumnError((int)EnumNeedleStrokeColumn.ClmStroke, errorMessage);
                    }
                    else {
                        _table.Rows[rowIndex].SetColumnError((int)EnumNeedleStrokeColumn.ClmStroke, errorMessage);
                    }

                    SetErrorProvider(rowIndex, errorMessage);
                }

                if (rackData != null) {
                    if (!rackData.ValidateData(invalidStroke, out errorMessage)) {
                        _table.Rows[rowIndex].SetColumnError((int)EnumNeedleStrokeColumn.ClmStroke, errorMessage);
                    }
                    else {
                        _table.Rows[rowIndex].SetColumnError((int)EnumNeedleStrokeColumn.ClmStroke, errorMessage);
                    }

                    SetErrorProvider(rowIndex, errorMessage);
                }
            }

            // The grid shows no error of its own and does not keep the cell in edit mode; the flag
            // makes ValidateData fail.
            _hasDataError = true;
            e.RaiseErrorEvent = false;
            e.StayInEditMode = false;
        }

        /// <summary>
        /// グリッドの編集モード終了時処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraGridNeedleStroke_AfterExitEditMode(object sender, EventArgs e) {
            // Rechecks the active cell's value against its item once editing ends and writes the
            // resulting message to the cell and through AddErrorEvent.
            UltraGridCell activeCell = this._ultraGridNeedleStroke.ActiveCell;

            // For a title row the tag is null, so nothing is checked, but the data error flag is
            // still cleared below.
            object tag = _tableTag[activeCell.Row.Index];

            NeedleStrokeStackData.StackNeedleStroke stackData = tag as NeedleStrokeStackData.StackNeedleStroke;
            NeedleStrokeRackData.RackNeedleStroke rackData = tag as NeedleStrokeRackData.RackNeedleStroke;
            string errorMessage = string.Empty;

            if (stackData != null) {
                // The pass or fail result is not used; the returned message alone decides what is
                // shown.
                stackData.ValidateData((int)activeCell.Value, out errorMessage);
                _table.Rows[activeCell.Row.Index].SetColumnError((int)EnumNeedleStrokeColumn.ClmStroke, errorMessage);
                SetErrorProvider(activeCell.Row.Index, errorMessage);
            }

            if (rackData != null) {
                rackData.ValidateData((int)activeCell.Value, out errorMessage);
                _table.Rows[activeCell.Row.Index].SetColumnError((int)EnumNeedleStrokeColumn.ClmStroke, errorMessage);
                SetErrorProvider(activeCell.Row.Index, errorMessage);
            }

            // Cleared on every exit from edit mode, so a data error counts in ValidateData only
            // until this runs.
            _hasDataError = false;

        }
        #endregion データエラーイベント
        #endregion イベント処理
    }
}
