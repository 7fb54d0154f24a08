/*
 * Shows a time program as an editable grid of rows with time, device, event and value, backed by a
 * DataTable bound to an Infragistics grid, and keeps those rows in step with a view-model
 * collection. SetProgramID must run first to store the program, element-list and total-time IDs;
 * UpdateViewModel then finds the collection and total-time view models, builds the per-member
 * metadata list, derives the column IDs and calls InitializeUI, which fills the rows through
 * UpdateDisplay. A user edit raises ColumnChanged, and its handler builds an updated row struct,
 * writes it to the view model, then adjusts the dependent cells with the handler detached so its
 * own writes do not re-enter. The _isInitGrid and _isUpdateGrid flags stop table changes from
 * being handled while rows are rebuilt or errors are applied, and stop redraws while an edit is
 * being written back. Validation results come back through UpdateCellsError and ClearCellsError,
 * which set per-cell errors and the time format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using System.Windows.Forms;
using System.ComponentModel;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
	#region TimeProgramGridUI

	/// <summary>
	/// 制御ユニットの時間プログラム用テーブルUIです。
	/// </summary>
	public partial class TimeProgramGridUI : UserControl, IIDDataUIDesigner, IUpdatableUI, IIDDataUIValueChanged, IIDDataUI
	{

		/// <summary>
		/// 列名
		/// </summary>
		readonly string COLNAME_TIME							= "Time";
		readonly string COLNAME_DEVICE							= "Device";
		readonly int METAINDEX_DEVICE							= 1;		// メタ情報リストのindex
		readonly string COLNAME_EVENT							= "Event";
		readonly int METAINDEX_EVENT							= 2;		// メタ情報リストのindex
		readonly string COLNAME_VALUE							= "Value";
		readonly int METAINDEX_VALUE							= 3;		// メタ情報リストのindex
		/// <summary>
		/// The code reads _metaDataList by these fixed positions: index 0 as time, 1 as device, 2
		/// as event and 3 as value, so the member metadata must come in that order.
		/// </summary>
		readonly int METAINDEX_TIME								= 0;		// メタ情報リストのindex

		/// <summary>
		/// リストの要素
		/// </summary>
		private IViewModelCollection				_elementViewModel	= null;
		/// <summary>
		/// 要素ごとのメタ情報の格納場所
		/// </summary>
		private List<IIDMetaData>					_metaDataList		= null;
		/// <summary>
		/// リスト要素のID
		/// </summary>
		private string								_elementsId			= null;
		/// <summary>
		/// プログラムの合計時間のID
		/// </summary>
		private string								_totalTimeId		= null;
		/// <summary>
		/// Time
		/// </summary>
		private string								_timeId				= null;
		/// <summary>
		/// Device
		/// </summary>
		private string								_deviceId			= null;
		/// <summary>
		/// Event
		/// </summary>
		private string								_eventId			= null;
		/// <summary>
		/// Value
		/// </summary>
		private string								_valueId			= null;

		/// <summary>
		/// 表示専用フラグ trueならば、表示専用
		/// </summary>
		private bool								_isReadOnly			= false;
		/// <summary>
		/// デバイス用のValueList
		/// </summary>
		private ValueList							_deviceValueList	= null;
		/// <summary>
		/// 更新中
		/// </summary>
		private bool								_isUpdateGrid		= false;
		/// <summary>
		/// 初期化中
		/// </summary>
		private bool								_isInitGrid			= false;

		/// <summary>
		/// 値更新イベント
		/// </summary>
		public event OnUIValueChangedEventHandler UIValueChanged;

		// データIDとグリッドの列名・列番号の対応表
		ProgramGridUIRowGridDataTable _dataIDGridNameColNoTable = new ProgramGridUIRowGridDataTable();

		/// <summary>
		/// 列名とグリッドのIDと列番号の関連を設定する
		/// </summary>
		private void SetupIDTable()
		{
			// Maps each member data ID to its grid column name and DataTable column index, where 1
			// to 4 skip column 0, the read-only "No" column. UpdateCellsError uses this map to
			// place validation messages, and until SetProgramId runs it holds nothing.
			_dataIDGridNameColNoTable = new ProgramGridUIRowGridDataTable();
			_dataIDGridNameColNoTable.Add(_timeId, COLNAME_TIME, 1);
			_dataIDGridNameColNoTable.Add(_deviceId, COLNAME_DEVICE, 2);
			_dataIDGridNameColNoTable.Add(_eventId, COLNAME_EVENT, 3);
			_dataIDGridNameColNoTable.Add(_valueId, COLNAME_VALUE, 4);
		}

		/// <summary>
		/// 時間入力欄のフォーマット
		/// </summary>
		/// <param name="columnID"></param>
		/// <returns></returns>
		private string GetInputFormat(string columnID)
		{
			// Only the Time column gets a format: "f2" shows two decimals, so 1.5 is shown as
			// 1.50. Every other column gets an empty format, which is the column's default
			// display.
			if (columnID == COLNAME_TIME)
				return "f2";
			return string.Empty;
		}

		/// <summary>
		/// 時間入力欄のフォーマットを設定
		/// エラー訂正で設定不可
		/// </summary>
		/// <param name="columnID"></param>
		private void SetCellFormat(string columnID, bool isInError)
		{
			// While a time cell is in error the format is cleared, so the entered value is not
			// shown through "f2".
			string format = isInError ? string.Empty : GetInputFormat(columnID);
			// The grid has a single band, DeviceProgramTable, bound to _dataTable.
			UltraGridBand gridband = _ultraGridProgram.DisplayLayout.Bands[0];
			// Grid
			gridband.Columns[columnID].Format = format;
		}


		#region コンストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public TimeProgramGridUI() :
			base()
		{
			InitializeComponent();

			// エラーアイコン
			_errorProvider.SetIconAlignment(_ultraGridProgram, ErrorIconAlignment.TopRight);
		}

		/// <summary>
		/// 自身のIDを設定
		/// </summary>
		/// <param name="arg"></param>
		public void SetProgramID(TimeProgram arg)
		{
			// UpdateViewModel looks up the element collection and the total time by the IDs stored
			// here, so this call has to come first.
			this.ID = arg.GetID();
			this._elementsId = arg.Elements.GetID();
			this._totalTimeId = arg.TotalTime.GetID();
		}
		#endregion

		#region UI操作メソッド
		/// <summary>
		/// UI初期化
		/// </summary>
		/// <param name="totalTimeView"></param>
		private void InitializeUI(IViewModelDouble totalTimeView)
		{
			// UIの更新を受け取る                                                   
			this.DataBindings.Clear();														//これがないとThis.Contextが初期化されない
			// These bindings push the collection view model's Enabled, ReadOnly and Error into
			// this control. ReadOnly goes through the setter, which reapplies cell activation, and
			// Error goes through OverallErrorMessage, which raises UIValueChanged.
			this.DataBindings.Add(
				"Enabled", _elementViewModel, "Enabled");									//表示マスク操作を受け取る
			this.DataBindings.Add(
				"ReadOnly", _elementViewModel, "ReadOnly");										//書込禁止設定を受け取る
			this.DataBindings.Add(
				"OverallErrorMessage", _elementViewModel, "Error");								//要素全体のエラー情報

			// Shows the total time with two decimals, with 0.0 used as the null value.
			Binding totalTimeTextBinding = new Binding("Text", totalTimeView, "Value", true,
				DataSourceUpdateMode.OnPropertyChanged, 0.0, "F2");
			_lblTotalTimeVal.DataBindings.Clear();
			_lblTotalTimeVal.DataBindings.Add(totalTimeTextBinding);

			//テーブル値初期化
			_dataTable.ColumnChanged -= new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);
			UpdateDisplay();
			_dataTable.ColumnChanged += new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);

			// 時間入力欄のフォーマットを初期化
			SetCellFormat(COLNAME_TIME, false);

			//カラムキャプションを設定
			_dataTable.Columns[COLNAME_TIME].Caption = MethodUIResources.TimePrg_Time;
			_dataTable.Columns[COLNAME_DEVICE].Caption = MethodUIResources.TimePrg_Device;
			_dataTable.Columns[COLNAME_EVENT].Caption = MethodUIResources.TimePrg_Event;
			_dataTable.Columns[COLNAME_VALUE].Caption = MethodUIResources.TimePrg_Value;

			// Event and Value start disabled on every row. They become editable when
			// ChangeDeviceColumn or ChangeEventColumn enables them, or when SetReadOnly runs with
			// read-only off.
			foreach (UltraGridRow row in _ultraGridProgram.Rows)
			{
				if (row == null) continue;
				row.Cells[COLNAME_EVENT].Activation = Activation.Disabled;
				row.Cells[COLNAME_VALUE].Activation = Activation.Disabled;
			}

			// Only from here on does ColumnChangedEventHandler act on edits.
			_isInitGrid = true;
		}

		/// <summary>
		/// defaultを作ってIDのメンバを置き換える
		/// (読込んだデータに不具合があると即エラー落ちするので、restoreしない)
		/// </summary>
		/// <param name="rowData"></param>
		/// <param name="memberID"></param>
		/// <returns></returns>
		private IValueStruct CreateDefaultUpdated(IValueStruct rowData, string memberID, int metaDataIndex)
		{
			// First path: if the metadata at metaDataIndex filters possible strings, the member
			// memberID (the device) is used as the filter and the first allowed value becomes the
			// new event. For example, a device whose filter yields events A and B gets event A. If
			// no value comes back, the dependent-metadata path below is tried.
			IMetaDataPossibleStringFilter mdPoss =
				_metaDataList[metaDataIndex] as IMetaDataPossibleStringFilter;
			if (mdPoss != null)
			{
				IValueString deviceValue = rowData.GetMember(memberID) as IValueString;
				IValueString event_Value = rowData.GetMember(_eventId) as IValueString;
				if (deviceValue != null && event_Value != null)
				{
					// Deviceに対応するDefault eventを取得
					INamedString[] ns = mdPoss.GetFilteredNamedValues(deviceValue.GetValue());
					INamedString first = ns.FirstOrDefault();
					if (first != null)
					{
						IValueString defaultEvent = event_Value.CreateChanged(first.GetValue());
						return rowData.CreateChanged(defaultEvent);
					}
				}
			}
			// Second path: the member memberID is passed to the dependent metadata, and the
			// default of the metadata it returns goes into the row, e.g. the value default for the
			// current event. If neither path applies, the row comes back unchanged.
			IMetaDataDependentMetaData mdDependent =
				_metaDataList[metaDataIndex] as IMetaDataDependentMetaData;
			if (mdDependent == null) return rowData;

			IValueAbstruct dependencyValue = rowData.GetMember(memberID);
			IIDMetaData mdReturn = mdDependent.GetMetaData(new List<IValueAbstruct>() { dependencyValue });
			if (mdReturn == null) return rowData;
			IValueAbstruct defaultValue = mdReturn.GetDefault();
			return rowData.CreateChanged(defaultValue);
		}

		/// <summary>
		/// DataTableのセルの値からReturnとして返すDataを作る
		/// </summary>
		/// <param name="rowNo"></param>
		/// <param name="columnName"></param>
		/// <param name="rowData"></param>
		/// <returns></returns>
		private IValueStruct CreateUIUpdatedValue(int rowNo, string columnName, IValueStruct rowData)
		{
			// Each branch returns the input row when a member or a cell value is missing, so a
			// failed conversion leaves the model as it was.
			if (columnName == COLNAME_TIME)
			{	// 時間は表示フォーマットがある	
				IValueDouble timeValD = rowData.GetMember(_timeId) as IValueDouble;
				if (timeValD == null) return rowData;

				try
				{
					// The Time column is typed double, so the cell is unboxed directly; a DBNull
					// or any other value throws, and the catch keeps the old row.
					double timeValue = (double)_dataTable.Rows[rowNo][COLNAME_TIME];
					IValueDouble newValue = timeValD.CreateChanged(timeValue);

					return rowData.CreateChanged(newValue);

				}
				catch
				{
					// 既存の値を引数で返す
					return rowData;
				}
			}
			else
			if (columnName == COLNAME_DEVICE)
			{
				IValueString deviceStr = rowData.GetMember(_deviceId) as IValueString;
				if (deviceStr == null) return rowData;

				// Deviceが空文字で設定
				object obj = _dataTable.Rows[rowNo][COLNAME_DEVICE];
				if (obj == null) return rowData;

				string deviceVal = Convert.ToString(obj);
				// Clearing the device resets device, event and value together to their metadata
				// defaults. If any of the three defaults is not of the expected type, nothing
				// changes.
				if (string.IsNullOrEmpty(deviceVal))
				{
					// 空文字なら空文字
					IValueString defaultDeviceStr = (_metaDataList[METAINDEX_DEVICE].GetDefault()) as IValueString;
					IValueString defaultEventStr = _metaDataList[METAINDEX_EVENT].GetDefault() as IValueString;
					IValueDouble defaultValueD = _metaDataList[METAINDEX_VALUE].GetDefault() as IValueDouble;
					if (defaultDeviceStr == null || defaultEventStr == null || defaultValueD == null)
						return rowData;

					return rowData.CreateChanged(defaultDeviceStr, defaultEventStr, defaultValueD);
				}
				// Device 設定
				IValueString reValue = deviceStr.CreateChanged(deviceVal);
				IValueStruct tempData = rowData.CreateChanged(reValue);
				// Event側を書き換える
				IValueStruct tempData2 = CreateDefaultUpdated(tempData, _deviceId, METAINDEX_EVENT);
				// Value側を書き換える
				IValueStruct resultData = CreateDefaultUpdated(tempData2, _eventId, METAINDEX_VALUE);

				return resultData;
			}
			else
			if (columnName == COLNAME_EVENT)
			{
				IValueString eventStr = rowData.GetMember(_eventId) as IValueString;
				if (eventStr == null) return rowData;

				object obj = _dataTable.Rows[rowNo][COLNAME_EVENT];
				if (obj == null) return rowData;

				string eventVal = Convert.ToString(obj);

				// A blank event runs the same cascade as a device change: the event is derived
				// again from the current device, then the value from that event.
				if (string.IsNullOrEmpty(eventVal))
				{
					// 空文字なら、Defaultに置き換える
					// Value側を書き換える
					IValueStruct tempData = CreateDefaultUpdated(rowData, _deviceId, METAINDEX_EVENT);
					IValueStruct resultData = CreateDefaultUpdated(tempData, _eventId, METAINDEX_VALUE);
					return resultData;
				}
				// オブジェクトを作成
				IValueString reValue = eventStr.CreateChanged(eventVal);
				// 上位オブジェクトを作成
				IValueStruct tempData2 = rowData.CreateChanged(reValue);
				// Value の書きかえ
				IValueStruct resultData2 = CreateDefaultUpdated(tempData2, _eventId, METAINDEX_VALUE);
				return resultData2;
			}
			else
			if (columnName == COLNAME_VALUE)
			{
				// If the row has no double value member, for example because it holds a
				// StringValue left by an earlier parse failure, the metadata default supplies the
				// ID and type for the new value.
				IValueDouble unitDouble = rowData.GetMember(_valueId) as IValueDouble;
				if (unitDouble == null)
				{
					// 一律Valueの型を指定する
					IValueDouble defaultDouble = _metaDataList[METAINDEX_VALUE].GetDefault() as IValueDouble;
					if (defaultDouble == null) return rowData;

					unitDouble = defaultDouble;
				}

				// The Value column keeps DataColumn's default string type and ChangeValueColumn
				// writes strings back into it. A null, DBNull or empty cell leaves the row
				// unchanged.
				string value = _dataTable.Rows[rowNo][COLNAME_VALUE] as string;
				if (string.IsNullOrEmpty(value))
					return rowData;

				double dupdValue;
				// Parsed with the current culture. Text that does not parse, such as "1.2x", is
				// stored as a StringValue under the value member's ID instead of being dropped,
				// and UpdateCellsError can later write that string back to the cell.
				if (!double.TryParse(value, out dupdValue))
				{
					string errValue = value;

					// 入力エラーのため、文字列基底型で作成
					return rowData.CreateChanged(
						new StringValue(unitDouble.GetID(), errValue));
				}

				// Sweepの値を置き換える
				IValueDouble sweepDouble = unitDouble.CreateChanged(dupdValue);
				return rowData.CreateChanged(sweepDouble);
			}
			else
				return rowData;
		}


		/// <summary>
		/// DataTableのセルの値が変化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ColumnChangedEventHandler(object sender, DataColumnChangeEventArgs e)
		{
			// Changes made while rows are rebuilt or errors are applied are ignored, because
			// _isInitGrid is false during those steps.
			if (!_isInitGrid) return;

			// While this flag is set UpdateDisplay returns at once, so a redraw requested during
			// the write-back below cannot rebuild the table in the middle of an edit.
			_isUpdateGrid = true;

			int rowNo = _dataTable.Rows.IndexOf(e.Row);
			int colNo = _dataTable.Columns.IndexOf(e.Column);
			// If the edited row lies past the end of the collection, empty elements are inserted
			// up to it. With 3 elements and an edit in row 5, InsertNewAt runs for 3, 4 and 5.
			string columnName = _dataTable.Columns[colNo].ColumnName;

			// 時間の整形
			if (columnName == COLNAME_TIME)
				ChangeTimeColumn(rowNo);

			// リストの要素の数を確認
			if (_elementViewModel.Count() <= rowNo)
				for (int ii = _elementViewModel.Count(); ii <= rowNo; ii++)
					_elementViewModel.InsertNewAt(ii);		// 足りない分の空要素を追加

			// 対象のデータ行を取得
			IValueStruct valueStruct = _elementViewModel.GetViewElement(rowNo) as IValueStruct;
			if (valueStruct == null) return;

			// セルの更新値から、モデルを書きかえる
			IValueStruct updated = CreateUIUpdatedValue(rowNo, columnName, valueStruct);
			if (updated == null) return;
			//新しい値をセット
			_elementViewModel.SetViewValue(rowNo, updated);						// イベントが走る

			// 属性・内容を変更する
			_dataTable.ColumnChanged -= new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);
			if (columnName == COLNAME_DEVICE)
				ChangeDeviceColumn(rowNo);

			else if (columnName == COLNAME_EVENT)
				ChangeEventColumn(rowNo);

			else if (columnName == COLNAME_VALUE)
				ChangeValueColumn(rowNo);

			_dataTable.ColumnChanged += new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);

			// 最終エラーチェック
			_elementViewModel.ValidateCollection();

			_isUpdateGrid = false;
		}

		/// <summery>
		/// 時間列変更
		/// ・空文字 => 0
		/// </summery>
		/// <param name="rowIndex"></param>
		private void ChangeTimeColumn(int rowIndex)
		{
			// An emptied time cell is set to 0 through the grid cell with the handler detached, so
			// this replacement is not handled as a second edit.
			UltraGridCell valueTime = this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_TIME];
			if (valueTime == null) return;

			if (valueTime.Value != null && valueTime.Value.ToString() == "")
			{
				_dataTable.ColumnChanged -= new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);
				valueTime.Value = 0;
				_dataTable.ColumnChanged += new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);
			}
		}

		/// <summery>
		/// イベント列変更
		/// ・空文字 => 何もしない
		/// ・Defaultに更新
		/// </summery>
		/// <param name="rowIndex"></param>
		private void ChangeEventColumn(int rowIndex)
		{
			// After the model update, a chosen event enables the Value cell and writes the default
			// value for that event, formatted with that event's decimal places, so a default of 5
			// with 2 places becomes "5.00". The dependent metadata is looked up twice: once for
			// the default and once as IMetaDataDecimalPlaces.
			IValueStruct valueStruct = _elementViewModel.GetViewElement(rowIndex) as IValueStruct;
			if (valueStruct == null) return;

			UltraGridCell eventCell = this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_EVENT];

			// ブランクの場合は何もしない
			if (eventCell.Value.ToString() == "")
			{
				return;
			}
			// Valueセルを有効化
			this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_VALUE].Activation = Activation.AllowEdit;

			// 値の単位を取得
			IMetaDataDependentMetaData mdDependent = _metaDataList[METAINDEX_VALUE] as IMetaDataDependentMetaData;
			if (mdDependent == null) return;

			IValueAbstruct dependencyValue = valueStruct.GetMember(_eventId);
			IIDMetaData mdReturn = mdDependent.GetMetaData(new List<IValueAbstruct>() { dependencyValue });

			// 値の型を取得
			IValueDouble valueD = mdReturn.GetDefault() as IValueDouble;
			if (valueD == null) return;

			// 桁数を取得
			IMetaDataDecimalPlaces metaD = mdDependent.GetMetaData(new List<IValueAbstruct>() { dependencyValue }) as IMetaDataDecimalPlaces;
			if (metaD == null) return;

			// 既定値を桁数に合わせて表示する
			_dataTable.Rows[rowIndex][COLNAME_VALUE] = valueD.GetValue().ToString(string.Format("F{0}", metaD.GetDecimalPlaces()));

		}


		/// <summery>
		/// Value列変更
		/// </summery>
		/// <param name="rowIndex"></param>
		private void ChangeValueColumn(int rowIndex)
		{
			IValueStruct valueStruct = _elementViewModel.GetViewElement(rowIndex) as IValueStruct;
			if (valueStruct == null) return;

			// 値の単位を取得
			IMetaDataDependentMetaData mdDependent = _metaDataList[METAINDEX_VALUE] as IMetaDataDependentMetaData;
			if (mdDependent == null) return;

			IValueAbstruct dependencyValue = valueStruct.GetMember(_eventId);
			IMetaDataDecimalPlaces metaD = mdDependent.GetMetaData(new List<IValueAbstruct>() { dependencyValue })
				as IMetaDataDecimalPlaces;
			if (metaD == null) return;
			
			// A double is formatted with the current event's decimal places, so 3.14159 with 2
			// places becomes "3.14"; any other value keeps its text.
			object value = _dataTable.Rows[rowIndex][COLNAME_VALUE];
			string valueString = (value is double) ? ((double)value).ToString(string.Format("F{0}", metaD.GetDecimalPlaces())) : value.ToString();
			// double型でReturnすると、データ不正エラー
			_dataTable.Rows[rowIndex][COLNAME_VALUE] = valueString;
		}

		
		/// <summery>
		/// Device列変更
		/// </summery>
		/// <param name="rowIndex"></param>
		private void ChangeDeviceColumn(int rowIndex)
		{
			// If the model's event still equals the event metadata's default, for example after
			// the device was cleared (which resets the event to its default), the event and value
			// cells are cleared and disabled. Otherwise the event list is rebuilt for the device,
			// the event cell shows the model's event, both cells are enabled, and
			// ChangeEventColumn fills in the value.
			UltraGridCell deviceCell = _ultraGridProgram.Rows[rowIndex].Cells[COLNAME_DEVICE];
			if (deviceCell == null) return;

			// モデルからイベントメタ情報を取得
			IValueStruct valueStruct = _elementViewModel.GetViewElement(rowIndex) as IValueStruct;
			if (valueStruct == null) return;
			IValueString eventValue = valueStruct.FirstOrDefault(one => one.GetID() == _eventId) as IValueString;
			if (eventValue == null) return;

			IValueAbstruct defautDev = _metaDataList[METAINDEX_EVENT].GetDefault();

			// EventがDefaultのまま
			if (defautDev.AreSame(eventValue))
			{// 未検出のDevice                          
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_EVENT].ValueList = new ValueList();
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_EVENT].Value = string.Empty;
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_EVENT].Activation = Activation.Disabled;
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_VALUE].Value = string.Empty;
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_VALUE].Activation = Activation.Disabled;
			}
			else
			{
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_EVENT].Activation = Activation.AllowEdit;
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_EVENT].ValueList =
					(defautDev.AreSame(eventValue)) ? new ValueList() : GetEventValueList(deviceCell.Value.ToString());
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_EVENT].Value =
					(defautDev.AreSame(eventValue)) ? string.Empty : eventValue.GetValue();
				this._ultraGridProgram.Rows[rowIndex].Cells[COLNAME_VALUE].Activation = Activation.AllowEdit;
				// Eventセル、Valueセルの書きかえ
				ChangeEventColumn(rowIndex);
			}
		}

		/// <summary>
		/// メタ情報から各列のIDを設定
		/// </summary>
		private void SetProgramId()
		{
			// Reads the data IDs of the four members by their fixed metadata indexes and rebuilds
			// the ID-to-column map. It must run before InitializeUI, because UpdateDisplay and the
			// edit path look members up by these IDs.
			if (_metaDataList == null) return;

			// メタ情報のインスタンスを取得
			IIDData mdTime		= _metaDataList[METAINDEX_TIME] as IIDData;		
			IIDData mdDevice	= _metaDataList[METAINDEX_DEVICE] as IIDData;
			IIDData mdEvent		= _metaDataList[METAINDEX_EVENT] as IIDData;
			IIDData mdValue		= _metaDataList[METAINDEX_VALUE] as IIDData;

			// IDの取得
			_timeId = mdTime.GetID();
			_valueId = mdValue.GetID();
			_deviceId = mdDevice.GetID();
			_eventId = mdEvent.GetID();

			SetupIDTable();
		}

		/// <summary>
		/// Event列のValueListを返す
		/// </summary>
		/// <param name="deviceStr"></param>
		/// <returns></returns>
		private ValueList GetEventValueList(string deviceStr)
		{
			// Builds the event drop-down for one device. Each item keeps the event's internal
			// value as its data and shows the short name when one exists, otherwise the display
			// name. The list is empty when the event metadata is missing or cannot filter.
			ValueList eventValueList = new ValueList();
			if (_metaDataList == null || _metaDataList.Count <= METAINDEX_EVENT) return eventValueList;

			IMetaDataPossibleStringFilter mdEvent = _metaDataList[METAINDEX_EVENT] as IMetaDataPossibleStringFilter;
			if (mdEvent != null)
			{
				INamedString[] namedStr = mdEvent.GetFilteredNamedValues(deviceStr);
				foreach (INamedString namedS in namedStr)
				{
					INamedStringHasShortName shortNameNamedS = namedS as INamedStringHasShortName;
					string nameStr = (shortNameNamedS != null) ? shortNameNamedS.GetShortDisplayValue() : namedS.GetDisplayValue();
					ValueListItem item = new ValueListItem(namedS.GetValue(), nameStr);
					eventValueList.ValueListItems.Add(item);
				}
			}
			return eventValueList;
		}

		/// <summary>
		/// Device設定
		/// </summary>
		private void SetDeviceValueList()
		{
			// リストボックスの表示値設定
			_deviceValueList = new ValueList();
			// The list starts with an empty item, so the user can pick a blank device, which
			// CreateUIUpdatedValue treats as resetting the row to its defaults.
			if (_metaDataList == null || _metaDataList.Count <= METAINDEX_DEVICE) return;

			IMetaDataPossibleString mdList = _metaDataList[METAINDEX_DEVICE] as IMetaDataPossibleString;

			_deviceValueList.ValueListItems.Add(new ValueListItem("", ""));
			foreach (INamedString item in mdList.GetNamedValues())
			{
				ValueListItem elItem = new ValueListItem(item.GetValue(), item.GetDisplayValue());
				_deviceValueList.ValueListItems.Add(elItem);
			}
		}

		/// <summary>
		/// ReadOnly設定
		/// </summary>
		private void SetReadOnly()
		{
			// In read-only mode every cell is disabled. Otherwise Time and Device become editable,
			// and Event or Value are enabled only when the cell before it in that order has a
			// value. Cells that are not enabled here keep their current activation.
			foreach (UltraGridRow row in _ultraGridProgram.Rows)
			{
				if (row == null) continue;
				if (_isReadOnly)
				{
					row.Cells[COLNAME_TIME].Activation = Activation.Disabled;
					row.Cells[COLNAME_DEVICE].Activation = Activation.Disabled;
					row.Cells[COLNAME_EVENT].Activation = Activation.Disabled;
					row.Cells[COLNAME_VALUE].Activation = Activation.Disabled;
				}
				else
				{
					row.Cells[COLNAME_TIME].Activation = Activation.AllowEdit;
					row.Cells[COLNAME_DEVICE].Activation = Activation.AllowEdit;
					// Deviceが入力されていたらEventを編集可能にする
					if (row.Cells[COLNAME_DEVICE].Value != null && row.Cells[COLNAME_DEVICE].Value.ToString() != "")
						row.Cells[COLNAME_EVENT].Activation = Activation.AllowEdit;
					// Eventが入力されていたらValueを編集可能にする
					if (row.Cells[COLNAME_EVENT].Value != null && row.Cells[COLNAME_EVENT].Value.ToString() != "")
						row.Cells[COLNAME_VALUE].Activation = Activation.AllowEdit;
				}
			}
		}

		#endregion

		#region IIDDataUI メンバ

		/// <summary>
		/// 一意をあらわすキー
		/// </summary>
		public string ID
		{
			get;
			set;
		}

		#endregion

		#region IIDDataUIDesigner メンバ
		/// <summary>
		/// 初期行数
		/// </summary>
		public int DisplayRowNum
		{ set; get; }
		#endregion

		#region IIDDataUI メンバ
		/// <summary>
		/// 表示文字列
		/// </summary>
		public string DisplayString
		{
			// Always empty for this control.
			get { return string.Empty; }
		}

		/// <summary>
		/// 読み取り専用
		/// </summary>
		public bool ReadOnly
		{
			get { return _isReadOnly; }
			set
			{
				// Only a real change calls SetReadOnly; assigning the current value again does
				// nothing.
				bool isAlteration = _isReadOnly;
				_isReadOnly = value;
				// 変更があれば
				if (isAlteration != value)
					// 読み取り専用を設定する
					SetReadOnly();
			}
		}

		/// <summary>
		/// 渡されたViewModelでUIを更新。
		/// </summary>
		public void UpdateViewModel(IViewModel viewModel)
		{
			// Expects a struct view model that contains the element collection and the total time
			// under the IDs from SetProgramID; if either is not found, the control is left as it
			// is. The collection is then told to use this control as its updatable UI.
			IViewModelStruct viewStruct = viewModel as IViewModelStruct;
			if (viewStruct == null) return;

			ViewModelFindService mFind = new ViewModelFindService();
			// IDに対応するViewModelコレクションを探して復帰値を返します。
			_elementViewModel = mFind.Find(_elementsId, viewStruct) as IViewModelCollection;
			// 合計時間を表示するためのインスタンスを探す
			IViewModelDouble totalTimeView = mFind.Find(_totalTimeId, viewStruct) as IViewModelDouble;
			if (_elementViewModel == null || totalTimeView == null) return;

			// VMに更新先のUIを設定する
			_elementViewModel.SetUpdatableUI(this);

			// メタ情報リストを作る
			// CollectionのメタデータからStructのものに変更
			IIDMetaData mdEntity = _elementViewModel.GetEntryMetaData();
			// When the entry metadata is a struct, its member metadata list becomes the indexed
			// list; otherwise the list holds only the entry metadata itself.
			IIDMetaDataStruct mdEntityStruct = mdEntity as IIDMetaDataStruct;
			this._metaDataList = (mdEntityStruct != null) ? mdEntityStruct.GetAllMemberMetaData()
				: new List<IIDMetaData>() { mdEntity };

			//Gridの設定
			SetProgramId();

			// UI初期化
			InitializeUI(totalTimeView);

		}


		#endregion


		#region ユーザー（開発者）記述
		/// <summery>
		/// ジェネリック値から表の行の値を取得
		/// </summery>
		private bool TryGetRow(int rowIndex, out double time, out  string device,
			out string command, out double value, out int decimalPlaces)
		{
			// Reads one model row into plain values: a missing time or value gives 0, and a
			// missing device or event gives null, which UpdateDisplay uses to skip those cells.
			// Decimal places come from the value metadata for the row's event when that metadata
			// is a TimeProgramArg, otherwise 0. Returns false only when no row struct exists at
			// the index.
			IValueStruct valueStruct = _elementViewModel.GetViewElement(rowIndex) as IValueStruct;
			if (valueStruct == null)
			{
				time = 0; device = string.Empty; command = string.Empty; value = 0; decimalPlaces = 0;
				return false;
			}

			// 時間
			IValueDouble timeVal = valueStruct.GetMember(_timeId) as IValueDouble;
			// デバイス
			IValueString deviceStr = valueStruct.GetMember(_deviceId) as IValueString;
			// イベント
			IValueString eventStr = valueStruct.GetMember(_eventId) as IValueString;
			// 値
			IValueDouble sweep = valueStruct.GetMember(_valueId) as IValueDouble;

			time = (timeVal != null) ? timeVal.GetValue() : 0;
			device = (deviceStr != null) ? deviceStr.GetValue() : null;
			command = (eventStr != null) ? eventStr.GetValue() : null;
			value = (sweep != null) ? sweep.GetValue() : 0;

			TimeProgramArg mData = _metaDataList[METAINDEX_VALUE] as TimeProgramArg;
			if (mData == null)
			{
				decimalPlaces = 0;
				return true;
			}

			IMetaDataDecimalPlaces md = mData.GetMetaData(new List<IValueAbstruct>() { eventStr })
				as IMetaDataDecimalPlaces;
			decimalPlaces = (md != null) ? md.GetDecimalPlaces() : 0;
			return true;
		}

		/// <summery>
		/// EventCellの更新 
		/// </summery>
		private void UpdateEventCell(string device, UltraGridRow row)
		{
			if (device != null) return;

			// deviceセルに値をセット
			row.Cells[COLNAME_DEVICE].Value = device;

			IMetaDataPossibleString mdList = _metaDataList[METAINDEX_DEVICE] as IMetaDataPossibleString;
			if (mdList == null) return;

			// Device表示値に対応する値を取得
			ValueListItem item = _deviceValueList.FindByDataValue(device);
			if (item == null) return;

			IValue val = mdList.GetInternalValue(item.ToString());
			if (val == null) return;

			row.Cells[COLNAME_EVENT].ValueList = GetEventValueList(val.GetDisplayString());
		}



		/// <summary>
		/// UIの表示を更新
		/// </summary>
		public void UpdateDisplay()
		{
			// Rebuilds the table from the model. It is skipped while an edit is being written back
			// or before a collection is bound, and _isInitGrid stays false while rows are added so
			// the handler ignores them.
			if (_isUpdateGrid || _elementViewModel == null) return;

			_isInitGrid = false;
			SetDeviceValueList(); // Device設定
			// 表示行を作り直す
			this._dataTable.Rows.Clear();
			// Exactly DisplayRowNum rows are made, numbered from 1 in the No column, each starting
			// with time 0. A row for which TryGetRow returns false keeps these initial values.
			for (int ii = 0; ii < this.DisplayRowNum; ii++)
			{
				_dataTable.Rows.Add(ii + 1, 0.0f);

				// Cells
				UltraGridRow row = _ultraGridProgram.Rows[ii];

				// ドロップダウン設定
				if (_deviceValueList != null)
				{
					row.Cells[COLNAME_DEVICE].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
					row.Cells[COLNAME_DEVICE].ValueList = _deviceValueList;
					row.Cells[COLNAME_EVENT].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
				}

				// 行の項目を取得し、テーブルに値をセット
				double time; string device, command;
				double value;
				int decimalPlaces;
				if (this.TryGetRow(ii, out time, out device, out command, out value, out decimalPlaces))
				{
					row.Cells[COLNAME_TIME].Value = time;

					UpdateEventCell(device, row); // Eventセルの更新

					if (device != null)
						row.Cells[COLNAME_DEVICE].Value = device;
					if (command != null)
					{
						row.Cells[COLNAME_EVENT].Value = command;
						// The event drop-down is chosen by looking up the device's data value in
						// the device list and filtering the event metadata by the matching
						// internal value's display string.
						IMetaDataPossibleString mdList = _metaDataList[METAINDEX_DEVICE] as IMetaDataPossibleString;
						ValueListItem item = _deviceValueList.FindByDataValue(device);
						IValue val = (item != null) ? mdList.GetInternalValue(item.ToString()) : null;
						// ValueListにないコマンドはnullが返ってくる
						if (val != null)
							row.Cells[COLNAME_EVENT].ValueList = GetEventValueList(val.GetDisplayString());
					}
					// Eventが設定されている場合はイベントセルを編集可能にする
					row.Cells[COLNAME_EVENT].Activation = (command != null) ? Activation.AllowEdit : Activation.Disabled;
					// Event and value are editable only when the row has an event. When this runs
					// from InitializeUI, both are disabled again afterwards.
					row.Cells[COLNAME_VALUE].Activation = (command != null) ? Activation.AllowEdit : Activation.Disabled;

					// 表示フォーマットを変更
					string format = string.Format("F{0}", decimalPlaces);
					// The value is shown as text with the event's decimal places: 2.5 with 3
					// places becomes "2.500".
					row.Cells[COLNAME_VALUE].Value = value.ToString(format);
				}

			}
			// Rebuilt rows start editable, so the read-only state is applied again.
			if (_isReadOnly)
				SetReadOnly();
			_isInitGrid = true;
		}

		#endregion

		#region IIDDataUIError メンバ

		/// <summary>
		/// 各メンバのErrorを更新する
		/// </summary>
		/// <param name="result"></param>
		public void UpdateCellsError(IValidationResultCollection result)
		{
			// Runs with _isInitGrid false so the writes here are not handled as edits. Each
			// result's member ID is mapped to a DataTable column, and its message is set as that
			// cell's error. For a failed Value result the cell is overwritten with the model's
			// value: a double through ToString, a string as it is. A failed Time result clears the
			// time format.
			_isInitGrid = false;

			bool isInError = false;

			// メンバごとの処理
			foreach (IValidationResultElement memberResults in result.GetMemberResults())
			{
				// メンバに対応する列を取得する
				int dataColumnNo				= _dataIDGridNameColNoTable.GetColumNo(memberResults.ID);
				string gridColumnName			= _dataIDGridNameColNoTable.GetGridID(memberResults.ID);
				// Results that the ID map does not map to a column are skipped.
				if (dataColumnNo >= 0 && string.IsNullOrEmpty(gridColumnName) == false)
				{
					// ViewのDataTableにエラー情報を設定
					_dataTable.Rows[memberResults.Row].SetColumnError(
						dataColumnNo, memberResults.GetMessage());

					if (memberResults.GetResult() == false)
					{
						// 時間入力欄のフォーマットを変更するか
						if (gridColumnName == COLNAME_TIME)
							isInError = true;

						// プログラムの数値入力調整
						// ユーザーの要求値をクリップするエラーの場合は代わりの値に入力値を更新する
						else if (gridColumnName == COLNAME_VALUE)
						{
							IValueStruct rowStruct = this._elementViewModel.GetViewElement(memberResults.Row) as IValueStruct;
							IValueAbstruct valueVa = (rowStruct != null) ? rowStruct.GetMember(_valueId) : null;
							IValueDouble valueD = valueVa as IValueDouble;
							if (valueD == null)
							{
								IValueString valueS = valueVa as IValueString;
								if (valueS != null)
									_dataTable.Rows[memberResults.Row][COLNAME_VALUE] = valueS.GetValue();
							}
							else
								_dataTable.Rows[memberResults.Row][COLNAME_VALUE] = valueD.GetValue().ToString();
						}
					}

				}

			}

			// 時間入力欄のフォーマットを更新
			SetCellFormat(COLNAME_TIME, isInError);

			_isInitGrid = true;
		}

		/// <summary>
		/// 各メンバのErrorを初期化する
		/// </summary>
		public void ClearCellsError()
		{
			// Clears every row's errors and restores the "f2" time format, with _isInitGrid false
			// while it does so.
			_isInitGrid = false;

			for (int ii = 0; ii < this._dataTable.Rows.Count; ii++)
			{
				_dataTable.Rows[ii].ClearErrors();
			}

			// 時間入力欄のフォーマットを初期化
			SetCellFormat(COLNAME_TIME, false);
						
			_isInitGrid = true;
		}
		#endregion

		#region IIDDataUIValueChanged メンバ

		/// <summary>
		/// 要素のエラー
		/// </summary>
		public string OverallErrorMessage
		{
			// The error text lives on the ErrorProvider icon of the grid. Setting it also raises
			// UIValueChanged with the text, this control's ID and its TabIndex whenever there is a
			// subscriber, even when the text is empty.
			get { return _errorProvider.GetError(_ultraGridProgram); }
			set
			{
				_errorProvider.SetError(_ultraGridProgram, value);
				// リストのイベントです。エラー情報をラベルに伝えます。
				if (UIValueChanged != null)
				{
					OnUIValueChangedEventArgs uvc = new OnUIValueChangedEventArgs();
					uvc.ErrorText = value;
					uvc.ID = this.ID;
					uvc.TabOrder = this.TabIndex;

					UIValueChanged(this, uvc);
				}
			}
		}


		#endregion


		#region UltraGrid設定
		// UltraGridの編集時に値検証エラーが起きてもエラープロバイダーで警告したくない場合の設定
		// グリッドで入力値の検証エラーにより編集中の値が復元されても、エラープロバイダーが表示されない
		private void _ultraGridProgram_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			// Grid conversion errors, such as letters typed into the double Time column, are
			// swallowed: no error event is raised, the previous value is restored and editing
			// ends.
			e.RaiseErrorEvent = false;
			e.RestoreOriginalValue = true;
			e.StayInEditMode = false;
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		///  必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The grid is bound to _dataSet, whose one table has the columns No (int, read-only), Time
		/// (double), Device and Event (object) and Value (default string type). The grid columns
		/// use the same names, and the COLNAME constants must match them.
		/// </summary>
		private UltraPanel _pnlBase;
		private UltraPanel _pnlTotalTime;
		private UltraPanel _pnlProgramGrid;
		private DataSet _dataSet;
		protected ErrorProvider _errorProvider;
		private UltraLabel _lblTotalTime;
		private UltraLabel _lblTotalTimeVal;
		private UltraLabel _lblUnit;
		private DataTable _dataTable;
		private DataColumn _dataColumnNo;
		private DataColumn _dataColumnTime;
		private DataColumn _dataColumnDevice;
		private DataColumn _dataColumnEvent;
		protected UltraGrid _ultraGridProgram;
		private DataColumn _dataColumnValue;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the ErrorProvider, so disposing it releases that provider as well.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドであり、コード エディタで変更することはできません。
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeProgramGridUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DeviceProgramTable", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Device");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Event");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this._pnlBase = new Infragistics.Win.Misc.UltraPanel();
            this._pnlTotalTime = new Infragistics.Win.Misc.UltraPanel();
            this._lblUnit = new Infragistics.Win.Misc.UltraLabel();
            this._lblTotalTimeVal = new Infragistics.Win.Misc.UltraLabel();
            this._lblTotalTime = new Infragistics.Win.Misc.UltraLabel();
            this._pnlProgramGrid = new Infragistics.Win.Misc.UltraPanel();
            this._ultraGridProgram = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._dataSet = new System.Data.DataSet();
            this._dataTable = new System.Data.DataTable();
            this._dataColumnNo = new System.Data.DataColumn();
            this._dataColumnTime = new System.Data.DataColumn();
            this._dataColumnDevice = new System.Data.DataColumn();
            this._dataColumnEvent = new System.Data.DataColumn();
            this._dataColumnValue = new System.Data.DataColumn();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._pnlBase.ClientArea.SuspendLayout();
            this._pnlBase.SuspendLayout();
            this._pnlTotalTime.ClientArea.SuspendLayout();
            this._pnlTotalTime.SuspendLayout();
            this._pnlProgramGrid.ClientArea.SuspendLayout();
            this._pnlProgramGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlBase
            // 
            // 
            // _pnlBase.ClientArea
            // 
            this._pnlBase.ClientArea.Controls.Add(this._pnlTotalTime);
            this._pnlBase.ClientArea.Controls.Add(this._pnlProgramGrid);
            resources.ApplyResources(this._pnlBase, "_pnlBase");
            this._pnlBase.Name = "_pnlBase";
            // 
            // _pnlTotalTime
            // 
            // 
            // _pnlTotalTime.ClientArea
            // 
            this._pnlTotalTime.ClientArea.Controls.Add(this._lblUnit);
            this._pnlTotalTime.ClientArea.Controls.Add(this._lblTotalTimeVal);
            this._pnlTotalTime.ClientArea.Controls.Add(this._lblTotalTime);
            resources.ApplyResources(this._pnlTotalTime, "_pnlTotalTime");
            this._pnlTotalTime.Name = "_pnlTotalTime";
            // 
            // _lblUnit
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._lblUnit.Appearance = appearance1;
            resources.ApplyResources(this._lblUnit, "_lblUnit");
            this._lblUnit.Name = "_lblUnit";
            // 
            // _lblTotalTimeVal
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._lblTotalTimeVal.Appearance = appearance2;
            resources.ApplyResources(this._lblTotalTimeVal, "_lblTotalTimeVal");
            this._lblTotalTimeVal.Name = "_lblTotalTimeVal";
            // 
            // _lblTotalTime
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._lblTotalTime.Appearance = appearance3;
            resources.ApplyResources(this._lblTotalTime, "_lblTotalTime");
            this._lblTotalTime.Name = "_lblTotalTime";
            // 
            // _pnlProgramGrid
            // 
            // 
            // _pnlProgramGrid.ClientArea
            // 
            this._pnlProgramGrid.ClientArea.Controls.Add(this._ultraGridProgram);
            resources.ApplyResources(this._pnlProgramGrid, "_pnlProgramGrid");
            this._pnlProgramGrid.Name = "_pnlProgramGrid";
            // 
            // _ultraGridProgram
            // 
            this._ultraGridProgram.DataSource = this._dataSet;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._ultraGridProgram.DisplayLayout.Appearance = appearance21;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance4.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance5");
            ultraGridColumn1.CellAppearance = appearance4;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn1.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn1.TabStop = false;
            ultraGridColumn1.Width = 30;
            resources.ApplyResources(appearance5, "appearance6");
            ultraGridColumn2.CellAppearance = appearance5;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn2.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 50;
            resources.ApplyResources(appearance6, "appearance7");
            ultraGridColumn3.CellAppearance = appearance6;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn3.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 90;
            resources.ApplyResources(appearance7, "appearance8");
            ultraGridColumn4.CellAppearance = appearance7;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn4.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 150;
            resources.ApplyResources(appearance8, "appearance9");
            ultraGridColumn5.CellAppearance = appearance8;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn5.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 50;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this._ultraGridProgram.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridProgram.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridProgram.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridProgram.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this._ultraGridProgram.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridProgram.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this._ultraGridProgram.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridProgram.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridProgram.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            this._ultraGridProgram.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ultraGridProgram.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridProgram.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this._ultraGridProgram.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridProgram.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridProgram.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraGridProgram.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridProgram.DisplayLayout.Override.CellAppearance = appearance15;
            this._ultraGridProgram.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridProgram.DisplayLayout.Override.CellPadding = 0;
            this._ultraGridProgram.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this._ultraGridProgram.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraGridProgram.DisplayLayout.Override.HeaderAppearance = appearance17;
            this._ultraGridProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridProgram.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.OnlyWhenSorted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridProgram.DisplayLayout.Override.RowAppearance = appearance18;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance19.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectorAppearance = appearance19;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this._ultraGridProgram.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._ultraGridProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this._ultraGridProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ultraGridProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this._ultraGridProgram, "_ultraGridProgram");
            this._ultraGridProgram.Name = "_ultraGridProgram";
            this._ultraGridProgram.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridProgram_CellDataError);
            // 
            // _dataSet
            // 
            this._dataSet.DataSetName = "NewDataSet";
            this._dataSet.Locale = new System.Globalization.CultureInfo(MethodUIResources.ECategory_Common);
            this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this._dataTable});
            // 
            // _dataTable
            // 
            this._dataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this._dataColumnNo,
            this._dataColumnTime,
            this._dataColumnDevice,
            this._dataColumnEvent,
            this._dataColumnValue});
            this._dataTable.TableName = "DeviceProgramTable";
            // 
            // _dataColumnNo
            // 
            this._dataColumnNo.Caption = MethodUIResources.ECategory_Common;
            this._dataColumnNo.ColumnName = "No";
            this._dataColumnNo.DataType = typeof(int);
            this._dataColumnNo.ReadOnly = true;
            // 
            // _dataColumnTime
            // 
            this._dataColumnTime.Caption = "Time";
            this._dataColumnTime.ColumnName = "Time";
            this._dataColumnTime.DataType = typeof(double);
            // 
            // _dataColumnDevice
            // 
            this._dataColumnDevice.Caption = "Device";
            this._dataColumnDevice.ColumnName = "Device";
            this._dataColumnDevice.DataType = typeof(object);
            // 
            // _dataColumnEvent
            // 
            this._dataColumnEvent.Caption = "Event";
            this._dataColumnEvent.ColumnName = "Event";
            this._dataColumnEvent.DataType = typeof(object);
            // 
            // _dataColumnValue
            // 
            this._dataColumnValue.Caption = "Value";
            this._dataColumnValue.ColumnName = "Value";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // TimeProgramGridUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlBase);
            this.Name = "TimeProgramGridUI";
            resources.ApplyResources(this, "$this");
            this._pnlBase.ClientArea.ResumeLayout(false);
            this._pnlBase.ResumeLayout(false);
            this._pnlTotalTime.ClientArea.ResumeLayout(false);
            this._pnlTotalTime.ResumeLayout(false);
            this._pnlProgramGrid.ClientArea.ResumeLayout(false);
            this._pnlProgramGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		#endregion
	}
	#endregion
}
