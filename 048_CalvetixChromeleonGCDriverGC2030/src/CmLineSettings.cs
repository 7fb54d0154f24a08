/*
 * Shows a settings page that picks two line numbers from combo boxes and lists device name
 * settings in a grid. The two-argument constructor turns the given map into combo data sources,
 * wraps the configuration in a CMLineConfig and defines the table columns. UpdateNameSettings then
 * refills the table, locks every column and resyncs the combos with the stored lines, so it relies
 * on that constructor having set _configuration. Committing a combo choice writes the chosen line
 * back to the configuration, and ValidatePage passes while the table holds no row errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
	/// <summary>
	/// CmLineSettings
	/// </summary>
	public partial class CmLineSettings : UserControl, IConfigPage
	{
		#region Private Member

		/// <summary>
		/// コンフィギュレーション
		/// </summary>
		private CMLineConfig _configuration = null;

		/// <summary>
		/// デバイス名称設定情報リスト
		/// </summary>
		private List<DeviceNameSettings> _nameSettingsList = null;

		/// <summary>
		/// エラープロバイダ
		/// </summary>
		private ErrorProvider _errorProvider;

		// デバイス名称設定テーブル
		private DataTable _table = new DataTable("DeviceName");
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CmLineSettings()
		{
			// InitializeComponent must run first so that components exists; the error provider is
			// added to it so Dispose releases it with the designer components.
			InitializeComponent();
			_errorProvider = new ErrorProvider(this.components);
			_errorProvider.ContainerControl = this;
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="configuration">CM構成コンフィギュレーション</param>
		/// <param name="map"></param>
		public CmLineSettings(GCConfig configuration, Dictionary<int, string> map) : this()
		{
			//dictionaryをコンボボックス向けに再作成
			SetMap(map);
			//コンフィギュレーションを保持
			_configuration = new CMLineConfig(configuration);

			// def is the text of the first map entry in enumeration order; for an empty map it is
			// null.
			var initial = map.FirstOrDefault();
			var def = initial.Value;

			// Convert.ToInt32 throws OverflowException when a stored line lies outside the int
			// range.
			var line1 = Convert.ToInt32(_configuration.GetLine1());
			var line2 = Convert.ToInt32(_configuration.GetLine2());

			var line1s = map.ContainsKey(line1) ? map[line1] : def;
			var line2s = map.ContainsKey(line2) ? map[line2] : def;

			// UIを更新する
			_cbxLine1.SelectedText = _configuration == null || _configuration.IsDefault() ? def : line1s;
			// A default configuration shows def in both combos, whatever lines it stores.
			_cbxLine2.SelectedText = _configuration == null || _configuration.IsDefault() ? def : line2s;

			// Column order Line, UnitID, Name matters: UpdateNameSettings locks columns by index 0
			// to 2, and the grid handlers use a grid column index directly as a table column
			// index.
			_table.Columns.Add("Line");
			_table.Columns.Add("UnitID");
			_table.Columns.Add("Name");
			_bindingSource.DataSource = _table;
		}

		/// <summary>
		/// デバイス名称設定を更新する
		/// </summary>
		/// <param name="nameSettingsList">デバイス名称設定のリスト</param>
		public void UpdateNameSettings(List<DeviceNameSettings> nameSettingsList)
		{
			// Clearing first makes repeated calls replace the rows instead of appending; an empty
			// list leaves an empty table.
			_table.Rows.Clear();
			foreach (var nameSettings in nameSettingsList)
			{
				_table.Rows.Add(new object[] { nameSettings.Line, nameSettings.UnitID, nameSettings.Name });
			}
			_bindingSource.DataSource = this._table;

			_nameSettingsList = nameSettingsList;
			// ResetBindings(false) makes the grid reread the rows while keeping the unchanged
			// column schema.
			_bindingSource.ResetBindings(false);

			// Header clicks no longer sort on several columns, and BeforeSortChange cancels any
			// sort, so grid row indexes keep matching table row indexes.
			_nameGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;
			_nameGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.CellsOnly;
			// line
			_nameGrid.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.Disabled;
			// unit id
			_nameGrid.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.Disabled;
			// name
			_nameGrid.DisplayLayout.Bands[0].Columns[2].CellActivation = Activation.Disabled;

			// With CellsOnly data error info, the error provider icon is drawn at the right of
			// each cell that reports an error.
			_nameGrid.DisplayLayout.Override.DataErrorCellAppearance.Image = _errorProvider.Icon.ToBitmap();
			_nameGrid.DisplayLayout.Override.DataErrorCellAppearance.ImageHAlign = Infragistics.Win.HAlign.Right;
			_nameGrid.DisplayLayout.Override.DataErrorCellAppearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
			_nameGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

			// The as-cast yields null when SetMap never set a list, and UpdateLineSelect then
			// selects index 0.
			UpdateLineSelect(this._cbxLine1, _cbxLine1.DataSource as List<KeyValuePair<string, long>>, _configuration.GetLine1());
			UpdateLineSelect(this._cbxLine2, _cbxLine2.DataSource as List<KeyValuePair<string, long>>, _configuration.GetLine2());
		}


		private void UpdateLineSelect(UltraComboEditor combo, List<KeyValuePair<string, long>> list, long currentLine)
		{
			if(combo == null)
			{
				return;
			}

			if(list == null)
			{
				combo.SelectedIndex = 0;
				return;
			}

			var current = list.FirstOrDefault(m => m.Value == currentLine);

			// Text is assigned only when it differs, avoiding a redundant change of the combo
			// text.
			if(combo.Text != current.Key)
			{
				combo.Text = current.Key;
			}
		}

		/// <summary>
		/// Get Caption.
		/// </summary>
		public string Caption
		{
			get { return ConfigUIResource.LineSettingsCaption; }
		}

		private void SetMap(Dictionary<int, string> map)
		{
			if (map == null)
			{
				return;
			}

			// Each combo gets its own list holding the same items.
			var line1Items = new List<KeyValuePair<string, long>>();//{Name, Line}
			var line2Items = new List<KeyValuePair<string, long>>();//{Name, Line}

			foreach (KeyValuePair<int, string> kvItem in map)
			{
				// Key 0 is skipped, so it never appears as a choice in either combo.
				if (kvItem.Key == 0)
				{
					continue;
				}
				line1Items.Add(new KeyValuePair<string, long>(kvItem.Value, (long)kvItem.Key));
				line2Items.Add(new KeyValuePair<string, long>(kvItem.Value, (long)kvItem.Key));
			}

			// The name is displayed and the line number is the value; the commit handlers read
			// that value through SelectedItem.DataValue.
			this._cbxLine1.DisplayMember = "Key";
			this._cbxLine1.ValueMember = "Value";
			this._cbxLine2.DisplayMember = "Key";
			this._cbxLine2.ValueMember = "Value";

			this._cbxLine1.DataSource = line1Items;
			this._cbxLine2.DataSource = line2Items;
		}

		/// <summary>
		/// Skip画面遷移フラグ
		/// </summary>
		public bool Skip { get; set; }

		/// <summary>
		/// 画面遷移前バリデーション処理
		/// </summary>
		/// <returns></returns>
		public bool ValidatePage()
		{
			bool result = !_table.HasErrors;

		    return result;
		}

		/// <summary>
		/// Lined1コンボボックス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _cbxLine1_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// A control built with the parameterless constructor has no configuration, so commits
			// are ignored.
			if(_configuration == null)
			{
				return;
			}

			try
			{
				// When SelectedItem is null or the value can't convert, the exception is swallowed
				// and the configuration stays unchanged.
				long line = Convert.ToInt64(this._cbxLine1.SelectedItem.DataValue);
				_configuration.UpdateLine1(line);
			}
			catch
			{}
		}

		/// <summary>
		/// Lined2コンボボックス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _cbxLine2_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (_configuration == null)
			{
				return;
			}

			try
			{
				long line = Convert.ToInt64(this._cbxLine2.SelectedItem.DataValue);
				_configuration.UpdateLine2(line);
			}
			catch
			{ }
		}

		/// <summary>
		/// BeforeSortChangeイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraGrid_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
		{
			// Every sort is cancelled, keeping the row order equal to _table.
			e.Cancel = true;
		}

		/// <summary>
		/// BeforeCellUpdateイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
			// The grid row and column indexes are used directly on _table, which holds only while
			// sorting is blocked and the columns keep their order.
			DataRow row = this._table.Rows[e.Cell.Row.Index];
			DataColumn column = this._table.Columns[e.Cell.Column.Index];
			object value = e.NewValue;

			ValidateDataCell(row, column, value);
		}

		/// <summary>
		/// Accepts every value by returning true, so BeforeExitEditMode never cancels.
		/// </summary>
		private bool ValidateDataCell(DataRow row, DataColumn column, object value)
		{
			return true;
		}

		private void ultraGrid_AfterCellActivate(object sender, EventArgs e)
		{
			// Enters edit mode only for a user-initiated activation into cell edit mode when the
			// edit control isn't active yet; failures of EnterEditMode are ignored.
			UltraGridState currentState = _nameGrid.CurrentState;
			if ((currentState & UltraGridState.InCellEditModeActivate) == 0)
			{
				return;
			}
			if ((currentState & UltraGridState.IsUserInitiated) == 0)
			{
				return;
			}
			if ((currentState & UltraGridState.EditControlActivated) == 0)
			{
				try
				{
					_nameGrid.PerformAction(UltraGridAction.EnterEditMode);
				}
				catch (Exception)
				{
				}
			}
		}

		private void ultraGrid_CellChange(object sender, CellEventArgs e)
		{
			DataRow row = this._table.Rows[e.Cell.Row.Index];
			DataColumn column = this._table.Columns[e.Cell.Column.Index];
			object value = e.Cell.Text;

			ValidateDataCell(row, column, value);
		}

		private void ultraGrid_AfterCellCancelUpdate(object sender, CellEventArgs e)
		{

			DataRow row = this._table.Rows[e.Cell.Row.Index];
			DataColumn column = this._table.Columns[e.Cell.Column.Index];
			object value = e.Cell.Value;

			ValidateDataCell(row, column, value);
		}

		private void ultraGrid_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			// Cancelled or forced exits skip validation; otherwise a false result cancels the exit
			// and keeps the user in the cell.
			if (e.CancellingEditOperation || e.ForceExit)
			{
				return;
			}

			// The event args carry no cell, so the active cell supplies the row, column and typed
			// text.
			DataRow row = this._table.Rows[_nameGrid.ActiveCell.Row.Index];
			DataColumn column = this._table.Columns[_nameGrid.ActiveCell.Column.Index];
			object value = _nameGrid.ActiveCell.Text;

			var result = ValidateDataCell(row, column, value);

			if(result)
			{
				return;
			}

			e.Cancel = true;
		}
	}
}
