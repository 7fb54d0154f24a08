/*
 * A WinForms user control shows a collection view model as an editable grid and sends the user's
 * grid edits back to that model. Initialize binds ReadOnly, Visible and the overall error message
 * to the model and registers the control with it. UpdateDisplay then builds the columns once from
 * the entry metadata and fills one row per model element. The _updated flag is false while
 * UpdateDisplay clears and refills the grid, so the RowsAdded, RowsRemoved and CellValueChanged
 * handlers pass on only later edits, as insert, remove, or set value followed by validation. When
 * the model also supports filtering, the value in a filter column decides which choices the next
 * column's combo box offers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI {
    public class DefaultIDCollectionUI : UserControl, IIDDataUIDesigner, IIDDataUI, IUpdatableUI {
        private String _id;
        private IViewModelCollection _viewModel;
        /// <summary>
        /// False while UpdateDisplay rebuilds the grid, and also before the first UpdateDisplay.
        /// The grid event handlers return early while it is false, so the rebuild's own Rows.Clear
        /// and Rows.Add calls never reach the view model as inserts or removals.
        /// </summary>
        private bool _updated;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _lbKey;
        private System.Windows.Forms.DataGridView _dataGridView;
        private System.Windows.Forms.ErrorProvider _errorProvider;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._lbKey = new System.Windows.Forms.Label();
            this._dataGridView = new System.Windows.Forms.DataGridView();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbKey
            // 
            this._lbKey.AutoSize = true;
            this._lbKey.Location = new System.Drawing.Point(4, 4);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(35, 12);
            this._lbKey.TabIndex = 0;
            this._lbKey.Text = "label1";
            // 
            // _dataGridView
            // 
            this._dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Location = new System.Drawing.Point(3, 19);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.RowTemplate.Height = 21;
            this._dataGridView.Size = new System.Drawing.Size(439, 189);
            this._dataGridView.TabIndex = 1;
            this._dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
            this._dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this._dataGridView_RowsAdded);
            this._dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this._dataGridView_RowsRemoved);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // DefaultIDCollectionUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._dataGridView);
            this.Controls.Add(this._lbKey);
            this.Name = "DefaultIDCollectionUI";
            this.Size = new System.Drawing.Size(445, 211);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DefaultIDCollectionUI() {
            InitializeComponent();
            // Starts the grid editable. Initialize then binds ReadOnly to the model's Readonly,
            // which replaces this value.
            ReadOnly = false;
        }

        public DefaultIDCollectionUI(IViewModelCollection viewModel)
            : this() {
            Initialize(viewModel);
        }

        private void Initialize(IViewModelCollection viewModel) {
            _viewModel = viewModel;
            // Registers this control as the model's updatable UI before the bindings and the first
            // UpdateDisplay run.
            _viewModel.SetUpdatableUI(this);
            // Clearing the bindings first lets UpdateViewModel call Initialize again for another
            // model without adding a second binding to ReadOnly, Visible or OverallErrorMessage.
            DataBindings.Clear();

            DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            DataBindings.Add("Visible", _viewModel, "Visible");
            DataBindings.Add("OverallErrorMessage", _viewModel, "Error");

            UpdateDisplay();
        }

        /// <summary>
        /// A struct entry gives one column per member, in the order GetAllMemberMetaData returns
        /// them; any other entry gives a single column.
        /// </summary>
        private List<IIDMetaData> GetColumnMetaData(IIDMetaData elementMetaData) {
            IIDMetaDataStruct structMetaData = elementMetaData as IIDMetaDataStruct;
            if (structMetaData != null) {
                return structMetaData.GetAllMemberMetaData();
            } else {
                return new List<IIDMetaData>() { elementMetaData };
            }
        }

        private void AddColumn(DataGridView dgv, IIDMetaData columnMetaData, int dataColumneIndex) {
            IViewModelCollectionFilter viewModelWithFilter = this._viewModel as IViewModelCollectionFilter;
            // IsFilter is asked about the previous column, dataColumneIndex-1. A column that
            // follows a filter column is added as a plain column, and its cells are later replaced
            // row by row with combo cells. For example, if IsFilter(0) is true, column 1 is added
            // plain. For column 0 the call is IsFilter(-1).
            if (viewModelWithFilter != null && viewModelWithFilter.IsFilter(dataColumneIndex-1)) {
                dgv.Columns.Add(columnMetaData.GetID(), columnMetaData.GetDisplayName());
                return;
            }

            // Possible-string metadata becomes a combo column backed by a Value/Display table, so
            // each cell stores the Value and shows the Display text.
            IMetaDataPossibleString possibleStringMetaData = columnMetaData as IMetaDataPossibleString;
            if (possibleStringMetaData != null) {
                var dataTable = new DataTable(columnMetaData.GetID() + "Table");
                dataTable.Columns.Add("Value", typeof(string));
                dataTable.Columns.Add("Display", typeof(string));

                foreach (INamedString namedString in possibleStringMetaData.GetNamedValues()) {
                    dataTable.Rows.Add(namedString.GetValue(), namedString.GetDisplayValue());
                }

                var cellStyle = new DataGridViewComboBoxColumn();
                cellStyle.DataPropertyName = columnMetaData.GetID() + "Table";
                cellStyle.Name = columnMetaData.GetID();
                cellStyle.DataSource = dataTable;
                cellStyle.ValueMember = "Value";
                cellStyle.DisplayMember = "Display";
                dgv.Columns.Add(cellStyle);
                return;
            }

            dgv.Columns.Add(columnMetaData.GetID(), columnMetaData.GetDisplayName());
        }

        private void SetupColumns(DataGridView dgv, IIDMetaData elementMetaData) {
            // Columns are built only once, so later refreshes keep the first set even if the entry
            // metadata changes.
            if (0 < _dataGridView.Columns.Count) {
                return;
            }

            List<IIDMetaData> columnMetaDatas = GetColumnMetaData(elementMetaData);
            for (int i = 0; i < columnMetaDatas.Count(); i++) {
                AddColumn(dgv, columnMetaDatas[i], i);
            }
        }

        /// <summary>
        /// Appends one grid row. A non-struct value fills a single cell, and a struct fills one
        /// cell per member in member order. rowNo must be the index of the row just added;
        /// UpdateDisplay meets this by clearing the rows and adding them in model order.
        /// </summary>
        private void UpdateGridRow(DataGridView dgv, IValueAbstruct rowValue, int rowNo) {
            IValueStruct rowValueStruct = rowValue as IValueStruct;

            if (rowValueStruct == null) {
                object cellContent = GetValueContent(rowValue);
                _dataGridView.Rows.Add(cellContent);
                return;
            }

            var cellContents = new object[rowValueStruct.Count()];
            for (int i = 0; i < rowValueStruct.Count(); i++) {
                cellContents[i] = GetValueContent(rowValueStruct.ElementAt(i));
            }
            _dataGridView.Rows.Add(cellContents);

            // Finds the first member that is a filter. A combo cell for the next column is then
            // built from GetFilteredNamedValues(i, key), with the member's value as key, and the
            // loop stops, so a row gets at most one such combo. A null key leaves the plain cell
            // in place.
            for (int i = 0; i < rowValueStruct.Count(); i++) {
                IViewModelCollectionFilter viewModelWithFilter = this._viewModel as IViewModelCollectionFilter;
                if (viewModelWithFilter != null && viewModelWithFilter.IsFilter(i)) {
                    String filterKey = (String)GetValueContent(rowValueStruct.ElementAt(i));
                    if (filterKey == null) {
                        return;
                    }
                    var comboBox = new DataGridViewComboBoxCell();

                    var dataTable = new DataTable("Row" + (i + 1).ToString() + "Range");
                    dataTable.Columns.Add("Value", typeof(string));
                    dataTable.Columns.Add("Display", typeof(string));
                    List<INamedString> newRange = viewModelWithFilter.GetFilteredNamedValues(i, filterKey);
                    
                    foreach (INamedString namedString in newRange) {
                        INamedStringHasShortName equipHasShort = namedString as INamedStringHasShortName;
                        // Uses the short display name when the named value offers one.
                        String display = (equipHasShort != null)?equipHasShort.GetShortDisplayValue():namedString.GetDisplayValue();
                        dataTable.Rows.Add(namedString.GetValue(), display);
                    }

                    comboBox.DataSource = dataTable;
                    comboBox.ValueMember = "Value";
                    comboBox.DisplayMember = "Display";

                    // Selects the current value of the member after the filter member.
                    comboBox.Value = GetValueContent(rowValueStruct.ElementAt(i + 1));

                    _dataGridView.Rows[rowNo].Cells[i + 1] = comboBox;

                    return;
                }
            };
        }

        /// <summary>
        /// Rebuilds the label, id, columns and rows from the model. _updated is reset around the
        /// rebuild so the grid events it raises are ignored.
        /// </summary>
        public void UpdateDisplay() {
            _updated = false;
            _lbKey.Text = _viewModel.DisplayName;
            _id = _viewModel.ID;
            _dataGridView.Rows.Clear();

            var elementMetaData = _viewModel.GetEntryMetaData();
            SetupColumns(_dataGridView, elementMetaData);

            for (int row = 0; row < _viewModel.Count(); row++) {
                UpdateGridRow(_dataGridView, _viewModel.GetViewElement(row), row);
            }

            _updated = true;
        }

        public void UpdateCellsError(IValidationResultCollection result) {
            foreach (var error in result.GetMemberResults()) {
                // Finds each cell by row index and by column name. Columns are named after
                // metadata IDs, so error.ID must match one of them.
                _dataGridView.Rows[error.Row].Cells[error.ID].ErrorText = error.GetMessage();
            }
        }

        /// <summary>
        /// Clears the error text of every cell in every row.
        /// </summary>
        public void ClearCellsError() {
            for (int i = 0; i < _dataGridView.Rows.Count; i++) {
                for (int j = 0; j < _dataGridView.Rows[i].Cells.Count; j++) {
                    _dataGridView.Rows[i].Cells[j].ErrorText = String.Empty;
                }
            }
        }

        #region IIDDataUIDesigner メンバ

        public string ID {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }

        public string DisplayString {
            get {
                return _lbKey.Text;
            }
            set {
                _lbKey.Text = value;
            }
        }

        /// <summary>
        /// Read-only state is held only by the grid itself.
        /// </summary>
        public bool ReadOnly {
            get {
                return _dataGridView.ReadOnly;
            }
            set {
                _dataGridView.ReadOnly = value;
            }
        }
        #endregion

        #region IIDDataUI メンバ
        /// <summary>
        /// A model that is not a collection hides the control and keeps the previous model.
        /// Otherwise the control is rebound and redrawn.
        /// </summary>
        public void UpdateViewModel(IViewModel viewModel) {
            var viewModelDefaultUI = viewModel as IViewModelCollection;
            if (viewModelDefaultUI == null) {
                this.Visible = false;
                return;
            }

            Initialize(viewModelDefaultUI);
        }
        #endregion

        private void _dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            if (_viewModel == null || !_updated) {
                return;
            }

            // Inserts a new model entry at the same index as the grid row.
            _viewModel.InsertNewAt(e.RowIndex);
        }

        private void _dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            if (_viewModel == null || !_updated) {
                return;
            }

            // Removes the model entry at the index of the removed grid row.
            _viewModel.RemoveAt(e.RowIndex);
        }

        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (_viewModel == null || !_updated) {
                return;
            }

            DataGridView dgv = sender as DataGridView;
            if (dgv == null) {
                return;
            }

            var rowValue = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Clears the cell's old error first. An empty cell gets the null error and is not
            // written to the model.
            dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = null;
            if (rowValue == null) {
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = GenericUIResource.DataGrid_NullError;
                return;
            }

            var currentRow = _viewModel.GetViewElement(e.RowIndex);

            IViewModelCollectionFilter viewModelWithFilter = this._viewModel as IViewModelCollectionFilter;

            // A change to a filter column refills the next column's combo with the matching
            // choices and selects the first one, or an empty string if there are none. Both
            // members are then written back in one struct change and the collection is validated.
            // For example, if column 0 becomes key "A" and the filtered range is a1, a2, then
            // column 1 gets a combo of a1 and a2 showing a1, and the struct receives the new key
            // and "a1".
            if (viewModelWithFilter != null && viewModelWithFilter.IsFilter(e.ColumnIndex)) {
                String filterKey = (String)rowValue;
                if (filterKey == null) {
                    return;
                }
                var comboBox = new DataGridViewComboBoxCell();

                var dataTable = new DataTable("Row" + e.ColumnIndex.ToString() + "Range");
                dataTable.Columns.Add("Value", typeof(string));
                dataTable.Columns.Add("Display", typeof(string));
                List<INamedString> newRange = viewModelWithFilter.GetFilteredNamedValues(e.ColumnIndex, filterKey);
                foreach(INamedString namedString in newRange) {
                    dataTable.Rows.Add(namedString.GetValue(), namedString.GetDisplayValue());
                }

                comboBox.DataSource = dataTable;
                comboBox.ValueMember = "Value";
                comboBox.DisplayMember = "Display";
                comboBox.Value = 0 < newRange.Count() ? newRange.First().GetValue():String.Empty;

                _dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex + 1] = comboBox;

                IValueStruct currentValueStruct = currentRow as IValueStruct;

                if (currentValueStruct != null) {
                    if (currentValueStruct.Count() <= (e.ColumnIndex - 1)) {
                       return;
                    }
                    IValue currentType = currentValueStruct.ElementAt(e.ColumnIndex) as IValue;
                    if (currentType == null) {
                        return;
                    }

                    IValue newType = CreateChanged(currentType, rowValue);
                    IValue id = currentValueStruct.ElementAt(e.ColumnIndex+1) as IValue;
                    if( id == null) {
                        return;
                    }

                    IValue newID = CreateChanged(id, comboBox.Value);
                    var valueChanged = currentValueStruct.CreateChanged(new IValueAbstruct[] { newType, newID });
                    _viewModel.SetViewValue(e.RowIndex, valueChanged);
                    _viewModel.ValidateCollection();
                    return;
                }
                return;
            }

            // For a single-value row, the cell object is converted to the row's value kind. If the
            // conversion fails, the result is null and the model is left unchanged.
            IValue currentValue = currentRow as IValue;
            if (currentValue != null) {
                var valueChanged = CreateChanged(currentValue, rowValue);
                if (valueChanged == null) {
                    return;
                }
                _viewModel.SetViewValue(e.RowIndex, valueChanged);
                _viewModel.ValidateCollection();
                return;
            }

            // For a struct row, the member at the edited column's index is converted and passed as
            // a one-element array to the struct's CreateChanged before validation.
            IValueStruct currentStruct = currentRow as IValueStruct;
            if (currentStruct != null) {
                if (currentStruct.Count() <= e.ColumnIndex) {
                    return;
                }
                IValue currentTypeOfRow = currentStruct.ElementAt(e.ColumnIndex) as IValue;
                if (currentTypeOfRow == null) {
                    return;
                }

                IValue newType = CreateChanged(currentTypeOfRow, rowValue);
                if (newType == null) {
                    return;
                }
                var valueChanged = currentStruct.CreateChanged(new IValueAbstruct[] { newType });
                _viewModel.SetViewValue(e.RowIndex, valueChanged);
                _viewModel.ValidateCollection();
                return;
            }
        }


        /// <summary>
        /// Unwraps a string, bool, int or double value into the raw object a grid cell holds. Any
        /// other kind gives null, which shows as an empty cell.
        /// </summary>
        private object GetValueContent(IValueAbstruct value) {
            IValueString stringValue = value as IValueString;
            if (stringValue != null) {
                return stringValue.GetValue();
            }

            IValueBool boolValue = value as IValueBool;
            if (boolValue != null) {
                return boolValue.GetValue();
            }

            IValueInt intValue = value as IValueInt;
            if (intValue != null) {
                return intValue.GetValue();
            }

            IValueDouble doubleValue = value as IValueDouble;
            if (doubleValue != null) {
                return doubleValue.GetValue();
            }

            return null;
        }

        /// <summary>
        /// Builds a new value of the same kind as currentValue from a cell object. Strings use
        /// ToString, while bool, int and double use Convert and return null if it throws. For
        /// example, with an int value, "12" gives 12 and "abc" gives null.
        /// </summary>
        private IValue CreateChanged(IValueAbstruct currentValue, object value) {
            IValueString stringValue = currentValue as IValueString;
            if (stringValue != null) {
                return stringValue.CreateChanged(value.ToString());
            }

            IValueBool boolValue = currentValue as IValueBool;
            if (boolValue != null) {
                try {
                    bool conved = System.Convert.ToBoolean(value);
                    return boolValue.CreateChanged(conved);
                } catch {
                    return null;
                }
            }

            IValueInt intValue = currentValue as IValueInt;
            if (intValue != null) {
                try {
                    Int32 conved = System.Convert.ToInt32(value);
                    return intValue.CreateChanged(conved);
                } catch {
                    return null;
                }
            }

            IValueDouble doubleValue = currentValue as IValueDouble;
            if (doubleValue != null) {
                try {
                    double conved = System.Convert.ToDouble(value);
                    return doubleValue.CreateChanged(conved);
                } catch {
                    return null;
                }
            }
            return null;
        }

        private bool IsValue(Object value) {
            return value is bool || value is int || value is double;
        }

        #region IUpdatableUI メンバ

        /// <summary>
        /// The overall error is shown through the ErrorProvider on the key label. Initialize binds
        /// it to the model's Error.
        /// </summary>
        public string OverallErrorMessage {
            get {
                return _errorProvider.GetError(_lbKey);
            }
            set {
                _errorProvider.SetError(_lbKey, value);
            }
        }

        #endregion
    }
}
