using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This is the table data class.
    /// </summary>
    public class TableData : ReportBase, ITextReportCreator
    {
        private List<RowData> _rowCollection;
        private IReportFormat _reportFormat;

        /// <summary>
        /// Sets/gets the XmlSerializer element.
        /// </summary>
        [XmlElement]
        public List<RowData> Row
        {
            get
            {
                return _rowCollection;
            }
            set
            {
                _rowCollection = value;
            }
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        public TableData()
        {
            // The default format puts the name at indent 0 until a factory replaces it.
            var indent = new TextReportIndent(0);
            _reportFormat = new DefaultFormat(indent);
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="id">ID.</param>
        /// <param name="name">Display name.</param>
        public TableData(string id, string name) : base(id, name)
        {
            var indent = new TextReportIndent(0);
            _reportFormat = new DefaultFormat(indent);
        }

        /// <summary>
        /// Adds one row.
        /// </summary>
        /// <param name="row">Row.</param>
        public void Add(RowData row)
        {
            // Null rows are ignored, and the list is created lazily, so it stays null until the
            // first row is added.
            if (row == null)
            {
                return;
            }

            if (_rowCollection == null)
            {
                _rowCollection = new List<RowData>();
            }

            _rowCollection.Add(row);
        }

        /// <summary>
        /// Gets the row collection.
        /// </summary>
        /// <returns>Row collection.</returns>
        public List<RowData> GetRowCollection()
        {
            // For an empty table this returns a new list, so adding to the returned list does not
            // change the table.
            if (_rowCollection == null)
            {
                return new List<RowData>();
            }
            else
            {
                // Otherwise the live list is returned, and changes to it do change the table.
                return _rowCollection;
            }
        }

        /// <summary>
        /// Tells wheter this instance is modified from just constructed or not.
        /// </summary>
        /// <returns>True when this instance has rows; false otherwise.</returns>
        public bool IsModifiedFromConstructed()
        {
            return ((_rowCollection != null) && (_rowCollection.Count() > 0));
        }

        /// <summary>
        /// Sets the header format.
        /// </summary>
        /// <param name="format">Format.</param>
        public void SetFormat(IReportFormat format)
        {
            _reportFormat = format;
        }

        /// <summary>
        /// Returns the report text for table.
        /// </summary>
        /// <returns>Report text for table.</returns>
        public string GetReportText()
        {
            var stringValue = new ReportStringValue(_id, _name);
            var builder = new StringBuilder();

            // this table name
            var oneName = _reportFormat.GetReportLine(new List<ReportStringValue> { stringValue });
            builder.Append(oneName);

            if (_rowCollection != null)
            {
                foreach (var one in _rowCollection)
                {
                    // this row
                    var oneRow = one.GetReportText();
                    builder.Append(oneRow);
                }
            }

            var result = builder.ToString();
            return result;
        }

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <returns>Order.</returns>
        public int GetOrder()
        {
            return _order;
        }

        /// <summary>
        /// Sets the format for each row.
        /// </summary>
        /// <param name="rowFormat">Format for each row.</param>
        public void SetRowFormat(IReportFormat rowFormat)
        {
            // A table without rows has no row list yet, and then there is nothing to format.
            _rowCollection?.ForEach(one => one.SetFormat(rowFormat));
        }

        /// <summary>
        /// Sets the format for each row.
        /// </summary>
        /// <param name="rowFormatCollection">Format collection for each row.</param>
        public void SetRowFormat(List<IReportFormat> rowFormatCollection)
        {
            // If there are no rows or fewer formats than rows, nothing is changed. Extra formats are ignored.
            if ((_rowCollection == null) || (rowFormatCollection.Count() < _rowCollection.Count()))
            {
                return;
            }

            for (int i = 0; i < _rowCollection.Count(); i++)
            {
                _rowCollection[i].SetFormat(rowFormatCollection[i]);
            }
        }
    }
}
