using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This is the row data class.
    /// </summary>
    [XmlRoot("Row")]
    public class RowData
    {
        private int _rowIndex;
        private List<ParameterData> _parameterDataCollection;
        private IReportFormat _reportFormat;

        /// <summary>
        /// Sets/gets the row index, which is the index of row.
        /// </summary>
        public int RowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                _rowIndex = value;
            }
        }

        /// <summary>
        /// Sets/gets the XmlSerialize element.
        /// </summary>
        [XmlElement]
        public List<ParameterData> Parameter
        {
            get
            {
                return _parameterDataCollection;
            }
            set
            {
                _parameterDataCollection = value;
            }
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        public RowData()
        {
            // Row index 0 with an indent-0 default format, used until a table format is set.
            var indent = new TextReportIndent(0);
            _reportFormat = new DefaultFormat(indent);
            _rowIndex = 0;
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="index">The row index.</param>
        public RowData(int index)
        {
            var indent = new TextReportIndent(0);
            _reportFormat = new DefaultFormat(indent);
            _rowIndex = index;
        }

        /// <summary>
        /// Adds one parameter data.
        /// </summary>
        /// <param name="parameter">One parameter data for this row.</param>
        public void Add(ParameterData parameter)
        {
            // Null parameters are skipped, and the list is created lazily.
            if (parameter == null)
            {
                return;
            }

            if (_parameterDataCollection == null)
            {
                _parameterDataCollection = new List<ParameterData>();
            }

            _parameterDataCollection.Add(parameter);
        }

        /// <summary>
        /// Tells whether this instance is modified from constructed or not.
        /// </summary>
        /// <returns>True when this instance has parameters; false otherwise.</returns>
        public bool IsModifiedFromConstruced()
        {
            return ((_parameterDataCollection != null) && (_parameterDataCollection.Count() > 0));
        }

        /// <summary>
        /// Returns the report text for this data element.
        /// </summary>
        /// <returns>Report text for this data element.</returns>
        public string GetReportText()
        {
            var elementCollection = new List<ReportStringValue>();
            if (_parameterDataCollection != null)
            {
                foreach (var one in _parameterDataCollection)
                {
                    // Null elements are dropped, and the elements stay in the order their
                    // parameters were added.
                    var oneReportElement = one.CreateReportElement();
                    if (oneReportElement != null)
                    {
                        elementCollection.Add(oneReportElement);
                    }
                }
            }

            var result = _reportFormat.GetReportLine(elementCollection);
            return result;
        }

        /// <summary>
        /// Sets the format.
        /// </summary>
        /// <param name="format">Format.</param>
        public void SetFormat(IReportFormat format)
        {
            _reportFormat = format;
        }

        /// <summary>
        /// Gets the parameter data at this column ID.
        /// </summary>
        /// <param name="columnID">Column ID.</param>
        /// <returns>Parameter data at this column ID.</returns>
        public ParameterData GetParameterData(int columnID)
        {
            // Only the upper bound is checked. A row with no parameters returns null, and a
            // negative ID is not checked.
            if (_parameterDataCollection == null || _parameterDataCollection.Count() - 1 < columnID)
            {
                return null;
            }

            return _parameterDataCollection[columnID];
        }

        /// <summary>
        /// Gets the column count.
        /// </summary>
        /// <returns>Column count.</returns>
        public int GetColumnCount()
        {
            // A row with no parameters reports 0 columns.
            if (_parameterDataCollection == null)
            {
                return 0;
            }

            return _parameterDataCollection.Count();
        }
    }
}
