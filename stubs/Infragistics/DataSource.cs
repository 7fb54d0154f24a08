// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinDataSource): an in-memory data source over a DataTable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        private Type _dataType = typeof(string);

        public UltraDataColumn(string key) { Key = key; }

        public string Key { get; private set; }
        public Type DataType
        {
            get { return _dataType; }
            set { _dataType = value ?? typeof(string); if (Column != null && Column.Table.Rows.Count == 0) Column.DataType = _dataType; }
        }

        internal DataColumn Column { get; set; }
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        private readonly DataTable _table;
        private readonly List<UltraDataColumn> _columns = new List<UltraDataColumn>();

        internal UltraDataColumnsCollection(DataTable table) { _table = table; }

        public int Count { get { return _columns.Count; } }
        public UltraDataColumn this[int index] { get { return _columns[index]; } }
        public UltraDataColumn this[string key] { get { return _columns.Find(c => c.Key == key); } }

        public UltraDataColumn Add(string key) { UltraDataColumn column = new UltraDataColumn(key); Add(column); return column; }
        public void AddRange(object[] columns) { foreach (object column in columns) Add((UltraDataColumn)column); }

        private void Add(UltraDataColumn column)
        {
            column.Column = _table.Columns.Add(column.Key, column.DataType);
            _columns.Add(column);
        }

        public IEnumerator<UltraDataColumn> GetEnumerator() { return _columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _columns.GetEnumerator(); }
    }

    /// <summary>The band of the data source: its key is the table's name.</summary>
    public class UltraDataBand
    {
        private readonly DataTable _table;
        private readonly UltraDataColumnsCollection _columns;

        internal UltraDataBand(DataTable table) { _table = table; _columns = new UltraDataColumnsCollection(table); }

        public string Key { get { return _table.TableName; } set { _table.TableName = value; } }
        public UltraDataColumnsCollection Columns { get { return _columns; } }
    }

    /// <summary>
    /// A row. The designer's values come in pairs of column key and value; other arrays give the
    /// values in column order.
    /// </summary>
    public class UltraDataRow
    {
        private readonly object[] _initialValues;

        public UltraDataRow() { }
        public UltraDataRow(object[] data) { _initialValues = data; }

        internal DataRow Row { get; private set; }
        public int Index { get { return Row == null ? -1 : Row.Table.Rows.IndexOf(Row); } }
        public object Tag { get; set; }

        internal void Attach(DataRow row)
        {
            Row = row;
            if (_initialValues == null) return;
            DataTable table = row.Table;
            bool pairs = _initialValues.Length % 2 == 0;
            for (int i = 0; pairs && i < _initialValues.Length; i += 2) pairs = _initialValues[i] is string && table.Columns.Contains((string)_initialValues[i]);
            if (pairs) for (int i = 0; i < _initialValues.Length; i += 2) row[(string)_initialValues[i]] = _initialValues[i + 1] ?? DBNull.Value;
            else for (int i = 0; i < _initialValues.Length && i < table.Columns.Count; i++) row[i] = _initialValues[i] ?? DBNull.Value;
        }

        public void SetCellValue(int columnIndex, object value) { Row[columnIndex] = value ?? DBNull.Value; }
        public void SetCellValue(string columnKey, object value) { Row[columnKey] = value ?? DBNull.Value; }
        public object GetCellValue(int columnIndex) { return Row[columnIndex]; }
        public object GetCellValue(string columnKey) { return Row[columnKey]; }
    }

    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>
    {
        private readonly DataTable _table;
        private readonly List<UltraDataRow> _rows = new List<UltraDataRow>();

        internal UltraDataRowsCollection(DataTable table) { _table = table; }

        public int Count { get { return _rows.Count; } }
        public UltraDataRow this[int index] { get { return _rows[index]; } }

        public UltraDataRow Add() { return Add(new UltraDataRow()); }
        public UltraDataRow Add(object[] values) { return Add(new UltraDataRow(values)); }
        public void AddRange(object[] rows) { foreach (object row in rows) Add((UltraDataRow)row); }

        private UltraDataRow Add(UltraDataRow row)
        {
            DataRow dataRow = _table.NewRow();
            row.Attach(dataRow);
            _table.Rows.Add(dataRow);
            _rows.Add(row);
            return row;
        }

        public void Clear() { _rows.Clear(); _table.Rows.Clear(); }

        public IEnumerator<UltraDataRow> GetEnumerator() { return _rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _rows.GetEnumerator(); }
    }

    /// <summary>Rows and columns kept in memory; a grid or combo binds to its table's view.</summary>
    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        /// <summary>
        /// This stub keeps one flat DataTable with no child bands, unlike Infragistics, whose
        /// UltraDataSource can hold a hierarchy of bands under its root band.
        /// </summary>
        private readonly DataTable _table = new DataTable("Band 0");
        private readonly UltraDataBand _band;
        private readonly UltraDataRowsCollection _rows;

        public UltraDataSource() { _band = new UltraDataBand(_table); _rows = new UltraDataRowsCollection(_table); }
        public UltraDataSource(IContainer container) : this() { container.Add(this); }

        public UltraDataBand Band { get { return _band; } }
        public UltraDataRowsCollection Rows { get { return _rows; } }

        public bool ContainsListCollection { get { return false; } }
        public IList GetList() { return _table.DefaultView; }

        public void BeginInit() { _table.BeginLoadData(); }
        public void EndInit() { _table.EndLoadData(); }
    }
}
