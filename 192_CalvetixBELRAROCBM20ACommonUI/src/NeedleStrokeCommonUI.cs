/*
 * Displays needle-stroke values for one rack set and up to four stacks in an editable two-column
 * grid, and writes the edited values back to the data objects. UpdateUI builds a new DataTable
 * with a gray heading row for each group and one row per stroke item, binds it to the grid, and
 * sizes the control. _tableTag runs parallel to the table rows and holds the item behind each row,
 * or null for a heading row. Every other method relies on that index match. Grid events and
 * ValidateData check values through each item's own ValidateData, set the column errors, and
 * report each result through AddErrorEvent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI.Properties;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// 針ストローク共通コントロール
    /// </summary>
    public class NeedleStrokeCommonUI : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 読み取り専用モードである事を設定する・しないで静的に変更できる様にフラグを持つ
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// Rebuilt by every UpdateUI call; it is null until the first call, and ValidateData,
        /// GetNeedleStrokeData and IsDirty read it.
        /// </summary>
        private System.Data.DataTable _table = null;

        /// <summary>
        /// Raised after each proposed change to the needle-stroke column, whether or not the value
        /// passes validation.
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Raised once per validated row, carrying the row index and message; an empty message lets
        /// the subscriber clear that row's error.
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// データバインドしているDataTableに表示している情報のデータ情報を保持するListオブジェクト。
        /// </summary>
        private List<object> _tableTag = new List<object>();

        /// <summary>
        /// 針ストローク情報に関するRack情報
        /// </summary>
        public NeedleStrokeRackData RackData {get; set;}

        /// <summary>
        /// 針ストローク情報に関するStackA情報
        /// </summary>
        public NeedleStrokeStackData StackA { get; set; }

        /// <summary>
        /// 針ストローク情報に関するStackB情報
        /// </summary>
        public NeedleStrokeStackData StackB { get; set; }

        /// <summary>
        /// 針ストローク情報に関するStackC情報
        /// </summary>
        public NeedleStrokeStackData StackC { get; set; }

        /// <summary>
        /// 針ストローク情報に関するStackD情報
        /// </summary>
        public NeedleStrokeStackData StackD { get; set; }

        /// <summary>
        /// Rackチェンジャーを持つか
        /// </summary>
        public bool HasRackChanger { get; set; }

        /// <summary>
        /// 針ストローク共通コントロール コンストラクタ
        /// </summary>
        public NeedleStrokeCommonUI()
        {
            // この呼び出しは、Windows.Forms デザイナで必要です。
            InitializeComponent();
            // UltraGrid に対してErrorProviderのアイコンをセットする。
            this._ultraGridNeedleStroke.DisplayLayout.Override.DataErrorCellAppearance.Image = this._errorProvider.Icon.ToBitmap();
        }

        /// <summary>
        /// 表示している全てのセルに対して
        /// 入力規則のValidateDataメソッドを呼び出して入力値のチェックを行う。
        /// </summary>
        /// <returns>判定結果 true:エラー無し false:エラー有り</returns>
        public bool ValidateData()
        {
            // Starts false if CellDataError flagged input that could not be converted and
            // AfterExitEditMode has not yet cleared the flag.
            bool result = true;
            if (this._hasDataError)
            {
                result = false;
            }

            string message = string.Empty;

            // Heading rows carry a null tag, so neither cast below matches and the row is skipped.
            for (int index = 0; index < this._table.Rows.Count; index++)
            {
                object tag = this._tableTag[index];

                NeedleStrokeStackData.StackNeedleStroke stackNeedleStroke = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackNeedleStroke = tag as NeedleStrokeRackData.RackNeedleStroke;

                if (stackNeedleStroke != null)
                {
                    // Column 1 holds the Int32 stroke; the row is read by index, so row order must
                    // still match _tableTag.
                    int needleStroke = (int)this._table.Rows[index].ItemArray.GetValue(1);

                    //ここでエラーチェック
                    if (!stackNeedleStroke.ValidateData(needleStroke, out message))
                    {
                        // A disabled control shows no messages: the blank message clears the cell
                        // error while result still records the failure (later overridden).
                        message = !this.Enabled ? "" : message;
                        this._table.Rows[index].SetColumnError(1, message);
                        result = false;
                    }
                    else
                    {
                        // Passing the validator's message on success clears any error left from an
                        // earlier check.
                        this._table.Rows[index].SetColumnError(1, message);
                    }
                    // Reported for valid rows too, so subscribers can remove a stale error for
                    // that row.
                    this.SetErrorProvider(index, message);
                }

                if (rackNeedleStroke != null)
                {
                    int needleStroke = (int)this._table.Rows[index].ItemArray.GetValue(1);

                    //ここでエラーチェック
                    if (!rackNeedleStroke.ValidateData(needleStroke, out message))
                    {
                        message = !this.Enabled ? "" : message;
                        this._table.Rows[index].SetColumnError(1, message);
                        result = false;
                    }
                    else
                    {
                        this._table.Rows[index].SetColumnError(1, message);
                    }
                    this.SetErrorProvider(index, message);
                }
            }

            // 親コントロールがEnableになっていない場合はチェックを行わない
            if (!this.Enabled)
            {
                // For example, a disabled control with one failing row still returns true, and its
                // cell errors were blanked above.
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 指定したセルを対象にErrorProviderに登録する
        /// </summary>
        /// <param name="senderId">コントロール内部のデータの添字 (rowIndexを指定する)</param>
        /// <param name="message">設定するアイコンに対して表示するコメント</param>
        private void SetErrorProvider(int senderId, string message)
        {
            // The event carries the DataTable as sender and this control inside the args, so
            // handlers can tell which control and which row raised it.
            if (AddErrorEvent != null)
            {
                AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
                args.SenderID = senderId;
                args.Message = message;

                this.AddErrorEvent(this._table, args);
            }
        }

        /// <summary>
        /// 表示している内容を各データ項目変数に取得する。
        /// </summary>
        public void GetNeedleStrokeData()
        {
            // Copies every non-heading cell back into its stroke item; after this, IsDirty returns
            // false until the grid is edited again.
            for (int index = 0; index < this._table.Rows.Count; index++)
            {
                object tag = this._tableTag[index];

                NeedleStrokeStackData.StackNeedleStroke stackNeedleStroke = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackNeedleStroke = tag as NeedleStrokeRackData.RackNeedleStroke;

                if (stackNeedleStroke != null)
                {
                    int needleStroke = (int)this._table.Rows[index].ItemArray.GetValue(1);

                    stackNeedleStroke.NeedleStroke = needleStroke;
                }

                if (rackNeedleStroke != null)
                {
                    int needleStroke = (int)this._table.Rows[index].ItemArray.GetValue(1);

                    rackNeedleStroke.NeedleStroke = needleStroke;
                }
            }
        }

        /// <summary>
        /// コントロールを読み取り専用に設定・解除する
        /// </summary>
        /// <param name="isReadOnly">読み取り専用として表示する場合は true</param>
        public void SetReadOnlyMode(bool isReadOnly)
        {
            // 読み取り専用である事を設定する情報と反映されるタイミングをずらしてセットする
            this._isReadOnly = isReadOnly;

            // Before the first UpdateUI the tag list is empty, so the call only stores the flag;
            // UpdateUI applies it once the rows exist.
            for (int i = 0; i < this._tableTag.Count; i++)
            {
                if (this._tableTag[i] != null)
                {
                    // Grid row i matches tag i only because the table is bound unsorted and
                    // unfiltered in the same order the tags were added.
                    UltraGridRow row = this._ultraGridNeedleStroke.Rows[i];

                    // 1列目の項目名はReadOnly
                    row.Cells[0].Activation = Activation.Disabled;

                    // Heading rows (null tag) were disabled in UpdateUI and are left untouched
                    // here.
                    if (this._isReadOnly)
                    {
                        // 読み取り専用の場合、全部読み取り専用
                        row.Cells[1].Activation = Activation.Disabled;
                    }
                    else
                    {
                        // 値を変更可能にしていくセルをActivateに変更する
                        row.Cells[1].Activation = Activation.AllowEdit;
                    }
                }
            }
        }

        /// <summary>
        /// Dirty判定処理
        /// 表示しているデータに変更があるかを確認する。
        /// </summary>
        /// <returns>true:データ変更あり false:データ変更なし</returns>
        public bool IsDirty()
        {
            // Stops at the first row whose cell differs from the item's stored NeedleStroke;
            // heading rows never count.
            for (int index = 0; index < this._table.Rows.Count; index++)
            {
                object tag = this._tableTag[index];

                NeedleStrokeStackData.StackNeedleStroke stackNeedleStroke = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackNeedleStroke = tag as NeedleStrokeRackData.RackNeedleStroke;

                if (stackNeedleStroke != null)
                {
                    int needleStroke = (int)this._table.Rows[index].ItemArray.GetValue(1);
                    // Compares against the item's value, which GetNeedleStrokeData overwrites, not
                    // against a separate snapshot.
                    if (stackNeedleStroke.NeedleStroke != needleStroke)
                    {
                        return true;
                    }
                }

                if (rackNeedleStroke != null)
                {
                    int needleStroke = (int)this._table.Rows[index].ItemArray.GetValue(1);
                    if (rackNeedleStroke.NeedleStroke != needleStroke)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// [Windowsデザイナに必要です。]
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by CellDataError; while true, ValidateData reports failure. AfterExitEditMode clears
        /// it.
        /// </summary>
        private bool _hasDataError;

        /// <summary>
        /// Public, so callers can reach the grid directly; UpdateUI replaces its data binding each
        /// time.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid _ultraGridNeedleStroke;
        /// <summary>
        /// Only its icon is used, as the image of cells that have a data error.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        
        /// <summary>
        /// コントロール ロード処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void NeedleStrokeCommonUI_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, where the data objects are not set.
            if (this.DesignMode)
            {
                return;
            }
        }

        /// <summary>
        /// Rack情報の見出し行と各ラックの行を追加する
        /// </summary>
        /// <param name="rackData">Rack情報</param>
        /// <param name="stackLabel">見出しに表示する文字列</param>
        private void AddRows(NeedleStrokeRackData rackData, string stackLabel)
        {
            // With no rack data, neither the rack heading nor any rack rows are added.
            if (rackData == null)
            {
                return;
            }

            //Stack情報を見出しに表示します
            this._table.Rows.Add(new object[] { stackLabel });
            // A null tag marks the heading row, which UpdateUI grays out and disables, and which
            // every loop skips.
            this._tableTag.Add(null);

            foreach (NeedleStrokeRackData.RackNeedleStroke rackNeedleStroke in rackData.NeedleStrokeData)
            {
                // The GetShowText overload is chosen by the type GetRackType returns.
                this._table.Rows.Add(new object[] { this.GetShowText(rackNeedleStroke.GetRackType()), rackNeedleStroke.NeedleStroke });
                this._tableTag.Add(rackNeedleStroke);
            }
        }

        /// <summary>
        /// Stack情報の見出し行と各プレートの行を追加する
        /// </summary>
        /// <param name="stack">Stack情報</param>
        /// <param name="stackLabel">見出しに表示する文字列</param>
        private void AddStackRows(NeedleStrokeStackData stack, string stackLabel)
        {
            // A missing stack adds nothing, so the stack's heading row is left out as well.
            if (stack == null)
            {
                //stackがあいていない場合はスルー（A,Bを使用していない機種があるため）
                return;
            }

            //Stack情報を見出しに表示します
            this._table.Rows.Add(new object[] { stackLabel });
            this._tableTag.Add(null);

            foreach (NeedleStrokeStackData.StackNeedleStroke stackNeedleStroke in stack.NeedleStrokeData)
            {
                this._table.Rows.Add(new object[] { this.GetShowText(stackNeedleStroke.GetRackType()), stackNeedleStroke.NeedleStroke });
                // Tag order matches row order one for one; SetReadOnlyMode, IsDirty and the event
                // handlers index both by the same position.
                this._tableTag.Add(stackNeedleStroke);
            }
        }

        /// <summary>
        /// 列挙型の値を表示様文字列として処理する
        /// </summary>
        /// <param name="rackType"></param>
        /// <returns></returns>
        private string GetShowText(NeedleStrokeRackData.EnumRackType rackType)
        {
            // Any value not listed below falls through and shows an empty label.
            string text = string.Empty;
            switch (rackType)
            {
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_Rack1p5mL_Vial105;
                    break;
                case NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_Rack1p5mL_Vial70;
                    break;
                case NeedleStrokeRackData.EnumRackType.Rack1mL_Cool:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_Rack1mL_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.Rack4mL_Cool:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_Rack4mL_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.RackMTP96_Cool:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_RackMTP96_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.RackMTP384_Cool:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_RackMTP384_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_RackDeepWell_96_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_RackDeepWell_384_Cool;
                    break;
                case NeedleStrokeRackData.EnumRackType.ControlVialRack:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.RackType_ControlVialRack;
                    break;
            }
            return text;
        }

        /// <summary>
        /// 列挙型の値を表示様文字列として処理する
        /// </summary>
        /// <param name="stackType"></param>
        /// <returns></returns>
        private string GetShowText(NeedleStrokeStackData.EnumPlateType stackType)
        {
            // Unlisted plate types also leave the label empty.
            string text = string.Empty;
            switch (stackType)
            {
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_96:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.StackType_MTP96;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_96:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.StackType_DWP96;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_1p5mL:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.StackType_1p5mL;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_MTP_384:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.StackType_MTP384;
                    break;
                case NeedleStrokeStackData.EnumPlateType.Rack_DWP_384:
                    text = global::Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.StackType_DWP384;
                    break;
            }
            return text;
        }

        /// <summary>
        /// UI情報を更新する。
        /// </summary>
        public void UpdateUI()
        {
            // A new table is built on each call, and the ColumnChanging handler is attached only
            // to this one.
            this._table = new DataTable("NeedleStroke");
            this._table.Columns.Add(Properties.Resources.Column_RackType, typeof(string));
            this._table.Columns.Add(Properties.Resources.Column_NeedleStroke, typeof(Int32));

            // Cleared together with the table rebuild so that tag index i stays equal to row index
            // i.
            this._tableTag.Clear();
            //Rack情報を表示設定
            this.AddRows(this.RackData, Properties.Resources.NeedleStroke_Rack);

            //StackD～Aは無い機種があるため
            //入力フォーム上、ラックチェンジャーの有無がわかるようにした
            if (this.HasRackChanger)
            {
                //各Stack情報を表示設定
                this.AddStackRows(this.StackD, Properties.Resources.NeedleStroke_StackD);
                // Stacks are listed in D, C, B, A order, and only when HasRackChanger is true;
                // otherwise only the rack group appears.
                this.AddStackRows(this.StackC, Properties.Resources.NeedleStroke_StackC);
                this.AddStackRows(this.StackB, Properties.Resources.NeedleStroke_StackB);
                this.AddStackRows(this.StackA, Properties.Resources.NeedleStroke_StackA);
            }

            // テーブルをグリッドにバインドする。
            _ultraGridNeedleStroke.SetDataBinding(this._table, "");

            // Splits the width 70/30, less one pixel each. Example: Width 300 gives col1 210,
            // column 0 width 209, column 1 width 89.
            int col1 = (int)(this.Width * 0.7);
            this._ultraGridNeedleStroke.DisplayLayout.Bands[0].Columns[0].Width = col1 - 1;
            this._ultraGridNeedleStroke.DisplayLayout.Bands[0].Columns[1].Width = this.Width - col1 - 1;

            //項目見出しの行は背景色を変更する
            for (int i = 0; i < this._table.Rows.Count; i++)
            {
                UltraGridRow row = this._ultraGridNeedleStroke.Rows[i];
                if (this._tableTag[i] == null)
                {
                    row.Cells[0].Activation = Activation.Disabled;
                    row.Cells[1].Activation = Activation.Disabled;

                    row.Cells[0].Appearance.BackColor = Color.Gray;
                    row.Cells[1].Appearance.BackColor = Color.Gray;

                    row.Cells[0].Appearance.ForeColor = Color.White;
                    row.Cells[1].Appearance.ForeColor = Color.White;

                    // Copies row 0's colors into the active appearance, so a heading row looks the
                    // same when the cursor lands on it.
                    row.Cells[0].ActiveAppearance.BackColor = this._ultraGridNeedleStroke.Rows[0].Cells[0].Appearance.BackColor;
                    row.Cells[1].ActiveAppearance.BackColor = this._ultraGridNeedleStroke.Rows[0].Cells[1].Appearance.BackColor;

                    row.Cells[0].ActiveAppearance.ForeColor = this._ultraGridNeedleStroke.Rows[0].Cells[0].Appearance.ForeColor;
                    row.Cells[1].ActiveAppearance.ForeColor = this._ultraGridNeedleStroke.Rows[0].Cells[1].Appearance.ForeColor;
                }
            }

            // An empty table gives a row height of 0, so the height becomes just the header plus
            // 10.
            int rowCount = this._ultraGridNeedleStroke.Rows.Count;
            int rowHeight = 0;
            if (0 < rowCount)
            {
                rowHeight = this._ultraGridNeedleStroke.Rows[0].Height;
            }

            int headerHeight = this._ultraGridNeedleStroke.DisplayLayout.Bands[0].Header.Height;

            // Fits the control to all rows with no scrolling. Example: 6 rows of height 20 with a
            // 25-pixel header gives 6*20+25+10 = 155.
            this.Height = (rowCount * rowHeight) + headerHeight + 10;

            // 値が変更された際に値チェックを発動させる。
            this._table.ColumnChanging += new System.Data.DataColumnChangeEventHandler(this._table_ColumnChanging);

            // 論理状態の反映。
            this.SetReadOnlyMode(this._isReadOnly);
        }

        /// <summary>
        /// 指定したセルの値が変更される前に扱われるイベントです。
        /// </summary>
        /// <param name="sender">イベントメッセージの発信元。</param>
        /// <param name="e">変更内容を含む、 System.Data.DataColumnChangeEventArgs。</param>
        private void _table_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Runs before the new value is stored, so validation sees e.ProposedValue, not the old
            // cell value.
            string message = string.Empty;

            // 列名が一致している場合は指定したセルの値が変更される前に扱われるイベント名に指定したColumn名であった場合はValidationデータ検証を行う
            if (e.Column.ColumnName == this._table.Columns[1].ColumnName)
            {
                // The row's position in the table gives the tag index, which holds only while no
                // rows are inserted or removed.
                int rowIndex = e.Row.Table.Rows.IndexOf(e.Row);
                object tag = this._tableTag[rowIndex];

                NeedleStrokeStackData.StackNeedleStroke stackNeedleStroke = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackNeedleStroke = tag as NeedleStrokeRackData.RackNeedleStroke;

                bool isSuccess = true;

                if (stackNeedleStroke != null)
                {
                    // The cast assumes the grid already converted the input to an int; text that
                    // can't be converted goes through CellDataError instead.
                    isSuccess = stackNeedleStroke.ValidateData((int)e.ProposedValue, out message);
                    // An empty message from a passing check clears the earlier error on this cell.
                    e.Row.SetColumnError(e.Column, message);
                    this.SetErrorProvider(rowIndex, message);
                }

                if (rackNeedleStroke != null)
                {
                    isSuccess = rackNeedleStroke.ValidateData((int)e.ProposedValue, out message);
                    e.Row.SetColumnError(e.Column, message);
                    this.SetErrorProvider(rowIndex, message);
                }

                if (!isSuccess)
                {
                    this._hasDataError = false;
                }

                // 変更したセルの値が変更された際に扱われるkeyがnullで無ければイベントの発行を行う
                if (this.DirtyEvent != null)
                {
                    // Raised on every proposed change to the stroke column, even one that fails
                    // validation.
                    this.DirtyEvent();
                }
            }
        }

        /// <summary>
        /// セルデータエラーが発生する時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void _ultraGridNeedleStroke_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // エラーメッセージを登録する
            string error = string.Format("data type is fail.");

            // 現在編集中のセルを取得する
            UltraGridCell activeCell = this._ultraGridNeedleStroke.ActiveCell;
            // With no active cell, the handler returns before setting the flag and before
            // suppressing the grid's default error handling.
            if (activeCell == null)
                return;

            // 編集中のセルの位置情報を取得する
            int rowIndex = activeCell.Row.Index;
            // Only column 1 is editable, so this is the case the handler acts on.
            int columnIndex = activeCell.Column.Index;

            // 針ストローク列の場合
            if (columnIndex == 1)
            {
                object tag = this._tableTag[rowIndex];
                NeedleStrokeStackData.StackNeedleStroke stackNeedleStroke = tag as NeedleStrokeStackData.StackNeedleStroke;
                NeedleStrokeRackData.RackNeedleStroke rackNeedleStroke = tag as NeedleStrokeRackData.RackNeedleStroke;

                string message = string.Empty;
                // The validator is called with -1, and its message (on pass or fail) becomes the
                // cell error and the reported error for that row.
                int needleStroke = -1;

                //ここでエラーを設定
                if (stackNeedleStroke != null)
                {
                    if (!stackNeedleStroke.ValidateData(needleStroke, out message))
                    {
                        // Both branches set the same message; on a pass the validator's message
                        // clears the cell error.
                        this._table.Rows[rowIndex].SetColumnError(1, message);
                    }
                    else
                    {
                        this._table.Rows[rowIndex].SetColumnError(1, message);
                    }

                    // ErrorProviderにアイコン、メッセージを設定する
                    this.SetErrorProvider(rowIndex, message);
                }

                if (rackNeedleStroke != null)
                {
                    //ここでエラーを設定
                    if (!rackNeedleStroke.ValidateData(needleStroke, out message))
                    {
                        // Mirrors the stack branch for rack items.
                        this._table.Rows[rowIndex].SetColumnError(1, message);
                    }
                    else
                    {
                        this._table.Rows[rowIndex].SetColumnError(1, message);
                    }

                    // ErrorProviderにアイコン、メッセージを設定する
                    this.SetErrorProvider(rowIndex, message);
                }
            }

            // エラーが存在することを設定。
            this._hasDataError = true;

            // UltraGridの値が不正の場合のデフォルトのエラーイベントを発行しない。
            e.RaiseErrorEvent = false;

            // ユーザーが入力中のエラー値を破棄して編集モードを終了する。
            e.StayInEditMode = false;
        }

        /// <summary>
        /// 編集モードを抜けた際に発生するイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void _ultraGridNeedleStroke_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Validation runs again when editing ends, whether the value was typed or restored
            // after a conversion error.
            string message = string.Empty;
            UltraGridCell activeCell = this._ultraGridNeedleStroke.ActiveCell;

            // Heading rows are disabled, so the active cell here is expected to sit on a data row
            // with a non-null tag.
            object tag = this._tableTag[activeCell.Row.Index];
            NeedleStrokeStackData.StackNeedleStroke stackNeedleStroke = tag as NeedleStrokeStackData.StackNeedleStroke;
            NeedleStrokeRackData.RackNeedleStroke rackNeedleStroke = tag as NeedleStrokeRackData.RackNeedleStroke;

            if (stackNeedleStroke != null)
            {
                // The result flag is ignored; only the message matters, and an empty one clears
                // the cell's error.
                stackNeedleStroke.ValidateData((int)activeCell.Value, out message);
                this._table.Rows[activeCell.Row.Index].SetColumnError(1, message);
                //ここでErrorProviderにエラーを設定する
                this.SetErrorProvider(activeCell.Row.Index, message);
            }

            if (rackNeedleStroke != null)
            {
                rackNeedleStroke.ValidateData((int)activeCell.Value, out message);
                this._table.Rows[activeCell.Row.Index].SetColumnError(1, message);
                //ここでErrorProviderにエラーを設定する
                this.SetErrorProvider(activeCell.Row.Index, message);
            }
            // Clears the flag that CellDataError set, so ValidateData no longer fails because of
            // the input that was thrown away.
            this._hasDataError = false;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider, so it is disposed here with the other
            // designer-created parts.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeedleStrokeCommonUI));
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraGridNeedleStroke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridNeedleStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraGridNeedleStroke
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._ultraGridNeedleStroke.DisplayLayout.Appearance = appearance1;
            ultraGridBand1.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridNeedleStroke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridNeedleStroke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridNeedleStroke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridNeedleStroke.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridNeedleStroke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this._ultraGridNeedleStroke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridNeedleStroke.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this._ultraGridNeedleStroke.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridNeedleStroke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridNeedleStroke.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            this._ultraGridNeedleStroke.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridNeedleStroke.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this._ultraGridNeedleStroke.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridNeedleStroke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridNeedleStroke.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridNeedleStroke.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._ultraGridNeedleStroke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraGridNeedleStroke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridNeedleStroke.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridNeedleStroke.DisplayLayout.Override.CellAppearance = appearance2;
            this._ultraGridNeedleStroke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridNeedleStroke.DisplayLayout.Override.CellPadding = 0;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraGridNeedleStroke.DisplayLayout.Override.DataErrorCellAppearance = appearance10;
            this._ultraGridNeedleStroke.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridNeedleStroke.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            resources.ApplyResources(appearance13, "appearance10");
            this._ultraGridNeedleStroke.DisplayLayout.Override.HeaderAppearance = appearance13;
            this._ultraGridNeedleStroke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridNeedleStroke.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridNeedleStroke.DisplayLayout.Override.RowAppearance = appearance18;
            this._ultraGridNeedleStroke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridNeedleStroke.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridNeedleStroke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridNeedleStroke.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridNeedleStroke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridNeedleStroke.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._ultraGridNeedleStroke.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridNeedleStroke.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this._ultraGridNeedleStroke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this._ultraGridNeedleStroke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ultraGridNeedleStroke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            resources.ApplyResources(this._ultraGridNeedleStroke, "_ultraGridNeedleStroke");
            this._ultraGridNeedleStroke.Name = "_ultraGridNeedleStroke";
            this._ultraGridNeedleStroke.AfterExitEditMode += new System.EventHandler(this._ultraGridNeedleStroke_AfterExitEditMode);
            this._ultraGridNeedleStroke.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridNeedleStroke_CellDataError);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // NeedleStrokeCommonUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraGridNeedleStroke);
            this.Name = "NeedleStrokeCommonUI";
            this.Load += new System.EventHandler(this.NeedleStrokeCommonUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridNeedleStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
