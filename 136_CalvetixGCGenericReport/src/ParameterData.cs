using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This is the parameter data class.
    /// </summary>
    public class ParameterData : ReportBase, ITextReportCreator
    {
        private string _value;
        private string _unit;
        private IReportFormat _reportFormat;

        /// <summary>
        /// Sets/gets the unit.
        /// </summary>
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }

        /// <summary>
        /// Sets/gets the value.
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        public ParameterData()
        {
            // Value and unit start empty rather than null for the default constructor.
            _value = string.Empty;
            _unit = string.Empty;
            var indent = new TextReportIndent(0);
            _reportFormat = new DefaultFormat(indent);
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="id">ID.</param>
        /// <param name="name">Display name.</param>
        /// <param name="value">Value.</param>
        /// <param name="unit">Unit.</param>
        public ParameterData(string id, string name, string value, string unit) : base(id, name)
        {
            _value = value;
            _unit = unit;
            var indent = new TextReportIndent(0);
            _reportFormat = new DefaultFormat(indent);
        }

        /// <summary>
        /// Creates the report element.
        /// </summary>
        /// <returns>Report element.</returns>
        public ReportStringValue CreateReportElement()
        {
            // A new element is built on every call, from the current value and unit.
            return new ReportStringValue(_id, _name, _value, _unit);
        }

        /// <summary>
        /// Sets the format.
        /// </summary>
        /// <param name="format">Report format.</param>
        public void SetFormat(IReportFormat format)
        {
            _reportFormat = format;
        }

        /// <summary>
        /// Gets the report text.
        /// </summary>
        /// <returns>Report text.</returns>
        public string GetReportText()
        {
            var reportStringValue = this.CreateReportElement();
            // The format decides how the name, value and unit are laid out; when the parameter is
            // in a table, RowData uses the row format instead.
            var result = _reportFormat.GetReportLine(new List<ReportStringValue> { reportStringValue });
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
    }
}
