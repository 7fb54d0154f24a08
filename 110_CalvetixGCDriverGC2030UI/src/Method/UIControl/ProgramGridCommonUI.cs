/*
 * Edits a stepped program (a base row plus steps of Rate, Value and HoldTime) in an Infragistics
 * grid bound to _dataTable, and mirrors every edit into an element collection view model. A caller
 * first runs a SetProgramID overload to record member IDs, then UpdateViewModel finds the
 * collection and total-time view models and InitializeUI builds DisplayRowNum grid rows filled
 * from the view model. User edits arrive through DataTable.ColumnChanged, where the changed
 * element is written back, empty trailing elements are trimmed, the program is validated and
 * UIValueChanged is raised. Program-driven row writes detach that handler first so they are not
 * taken as edits. Row 0 is the base row and its Rate cell never takes input.
 */
namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Data;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win;
	using Calvetix.GCGenericUI;
	using Calvetix.GCGenericData;
	using Calvetix.GCDriver.GCUIControl;
	using Calvetix.GCKeyValueMetaData;
	
	using Calvetix.GCDriver.GC2030Method;

	using Infragistics.Win.Misc;
	using System.Text;
	
	using Infragistics.Win.UltraWinChart;
	using Calvetix.GCInfrastructureServices;
	using System.Threading;

	/// <summary>
	/// Class    : UIControl.ProgramGridCommonUI
	/// 		   温調、ガス流量プログラム選択画面
	/// </summary>
	public partial class ProgramGridCommonUI : UserControl, IIDDataUIDesigner, IUpdatableUI, IIDDataUIValueChanged, IIDDataUI
	{
		/// <summary>
		/// Column names shared by _dataTable, the grid band and the clipboard code; they must match
		/// the DataColumn names built in InitializeComponent.
		/// </summary>
		private readonly string COLNAME_NO = "No";
		private readonly string COLNAME_RATE = "Rate";
		private readonly string COLNAME_VALUE = "Value";
		private readonly string COLNAME_HOLDTIME = "HoldTime";

		/// <summary>
		/// Row and field separators for the clipboard text that CopySelectedRows writes and the
		/// paste handler splits.
		/// </summary>
		private static readonly string ENTER_STRING = "\r\n";
		private static readonly char TAB_CHARACTOR = '\t';

		/// <summary>
		/// Null until UpdateViewModel finds it; most methods use it without a null check, so they
		/// need UpdateViewModel to have succeeded first.
		/// </summary>
		private IViewModelCollection _elementListViewModel;			//視点情報
		private string _elementsId;

		private string _totalTimeId;
		private string _rateId;
		private string _valueId;
		private string _holdtimeId;

		/// <summary>
		/// Maps element member IDs to grid column names and _dataTable column indexes; SetupIDTable
		/// rebuilds it from the IDs set by SetProgramID.
		/// </summary>
		private ProgramGridUIRowGridDataTable _dataIDGridNameColNoTable = new ProgramGridUIRowGridDataTable();
		private bool _isReadOnly;
		/// <summary>
		/// Becomes true once InitializeUI has run and is never reset.
		/// </summary>
		private bool _isAvailable = false;
		private UltraExpandableGroupBox _expandControl;
        private UltraChart _ultraChart;
        /// <summary>
        /// (Time, Value) points for the chart, filled by DrawGraph from CreateTraceData.
        /// </summary>
        private DataTable _graphDataTable = new DataTable();
        /// <summary>
        /// Receives the expected trace on each edit when set; _isUsing false makes CreateTraceData
        /// return an empty list.
        /// </summary>
        private GCZExpectedTraceSender _sender;
        private bool _isUsing = true;
		/// <summary>
		/// Method    : ProgramGridCommonUI
		/// 			ProgramGridCommonUIクラスのコンストラクタ
		/// </summary>
		public ProgramGridCommonUI()
		{
			// The error icon for OverallErrorMessage sits at the grid's top right.
			InitializeComponent();

			_errorProvider.SetIconAlignment(_ultraGridProgram, ErrorIconAlignment.TopRight);

            // This handler is the only path that carries a user edit from the grid table into the
            // view model.
            _dataTable.ColumnChanged += new DataColumnChangeEventHandler(ColumnChangedEventHandler);
		}

		/// <summary>
		/// Method  : SetupIDTable
		/// 		  行、入力変数数データのID、ACS上の名前のテーブルのセット
		/// </summary>
		private void SetupIDTable()
		{
			// A new table on each call keeps repeated SetProgramID calls from adding duplicate
			// entries. Indexes 1 to 3 are the positions of Rate, Value and HoldTime in _dataTable,
			// where No is 0, and ColumnChangedEventHandler and UpdateCellsError rely on that
			// match.
			_dataIDGridNameColNoTable = new ProgramGridUIRowGridDataTable();

			_dataIDGridNameColNoTable.Add(_rateId, COLNAME_RATE, 1);
			_dataIDGridNameColNoTable.Add(_valueId, COLNAME_VALUE, 2);
			_dataIDGridNameColNoTable.Add(_holdtimeId, COLNAME_HOLDTIME, 3);
		}

		#region プログラムID
		/// <summary>
		/// Method  : SetProgramID
		/// 		  Programデータ設定
		/// </summary>
		/// <param name="arg"></param>
		public void SetProgramID<T>(ParameterProgram<T> arg, UltraExpandableGroupBox expand) where T : class, IParameterPGMDefaultElement
		{
			// Must run before UpdateViewModel, which looks up view models by the element and
			// total-time IDs stored here.
			ID			= arg.GetID();
			_expandControl = expand;

			_elementsId	= arg.Elements.GetID();
			_totalTimeId = arg.TotalTime.GetID();
			_rateId = arg.Elements.EntryMetaData.GetRateID();
			_valueId	= arg.Elements.EntryMetaData.GetValueID();
			_holdtimeId = arg.Elements.EntryMetaData.GetHoldTimeID();

			SetupIDTable();
		}

		/// <summary>
		/// Method  : SetProgramID<T>
		/// 		  Programデータ設定
		/// </summary>
		/// <param name="arg"></param>
		public void SetProgramID<T>(ParameterProgramRange<T> arg, UltraExpandableGroupBox expand) where T : class, IParameterPGMDefaultElement, IMetaDataDependentValidate, IMetaDataDependentValueConvert
		{
			ID = arg.GetID();
			_expandControl = expand;

			_elementsId = arg.Elements.GetID();
			_totalTimeId = arg.TotalTime.GetID();
			_rateId = arg.Elements.EntryMetaData.GetRateID();
			_valueId = arg.Elements.EntryMetaData.GetValueID();
			_holdtimeId = arg.Elements.EntryMetaData.GetHoldTimeID();

			SetupIDTable();
		}

		/// <summary>
		/// Method  : SetProgramID
		/// 		  HeaterTempProgramデータ設定
		/// </summary>
		/// <param name="arg"></param>
		public void SetProgramID(HeaterTempProgram arg, UltraExpandableGroupBox expand)
		{
			ID			= arg.GetID();
			_expandControl = expand;

			_elementsId	= arg.Elements.GetID();
			_totalTimeId = arg.TotalTime.GetID();
			_rateId = arg.Elements.EntryMetaData.GetRateID();
			_valueId	= arg.Elements.EntryMetaData.GetValueID();
			_holdtimeId = arg.Elements.EntryMetaData.GetHoldTimeID();

			SetupIDTable();
		}
		/// <summary>
		/// Method  : SetProgramID
		/// 		  OvenTempProgramデータ設定
		/// </summary>
		/// <param name="arg"></param>
		public void SetProgramID(OvenTempProgram arg, UltraExpandableGroupBox expand, UltraChart graph)
		{
			// Only this overload stores a chart. A non-null _ultraChart turns on graph setup in
			// InitializeUI and drawing in UpdateDisplay and UpdateGraph.
			ID			= arg.GetID();
			_expandControl = expand;
			_ultraChart = graph;

			_elementsId	= arg.Elements.GetID();
			_totalTimeId = arg.TotalTime.GetID();
			_rateId = arg.Elements.EntryMetaData.GetRateID();
			_valueId	= arg.Elements.EntryMetaData.GetValueID();
			_holdtimeId = arg.Elements.EntryMetaData.GetHoldTimeID();

			SetupIDTable();
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Property : ID
		/// </summary>
		public string ID{get; set;}

		/// <summary>
		/// Property : ElementViewModel
		/// </summary>
		public IViewModelCollection ElementViewModel{ get{return _elementListViewModel;}}

		/// <summary>
		/// Property : DisplayRowNum
		/// </summary>
		public int DisplayRowNum {get;set;}

		/// <summary>
		/// Property : RateID
		/// </summary>
		public string RateID {get{return _rateId;}}

		/// <summary>
		/// Property : ValueID
		/// </summary>
		public string ValueID {get{return _valueId;}}

		/// <summary>
		/// Property : HoldTimeID
		/// </summary>
		public string HoldTimeID{get{return _holdtimeId;}}


		/// <summary>
		/// Property   ValueName
		/// 		   Value欄の名称を外部から設定
		/// </summary>
		public string ValueName {get; set;}

		/// <summary>
		/// Property : DisplayString
		/// </summary>
		public string DisplayString
		{
			get
			{
				// Always empty for this control.
				return "";
			}
		}

		public bool ReadOnly
		{
			get
			{
				return _isReadOnly;
			}
			set
			{

				// The previous value is kept so cell activation is reapplied only on a real
				// change; InitializeUI also binds this property to the view model's ReadOnly.
				bool isReadOnly = this._isReadOnly;
				this._isReadOnly = value;
				//以前の値と変更が異なる場合
				if ( isReadOnly != value )
				{
					SetReadOnly();
				}
			}
		}

		#endregion
		#region イベント
		/// <summary>
		/// Event    UIValueChanged
		/// </summary>
		public event OnUIValueChangedEventHandler UIValueChanged;
		#endregion

		/// <summary>
		/// Method  : UpdateViewModel
		/// 		  オブジェクトにViewModelをセットする
		/// </summary>
		/// <param name="viewModel"></param>
		public void UpdateViewModel(IViewModel viewModel)
		{
			// Registers this control as the collection's updatable UI as soon as the collection is
			// found, even if the total-time view model is missing, but initializes the screen only
			// when both exist.
			var vmStruct = viewModel as IViewModelStruct;

			var service = new ViewModelFindService();
            _elementListViewModel = service.Find(_elementsId, vmStruct) as IViewModelCollection;
			if (_elementListViewModel != null)
			{
				_elementListViewModel.SetUpdatableUI(this);
			}
		    var totalTimeVM = service.Find(_totalTimeId, vmStruct) as IViewModelDouble;

            if (_elementListViewModel == null || totalTimeVM == null)
            {
                return;
            }

            // 画面を初期化する
            InitializeUI(totalTimeVM);
        }

		/// <summary>
		/// Method  : InitializeUI
		/// 		  UI項目の初期化
		/// </summary>
		/// <param name="totalTimeView"></param>
		private void InitializeUI(IViewModelDouble totalTimeView)
		{
			// InitializeUI builds columns, bindings, rows, graph and activation, then fills the
			// rows through UpdateDisplay; the grid needs its rows before activation can be set.
			IIDMetaData metaData = _elementListViewModel.GetEntryMetaData();

			//Grid属性の初期化
			InitializeGridColumn(metaData);

            // Binding OverallErrorMessage to the view model's Error routes view-model errors into
            // the error provider and, through the setter, into UIValueChanged.
            DataBindings.Clear();
            DataBindings.Add("Enabled", _elementListViewModel, "Enabled");
			DataBindings.Add("ReadOnly", _elementListViewModel, "ReadOnly");
            DataBindings.Add("OverallErrorMessage", _elementListViewModel, "Error");

            // The total time label shows the value with two decimals, so 12.345 displays as 12.35,
            // and a null value is shown as 0.0.
            Binding errBin = new Binding("Text", totalTimeView, "Value", true, DataSourceUpdateMode.OnPropertyChanged, 0.0, "F2");
            this._lblTotalTimeVal.DataBindings.Clear();
            this._lblTotalTimeVal.DataBindings.Add(errBin);

			_isAvailable = true;
			// Clears the rows while the ColumnChanged handler stays attached; the handler runs on
			// column value changes, not on row removal or addition.
			_dataTable.Rows.Clear();

			// Row 0 gets empty No and Rate cells because the base row has no rate; later rows get
			// No = i. With DisplayRowNum 4 the No column reads blank, 1, 2, 3.
			int targetCount = (int)DisplayRowNum;
			for (int i = 0; i < targetCount ; ++i)
			{
				if (i == 0)
				{
					_dataTable.Rows.Add(new object[] { null, null, 0, 0 });
				}
				else
				{
					_dataTable.Rows.Add( i, 0, 0, 0 );
				}
			}

			//グラフ初期化
			if (_ultraChart != null)
			{
				// Gives the graph table one placeholder point per grid row.
				InitializeOvenTempGraph();
			}
            // Needs DisplayRowNum to be at least 1. SetReadOnly never touches this cell, so the
            // base row's Rate stays locked even when the grid is editable.
            _ultraGridProgram.Rows[0].Cells[COLNAME_RATE].Activation = Activation.NoEdit;
            SetReadOnly();

            UpdateDisplay();
		}

		/// <summary>
		/// Returns a .NET numeric format of "f" plus the view model's decimal places, so 2 places
		/// gives "f2". Returns empty when the view model lacks IViewModelGCZProgram or the column
		/// is not one of the three.
		/// </summary>
		private string GetInputFormat(string columnID)
		{
			var viewModel = _elementListViewModel as IViewModelGCZProgram;
			if (viewModel == null)
			{
				return string.Empty;
			}

			if (columnID == COLNAME_VALUE)
			{
				return string.Format("f{0}", viewModel.GetValueDecimalPlaces());
			}
			else if (columnID == COLNAME_HOLDTIME)
			{
				return string.Format("f{0}", viewModel.GetHoldTimeDecimalPlaces());
			}
			else if (columnID == COLNAME_RATE)
			{
				return string.Format("f{0}", viewModel.GetRateDecimalPlaces());
			}

			return string.Empty;
		}

		/// <summary>
		/// Method  : SetCellFomat
		///   		  グリッドのセルのフォーマットセットメソッド
		/// </summary>
		/// <param name="columnID"></param>
		/// <param name="isInError"></param>
		private void SetCellFormat(string columnID, bool isInError)
		{
            // A column in error gets an empty format, so its cells show the stored value without
            // rounding.
            var formatText = isInError ? string.Empty : GetInputFormat(columnID);
			var band = _ultraGridProgram.DisplayLayout.Bands[0];
			band.Columns[columnID].Format = formatText;
		}

		/// <summary>
		/// Method  : InitializeGridColumn
		/// 		  カラムに固定的に設定するプロパティを初期化
		/// </summary>
		/// <param name="metaData"></param>
		private void InitializeGridColumn(IIDMetaData metaData)
		{
            // Without IViewModelGCZProgram, captions and formats keep their designer defaults.
            var displayNameMetaData = _elementListViewModel as IViewModelGCZProgram;
            if (displayNameMetaData == null)
            {
                return;
            }

            _dataTable.Columns[COLNAME_RATE].Caption = displayNameMetaData.GetRateDisplayName();
            // Any non-null ValueName, even an empty one, replaces the caption from the view model.
            if ( ValueName == null )
            _dataTable.Columns[COLNAME_VALUE].Caption = displayNameMetaData.GetValueDisplayName();
            else
            _dataTable.Columns[COLNAME_VALUE].Caption = ValueName;
            _dataTable.Columns[COLNAME_HOLDTIME].Caption = displayNameMetaData.GetHoldTimeDisplayName();

            SetCellFormat(COLNAME_RATE, false);
            SetCellFormat(COLNAME_VALUE, false);
            SetCellFormat(COLNAME_HOLDTIME, false);
        }

		/// <summary>
		/// Method  : ColumnChangedEventHandler
		/// 		  _dataTableのデータ変更イベント
		/// 		  detaTableの変更イベントはCurrentCellChangedでは発生しない
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ColumnChangedEventHandler(object sender, DataColumnChangeEventArgs e)
		{
			// グリッドのRow,Cell位置を取得
			int rowIndex = _dataTable.Rows.IndexOf(e.Row);
			// columnIndex is a _dataTable index and is passed to GetDataID, which uses the 1 to 3
			// numbering set in SetupIDTable.
			int columnIndex = _dataTable.Columns.IndexOf(e.Column);

			//基本設定が基準なので、最初にRate欄が空だったら、基本設定のRate(0)
			double rate = 0;
			// The base row has no rate. On other rows an empty cell holds DBNull, so the cast
			// throws and 0 is written back. The handler is detached around that write so it does
			// not run again for its own repair.
			if (rowIndex > 0)
			{
				try
				{
					rate = (double)_dataTable.Rows[rowIndex][COLNAME_RATE];
				}
				catch (Exception)
				{
					rate = 0;

					// データログ出力には変更検出させない
					_dataTable.ColumnChanged -= new DataColumnChangeEventHandler(ColumnChangedEventHandler);
					_dataTable.Rows[rowIndex][COLNAME_RATE] = rate;
					_dataTable.ColumnChanged += new DataColumnChangeEventHandler(ColumnChangedEventHandler);
				}

			}

			// Empty Value and HoldTime cells are normalized to 0 the same way, on every row
			// including the base row.
			double value = 0;
			try
			{
				value = (double)_dataTable.Rows[rowIndex][COLNAME_VALUE];
			}
			catch (Exception)
			{
				value = 0;

				// データログ出力には変更検出させない
				_dataTable.ColumnChanged -= new DataColumnChangeEventHandler(ColumnChangedEventHandler);
				_dataTable.Rows[rowIndex][COLNAME_VALUE] = value;
				_dataTable.ColumnChanged += new DataColumnChangeEventHandler(ColumnChangedEventHandler);
			}

			double holdTime = 0;
			try
			{
				holdTime = (double)_dataTable.Rows[rowIndex][COLNAME_HOLDTIME];
			}
			catch (Exception)
			{
				holdTime = 0;

				// データログ出力には変更検出させない
				_dataTable.ColumnChanged -= new DataColumnChangeEventHandler(ColumnChangedEventHandler);
				_dataTable.Rows[rowIndex][COLNAME_HOLDTIME] = holdTime;
				_dataTable.ColumnChanged += new DataColumnChangeEventHandler(ColumnChangedEventHandler);
			}

			// 要素が未定義の場合は新規追加
			bool isNew = false;
			// Rows past the end of the collection have no element, so a default element from the
			// entry metadata stands in, and the edit counts as new.
			IValueStruct element = _elementListViewModel.GetViewElement(rowIndex) as IValueStruct;
			if (element == null)
			{
				isNew = true;
				element = _elementListViewModel.GetEntryMetaData().GetDefault() as IValueStruct; // 未定義領域のViewModelは取ることができないため。。。
				if (element == null)
				{
					return;
				}
			}

			// 変更対象の列の値を取得
			IValueDouble columnValue = element.GetMember(_dataIDGridNameColNoTable.GetDataID(columnIndex)) as IValueDouble;
			if (columnValue == null)
			{
				return;
			}

			//入力値が空だったらデフォルト
			double doubleValue = 0;
			try
			{
				doubleValue = (double)_dataTable.Rows[rowIndex][columnIndex];
			}
			catch
			{
				doubleValue = 0;
			}

			// 変更後のデータ作成
			IValueDouble newValue = columnValue.CreateChanged(doubleValue);
			var newElement = element.CreateChanged(new IValueAbstruct[] { newValue });

			// 等価であるならば、早期リターン
			if (element.AreSame(newElement))
			{
				return;
			}

			// 更新後のデータを設定
			if (isNew)
			{
				// A new row must exist in the collection before SetViewValue can address it.
				this.InsertRowViewModel(rowIndex);
			}
			_elementListViewModel.SetViewValue(rowIndex, newElement);
			
			// UpdateGraph rewrites the rows from the view model, so it must follow SetViewValue.
			// Validation then reports the updated program, and trimming runs last.
			UpdateGraph();
			ValidateProgramData();
			
			// 最終行が空必要なければ、削除する
			this.RemoveRowViewMoel();
		}

        /// <summary>
        /// Pads the collection so rowIndex becomes valid. With Count 2 and rowIndex 5, the loop
        /// inserts at 2, 3 and 4, then the last call inserts at 5, giving indexes 0 to 5. When
        /// Count equals rowIndex only the last insert runs.
        /// </summary>
        private void InsertRowViewModel(int rowIndex)
        {
            if (_elementListViewModel.Count() < rowIndex)
            {
                for (int index = _elementListViewModel.Count(); index < rowIndex; ++index)
                {
                    // 要素を増やす
                    _elementListViewModel.InsertNewAt(index);
                }
            }

            // 要素を差し込む
            _elementListViewModel.InsertNewAt(rowIndex);
        }

        /// <summary>
        /// 最終行を調べて、空だったら削除する。
        /// </summary>
        private void RemoveRowViewMoel()
        {
            // Walks back from the last element and removes it while its grid row has Rate, Value
            // and HoldTime all zero, with empty cells read as zero. It stops at the first such row
            // with any nonzero value. Count > 1 keeps element 0. Grid rows are read at the
            // element's index, so the two must stay aligned.
            while (_elementListViewModel.Count() > 1)
            {
                int rowIndex = _elementListViewModel.Count() - 1;
                var element = _elementListViewModel.GetViewElement(rowIndex) as StructValue;
                if (element != null)
                {
                    double rate = 0;
                    try
                    {
                        rate = (double)_dataTable.Rows[rowIndex][COLNAME_RATE];
                    }
                    catch
                    {
                        rate = 0;
                    }

                    double value;
                    try
                    {
                        value = (double)_dataTable.Rows[rowIndex][COLNAME_VALUE];
                    }
                    catch
                    {
                        value = 0;
                    }

                    double holdTime;
                    try
                    {
                        holdTime = (double)_dataTable.Rows[rowIndex][COLNAME_HOLDTIME];
                    }
                    catch
                    {
                        holdTime = 0;
                    }

                    if (rate == 0 && value == 0 && holdTime == 0)
                    {
                        // すべて初期値なら、最終行を削除
                        _elementListViewModel.RemoveAt(rowIndex);
                        continue;
                    }

                    break;
                }
            }
        }

		/// <summary>
		/// Method  : SetReadOnly
		/// 		  読み取り属性セットメソッド
		/// 		  (Infragistics.Win.UltraWinGrid.UltraGridクラスでは,
		/// 		   DataTable.ReadOnlyプロパティが効かないため、独自実装）
		/// </summary>
		private void SetReadOnly()
		{
			// Rate on row 0 is skipped so the NoEdit set in InitializeUI survives every read-only
			// change.
			Activation activationPolicy = _isReadOnly ? Activation.NoEdit : Activation.AllowEdit;
			
			//全行のセル属性を設定
			foreach (UltraGridRow row in _ultraGridProgram.Rows)
            {
                if( row == null ) continue;
                if (row.Index != 0)
                {
					row.Cells[COLNAME_RATE].Activation = activationPolicy;
				}
				row.Cells[COLNAME_VALUE].Activation = activationPolicy;
				row.Cells[COLNAME_HOLDTIME].Activation = activationPolicy;
			}
		}

		/// <summary>
		/// Method  : ValidateProgramData
		/// 		  Program全体をValidate
		/// 		  エラーメッセージを返す
		/// </summary>
		private void ValidateProgramData()
		{
			// The event is raised with empty error text when the program is valid, so a listener
			// also hears when an error goes away.
			_elementListViewModel.ValidateCollection();

			if (UIValueChanged != null)
			{
				//失敗している場合は、エラーメッセージを作成
				string errorMessage = string.Empty;
				if (OverallErrorMessage != string.Empty)
				{

					// The message combines the error text with the group box caption from
					// SetProgramID. The box is expanded so the failing program is on screen; this
					// path needs _expandControl to be set.
					string expandText = _expandControl.Text;
					errorMessage = String.Format(MethodUIResources.MethodUI_Error, OverallErrorMessage, expandText);

					//プログラムにエラーあり
					if (_expandControl.Expanded == false)
					{
						//非表示にしてあれば、表示する
						_expandControl.Expanded = true;
					}
				}

				//実際に呼び出す
                OnUIValueChangedEventArgs arg = new OnUIValueChangedEventArgs();
				arg.ErrorText = errorMessage;
				arg.ID = this.ID;
				arg.TabOrder = this.TabIndex;

				UIValueChanged(this, arg);
			}
		}

		/// <summary>
		/// Method  : _ultraGridProgram_BeforeEnterEditMode
		/// 		  編集モードに切り替わる一瞬でイベント発生
		/// 		  セルの編集(数値入力)開始前にContextMenu無し
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraGridProgram_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// While a cell is being edited the row menu is detached; AfterExitEditMode reattaches
			// the same strip.
			_ultraGridProgram.ContextMenuStrip = null;
		}

		/// <summary>
		/// Method  : _ultraGridProgram_AfterExitEditMode
		/// 		  編集モードから抜けると一瞬でイベント発生
		/// 		  編集終了後にContextMenu有り
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraGridProgram_AfterExitEditMode(object sender, EventArgs e)
		{
			_ultraGridProgram.ContextMenuStrip = _contextMenuStrip;
		}

		/// <summary>
		/// Method  : InitializeOvenTempGraph
		/// 		  温度プログラムグラフ初期化
		/// </summary>
		private void InitializeOvenTempGraph()
		{
			// Binds the chart to the table, then resets it to Time and Value columns with one (0,
			// 0) point per grid row until DrawGraph replaces them.
			_ultraChart.Data.DataSource = _graphDataTable;
			_ultraChart.Data.DataBind();

			//glaphDataTableを空にする
			_graphDataTable.Columns.Clear();
			_graphDataTable.Columns.Add("Time", typeof(double));
			_graphDataTable.Columns.Add("Value", typeof(double));

			foreach (DataRow row in _dataTable.Rows)
			{
				_graphDataTable.Rows.Add(0, 0);
			}
		}
		/// <summary>
		/// 表示トレースデータ取得
		/// </summary>
		/// <returns></returns>
		private List<KeyValuePair<double, double>> CreateTraceData()
		{
			// Builds the expected trace as (time, value) points. The base row holds its Value from
			// time 0 for HoldTime. Each later row adds a ramp of |Value − previous Value| / Rate,
			// then its HoldTime. For example, base Value 50 and Hold 2 give (0,50) and (2,50). A
			// next row with Rate 10, Value 100 and Hold 5 ramps 5 and adds (7,100) and (12,100).
			List<KeyValuePair<double, double>> items = new List<KeyValuePair<double, double>>();

			if (!this._isUsing)
			{
				return items;
			}

			// 基本温度
			items.Add(new KeyValuePair<double, double>(0, Convert.ToDouble(_dataTable.Rows[0][COLNAME_VALUE])));
			items.Add(new KeyValuePair<double, double>(Convert.ToDouble(_dataTable.Rows[0][COLNAME_HOLDTIME]),
												   Convert.ToDouble(_dataTable.Rows[0][COLNAME_VALUE])));
			// time accumulates from the end of the base hold; the base row's Rate is never read.
			double time = Convert.ToDouble(_dataTable.Rows[0][COLNAME_HOLDTIME]);

			// プログラム単位
			for (int i = 1; i < DisplayRowNum; ++i)
			{
				double value = Convert.ToDouble(_dataTable.Rows[i][COLNAME_VALUE]);
				double rate = Convert.ToDouble(_dataTable.Rows[i][COLNAME_RATE]);
				double holdTime = Convert.ToDouble(_dataTable.Rows[i][COLNAME_HOLDTIME]);
				double prevValue = Convert.ToDouble(_dataTable.Rows[i - 1][COLNAME_VALUE]);

				//入力欄がすべて空だったら
				if ((value > -DecimalPlacesService.FLOAT_EPSILON) && (value < DecimalPlacesService.FLOAT_EPSILON)
					&& (rate > -DecimalPlacesService.FLOAT_EPSILON) && (rate < DecimalPlacesService.FLOAT_EPSILON)
					&& (holdTime > -DecimalPlacesService.FLOAT_EPSILON) && (holdTime < DecimalPlacesService.FLOAT_EPSILON))
				{
					// The first step row with all three fields near zero, within FLOAT_EPSILON,
					// ends the program, and later rows are ignored.
					break;
				}

				// 経過時間
				double rateTime;

				//rateが0だったら
				if ((rate > -DecimalPlacesService.FLOAT_EPSILON) && (rate < DecimalPlacesService.FLOAT_EPSILON))
				{
					// A zero rate means a step with no ramp time, so both points of the row share
					// the time reached so far.
					rateTime = 0;
				}
				else
				{
                    // The absolute value makes falling steps add positive time. A negative rate
                    // has the same effect as a positive one.
                    rateTime = (Math.Abs((value - prevValue) / rate));
				}
				time += rateTime;
				items.Add(new KeyValuePair<double, double>(time, Convert.ToDouble(_dataTable.Rows[i][COLNAME_VALUE])));

				// 経過時間
				time += holdTime;
				items.Add(new KeyValuePair<double, double>(time, Convert.ToDouble(_dataTable.Rows[i][COLNAME_VALUE])));
			}
			return items;
		}
		/// <summary>
		/// グラフ描画
		/// </summary>
		private void DrawGraph()
		{
			// 値が存在しなければ返す
			if (_dataTable.Rows == null || _dataTable.Rows.Count == 0)
			{
				return;
			}

			// Any row carrying a column error, set by UpdateCellsError, leaves the chart showing
			// its last good trace.
			var errors = _dataTable.GetErrors();
			if (errors != null)
			{
				if (errors.Length > 0)
				{
					return;
				}
			}

			List<KeyValuePair<double, double>> items = CreateTraceData();

			_graphDataTable.Clear();
			foreach (var item in items)
			{
				_graphDataTable.Rows.Add(item.Key, item.Value);
			}

			// The Y range is set before rebinding so the chart draws with the new bounds.
			UpdateGraphYRange();

			_ultraChart.Data.DataSource = _graphDataTable;
			_ultraChart.Data.DataBind();
		}

		/// <summary>
		/// グラフＹ軸のレンジ変更メソッド。
		/// </summary>
		private void UpdateGraphYRange()
		{
			// 値が存在しなければ返す
			if (_dataTable.Rows == null || _dataTable.Rows.Count == 0)
			{
				return;
			}

			// Starts from the base Value and includes only rows with a nonzero rate. All rows are
			// scanned, not only the ones up to the first empty row.
			double yMin = Convert.ToDouble(_dataTable.Rows[0][COLNAME_VALUE]);
			double yMax = Convert.ToDouble(_dataTable.Rows[0][COLNAME_VALUE]);
			// Y軸のレンジを求める
			for (int i = 1; i < _dataTable.Rows.Count; ++i)
			{
				double rate = Convert.ToDouble(_dataTable.Rows[i][COLNAME_RATE]);
				double value = Convert.ToDouble(_dataTable.Rows[i][COLNAME_VALUE]);
				if (rate != 0)
				{
					yMin = Math.Min(yMin, value);
					yMax = Math.Max(yMax, value);
				}
			}

			// マージンマイナス側。
			if (yMin >= 0)
			{
				// A lower bound at or above 0 becomes 0. A negative bound drops to the next
				// multiple of 10 below it: −23 gives (−2 − 1) × 10 = −30, and −5.5 gives −10.
				yMin = 0;
			}
			else
			{
				yMin = ((int)(yMin) / 10 - 1) * 10;
			}

			// マージンプラス側。
			if (yMax < 10)
			{
				// The upper bound is at least 10. Otherwise it rises to the next multiple of 10
				// above it: 185 gives 190, and 200 gives 210.
				yMax = 10;
			}
			else
			{
				yMax = ((int)(yMax) / 10 + 1) * 10;
			}

			_ultraChart.Axis.Y.RangeMin = yMin;
			_ultraChart.Axis.Y.RangeMax = yMax;
		}

		/// <summary>
		/// Method  : _ultraGridProgram_CellDataError
		/// Description : データ入力・検証中にエラーが生じた場合に発生
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraGridProgram_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
		{
			//入力検出エラーを通知しない
			e.RaiseErrorEvent = false;

			//前の値に戻す
			e.RestoreOriginalValue = true;

			//入力モードから抜け、自由にすべてのセルが選択できるようにする
			e.StayInEditMode = false;
		}

		#region コンテキストメニューイベント
		/// <summary>
		/// Method: クリップボードテキスト値を取得
		/// </summary>
		/// <returns>テキスト</returns>
		private string GetClipboardText()
		{
			// The clipboard is used on a separate STA thread, and Join blocks until it finishes.
			// The text comes back through the static _clipboardText, which all instances share;
			// null means the read failed.
			Thread thread = new Thread(GetClipboardTextData);
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			return _clipboardText;
		}

		/// <summary>
		/// Method: 外部参照用クリップボードテキスト値
		/// </summary>
		private static string _clipboardText = "";

		/// <summary>
		/// Method: クリップボードテキスト値を設定
		/// </summary>
		/// <param name="text">テキスト</param>
		private void SetClipboardText(string text)
		{
			// The field is set before the thread starts because SetClipboardTextData reads it
			// there.
			_clipboardText = text;
			Thread thread = new Thread(SetClipboardTextData);
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
		}

		/// <summary>
		/// Method: クリップボードテキスト値取得
		/// </summary>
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

		/// <summary>
		/// Method: クリップボードテキスト値設定
		/// </summary>
		private static void SetClipboardTextData()
		{
			// Empty text is not written, so copying with nothing to copy leaves the clipboard as
			// it was; a busy clipboard is ignored.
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
		/// Method  : _contextMenuStrip_Opening
		/// 		  ContextMenuのOpeningイベントで項目の
		/// 		  使用可否を切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Enabled states are recomputed each time the menu opens. Cut, Paste and Clear need
			// write access and selected rows, Copy needs selected rows only, and Select All is
			// always on.
			_menuItemCutRow.Enabled	  = this.EnableContextMenu_CutRow();
			_menuItemCopyRow.Enabled   = this.EnableContextMenu_CopyRow();
			_menuItemPasteRow.Enabled  = this.EnableContextMenu_PasteRow();
			_menuItemClearRow.Enabled  = this.EnableContextMenu_ClearRow();
			_menuItemSelectAll.Enabled = this.EnableContextMenu_SelectAll();

			return;
		}

		/// <summary>
		/// Method: Cut Row可否判断
		/// </summary>
		/// <returns>可</returns>
		private bool EnableContextMenu_CutRow()
		{
			if (( _isReadOnly == true)
				||(_ultraGridProgram.Selected.Rows == null)
				||(_ultraGridProgram.Selected.Rows.Count <= 0))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Method: Copy Row可否判断
		/// </summary>
		/// <returns>可</returns>
		private bool EnableContextMenu_CopyRow()
		{
			if ((_ultraGridProgram.Selected.Rows == null)
				||(_ultraGridProgram.Selected.Rows.Count <= 0))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Method: Paste Row可否判断
		/// </summary>
		/// <returns>可</returns>
		private bool EnableContextMenu_PasteRow()
		{
			if ((_isReadOnly == true)
				||(_ultraGridProgram.Selected.Rows == null)
				||(_ultraGridProgram.Selected.Rows.Count <= 0))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Method: Clear Row可否判断
		/// </summary>
		/// <returns>可</returns>
		private bool EnableContextMenu_ClearRow()
		{
			if ((_isReadOnly == true)
				||(_ultraGridProgram.Selected.Rows == null)
				||(_ultraGridProgram.Selected.Rows.Count <= 0))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Method: Select All可否判断
		/// </summary>
		/// <returns>可</returns>
		private bool EnableContextMenu_SelectAll()
		{
			return true;
		}

		/// <summary>
		/// method: CopySelectedRowsメソッド
		/// 		にContext_Menuから呼出される「クリップボードへのコピー」処理を委譲します。
		/// 		セルの目盛番号はコピーされません。
		/// </summary>
		private void CopySelectedRows()
		{
			try
			{
				// Each selected row becomes one line of its visible cells except No, each followed
				// by a tab, with CRLF at the end. The base row's Rate is written as 0 so every
				// line has the same field count. A base row of Value 50 and Hold 2 gives
				// "0<tab>50.00<tab>2.00<tab>" with a format of f2. Failures are swallowed and
				// nothing is copied.
				SelectedRowsCollection rows = _ultraGridProgram.Selected.Rows;
				UltraGridCell specialCell = _ultraGridProgram.Rows[0].Cells[COLNAME_RATE];
				StringBuilder clipboardText = new StringBuilder(); ;
				foreach (UltraGridRow row in rows)
				{
					foreach (UltraGridCell cell in row.Cells)
					{
						if ((cell != row.Cells[COLNAME_NO]) && (cell.Column.Hidden == false))
						{
							if (cell == specialCell)
							{
								clipboardText.Append(0);
							}
							else
							{
								clipboardText.Append(cell.Text);
							}
							clipboardText.Append(TAB_CHARACTOR);
						}
					}
					clipboardText.Append(ENTER_STRING);
				}
				SetClipboardText(clipboardText.ToString());
			}
			catch (System.Exception)
			{ }

			return;
		}

		/// <summary>
		/// method: ClearSelectedRowsメソッド
		/// 		にContext_Menuから呼出される「選択セルの消去」処理を委譲します。。
		/// </summary>
		private void ClearSelectedRows()
		{
			// Zeroes every cell of the selected rows except No and the base row's Rate. The grid's
			// UpdateData, called after this, commits the values to the bound table, where
			// ColumnChangedEventHandler picks them up.
			UltraGridCell specialCell = _ultraGridProgram.Rows[0].Cells[COLNAME_RATE];
			foreach (UltraGridRow row in _ultraGridProgram.Selected.Rows)
			{
				foreach (UltraGridCell cell in row.Cells)
				{
					if ((cell != row.Cells[COLNAME_NO])
						&& (cell != specialCell))
					{
						cell.SetValue(0.0f, true);
					}
				}
			}

			return;
		}

		/// <summary>
		/// method  : _menuItemCutRow_Clickメソッド
		/// 		  ContextMenu「切り取り」処理です。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _menuItemCutRow_Click(object sender, EventArgs e)
		{
			// Each click handler rechecks its menu predicate before acting.
			if(!this.EnableContextMenu_CutRow())
			{
				return;
			}

			// Copying comes first so the clipboard gets the values before they are zeroed.
			this.CopySelectedRows();
			this.ClearSelectedRows();
			_ultraGridProgram.UpdateData();

			return;
		}

		/// <summary>
		/// method  : _menuItemCopyRow_Clickメソッド
		/// 		  ContextMenu「コピー」処理です。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _menuItemCopyRow_Click(object sender, System.EventArgs e)
		{
			if(!this.EnableContextMenu_CopyRow())
			{
				return;
			}
			this.CopySelectedRows();

			return;
		}

		/// <summary>
		/// method  : _menuItemPasteRow_Clickメソッド
		/// 		  ContextMenu「貼り付け」処理です。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _menuItemPasteRow_Click(object sender, System.EventArgs e)
		{
			if(!this.EnableContextMenu_PasteRow())
			{
				return;
			}
			try
			{
				object[] selectedRows = null;
				if (_ultraGridProgram.Selected.Rows.Count != 0)
				{
					// The enable check already requires selected rows, so the active row is used
					// only if that changes. Pasting starts at the first entry of the selection.
					selectedRows = _ultraGridProgram.Selected.Rows.All;
				}
				else if (_ultraGridProgram.ActiveRow != null)
				{
					selectedRows = new UltraGridRow[] { _ultraGridProgram.ActiveRow };
				}

				if (selectedRows == null)
				{
					return;
				}
				var targetRow = selectedRows[0] as UltraGridRow;
				int rowIndex = (targetRow != null) ? targetRow.Index : -1;
				if (rowIndex < 0)
				{
					return;
				}

				UltraGridCell specialCell = _ultraGridProgram.Rows[0].Cells[COLNAME_RATE];
				string pasteText = GetClipboardText();
				if (pasteText == null)
				{
					return;
				}
				// Empty lines are dropped, and lines past the last grid row are discarded.
				string[] rows = pasteText.Split((new string[] { ENTER_STRING }), StringSplitOptions.RemoveEmptyEntries);
				for (int row = 0; row < rows.Length; row++)
				{
					if ((_ultraGridProgram.Rows.Count) <= (rowIndex + row))
					{
						break;
					}

					UltraGridRow targetGridRow = _ultraGridProgram.Rows[rowIndex + row];
					// Fields map in order to the visible cells other than No. On row 0 the Rate
					// field is consumed and ignored; a short line stops at its last field, and
					// empty or non-numeric fields become 0. A line copied from the base row, "0 50
					// 2", pasted onto row 3 sets Rate 0, Value 50 and HoldTime 2.
					string[] rowValues = rows[row].Split((new char[] { TAB_CHARACTOR }));
					int i = 0;
					foreach (UltraGridCell cell in targetGridRow.Cells)
					{
						if ((cell != targetGridRow.Cells[COLNAME_NO])
							&& (cell.Column.Hidden == false))
						{
							if (cell == specialCell)
							{
								i++;
							}
							else
							{
								if (i >= rowValues.Length)
								{
									break;
								}
								Decimal decimalValue = 0;
								if (!string.IsNullOrEmpty(rowValues[i]))
								{
									if (!decimal.TryParse(rowValues[i], out decimalValue))
									{
										decimalValue = 0;
									}
								}
								cell.SetValue(decimalValue, true);
								i++;
							}
						}
					}
				}
			}
			catch (System.Exception)
			{ }

			// Commits whatever was pasted before any exception, so partial pastes still reach the
			// view model.
			_ultraGridProgram.UpdateData();

			return;
		}

		/// <summary>
		/// method  : _menuItemClearRow_Clickメソッド
		/// 		  ContextMenu「クリア」処理です。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _menuItemClearRow_Click(object sender, System.EventArgs e)
		{
			if(!this.EnableContextMenu_ClearRow())
			{
				return;
			}

			this.ClearSelectedRows();
			_ultraGridProgram.UpdateData();

			return;
		}

		/// <summary>
		/// method  : _menuItemSelectAll_Clickメソッド
		/// 		  ContextMenu「すべて選択」処理です。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _menuItemSelectAll_Click(object sender, System.EventArgs e)
		{
			if(!this.EnableContextMenu_SelectAll())
			{
				return;
			}

			//初期化
			_ultraGridProgram.ActiveCell = null;

			foreach (UltraGridRow row in _ultraGridProgram.Rows)
			{
				//行を１つずつ選択
				row.Selected = true;
			}

			return;
		}
		#endregion
		public bool IsAvailable()
		{
			return _isAvailable;
		}

        /// <summary>
        /// メソッド　：　プログラムのコピー
        /// </summary>
        public void CopyProgram(ProgramGridCommonUI srcGrid)
        {
            //パターンクリア
            this._elementListViewModel.Clear();

            //コピー元視点情報取得
            IViewModelCollection srcElementListViewModel;
            // The destination collection is already cleared, so a null source leaves it empty.
            srcElementListViewModel = srcGrid.ElementViewModel;
            if (srcElementListViewModel == null)
            {
                return;
            }

            //コピー開始
            for (int index = 0; index < srcElementListViewModel.Count(); index++)
            {
                // The copy stops at the first source element that is not a StructValue.
                StructValue srcElement = srcElementListViewModel.GetViewElement(index) as StructValue;
                if (srcElement == null)
                {
                    break;
                }

                //初期行でない場合は、初期値セット
                if (index > 0)
                {
                    // Only rows after the first get InsertNewAt; element 0 is read and written
                    // without an insert.
                    _elementListViewModel.InsertNewAt(index);
                }

                StructValue destElement = _elementListViewModel.GetViewElement(index) as StructValue;

                //コピー元の値を取得
                IValueDouble srcRate = srcElement.GetMember(srcGrid.RateID) as IValueDouble;
                IValueDouble srcValue = srcElement.GetMember(srcGrid.ValueID) as IValueDouble;
                IValueDouble srcHoldTime = srcElement.GetMember(srcGrid.HoldTimeID) as IValueDouble;
                if ((srcRate != null) && (srcValue != null) && (srcHoldTime != null))
                {
                    //書き込む値を作成
                    IValueDouble destRate = destElement.GetMember(_rateId) as IValueDouble;
                    IValueDouble destValue = destElement.GetMember(_valueId) as IValueDouble;
                    IValueDouble destHoldTime = destElement.GetMember(_holdtimeId) as IValueDouble;
                    destRate = destRate.CreateChanged(srcRate.GetValue());
                    destValue = destValue.CreateChanged(srcValue.GetValue());
                    destHoldTime = destHoldTime.CreateChanged(srcHoldTime.GetValue());

                    //書き込み
                    _elementListViewModel.SetViewValue(index, destElement.CreateChanged(new IValueAbstruct[] { destRate, destValue, destHoldTime }));
                }
            }

            //画面に反映
            UpdateDisplay();

            return;
        }
		/// <summary>
		/// ViewModelの値で画面表示を更新します。
		/// </summary>
		public void UpdateDisplay()
        {
            // Detaches the edit handler so these program-driven writes are not taken as user
            // edits; removal works with a new delegate because delegates compare by target and
            // method. The finally block reattaches it even if a row write throws.
            this._dataTable.ColumnChanged -= new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);
            try
            {
                int targetCount = (int)DisplayRowNum;

                for (int index = 0; index < targetCount; index++)
                {
                    UpdateDisplayRow(index);
                }

                // Validation runs on every refresh, so UIValueChanged also fires after CopyProgram
                // and InitializeUI.
                ValidateProgramData();

                // Graphがあるなら
                if (_ultraChart != null)
                {
                    DrawGraph();
                }                
            }
            finally
            {
                this._dataTable.ColumnChanged += new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);
            }

        }

        /// <summary>
        /// プログラムのグラフを更新
        /// </summary>
        private void UpdateGraph()
        {
            // 温度プログラムであれば
            if(_sender != null)
            {
                // 値更新時に、予測値のトレースを送信
                List<KeyValuePair<double, double>> items = CreateTraceData();
                // The trace goes to the sender whether or not a chart is shown.
                _sender.NotifyExpectedTrace(items);
            }

            if (_ultraChart == null)
            {
                return;
            }

            // With a chart, the rows are rewritten from the view model with the handler detached,
            // then redrawn. This runs inside ColumnChangedEventHandler, so the detach prevents a
            // nested call.
            _dataTable.ColumnChanged -= new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);
            try
            {
                int targetCount = (int)DisplayRowNum;

                for (int index = 0; index < targetCount; index++)
                {
                    UpdateDisplayRow(index);
                }
                // Graphがあるなら Draw
                DrawGraph();
            }
            finally
            {
                this._dataTable.ColumnChanged += new DataColumnChangeEventHandler(this.ColumnChangedEventHandler);
            }

        }

        /// <summary>
        /// DataRowの値に、ViewModelの値を設定する
        /// </summary>
        /// <param name="rowIndex"></param>
        private void UpdateDisplayRow(int rowIndex)
        {
            // Rows past the end of the collection have no element and show 0 in each field.
            IValueStruct element = _elementListViewModel.GetViewElement(rowIndex) as IValueStruct;
            IValueDouble rate = element != null ? element.GetMember(_rateId) as IValueDouble : null;
            IValueDouble value = element != null ? element.GetMember(_valueId) as IValueDouble : null;
            IValueDouble holdTime = element != null ? element.GetMember(_holdtimeId) as IValueDouble : null;

            // Row 0's Rate is never written, so it stays empty as InitializeUI left it.
            if (rowIndex != 0)
            {
                _dataTable.Rows[rowIndex][COLNAME_RATE] = rate != null ? rate.GetValue() : 0.0;
            }
            _dataTable.Rows[rowIndex][COLNAME_VALUE] = value != null ? value.GetValue() : 0.0;
            _dataTable.Rows[rowIndex][COLNAME_HOLDTIME] = holdTime != null ? holdTime.GetValue() : 0.0;
        }

        /// <summary>
        /// DataGrid内ののセルのエラーのクリア・セット
        /// </summary>
        /// <param name="result"></param>
        public void UpdateCellsError(IValidationResultCollection result)
        {
            // Sets each result's message on its row and column, and marks a column as failing if
            // any result for it failed. Failing columns lose their numeric format until
            // ClearCellsError. IDs the table does not know give a negative number or an empty name
            // and are skipped.
            bool rateInError = false;
            bool valueInError = false;
            bool holdInError = false;
            
            //エラーがあるセルのエラーメッセージを代入
            foreach (IValidationResultElement error in result.GetMemberResults())
            {
                int columNo = _dataIDGridNameColNoTable.GetColumNo(error.ID);
                string columnName = _dataIDGridNameColNoTable.GetGridID(error.ID);
                if ((columNo >= 0)
                    && (!string.IsNullOrEmpty(columnName)))
                {
                    // error.Row indexes _dataTable directly, so it must be within DisplayRowNum.
                    _dataTable.Rows[error.Row].SetColumnError(columNo, error.GetMessage());
                    if (error.GetResult() == false)
                    {
                        if (columnName == COLNAME_RATE)
                        {
                            rateInError = true;
                        }
                        else if (columnName == COLNAME_VALUE)
                        {
                            valueInError = true;
                        }
                        else if (columnName == COLNAME_HOLDTIME)
                        {
                            holdInError = true;
                        }
                    }
                }
            }

            SetCellFormat(COLNAME_RATE, rateInError);
            SetCellFormat(COLNAME_VALUE, valueInError);
            SetCellFormat(COLNAME_HOLDTIME, holdInError);
        }

        /// <summary>
        /// DataGrid内のセルのエラーをクリア
        /// </summary>
        public void ClearCellsError()
        {
            // Clearing row errors also lets DrawGraph draw again, since it skips drawing while any
            // row has errors.
            for (int index = 0; index < _dataTable.Rows.Count; ++index)
            {
                _dataTable.Rows[index].ClearErrors();
            }

            SetCellFormat(COLNAME_RATE, false);
            SetCellFormat(COLNAME_VALUE, false);
            SetCellFormat(COLNAME_HOLDTIME, false);
        }

		/// <summary>
		/// Verifyメタ情報に従ったエラーメッセージ
		/// </summary>
		public string OverallErrorMessage
		{
			get
			{
				// The message lives in the error provider on the grid, and an empty string means
				// no error; ValidateProgramData compares against empty for that reason.
				return this._errorProvider.GetError(_ultraGridProgram);
			}
			set
			{
				// Every set, empty or not, raises UIValueChanged with the new text; InitializeUI
				// binds this property to the view model's Error.
				this._errorProvider.SetError(_ultraGridProgram, value);

				if (UIValueChanged != null)
				{
                    OnUIValueChangedEventArgs args = new OnUIValueChangedEventArgs();
					args.ErrorText = value;
					args.ID = this.ID;
					args.TabOrder = this.TabIndex;
					UIValueChanged(this, args);
				}
			}
		}

        /// <summary>
        /// Once a sender is set, every applied edit and every SetUsing call sends it a fresh trace.
        /// </summary>
        internal void SetSender(GCZExpectedTraceSender sender)
        {
            _sender = sender;
        }

        /// <summary>
        /// グラフトレース表示・非表示設定
        /// </summary>
        /// <param name="isUsing"></param>
        public void SetUsing(bool isUsing)
        {
            // Sends the trace right away, as an empty list when turned off, so the receiver need
            // not wait for the next edit.
            this._isUsing = isUsing;
            // 値更新時に、予測値のトレースを送信
            if (_sender != null)
            {
                List<KeyValuePair<double, double>> items = CreateTraceData();
                _sender.NotifyExpectedTrace(items);
            }
        }
	}
}
