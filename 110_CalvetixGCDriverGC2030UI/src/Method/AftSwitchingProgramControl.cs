/*
 * Shows the AFT switching program held by a view model as a read-only grid of numbered start–end
 * rows with a detector label, and lets the user add, edit or delete entries. UpdateViewModel
 * stores the view model, binds ReadOnly and Enabled to it and registers this control through
 * SetUpdatableUI, after which UpdateDisplay rebuilds the grid and the button states. Dialog OK,
 * delete and selection changes all end in UpdateGrid and/or UpdateButtonStatus, and the grid's
 * table is always rebuilt from SwitchDataList rather than edited in place. Edit needs exactly one
 * selected second-detector row, while delete needs any selected row to be one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public partial class AftSwitchingProgramControl : UserControl, IIDDataUIDesigner, IIDDataUI, IUpdatableUI
    {
        /// <summary>
        /// Alternating text and background colors for second-detector rows; UpdateGrid picks one
        /// with a running counter modulo 2.
        /// </summary>
        private List<Color> _det2ndColorList = new List<Color>();
        /// <summary>
        /// Null until UpdateViewModel receives a matching view model; each button handler returns
        /// early while it is null.
        /// </summary>
        private IViewModelAFTSwitchingProgram _swPrgData = null;
        private bool _isReadOnly;
        /// <summary>
        /// Indexes into both the DataTable columns and the grid row cells, so they must match the
        /// column order built in InitializeComponent: No=0, Start=1, hyphen=2, End=3, Detector=4.
        /// </summary>
        private static readonly Int16 COLUMN_SWITCH_START = 1;		// 開始時間
        private static readonly Int16 COLUMN_SWITCH_H = 2;			// ハイフン
        private static readonly Int16 COLUMN_SWITCH_END = 3;			// 終了時間
        private static readonly Int16 COLUMN_SWITCH_DET = 4;			// 検出器
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AftSwitchingProgramControl()
        {
            // Must come first, because the caption lines below index the table that
            // InitializeComponent creates.
            InitializeComponent();
            // 検出器第2色
            _det2ndColorList.Add(Color.FromArgb(223, 187, 177));
            // Exactly two colors are added, which the modulo 2 in UpdateGrid relies on.
            _det2ndColorList.Add(Color.FromArgb(177, 223, 187));
            // リソースよりテーブル名をセット
            _dataSetSwitching.Tables[0].Columns[COLUMN_SWITCH_START].Caption = MethodUIResources.AFTSwPrg_ColName_Start;
            _dataSetSwitching.Tables[0].Columns[COLUMN_SWITCH_END].Caption = MethodUIResources.AFTSwPrg_ColName_End;
            _dataSetSwitching.Tables[0].Columns[COLUMN_SWITCH_DET].Caption = MethodUIResources.AFTSwPrg_ColName_Det;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="swPrgDataCollection">AFTSwitching Programのデータ</param>
        /// <param name="entryMetaData">入力可能な最大時間</param>
        /// <Date>2013/02/19</Date>
        public void Initialize(IViewModelCollection swPrgDataCollection, DoubleData entryMetaData)
        {
        }
        /// <summary>
        /// データ編集時データテーブルを更新する
        /// </summary>
        /// <Date>2013/02/19</Date>
        private void UpdateGrid()
        {
            // Empties the table on every call, so a null view model or an empty list leaves an
            // empty grid.
            _dataTableSwitching.Clear();
            // AFT切替プログラムデータ
            if (this._swPrgData != null)
            {
                if (this._swPrgData.SwitchDataList != null && this._swPrgData.SwitchDataList.Count() > 0)
                {
                    // Rows are added in list order, so grid row index equals SwitchDataList
                    // position. Row ix gets No ix+1 and two-decimal times, e.g. StartTime 1.5
                    // shows as "1.50"; an EndTime of positive infinity shows as an empty cell.
                    for (int ix = 0; ix < this._swPrgData.SwitchDataList.Count; ix++)
                    {
                        // データテーブル追加
                        _dataTableSwitching.Rows.Add(new object[]
                        { ix + 1,
                            // Start
                          this._swPrgData.SwitchDataList[ix].StartTime.ToString("F2"),
                            // ハイフン
                          MethodUIResources.AFTSwPrg_Hyphen,
                            // End
                          (double.IsPositiveInfinity(this._swPrgData.SwitchDataList[ix].EndTime)) ? string.Empty : this._swPrgData.SwitchDataList[ix].EndTime.ToString("F2"),
                            // 検出器
                          this._swPrgData.SwitchDataList[ix].Is2nd ? MethodUIResources.AFTSwPrg_DetName_2nd : MethodUIResources.AFTSwPrg_DetName_1st
                        });
                    }
                }
            }

            // Incremented before use, so the first second-detector row gets color 1, the next
            // color 0, then 1 again, alternating regardless of first-detector rows in between.
            int det2ndColorIndex = 0;
            Color color;
            foreach (UltraGridRow row in _gridSwitchingPrg.Rows)
            {
                foreach (var cell in row.Cells)
                {
                    // Locks every cell so values change only through the add, edit and delete
                    // buttons.
                    cell.Activation = Activation.NoEdit;
                }

                // ２ndのみ変更（外部のAFT(MD)が２ndの場合表記変更のこと）
                if (MethodUIResources.AFTSwPrg_DetName_2nd.Equals(row.Cells[COLUMN_SWITCH_DET].Text.ToString()))
                {
                    det2ndColorIndex++;
                    // With three second-detector rows the counter runs 1, 2, 3, giving colors 1,
                    // 0, 1.
                    color = _det2ndColorList[det2ndColorIndex % 2];
                    
                    // START
                    row.Cells[COLUMN_SWITCH_START].Appearance.ForeColor = color;
                    // -
                    row.Cells[COLUMN_SWITCH_H].Appearance.ForeColor = color;
                    // END
                    row.Cells[COLUMN_SWITCH_END].Appearance.ForeColor = color;
                    // DET
                    row.Cells[COLUMN_SWITCH_DET].Appearance.BackColor = color;
                }
            }
        }

        /// <summary>
		/// ボタン状態を初期化する
		/// </summary>
        /// <Date>2013/02/19</Date>
        private void UpdateButtonStatus()
        {
            // In read-only mode all three buttons are disabled whatever is selected.
            if (_isReadOnly)
            {
                this._btnAdd.Enabled = false;
                this._btnDelete.Enabled = false;
                this._btnEdit.Enabled = false;
                return;
            }
            this._btnAdd.Enabled = true;

            // 選択しているのは単選択かつ検出器
            if (_gridSwitchingPrg.Selected.Rows.Count == 1)
            {
                // Edit is enabled only when the single selected row carries the second-detector
                // label.
                string deteString = _gridSwitchingPrg.Selected.Rows[0].Cells[COLUMN_SWITCH_DET].Text;
                this._btnEdit.Enabled = MethodUIResources.AFTSwPrg_DetName_2nd.Equals(deteString);
            }
            else
            {
                this._btnEdit.Enabled = false;
            }

            // 選択しているのは単選択かつ検出器
            if (_gridSwitchingPrg.Selected.Rows.Count > 0)
            {
                // Delete is enabled if at least one selected row is a second-detector row; the
                // delete handler then passes every selected row index.
                bool isKeySelected = false;
                foreach (UltraGridRow row in _gridSwitchingPrg.Selected.Rows)
                {
                    string deteString = row.Cells[COLUMN_SWITCH_DET].Text;
                    if (MethodUIResources.AFTSwPrg_DetName_2nd.Equals(deteString))
                    {
                        isKeySelected = true;
                        break;
                    }
                }

                this._btnDelete.Enabled = isKeySelected;
            }
            else
            {
                this._btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 追加ボタンクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        /// <Date>2013/02/19</Date>
        private void _btnAdd_Click(object sender, EventArgs e)
        {
            if (this._swPrgData == null)
            {
                return;
            }
            // The dialog is given the view model itself and is disposed after ShowDialog returns;
            // the grid and buttons are refreshed only on OK.
            using(AftSwPrgSettingForm swPrgSettingForm = new AftSwPrgSettingForm())
            {
                swPrgSettingForm.Initialize(this._swPrgData);
                DialogResult result = swPrgSettingForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    UpdateGrid();
                    UpdateButtonStatus();
                }
            }
        }
        /// <summary>
        /// 編集ボタンクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        /// <Date>2013/02/19</Date>
        private void _btnEdit_Click(object sender, EventArgs e)
        {
            if (this._swPrgData == null)
            {
                return;
            }

            // Assumes exactly one selected row, which UpdateButtonStatus guarantees by enabling
            // Edit only then; the row index doubles as the list position, and the times are parsed
            // back from the grid's formatted text.
            int row = _gridSwitchingPrg.Selected.Rows[0].Index;
            Double startTime = Convert.ToDouble(_gridSwitchingPrg.Selected.Rows[0].Cells[COLUMN_SWITCH_START].Text);
            Double endTime = Convert.ToDouble(_gridSwitchingPrg.Selected.Rows[0].Cells[COLUMN_SWITCH_END].Text);
            using (AftSwPrgSettingForm swPrgSettingForm = new AftSwPrgSettingForm())
            {
                swPrgSettingForm.Initialize(this._swPrgData, row, startTime, endTime);
                DialogResult result = swPrgSettingForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    UpdateGrid();
                    UpdateButtonStatus();
                }
            }
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        /// <Date>2013/02/19</Date>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            if (this._swPrgData == null)
            {
                return;
            }

            // Collects grid row indexes, which match SwitchDataList positions because UpdateGrid
            // adds rows in list order.
            List<Int32> rowNoList = new List<int>();

            foreach (UltraGridRow row in _gridSwitchingPrg.Selected.Rows)
            {
                rowNoList.Add(row.Index);
            }

            // After the view model deletes, the grid is rebuilt from it so displayed numbering
            // stays consecutive.
            this._swPrgData.DeleteData(rowNoList);

            UpdateGrid();
            UpdateButtonStatus();
        }

        
        /// <summary>
        /// 行選択状態変更
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        /// <Date>2013/02/19</Date>
        private void _gridSwitchingPrg_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            // Keeps Edit and Delete in step with each change of selection.
            UpdateButtonStatus();
        }

        #region IIDDataUIDesigner メンバ
        /// <summary>
        /// IDを取得・設定する。
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 表示文字列を取得する。
        /// </summary>
        public string DisplayString
        {
            // Always empty for this control.
            get { return String.Empty; }
        }

        /// <summary>
        /// 読み取り専用を取得・設定する
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _isReadOnly;
            }

            set
            {
                // The previous value is kept so the buttons are refreshed only when the value
                // actually changes.
                bool isReadOnly = _isReadOnly;
                _isReadOnly = value;

                if (isReadOnly != value)
                {
                    this.UpdateButtonStatus();
                }
            }
        }
        #endregion

        #region IIDDataUI メンバ
        /// <summary>
        /// ビューモデルを更新する。
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            // A view model of another type leaves _swPrgData null, the old bindings untouched and
            // the button handlers inert.
            this._swPrgData = viewModel as IViewModelAFTSwitchingProgram;
            if (this._swPrgData != null)
            {
                // Removes earlier bindings first, since WinForms throws if a second binding is
                // added to an already bound property on a repeated call.
                this.DataBindings.Clear();
                this.DataBindings.Add("ReadOnly", this._swPrgData, "ReadOnly");
                this.DataBindings.Add("Enabled", this._swPrgData, "Enabled");
                // Lets the view model call UpdateDisplay when its data changes.
                this._swPrgData.SetUpdatableUI(this);
            }
        }
        #endregion

        #region IUpdatableUI メンバ
        /// <summary>
        /// 表示を更新する。
        /// </summary>
        public void UpdateDisplay()
        {
            // The grid must be rebuilt first, because UpdateButtonStatus reads the detector text
            // of the selected rows.
            this.UpdateGrid();
            this.UpdateButtonStatus();
        }
        #endregion

        #region IValidationResultCollection メンバ
        /// <summary>
        /// ユーザインタフェースの値域エラー表示を更新する。
        /// </summary>
        /// <param name="result">ビューモデルの値域エラー提供する変更検証結果コレクション</param>
        public void UpdateCellsError(Calvetix.GCKeyValueMetaData.IValidationResultCollection result)
        {
        }

        /// <summary>
        /// ユーザインタフェースの値域エラー表示をクリアする。
        /// </summary>
        public void ClearCellsError()
        {
        }
        #endregion
    }
}
