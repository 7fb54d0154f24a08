/*
 * Shows and edits a list of at most ten aspiration rows (order, tray, vial, volume) bound to the
 * AspirationVialSettingsTable of a PretreatCoInjectionUIData. The PretreatCoInjectionUIData setter
 * must run first: it binds the grid, subscribes to property changes and sets up the columns, and
 * the grid and menu handlers read _dataTable from then on. Entering a cell of the last row fills
 * that row with defaults and appends a blank row, so the table normally ends in one unnumbered
 * blank row. Context-menu items and grid keyboard actions share handlers that edit the DataTable
 * directly and then renumber rows and reapply per-row appearance in updateRows. IsPerformingAction
 * marks the span in which a handler's own grid action may pass BeforePerformAction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.LCBaseUI.Properties;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    public partial class AspirationSettingsUI : UserControl
    {
        /// <summary>
        /// 表示するデータクラス
        /// </summary>
        PretreatCoInjectionUIData _uiData = new PretreatCoInjectionUIData();
        /// <summary>
        /// グリッドにバインドしているデータセット
        /// </summary>
        AspirationVialSettingsTable _dataTable;
        /// <summary>
        /// テーブル行の最大数
        /// </summary>
        private readonly int _maxRowCount = 10;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AspirationSettingsUI()
        {
            // The shared style is applied only after InitializeComponent, once the child controls
            // have been created.
            InitializeComponent();
            AppStyleProcedure.SetStyle(this);
        }

        /// <summary>
        /// 反映
        /// </summary>
        public void Commit()
        {
            // Writes any value still pending in the grid, such as a cell in edit mode, into the
            // bound table, so callers should invoke this before reading the table.
            _ultraGridAspirationSettings.UpdateData();
        }


        /// <summary>
        /// 特定の行のデータ状態に応じて、外観を更新する
        /// </summary>
        /// <param name="index">行のインデックス</param>
        private void updateRowAppearance(int index, bool editable)
        {
            // データセットが更新されていない場合
            if (_ultraGridAspirationSettings.Rows.Count < index)
            {
                return;
            }
            // uiDataがnullの場合
            if (_uiData.GetUIDataProperty() == null)
            {
                // Appearance is left unchanged when the UI data has no property descriptor object.
                return;
            }
            // 行データが空の場合
            if (!editable)
            {
                //セル背景色設定の保留
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVial].Appearance.BackColor = Color.Silver;
                // Callers choose this branch for rows whose tray is the analytical-sample entry:
                // vial and volume are grayed and locked.
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVolume].Appearance.BackColor = Color.Silver;
                // セル行動．編集無し
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVial].Activation = Activation.Disabled;
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVolume].Activation = Activation.Disabled;
                // アクティブ時のセル背景色設定
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVial].ActiveAppearance.BackColor = Color.Silver;
                // ActiveAppearance is set as well, so the cell keeps the same colour when it
                // becomes the active cell.
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVolume].ActiveAppearance.BackColor = Color.Silver;
                // データの保留
                _dataTable.Rows[index][Resources.ColumnName_AspirationVial] = "";
                // Vial and volume are also cleared in the table, so a row switched to the
                // analytical tray keeps no stale values; CellChange refills them with defaults
                // when the tray moves away again.
                _dataTable.Rows[index][Resources.ColumnName_AspirationVolume] = "";
            }
            else
            {
                // セル背景色設定の保留
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVial].Appearance.BackColor = Color.White;
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVolume].Appearance.BackColor = Color.White;
                // セル行動．編集有り
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVial].Activation = Activation.AllowEdit;
                // This branch only resets look and activation and leaves the table values as they
                // are.
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVolume].Activation = Activation.AllowEdit;
                // アクティブ時のセル背景色設定
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVial].ActiveAppearance.BackColor = Color.White;
                _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVolume].ActiveAppearance.BackColor = Color.White;
            }
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void initializeGrid()
        {
            // 順番列は編集不可
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationOrder].CellActivation = Activation.Disabled;
            // ドロップリストの項目挿入
            // 注入位置
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationTray].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            // The tray list offers only the analytical-sample entry; DropDown, unlike
            // DropDownList, still lets other tray text be typed.
            ValueList trayList = new ValueList();
            trayList.ValueListItems.Add(Resources.Tray_AnalyticalSample);
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationTray].ValueList = trayList;
            // ImeMode.Disable keeps the input method editor off while typing in this column.
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationTray].ImeMode = ImeMode.Disable;
            // ドロップリストの項目挿入
            // 注入量
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationVolume].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ValueList volumeList = new ValueList();
            // The only list entry is the CoInjection_UseSampleVolume text; other volumes are
            // typed, since a DropDown cell accepts free text.
            volumeList.ValueListItems.Add(Resources.CoInjection_UseSampleVolume);
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationVolume].ValueList = volumeList;
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationVolume].ImeMode = ImeMode.Disable;
            
            // 列幅設定
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationOrder].Width = 70;
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationTray].Width = 120;
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationVial].Width = 100;
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationVolume].Width = 120;
        }

        /// <summary>
        /// 画面表示に渡すデータを設定する
        /// </summary>
        public PretreatCoInjectionUIData PretreatCoInjectionUIData
        {
            // Write-only; it must be assigned before the grid is used, because _dataTable is null
            // until this setter runs and most handlers dereference it.
            set
            {
                _uiData = value;
                // Subscribing lets a table change reported through PropertyChanged refresh the
                // grid.
                _uiData.PropertyChanged += _uiData_PropertyChanged;
                _dataTable = value.AspirationVialSettingsTable;
                // An empty data member binds the table's own rows; errorProvider1 then shows the
                // row and column errors set on that table.
                _ultraGridAspirationSettings.SetDataBinding(_dataTable, "");
                errorProvider1.DataSource = _dataTable;
                // initializeGrid runs after binding because it looks up columns on the band the
                // binding created.
                initializeGrid();
            }
        }

        void _uiData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null property name is the INotifyPropertyChanged convention for all properties
            // having changed, so it also triggers a refresh.
            if (e.PropertyName == "AspirationVialSettingsTable" ||
                e.PropertyName == null)
            {
                updateGrid();
            }
        }

        // グリッドビューを更新する
        private void updateGrid()
        {
            // 行を更新
            _ultraGridAspirationSettings.Rows.Refresh(RefreshRow.ReloadData);
            // ReloadData picks up the table's current values; FireInitializeRow then raises row
            // initialization again for the reloaded rows.
            _ultraGridAspirationSettings.Rows.Refresh(RefreshRow.FireInitializeRow);
            if (_uiData == null)
            {
                return;
            }
            foreach (UltraGridRow row in _ultraGridAspirationSettings.Rows)
            {
                UltraGridCell trayCell = row.Cells[Resources.ColumnName_AspirationTray];
                // Rows without tray text, such as the trailing blank row, keep their current
                // appearance.
                if (string.IsNullOrEmpty(trayCell.Text)) continue;
                // 注入位置が分析用トレイ以外の場合
                if (trayCell.Text != Resources.Tray_AnalyticalSample)
                {
                    // Any tray other than the analytical-sample entry leaves vial and volume
                    // editable; that entry locks them and clears their values in the table.
                    updateRowAppearance(trayCell.Row.Index, true);
                }
                else
                {
                    updateRowAppearance(trayCell.Row.Index, false);
                }
            }
        }

        /// <summary>
        /// Cellのアクティブ化後に起こるイベント
        /// </summary>
        private void _ultraGridAspirationSettings_AfterCellActivate(object sender, EventArgs e)
        {
            // Rows are added lazily: only entering a cell of the table's last row, outside edit
            // mode, fills that row with defaults and appends a blank row.
            int rowIndex = _ultraGridAspirationSettings.ActiveCell.Row.Index;

            if (rowIndex >= _maxRowCount)
            {
                return;
            }
            if (rowIndex > _dataTable.Rows.Count)
            {
                return;
            }
            // Only the last row passes: with 3 rows, index 2 continues while indexes 0 and 1
            // return here.
            if (rowIndex + 1 != _dataTable.Rows.Count)
            {
                return;
            }
            if (_ultraGridAspirationSettings.ActiveCell == null)
            {
                return;
            }
            if (_ultraGridAspirationSettings.ActiveCell.IsInEditMode)
            {
                return;
            }
            // Example: with three rows, activating a cell in row index 2 numbers it "3", fills
            // defaults and appends a blank fourth row; at index 9 the row is filled but nothing is
            // appended, so the table stops at _maxRowCount (10) rows.
            UpdateRow(rowIndex);
            if (rowIndex >= _maxRowCount - 1)
            {
                return;
            }
            _dataTable.Rows.Add();
        }

        /// <summary>
        /// 特定行のデータセットを更新する
        /// </summary>
        private void UpdateRow(int index)
        {
            // null判定
            if (_uiData == null)
            {
                return;
            }
            PretreatUIDataProperty uiD = _uiData.GetUIDataProperty();
            if (uiD == null)
            {
                return;
            }

            // 順番が入力されている場合
            if (_dataTable.Rows[index][Resources.ColumnName_AspirationOrder].ToString() != "")
            {
                // A row that already has an order keeps its values, so reactivating a numbered
                // last row only lets the blank row be appended.
                return;
            }

            // Order is 1-based, so row index 4 gets "5"; tray, vial and volume take the Init
            // values of the property descriptors, converted to text.
            _dataTable.Rows[index][Resources.ColumnName_AspirationOrder] = (index + 1).ToString();
            _dataTable.Rows[index][Resources.ColumnName_AspirationTray] = uiD.CoinjectionReagentTrayNumberDesc.Init.ToString();
            _dataTable.Rows[index][Resources.ColumnName_AspirationVial] = uiD.CoinjectionReagentVialNumberDesc.Init.ToString();
            _dataTable.Rows[index][Resources.ColumnName_AspirationVolume] = uiD.CoinjectionReagentVolumeDesc.Init.ToString();
        }

        /// <summary>
        /// 注入位置のドロップダウンが変更された時に起こるイベント
        /// </summary>
        private void _ultraGridAspirationSettings_CellChange(object sender, CellEventArgs e)
        {
            // 変更された項目が注入位置の場合
            if (e.Cell.Column.Key != Resources.ColumnName_AspirationTray) return;
            // 注入位置が分析用トレイ以外の場合
            if (e.Cell.Text != Resources.Tray_AnalyticalSample)
            {
                // CellChange fires while the cell is still being edited, so e.Cell.Text is the new
                // tray text while the table keeps the previous tray until the write at the end of
                // this method.
                updateRowAppearance(e.Cell.Row.Index, true);
            }
            else
            {
                // Choosing the analytical tray clears vial and volume in the table at once, before
                // the check below reads the old tray value.
                updateRowAppearance(e.Cell.Row.Index, false);
            }
            // UIデータの行データがnullの場合
            PretreatUIDataProperty uiD = _uiData.GetUIDataProperty();
            if (uiD == null)
            {
                return;
            }
            // 同じ行の注入位置が分析用トレイから分析用トレイ以外に変更された時
            if ((e.Cell.Text != Resources.Tray_AnalyticalSample) &&
                (_dataTable.Rows[e.Cell.Row.Index][Resources.ColumnName_AspirationTray].ToString() == Resources.Tray_AnalyticalSample))
            {
                // Runs only when the tray moves away from the analytical entry, whose earlier
                // selection had cleared vial and volume, and refills both with defaults; the
                // volume is formatted with one decimal, so a numeric Init of 5 is written as
                // "5.0".
                _dataTable.Rows[e.Cell.Row.Index][Resources.ColumnName_AspirationVial] = uiD.CoinjectionReagentVialNumberDesc.Init.ToString();
                _dataTable.Rows[e.Cell.Row.Index][Resources.ColumnName_AspirationVolume] = String.Format("{0:f1}", uiD.CoinjectionReagentVolumeDesc.Init);
            }
            // データセットに挿入
            _dataTable.Rows[e.Cell.Row.Index][Resources.ColumnName_AspirationTray] = e.Cell.Text;
        }

        /// <summary>
        /// コンテキストメニューが開かれた時のイベント(メニューの有効無効を設定する)
        /// </summary>
        private void _contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Item states are recomputed on every opening, since selection and table errors may
            // have changed since the last time.
            updateMenuEnableStatus();
        }

        /// <summary>
        /// メニューの有効無効を設定する
        /// </summary>
        private void updateMenuEnableStatus()
        {
            SelectedRowsCollection selectedColl = _ultraGridAspirationSettings.Selected.Rows;
            if (selectedColl.Count < 1)
            {
                // With no selected row the items keep whatever state they last had.
                return;
            }
            int index = _ultraGridAspirationSettings.Selected.Rows[0].Index;
            _menuCut.Enabled = true;
            _menuCopy.Enabled = true;
            _menuPaste.Enabled = true;
            _menuClear.Enabled = true;
            // Every item starts enabled and the checks below only switch some off.
            _menuInsert.Enabled = true;

            //データテーブルがエラーの場合
            bool isError = false;
            // Any row with errors in the table disables every item, so nothing is cut, copied,
            // pasted, cleared or inserted while invalid input remains.
            foreach (DataRow row in _dataTable.Rows)
            {
                if (row.HasErrors)
                {
                    isError = true;
                    break;
                }
            }
            if (isError)
            {
                _menuCut.Enabled = false;
                _menuCopy.Enabled = false;
                _menuPaste.Enabled = false;
                _menuClear.Enabled = false;
                _menuInsert.Enabled = false;
                return;
            }

            // 選択している行の順番セルが空の場合
            if (_ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationOrder].Text == "")
            {
                // An unnumbered row is the trailing blank row; only paste stays available, so
                // values can be pasted into it.
                _menuCut.Enabled = false;
                _menuCopy.Enabled = false;
                _menuClear.Enabled = false;
                _menuInsert.Enabled = false;
                return;
            }

            // 選択している行の順番セルが空欄でない場合
            // 一行目を選択していて
            if (index == 0)
            {
                // 二行目が順番空欄の場合
                if (_ultraGridAspirationSettings.Rows[index + 1].Cells[Resources.ColumnName_AspirationOrder].Text == "")
                {
                    // When the first row is the only numbered one, cut and clear are switched off,
                    // so at least one filled row remains.
                    _menuCut.Enabled = false;
                    _menuClear.Enabled = false;
                }
            }
            // 行数が最大行数
            if (_ultraGridAspirationSettings.Rows.Count == _maxRowCount)
            {
                // 最終行が空欄でない場合
                if (_ultraGridAspirationSettings.Rows.Last().Cells[Resources.ColumnName_AspirationOrder].Text != "")
                {
                    // A full table whose tenth row is numbered has no blank row to give up, so
                    // insert is refused.
                    _menuInsert.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 切り取りメニュー項目がクリックされた時に呼ばれる(行の切り取り)
        /// </summary>
        private void _menuCut_Click(object sender, EventArgs e)
        {
            SelectedRowsCollection selectedColl = _ultraGridAspirationSettings.Selected.Rows;
            if (selectedColl.Count != 1)
            {
                return;
            }
            // The flag lets the grid's own Cut pass through BeforePerformAction instead of being
            // cancelled and routed back here.
            _dataTable.IsPerformingAction = true;
            int index = _ultraGridAspirationSettings.Selected.Rows[0].Index;
            // Order, vial and volume cells of the row are opened for editing while the grid's Cut
            // acts on them; revertCellEdit closes the order cell afterwards and updateRows resets
            // vial and volume by tray.
            allowCellEdit(index);
            _ultraGridAspirationSettings.PerformAction(UltraGridAction.Cut);
            if ((_dataTable.Rows.Count == _maxRowCount) &&
                (_dataTable.Rows[_maxRowCount-1][Resources.ColumnName_AspirationOrder].ToString() != ""))
            {
                // With ten rows and the tenth numbered, a blank row is appended first, so the
                // table still has ten rows ending in a blank one after the delete: ten filled
                // rows, cut index 3, gives eleven and then ten, numbered 1 to 9 plus the blank.
                DataRow dr = _dataTable.NewRow();
                dr[Resources.ColumnName_AspirationOrder] = "";
                dr[Resources.ColumnName_AspirationTray] = "";
                dr[Resources.ColumnName_AspirationVial] = "";
                dr[Resources.ColumnName_AspirationVolume] = "";
                _dataTable.Rows.Add(dr);
            }
            // Deleting the table row moves the rows below it up by one; updateRows then renumbers
            // them, so orders 1, 2, 4 become 1, 2, 3.
            _dataTable.Rows[index].Delete();
            updateRows();
            revertCellEdit(index);
            _dataTable.IsPerformingAction = false;
            _uiData.CheckTableRows();
        }
        /// <summary>
        /// コピーメニュー項目がクリックされた時に呼ばれる
        /// </summary>
        private void _menuCopy_Click(object sender, EventArgs e)
        {
            SelectedRowsCollection selectedColl = _ultraGridAspirationSettings.Selected.Rows;
            if (selectedColl.Count != 1)
            {
                return;
            }
            _dataTable.IsPerformingAction = true;
            // Copy does not change the table, so it needs no cell opening or renumbering; only the
            // flag is set so the grid action is not cancelled.
            _ultraGridAspirationSettings.PerformAction(UltraGridAction.Copy);
            _dataTable.IsPerformingAction = false;
            
        }
        /// <summary>
        /// 貼り付けメニュー項目がクリックされた時に呼ばれる
        /// </summary>
        private void _menuPaste_Click(object sender, EventArgs e)
        {
            SelectedRowsCollection selectedColl = _ultraGridAspirationSettings.Selected.Rows;
            if (selectedColl.Count != 1)
            {
                return;
            }
            _dataTable.IsPerformingAction = true;
            int index = _ultraGridAspirationSettings.Selected.Rows[0].Index;
            allowCellEdit(index);
            _ultraGridAspirationSettings.PerformAction(UltraGridAction.Paste);
            // Paste writes into the selected row's cells; updateRows then sets its order from its
            // position, so a pasted order value does not survive.
            updateRows();
            revertCellEdit(index);
            _dataTable.IsPerformingAction = false;
            // Each column of the pasted row is assigned its own value only after
            // IsPerformingAction is back to false, unlike the writes made during the paste.
            _dataTable.Rows[index][Resources.ColumnName_AspirationOrder] = _dataTable.Rows[index][Resources.ColumnName_AspirationOrder];
            _dataTable.Rows[index][Resources.ColumnName_AspirationTray] = _dataTable.Rows[index][Resources.ColumnName_AspirationTray];
            _dataTable.Rows[index][Resources.ColumnName_AspirationVial] = _dataTable.Rows[index][Resources.ColumnName_AspirationVial];
            _dataTable.Rows[index][Resources.ColumnName_AspirationVolume] = _dataTable.Rows[index][Resources.ColumnName_AspirationVolume];
        }

        /// <summary>
        /// コピペや切り取り削除の後に、行を更新する
        /// </summary>
        private void updateRows()
        {
            // Renumbers every row to its 1-based position and reapplies appearance from its tray;
            // the last row is skipped only while its order is empty, which keeps the trailing
            // blank row unnumbered and unstyled.
            for (int i = 0;i < _dataTable.Rows.Count;++i)
            {
                if ((i == _dataTable.Rows.Count - 1)&&
                    (_dataTable.Rows[i][Resources.ColumnName_AspirationOrder].ToString() == ""))
                {
                    continue;
                }
                _dataTable.Rows[i][Resources.ColumnName_AspirationOrder] = (i + 1).ToString();
                // 注入位置が分析用トレイの場合
                if (_dataTable.Rows[i][Resources.ColumnName_AspirationTray].ToString() == Resources.Tray_AnalyticalSample)
                {
                    // The analytical tray also clears vial and volume of that row in the table.
                    updateRowAppearance(i, false);
                }
                else
                {
                    updateRowAppearance(i, true);
                }
            }
        }
        /// <summary>
        /// セル選択編集不可を設定する
        /// </summary>
        /// <param name="index">行のインデックス</param>
        private void revertCellEdit(int index)
        {
            // An index past the last grid row is ignored.
            if (_ultraGridAspirationSettings.Rows.Last().Index < index)
            {
                return;
            }
            // Column and cell level are both closed again, undoing allowCellEdit for the order
            // column; vial and volume activation is left to updateRowAppearance through
            // updateRows.
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationOrder].CellActivation = Activation.Disabled;
            _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationOrder].Activation = Activation.Disabled;
        }
        /// <summary>
        /// セル選択編集可を設定する
        /// </summary>
        /// <param name="index">行のインデックス</param>
        private void allowCellEdit(int index)
        {
            if (_ultraGridAspirationSettings.Rows.Last().Index < index)
            {
                return;
            }
            // Both the cell and the column level of the order column are opened, since
            // initializeGrid disabled it for the whole column.
            _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationOrder].Activation = Activation.AllowEdit;
            _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVial].Activation = Activation.AllowEdit;
            _ultraGridAspirationSettings.Rows[index].Cells[Resources.ColumnName_AspirationVolume].Activation = Activation.AllowEdit;
            _ultraGridAspirationSettings.Rows.Band.Columns[Resources.ColumnName_AspirationOrder].CellActivation = Activation.AllowEdit;
        }

        /// <summary>
        /// 削除メニュー項目がクリックされた時に呼ばれる
        /// </summary>
        private void _menuClear_Click(object sender, EventArgs e)
        {
            SelectedRowsCollection selectedColl = _ultraGridAspirationSettings.Selected.Rows;
            if (selectedColl.Count != 1)
            {
                return;
            }
            _dataTable.IsPerformingAction = true;
            int index = _ultraGridAspirationSettings.Selected.Rows[0].Index;
            allowCellEdit(index);
            // Clear follows the same steps as Cut without the grid's Cut action, so nothing goes
            // to the clipboard; the same blank-row top-up keeps ten rows after the delete.
            if ((_dataTable.Rows.Count == _maxRowCount) &&
                (_dataTable.Rows[_maxRowCount - 1][Resources.ColumnName_AspirationOrder].ToString() != ""))
            {
                DataRow dr = _dataTable.NewRow();
                dr[Resources.ColumnName_AspirationOrder] = "";
                dr[Resources.ColumnName_AspirationTray] = "";
                dr[Resources.ColumnName_AspirationVial] = "";
                dr[Resources.ColumnName_AspirationVolume] = "";
                _dataTable.Rows.Add(dr);
            }
            _dataTable.Rows[index].Delete();
            updateRows();
            revertCellEdit(index);
            _dataTable.IsPerformingAction = false;
            _uiData.CheckTableRows();
        }
        /// <summary>
        /// 挿入メニューがクリックされた時
        /// </summary>
        private void _menuInsert_Click(object sender, EventArgs e)
        {
            SelectedRowsCollection selectedColl = _ultraGridAspirationSettings.Selected.Rows;
            if (selectedColl.Count != 1)
            {
                return;
            }
            // Insert adds a row of defaults above the selected one and runs no grid action, so
            // IsPerformingAction is not set.
            int index = _ultraGridAspirationSettings.Selected.Rows[0].Index;
            allowCellEdit(index);

            if ((_ultraGridAspirationSettings.Rows.Count == _maxRowCount) &&
                (_ultraGridAspirationSettings.Rows.Last().Cells[Resources.ColumnName_AspirationOrder].Text == ""))
            {
                // A full table ending in a blank row gives up that blank row, so the insert keeps
                // the table at ten rows.
                _dataTable.Rows[_maxRowCount - 1].Delete();
            }
            DataRow dr = _dataTable.NewRow();
            if (_uiData == null)
            {
                return;
            }
            PretreatUIDataProperty uiD = _uiData.GetUIDataProperty();
            // The order written here is the 0-based index; updateRows replaces it with index + 1
            // right after the insert.
            dr[Resources.ColumnName_AspirationOrder] = index.ToString();
            dr[Resources.ColumnName_AspirationTray] = uiD.CoinjectionReagentTrayNumberDesc.Init.ToString();
            dr[Resources.ColumnName_AspirationVial] = uiD.CoinjectionReagentVialNumberDesc.Init.ToString();
            dr[Resources.ColumnName_AspirationVolume] = uiD.CoinjectionReagentVolumeDesc.Init.ToString();
            // InsertAt puts the new row at the selected position and moves the selected row and
            // those below it down by one: select index 2 among rows 1 to 5 plus a blank, and the
            // new row becomes "3" and the old third row "4".
            _dataTable.Rows.InsertAt(dr, index);
            updateRows();
            revertCellEdit(index);
        }
        /// <summary>
        /// コピペ等キーを押した時に呼ばれる
        /// </summary>
        private void _ultraGridAspirationSettings_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            // The action a menu handler performs itself goes through to the grid.
            if (_dataTable != null && _dataTable.IsPerformingAction)
            {
                return;
            }
            // Menu state is recomputed here because keyboard shortcuts reach this handler without
            // the context menu having opened.
            updateMenuEnableStatus();
            switch (e.UltraGridAction)
            {
                case UltraGridAction.Copy:
                    if (_menuCopy.Enabled)
                    {
                        // The menu handler sets IsPerformingAction before its own PerformAction,
                        // so that nested event returns early above and the grid carries out the
                        // action once.
                        _menuCopy_Click(this, new EventArgs());
                    }
                    break;
                case UltraGridAction.Cut:
                    if (_menuCut.Enabled)
                    {
                        _menuCut_Click(this, new EventArgs());
                    }
                    break;
                case UltraGridAction.DeleteRows:
                    if (_menuClear.Enabled)
                    {
                        _menuClear_Click(this, new EventArgs());
                    }
                    break;
                case UltraGridAction.Paste:
                    if (_menuPaste.Enabled)
                    {
                        _menuPaste_Click(this, new EventArgs());
                    }
                    break;
                case UltraGridAction.DeleteCells:
                    break;
            }
            // Every other grid action is cancelled here. Copy, cut, delete-rows and paste run only
            // through the menu handlers above, and only when the matching menu item is enabled.
            // DeleteCells is dropped entirely.
            e.Cancel = true;
        }
        /// <summary>
        /// アクティブな行にアイコン設定
        /// </summary>
        private void _ultraGridAspirationSettings_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // アクティブな行にアイコン設定
            e.Layout.RowSelectorImages.ActiveAndDataChangedImage = _ultraGridAspirationSettings.DisplayLayout.RowSelectorImages.ActiveRowImage;
        }
    }
}
