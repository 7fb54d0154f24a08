/*
 * Shows a split-ratio program as a fixed-size grid of time and split-ratio rows, and keeps that
 * grid in step with a view-model collection. SetProgramID must run first to record the member IDs.
 * UpdateViewModel then finds the collection and initial-ratio view models by those IDs and fills
 * the grid through InitializeUI and UpdateDisplay. Each edit to the DataTable goes through
 * ColumnChangedEventHandler into the view model, which is padded when needed, trimmed of trailing
 * all-zero rows and revalidated. Once a trace sender is set, accepted edits and initial-ratio
 * changes rebuild a stepped expected trace from the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030DirectControl;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    public partial class SplitProgramGridUI : UserControl, IIDDataUIDesigner, IUpdatableUI, IIDDataUIValueChanged, IIDDataUI
    {
        #region address of the member variable
        /// <summary>
        /// Collection of program rows; it is null until UpdateViewModel finds it, and most members
        /// below assume it is set.
        /// </summary>
        private IViewModelCollection _elementViewModel;
        private string _elementsId;
        private string _timeId;
        private string _splitRatioId;
        private readonly string COLNAME_TIME = "Time";
        private readonly string COLNAME_SPLITRATIO = "SplitRatio";
        /// <summary>
        /// Maps a DataTable column index to the view-model member ID edited in that column: 1 is
        /// Time and 2 is SplitRatio, matching the table's column order of No, Time, SplitRatio.
        /// </summary>
        private Dictionary<int, string> _dictGridId = new Dictionary<int, string>();
        private bool _isReadOnly;
        private int _ratioDecimalPlace;
        /// <summary>
        /// Initial split-ratio field, used as the value at time 0 in the expected trace; it may be
        /// null, in which case 0 is used.
        /// </summary>
        private IViewModelDouble _initSplitRatio;
        /// <summary>
        /// ID of the initial split-ratio field, searched for under the parent view model in
        /// UpdateViewModel.
        /// </summary>
        private string _splitRatioInitID = string.Empty;
        #endregion

        #region constructor & destructor

        /// <summary>
        /// Constructor of SplitProgramGridUI.
        /// </summary>
        public SplitProgramGridUI()
        {
            InitializeComponent();

            _errorProvider.SetIconAlignment(_ultraGridProgram, ErrorIconAlignment.TopRight);

            // Every cell change in the table is pushed to the view model by this handler.
            _dataTable.ColumnChanged += new DataColumnChangeEventHandler(ColumnChangedEventHandler);
        }

        /// <summary>
        /// Setting according to the Program that is handled.
        /// </summary>
        /// <param name="arg">The Program that is handled.</param>
        public void SetProgramID(SplitRatioProgram arg, string splitRatioID)
        {
            // Only IDs are stored here; no view model is looked up until UpdateViewModel runs, so
            // this call has to come first.
            this.ID = arg.GetID();
            _splitRatioInitID = splitRatioID;

            _elementsId = arg.Elements.GetID();
            _timeId = arg.Elements.EntryMetaData.Time.GetID();
            _splitRatioId = arg.Elements.EntryMetaData.Rate.GetID();

            // Keys must equal the DataTable column indexes, because ColumnChangedEventHandler
            // looks up the member ID by the changed column's index.
            _dictGridId.Clear();
            _dictGridId.Add(1, _timeId);
            _dictGridId.Add(2, _splitRatioId);
        }

        /// <summary>
        /// UI Initialization.
        /// </summary>
        private void InitializeUI()
        {
            IIDMetaData metaData = _elementViewModel.GetEntryMetaData();
            this.InitializeGridColumn(metaData);

            // Clearing first keeps a second UpdateViewModel call from adding duplicate bindings.
            // The OverallErrorMessage binding routes the collection's Error text to the error
            // provider.
            this.DataBindings.Clear();
            this.DataBindings.Add("Enabled", _elementViewModel, "Enabled");
            this.DataBindings.Add("ReadOnly", _elementViewModel, "ReadOnly");
            this.DataBindings.Add("OverallErrorMessage", _elementViewModel, "Error");

            this.UpdateDisplay();
        }

        /// <summary>
        /// Set the information of the column.
        /// </summary>
        /// <param name="metaData"></param>
        private void InitializeGridColumn(IIDMetaData metaData)
        {
            string dispNameTime = string.Empty;
            string dispNameRate = string.Empty;
            int decimalPlace = 0;

            // The entry metadata is expected to be a SplitRatioProgramElement; its Time and Rate
            // members supply the captions and decimal places.
            SplitRatioProgramElement element = metaData as SplitRatioProgramElement;
            dispNameTime = element.Time.GetDisplayName();
            dispNameRate = element.Rate.GetDisplayName();

            decimalPlace = element.Time.GetDecimalPlaces();
            _ratioDecimalPlace = element.Rate.GetDecimalPlaces();

            _dataTable.Columns[COLNAME_TIME].Caption = dispNameTime;
            _dataTable.Columns[COLNAME_SPLITRATIO].Caption = dispNameRate;

            // Builds a .NET fixed-point format string; for example, 2 decimal places gives "f2",
            // which shows 1.5 as "1.50".
            _timeFormat = $"f{decimalPlace}";
            _rateFormat = $"f{_ratioDecimalPlace}";

            SetUICellFormat();
        }

        private string _timeFormat = string.Empty;
        private string _rateFormat = string.Empty;
        /// <summary>
        /// Applies the stored formats to the grid band. ClearCellsError also calls this to restore
        /// formats that UpdateCellsError blanked.
        /// </summary>
        private void SetUICellFormat()
        {
            var band = _ultraGridProgram.DisplayLayout.Bands[0];
            band.Columns[COLNAME_TIME].Format = _timeFormat;
            band.Columns[COLNAME_SPLITRATIO].Format = _rateFormat;
        }

        /// <summary>
        /// Called when changing grid values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnChangedEventHandler(object sender, DataColumnChangeEventArgs e)
        {
            // The row and column indexes are reused as the view-model element index and as the key
            // into _dictGridId.
            int row = _dataTable.Rows.IndexOf(e.Row);
            int cloumn = _dataTable.Columns.IndexOf(e.Column);
            float timeValue;
            try
            {
                // Unboxing a DBNull or a non-float cell throws here, so the catch treats the value
                // as 0.
                timeValue = (float)_dataTable.Rows[row][COLNAME_TIME];
            }
            catch (Exception)
            {
                timeValue = 0.0f;
                // The handler is detached while 0 is written back, so the write does not re-enter
                // this method; removing a new delegate works because delegates compare by target
                // and method.
                _dataTable.ColumnChanged -= new DataColumnChangeEventHandler(ColumnChangedEventHandler);
                _dataTable.Rows[row][COLNAME_TIME] = timeValue;
                _dataTable.ColumnChanged += new DataColumnChangeEventHandler(ColumnChangedEventHandler);
            }
            float splitRatioValue;
            try
            {
                splitRatioValue = (float)_dataTable.Rows[row][COLNAME_SPLITRATIO];
            }
            catch (Exception)
            {
                splitRatioValue = 0.0f;
                _dataTable.ColumnChanged -= new DataColumnChangeEventHandler(ColumnChangedEventHandler);
                _dataTable.Rows[row][COLNAME_SPLITRATIO] = splitRatioValue;
                _dataTable.ColumnChanged += new DataColumnChangeEventHandler(ColumnChangedEventHandler);
            }

            //not exist ViewModel?
            IValueStruct viewElement = _elementViewModel.GetViewElement(row) as IValueStruct;
            // Editing a row past the end of the collection first creates the elements up to and
            // including that row.
            if (viewElement == null)
            {
                this.InsertRowViewModel(row);
            }

            IValueStruct sameRowViewElement = _elementViewModel.GetViewElement(row) as IValueStruct;
            if (sameRowViewElement == null)
            {
                return;
            }

            // The changed column selects which member of the row struct is updated, for example
            // column 2 selects the split-ratio member.
            IValueDouble sameRowValue = sameRowViewElement.GetMember(_dictGridId[cloumn]) as IValueDouble;
            if (sameRowValue == null)
            {
                return;
            }
            DoubleFloatConverter converter = new DoubleFloatConverter();
            double value = converter.ToDouble((float)_dataTable.Rows[row][cloumn]);

            // Builds the candidate value and compares it with the current one, so a write that
            // leaves the value unchanged causes no view-model update or revalidation.
            IValueDouble tmp = sameRowValue.CreateChanged(value);
            bool isSame = sameRowValue.AreSame(tmp);
            if (isSame)
            {
                return;
            }

            _elementViewModel.SetViewValue(row, sameRowViewElement.CreateChanged(tmp));
            _elementViewModel.ValidateCollection();
            // After validation, trailing rows whose table cells are both zero are dropped from the
            // collection.
            this.RemoveRowViewMoel();

            if (_sender != null)
            {
                UpdateExpectedTrace();
            }
        }

        /// <summary>
        /// Builds a step-shaped trace from the initial ratio and the table rows. For example, with
        /// initial 0.5 and rows (2, 0.8) and (1, 0.6), the sorted points are (0, 0.5), (1, 0.6),
        /// (2, 0.8), and the trace becomes (0, 0.5), (0.9999, 0.5), (1, 0.6), (1.9999, 0.6), (2,
        /// 0.8).
        /// </summary>
        private void UpdateExpectedTrace()
        {
            List<KeyValuePair<double, double>> list = new List<KeyValuePair<double, double>>();
            // 0l is a long zero that is widened to double.
            double init = _initSplitRatio != null ? _initSplitRatio.Value : 0l;
            list.Add(new KeyValuePair<double, double>(0, init));

            // Only as many table rows as the collection holds are read; conversion or index
            // failures skip that row.
            for (int i = 0; i < _elementViewModel.Count(); i++)
            {
                try
                {
                    double time = Convert.ToDouble(_dataTable.Rows[i][COLNAME_TIME]);
                    // A time within TIME_EPSILONE of zero marks an empty row, and that row is left
                    // out of the trace.
                    if (Math.Abs(time) < TIME_EPSILONE)
                    {
                        continue;
                    }
                    double ratio = Convert.ToDouble(_dataTable.Rows[i][COLNAME_SPLITRATIO]);
                    list.Add(new KeyValuePair<double, double>(time, ratio));
                }
                catch
                {
                    // do nothing
                }
            }
            List<KeyValuePair<double, double>> sortedList = list.OrderBy(one => one.Key).ToList();

            List<KeyValuePair<double,double>> traceList = new List<KeyValuePair<double, double>>();

            double? before = null;

            foreach (var one in sortedList)
            {
                if (before.HasValue)
                {
                    // Holds the previous ratio until just before this point's time, so the trace
                    // steps instead of ramping between points.
                    traceList.Add(new KeyValuePair<double, double>(one.Key - TIME_EPSILONE, before.Value));
                }

                traceList.Add(new KeyValuePair<double, double>(one.Key, one.Value));
                before = one.Value;
            }
            _sender.NotifyExpectedTrace(traceList);
        }

        /// <summary>
        /// Tolerance for treating a time as zero, and the offset placed before each step in the
        /// expected trace.
        /// </summary>
        private readonly double TIME_EPSILONE = 0.0001d;

        /// <summary>
        /// Enter the row Viewel.
        /// </summary>
        /// <param name="rowIndex"></param>
        private void InsertRowViewModel(int rowIndex)
        {
            // Pads with new elements when rowIndex is beyond the end. For example, with Count 2
            // and rowIndex 4, elements are inserted at 2 and 3, then at 4, which leaves Count at
            // 5.
            if (_elementViewModel.Count() < rowIndex)
            {
                for (int i = _elementViewModel.Count(); i < rowIndex; i++)
                {
                    _elementViewModel.InsertNewAt(i);
                }
            }
            _elementViewModel.InsertNewAt(rowIndex);
        }

        /// <summary>
        /// Remove the row Viewel.
        /// </summary>
        private void RemoveRowViewMoel()
        {
            // Recursion ends once the collection is empty.
            if (_elementViewModel.Count() == 0)
            {
                return;
            }

            //Delete the trailing row, if the trailing row is 0.
            int lastRow = _elementViewModel.Count() - 1;
            // The view element index is used as a table row index, which assumes the table rows
            // line up with the collection.
            StructValue lastViewElement = _elementViewModel.GetViewElement(lastRow) as StructValue;
            if (lastViewElement != null)
            {
                float timeValue;
                try
                {
                    timeValue = (float)_dataTable.Rows[lastRow][COLNAME_TIME];
                }
                catch
                {
                    timeValue = 0.0f;
                }
                float splitRatioValue;
                try
                {
                    splitRatioValue = (float)_dataTable.Rows[lastRow][COLNAME_SPLITRATIO];
                }
                catch
                {
                    splitRatioValue = 0.0f;
                }
                // Both cells being zero (DBNull counts as zero) marks the last row as unused. It
                // is removed, and the new last row is checked the same way. For example, with
                // zeros in rows 3 and 4 and data in row 2, rows 4 and 3 are removed.
                if (timeValue == 0.0f && splitRatioValue == 0.0f)
                {
                    _elementViewModel.RemoveAt(lastRow);
                    this.RemoveRowViewMoel();
                }
            }
        }

        /// <summary>
        /// Set the Read Only the grid.
        /// </summary>
        private void SetReadOnly()
        {   
            // Disabled cells can be neither edited nor selected. The No column is left alone,
            // since its data column is read-only.
            Activation activate = _isReadOnly ? Activation.Disabled : Activation.AllowEdit;

            foreach (UltraGridRow row in _ultraGridProgram.Rows)
            {
                row.Cells[COLNAME_TIME].Activation = activate;
                row.Cells[COLNAME_SPLITRATIO].Activation = activate;
            }
        }


        #endregion

        #region public property / method

        /// <summary>
        /// Indicates the ID of the componet.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Indicates the number of rows to display.
        /// </summary>
        public int DisplayRowNum { get; set; }

        /// <summary>
        /// Indicates a string which is filled both ends of the data and control in one line of DisplayString.
        /// </summary>
        public string DisplayString
        {
            get
            {
                // This control always reports an empty display string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Indicates a value that controls the Read Only.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                var oldValue = _isReadOnly;
                _isReadOnly = value;
                // The grid is reapplied only on a real change; UpdateDisplay reapplies it after
                // each rebuild.
                if (oldValue != value)
                {
                    this.SetReadOnly();
                }
            }
        }

        /// <summary>
        /// Pass ViewModel.
        /// </summary>
        /// <param name="viewModel"></param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            ViewModelFindService service = new ViewModelFindService();

            // The IDs stored by SetProgramID are searched for below this struct; any other
            // view-model type leaves the control unchanged.
            IViewModelStruct parrent = viewModel as IViewModelStruct;
            if (parrent == null)
            {
                return;
            }

            // 初期値のフィールドの変化を監視する
            _initSplitRatio = service.Find(_splitRatioInitID, parrent) as IViewModelDouble;
            if (_initSplitRatio != null)
            {
                // Each call subscribes the handler again on the found field.
                _initSplitRatio.PropertyChanged += _initSplitRatio_PropertyChanged;
            }

            _elementViewModel = service.Find(_elementsId, parrent) as IViewModelCollection;
            if (_elementViewModel == null)
            {
                return;
            }

            // 再描画が必要かを検知できるようにする
            _elementViewModel.SetUpdatableUI(this);

            // Requires _elementViewModel to be set, so it only runs when the collection was found.
            this.InitializeUI();
        }

        private void _initSplitRatio_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to Value affect the trace, and no trace is built until a sender has
            // been set.
            if (e.PropertyName != "Value")
            {
                return;
            }
            if (_sender == null)
            {
                return;
            }
            UpdateExpectedTrace();
        }

        /// <summary>
        /// Call when you need to redraw.
        /// </summary>
        public void UpdateDisplay()
        {
            //Update display if there is no error.
            if (_elementViewModel.Error != null && _elementViewModel.Error != string.Empty)
            {
                // While the collection reports an error the table is not rebuilt, so the current
                // cell contents stay on screen.
                return;
            }

            _dataTable.Rows.Clear();
            // Exactly DisplayRowNum rows are built. Row numbers start at 1, and positions without
            // a view element are shown as zeros.
            for (int i = 0; i < DisplayRowNum; i++)
            {
                StructValue viewStructValue = _elementViewModel.GetViewElement(i) as StructValue;
                if (viewStructValue != null)
                {
                    IValueDouble timeValue= viewStructValue.GetMember(_timeId) as IValueDouble;
                    IValueDouble splitRatioValue = viewStructValue.GetMember(_splitRatioId) as IValueDouble;

                    _dataTable.Rows.Add(i + 1, timeValue.GetValue(), splitRatioValue.GetValue());
                }
                else
                {
                    _dataTable.Rows.Add(i + 1, 0, 0);
                }
            }

            // Rebuilt rows start with default activation, so the read-only state is applied again.
            this.SetReadOnly();
        }

        /// <summary>
        /// Update the cell errors.
        /// </summary>
        /// <param name="result"></param>
        public void UpdateCellsError(IValidationResultCollection result)
        {
            bool isTimeErr = false;
            bool isSplitRatioErr = false;

            // Each result names a member ID and a row; its message is set as the error of the
            // matching table cell.
            foreach (IValidationResultElement oneRow in result.GetMemberResults())
            {
                if (!_dictGridId.ContainsValue(oneRow.ID))
                {
                    // The first result whose ID is not a grid column ends the whole loop, so later
                    // results are not applied and the format step below is skipped.
                    return;
                }

                var firstPair = _dictGridId.First(one => one.Value == oneRow.ID);
                _dataTable.Rows[oneRow.Row].SetColumnError(firstPair.Key, oneRow.GetMessage());

                if (!oneRow.GetResult())
                {
                    if (oneRow.ID == _timeId)
                    {
                        isTimeErr = true;
                    }
                    if (oneRow.ID == _splitRatioId)
                    {
                        isSplitRatioErr = true;
                    }
                }

            }

            // A column with any failing result loses its fixed-point format until ClearCellsError
            // restores it.
            if (isTimeErr)
            {
                var band1 = _ultraGridProgram.DisplayLayout.Bands[0];
                band1.Columns[COLNAME_TIME].Format = string.Empty;
            }
            if (isSplitRatioErr)
            {
                var band1 = _ultraGridProgram.DisplayLayout.Bands[0];
                band1.Columns[COLNAME_SPLITRATIO].Format = string.Empty;
            }
        }

        /// <summary>
        /// Clear the cell errors.
        /// </summary>
        public void ClearCellsError()
        {
            this.SetUICellFormat();

            // Clears the row and column errors set by UpdateCellsError on every row.
            for (int i = 0; i < _dataTable.Rows.Count; i++)
            {
                _dataTable.Rows[i].ClearErrors();
            }
        }

        /// <summary>
        /// Indicates a error string of the entire grid.
        /// </summary>
        public string OverallErrorMessage
        {
            get
            {
                return _errorProvider.GetError(_ultraGridProgram);
            }
            set
            {
                // The error is shown on the grid and then forwarded to UIValueChanged listeners,
                // together with this control's ID and tab index.
                _errorProvider.SetError(_ultraGridProgram, value);

                if (this.UIValueChanged != null)
                {
                    OnUIValueChangedEventArgs arg = new OnUIValueChangedEventArgs();
                    arg.ErrorText = value;
                    arg.ID = this.ID;
                    arg.TabOrder = this.TabIndex;

                    this.UIValueChanged(this, arg);
                }
            }
        }

        public event OnUIValueChangedEventHandler UIValueChanged;


        #endregion

        /// <summary>
        /// Receives expected traces; while it is null, edits and initial-ratio changes build no
        /// trace.
        /// </summary>
        private GCZExpectedTraceSender _sender;

        internal void SetSender(GCZExpectedTraceSender sender)
        {
            _sender = sender;
        }

        private void _ultraGridProgram_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Invalid cell input does not raise the grid's error event. The cell reverts to its
            // previous value and leaves edit mode, so the bad text never reaches the DataTable.
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = false;
        }
    }
}
