/*
 * Keeps per-rack needle stroke values in a DataTable, with a label row placed before the first
 * rack of each category. It checks edits against each rack's allowed range and reports errors
 * through callback delegates. The list-taking constructor fills the table while validation is
 * suppressed. After that, every column edit runs OnColumnChanging, then ValidateRow, then
 * ValidateNeedleStroke, then SetErrorProvider, which sets the cell error and raises
 * ClearErrorRequested or SetErrorRequested. GetData reads the edited values back into new
 * NeedleStrokeUIData objects, and GetRowType plus NewRowFromBuilder make every NewRow a
 * NeedleStrokeDataRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// ニードルストローク表示/設定対象のデータ
    /// </summary>
    public class NeedleStrokeUIData
    {
        /// <summary>
        /// カテゴリ
        /// </summary>
        public string Category { get; private set; }

        /// <summary>
        /// ラック名
        /// </summary>
        public string RackName { get; private set; }

        /// <summary>
        /// ニードルストローク
        /// </summary>
        public UIData.UIKeyDescription<int> NeedleStrokeDesc { get; private set; }

        /// <summary>
        /// ニードルストローク
        /// </summary>
        public int NeedleStroke { get; private set; }

        /// <summary>
        /// ニードルストローク表示/設定対象のデータを初期化します。
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="rackName">ラック名</param>
        /// <param name="needleStroke">ニードルストローク</param>
        public NeedleStrokeUIData(string category, string rackName, int needleStroke, Calvetix.LCDriver.LCBaseUI.UIData.UIKeyDescription<int> needleStrokeDesc)
        {
            this.Category = category;
            this.RackName = rackName;
            // NeedleStroke is the starting value that InitializeTable writes into the row, and the
            // value GetData falls back to when no matching row gives one.
            this.NeedleStroke = needleStroke;
            // NeedleStrokeDesc supplies the Min and Max that ValidateNeedleStroke checks against;
            // it is stored as given and may be null.
            this.NeedleStrokeDesc = needleStrokeDesc;
        }
    }

    /// <summary>
    /// ニードルストローク設定テーブル
    /// </summary>
    public class NeedleStrokeTable : DataTable
    {
        #region Event
        /// <summary>
        /// エラー解除イベント
        /// </summary>
        public Action<string> ClearErrorRequested;

        /// <summary>
        /// エラー発生イベント
        /// </summary>
        public Action<string, string> SetErrorRequested;

        /// <summary>
        /// データ変更イベント
        /// </summary>
        public Action ProgramChanged;
        #endregion

        #region Field

        /// <summary>
        /// 初期化中判定フラグ
        /// </summary>
        private bool _initializing = false;

        /// <summary>
        /// ニードルストローク表示/設定対象のデータリスト
        /// </summary>
        private List<NeedleStrokeUIData> _needleStrokeList = new List<NeedleStrokeUIData>();

        /// <summary>
        /// エラー解除/エラー通知時のKeyフォーマット
        /// </summary>
        private readonly string _errorItemFormat = "{0}_{1}_{2}";
        #endregion

        #region Constructor

        /// <summary>
        /// NeedleStrokeTable コンストラクタ
        /// </summary>
        public NeedleStrokeTable()
        {
            //Column追加
            //ラック
            this.Columns.Add(Properties.Resources.ColumnName_RackType, typeof(string));
            //ニードルストローク
            this.Columns.Add(Properties.Resources.ColumnName_NeedleStroke, typeof(int));
            //ラベル表示判定
            this.Columns.Add(Properties.Resources.ColumnName_IsCategoryLabel, typeof(bool));
            //カテゴリ(ランプ表示色判定、エラー判定に利用)
            this.Columns.Add(Properties.Resources.ColumnName_Category, typeof(string));
        }

        /// <summary>
        /// NeedleStrokeTable コンストラクタ
        /// </summary>
        /// <param name="needleStrokeDict">ニードルストローク表示/設定対象のデータリスト</param>
        public NeedleStrokeTable(List<NeedleStrokeUIData> needleStrokeDict)
            : this()
        {
            // The list reference is kept, not copied, so later changes to the caller's list affect
            // GetData and GetNeedleStrokeDesc.
            this._needleStrokeList = needleStrokeDict;

            // initialize table
            this._initializing = true;
            // The flag makes OnColumnChanging return before validating, so building the rows
            // raises no error callbacks; it is cleared right after so user edits are validated.
            InitializeTable();
            this._initializing = false;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// ニードルストローク値を取得します。
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="rackName">ラック名</param>
        /// <returns>ニードルストローク値</returns>
        private int GetNeedleStrokeValue(string category, string rackName)
        {
            // Scans rows in order and returns the first non-label row whose Category and RackType
            // both match. Label rows are skipped because their RackType holds a category name and
            // their Category is empty.
            foreach (NeedleStrokeDataRow row in this.Rows)
            {
                if (row.IsCategoryLabel) { continue; }

                if ((row.Category == category) && (row.RackType == rackName))
                {
                    if (!row.NeedleStroke.HasValue) { return -1; }
                    return row.NeedleStroke.Value;
                }
            }
            // -1 means "no row found or value empty", and GetData treats it that way.
            return -1;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// ニードルストローク表示/設定対象のリストを取得します。
        /// </summary>
        /// <returns>ニードルストローク表示/設定対象</returns>
        public List<NeedleStrokeUIData> GetData()
        {
            // Builds new objects rather than changing _needleStrokeList. For example, a list entry
            // (A, Rack1, 45) edited to 30 in the table comes back as (A, Rack1, 30); if its row
            // was removed, the lookup gives -1 and 45 is returned.
            List<NeedleStrokeUIData> retList = new List<NeedleStrokeUIData>();
            foreach (NeedleStrokeUIData data in this._needleStrokeList)
            {
                int needleStrokeValue = GetNeedleStrokeValue(data.Category, data.RackName);
                if (needleStrokeValue == -1)
                {
                    needleStrokeValue = data.NeedleStroke;
                }
                retList.Add(new NeedleStrokeUIData(data.Category, data.RackName, needleStrokeValue, data.NeedleStrokeDesc));
            }
            return retList;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 表示用テーブルを一時データから作成します。
        /// </summary>
        private void InitializeTable()
        {
            // Tracks categories that already have a label row, so each category gets exactly one
            // label, placed before the first entry of that category. For example, the entries
            // A/R1, B/R2, A/R3 give the rows: label A, R1, label B, R2, R3.
            List<string> addedCategoryLabelList = new List<string>();
            foreach (NeedleStrokeUIData data in this._needleStrokeList)
            {

                NeedleStrokeDataRow addRow = GetNewRow();

                if (!addedCategoryLabelList.Contains(data.Category))
                {
                    // カテゴリ分類用ラベル行を追加
                    addRow.RackType = data.Category;
                    // Setting IsCategoryLabel to true also sets NeedleStroke to DBNull, replacing
                    // the row default of 45. Category is left unset, so the label row reads back
                    // an empty Category.
                    addRow.IsCategoryLabel = true;
                    this.Add(addRow);
                    addedCategoryLabelList.Add(data.Category);
                }

                // A fresh row is needed because the previous one may already be in the table as
                // the label.
                addRow = GetNewRow();

                addRow.Category = data.Category;
                addRow.RackType = data.RackName;
                addRow.NeedleStroke = data.NeedleStroke;
                addRow.IsCategoryLabel = false;

                this.Add(addRow);

            }
        }

        #endregion

        #region DataTable method

        /// <summary>
        /// TableRow型を取得
        /// </summary>
        /// <returns>テーブル型</returns>
        protected override Type GetRowType()
        {
            // Together with NewRowFromBuilder, this makes NewRow create NeedleStrokeDataRow. The
            // casts in the indexer, GetNewRow, the foreach loops and OnColumnChanging depend on
            // it.
            return typeof(NeedleStrokeDataRow);
        }

        /// <summary>
        /// DataRow型を取得
        /// </summary>
        /// <param name="builder">ビルダーオブジェクト</param>
        /// <returns>ニードルストローク設定テーブルのデータ行</returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new NeedleStrokeDataRow(builder);
        }
        #endregion

        #region Method

        /// <summary>
        /// インデックスを指定してニードルストローク設定テーブルのデータ行を取得
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>ニードルストローク設定テーブルのデータ行</returns>
        public NeedleStrokeDataRow this[int index]
        {
            // The index counts label rows too, since it goes straight into Rows.
            get { return (NeedleStrokeDataRow)this.Rows[index]; }
        }

        /// <summary>
        /// ニードルストローク設定テーブルのデータ行を追加
        /// </summary>
        /// <param name="row">ニードルストローク設定テーブルのデータ行</param>
        public void Add(NeedleStrokeDataRow row)
        {
            // Unlike Remove, adding a row does not raise ProgramChanged.
            this.Rows.Add(row);
        }

        /// <summary>
        /// ニードルストローク設定テーブルのデータ行を削除
        /// </summary>
        /// <param name="row">ニードルストローク設定テーブルのデータ行</param>
        public void Remove(NeedleStrokeDataRow row)
        {
            this.Rows.Remove(row);
            // ProgramChanged fires after the row has left the table. Row-index-based error keys of
            // later rows shift down by one from this point.
            NotifyProgramChanged();
        }

        /// <summary>
        /// DataRow型を新規作成
        /// </summary>
        /// <returns>TableRow</returns>
        public NeedleStrokeDataRow GetNewRow()
        {
            return (NeedleStrokeDataRow)this.NewRow();
        }

        #endregion

        #region DataTable Overrides

        #region OnColumnChanging

        /// <summary>
        /// OnColumnChanging
        /// </summary>
        /// <param name="e">ColumnChangeEventArgs クラスのインスタンス</param>
        protected override void OnColumnChanging(DataColumnChangeEventArgs e)
        {
            // Runs before the proposed value is committed to the row. Validation only records
            // errors and never cancels the change.
            base.OnColumnChanging(e);
            if (this._initializing)
            {
                return;
            }
            ValidateRow((NeedleStrokeDataRow)e.Row, e.Column, e.ProposedValue);
        }

        #endregion

        #endregion

        #region Item Validate

        /// <summary>
        /// 行単位の依存関係バリデートを行います。
        /// </summary>
        /// <param name="row">確認行</param>
        /// <param name="column">確認セル</param>
        /// <param name="proposedValue">現在の入力値</param>
        private void ValidateRow(NeedleStrokeDataRow row, DataColumn column, object proposedValue)
        {
            if (row.Table.Rows.IndexOf(row) < 0)
            {
                // テーブルに追加された行で無い場合は処理がエラー終了するため以下の処理を行わない 
                return;
            }
            // Clears any earlier error for this cell first, so an edit to any column removes that
            // column's old error. Only the needle stroke column then gets a range check.
            SetErrorProvider(row, column, string.Empty);
            if (column.ColumnName == Properties.Resources.ColumnName_NeedleStroke)
            {
                ValidateNeedleStroke(row, column, proposedValue);
            }
        }

        /// <summary>
        /// ニードルストローク表示/設定対象の必要情報を返却します。
        /// </summary>
        /// <param name="row">行データ</param>
        /// <returns></returns>
        private UIData.UIKeyDescription<int> GetNeedleStrokeDesc(NeedleStrokeDataRow row)
        {
            // Matches only by rack name, not category. If two categories contain the same rack
            // name, the first list entry's limits are used for both.
            NeedleStrokeUIData data = this._needleStrokeList.FirstOrDefault(i => i.RackName == row.RackType);
            if (data == null)
            {
                return null;
            }
            return data.NeedleStrokeDesc;
        }

        /// <summary>
        /// ニードルストロークのバリデートを行います。
        /// </summary>
        /// <param name="row">確認行</param>
        /// <param name="column">確認列</param>
        /// <param name="proposedValue">変更後値</param>
        /// <returns>true OK false NG</returns>
        private bool ValidateNeedleStroke(NeedleStrokeDataRow row, DataColumn column, object proposedValue)
        {
            SetErrorProvider(row, column, "");
            // This fixed-argument message is used only when no description is found for the row's
            // rack; otherwise it is replaced below using the rack's own Min and Max.
            string message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, 17, 54, 1);

            UIData.UIKeyDescription<int> needleStrokeDesc = GetNeedleStrokeDesc(row);
            if (needleStrokeDesc == null)
            {
                SetErrorProvider(row, column, message);
                return false;
            }

            message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, needleStrokeDesc.Min, needleStrokeDesc.Max, 1);

            // An empty or DBNull value is reported with the same range message.
            if (proposedValue == DBNull.Value || proposedValue.ToString() == "")
            {
                SetErrorProvider(row, column, message);
                return false;
            }

            int tmpValue = (int)proposedValue;
            // Both bounds are inclusive. With Min 10 and Max 50, a value of 50 passes and 51 sets
            // the error.
            if (tmpValue < needleStrokeDesc.Min || tmpValue > needleStrokeDesc.Max)
            {
                SetErrorProvider(row, column, message);
                return false;
            }

            // The result is not used by ValidateRow; callers see failures only through the column
            // error and SetErrorRequested.
            return true;
        }

        /// <summary>
        /// 行・セルに対して、エラーメッセージを設定します。
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="column">対象セル</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(DataRow row, DataColumn column, string message)
        {
            // An empty message clears the DataRow column error; anything else shows it on that
            // cell.
            row.SetColumnError(column, message);


            // For row index 3 the key is "NeedleStrokeSettings_3_" followed by the column name.
            // Clear and set requests must build the same key for the receiver to pair them.
            string key = string.Format(this._errorItemFormat, "NeedleStrokeSettings", row.Table.Rows.IndexOf(row).ToString(), column.ColumnName);

            if (string.IsNullOrEmpty(message))
            {
                ClearErrorRequest(key);
            }
            else
            {
                NotifyErrorOccurred(key, message);
            }


        }

        #endregion

        #region Event Notify

        /// <summary>
        /// エラーを解除する必要があることを通知
        /// </summary>
        /// <param name="key">エラー解除対象</param>
        private void ClearErrorRequest(string key)
        {
            // A null delegate just means no listener is attached. These are public fields, so
            // assigning one replaces any earlier handler.
            if (this.ClearErrorRequested == null) { return; }
            this.ClearErrorRequested(key);
        }
        /// <summary>
        /// エラー発生を通知
        /// </summary>
        /// <param name="key">エラー対象</param>
        /// <param name="message">エラーメッセージ</param>
        private void NotifyErrorOccurred(string key, string message)
        {
            if (this.SetErrorRequested == null) { return; }
            this.SetErrorRequested(key, message);
        }

        /// <summary>
        /// テーブル変更を通知
        /// </summary>
        private void NotifyProgramChanged()
        {
            if (this.ProgramChanged == null) { return; }
            this.ProgramChanged();
        }
        #endregion
    }

    /// <summary>
    /// ニードルストローク設定テーブルの行データクラスです。
    /// </summary>
    public class NeedleStrokeDataRow : DataRow
    {
        #region Constructor Method
        /// <summary>
        /// ニードルストローク設定テーブルの行データクラスを初期化します。
        /// </summary>
        /// <param name="builder">ビルダーオブジェクト</param>
        public NeedleStrokeDataRow(DataRowBuilder builder)
            : base(builder)
        {
            // Every new row starts with an empty rack, a stroke of 45 and not a label. Category is
            // left as DBNull, which the Category getter reads as an empty string.
            this[Properties.Resources.ColumnName_RackType] = "";
            this[Properties.Resources.ColumnName_NeedleStroke] = 45;
            this[Properties.Resources.ColumnName_IsCategoryLabel] = false;
        }
        #endregion

        #region Public Property

        /// <summary>
        /// ラック
        /// </summary>
        public string RackType
        {
            get
            {
                // DBNull or any non-string value reads as an empty string, so callers comparing
                // names never get null.
                if (this[Properties.Resources.ColumnName_RackType] as string == null) { return ""; }
                return ((string)this[Properties.Resources.ColumnName_RackType]);
            }
            set { this[Properties.Resources.ColumnName_RackType] = value; }
        }

        /// <summary>
        /// ニードルストローク
        /// </summary>
        public int? NeedleStroke
        {
            get
            {
                // DBNull, or a stored value that is not an int, reads as null.
                if (this[Properties.Resources.ColumnName_NeedleStroke] == DBNull.Value) { return null; }
                if (this[Properties.Resources.ColumnName_NeedleStroke] as int? == null) { return null; }
                return (int)this[Properties.Resources.ColumnName_NeedleStroke];
            }
            set
            {
                if (!value.HasValue)
                {
                    // Null is stored as DBNull so that the getter maps it back to null.
                    this[Properties.Resources.ColumnName_NeedleStroke] = DBNull.Value;
                }
                else
                {
                    this[Properties.Resources.ColumnName_NeedleStroke] = value.Value;
                }
            }
        }

        /// <summary>
        /// ラベル表示判定
        /// </summary>
        public bool IsCategoryLabel
        {
            get { return (bool)this[Properties.Resources.ColumnName_IsCategoryLabel]; }
            set
            {
                // The flag is written before the stroke is cleared. Setting it back to false does
                // not restore the stroke value.
                this[Properties.Resources.ColumnName_IsCategoryLabel] = value;
                // ラベルの場合はNeedleStrokeは含めない
                if (value)
                {
                    // On a row already in the table after initialization, this change also goes
                    // through OnColumnChanging, and the DBNull stroke sets a range error.
                    this.NeedleStroke = null;
                }
            }
        }

        /// <summary>
        /// カテゴリ
        /// </summary>
        public string Category
        {
            get
            {
                // Label rows never get a Category, so they read back an empty string here.
                if (this[Properties.Resources.ColumnName_Category] as string == null) { return ""; }
                return ((string)this[Properties.Resources.ColumnName_Category]);
            }
            set { this[Properties.Resources.ColumnName_Category] = value; }
        }


        #endregion
    }
}
