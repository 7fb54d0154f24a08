using System.Text;

namespace Calvetix.GCGenericReport {
    /// <summary>
    /// Class used when report items are handled.
    /// </summary>
    public class ReportStringValue {
        private string _id;
        private string _name;
        private string _value;
        private string _valueAdditionalString;

        public ReportStringValue(string id, string name) {
            _id = id;
            _name = name;
            _value = string.Empty;
            _valueAdditionalString = string.Empty;
        }
        public ReportStringValue(string id, string name, string value, string valueAdditional) {
            _id = id;
            _name = name;
            _value = value;
            _valueAdditionalString = valueAdditional;
        }

        /// <summary>
        /// Gets item name.
        /// </summary>
        /// <returns>Item name</returns>
        public string GetReprotName() {
            return _name;
        }

        /// <summary>
        /// Gets report value and additional string.
        /// </summary>
        /// <returns>Report value</returns>
        public string GetReportValue() {
            // The additional string is shown only together with a value; an additional string
            // without a value yields an empty string.
            if (string.IsNullOrEmpty(_value)) {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(_valueAdditionalString)) {
                return _value;
            }

            StringBuilder builder = new StringBuilder();
            builder.Append(_value);
            // Value and additional text are joined with one space, for example "5" and "mm" give
            // "5 mm".
            builder.Append(" ");
            builder.Append(_valueAdditionalString);

            return builder.ToString();
        }

        /// <summary>
        /// Gets report value and no additional string.
        /// </summary>
        /// <returns>Report value</returns>
        public string GetReportValueNoAdditional() {
            if (string.IsNullOrEmpty(_value)) {
                return string.Empty;
            }
            return _value;
        }

        /// <summary>
        /// Gets additional string.
        /// </summary>
        /// <returns>Additional string</returns>
        public string GetValueAdditionalString() {
            if (string.IsNullOrEmpty(_valueAdditionalString)) {
                return string.Empty;
            }
            return _valueAdditionalString;
        }

        /// <summary>
        /// Gets custom Id.
        /// </summary>
        /// <returns>Custom Id</returns>
        public string GetID() {
            return _id;
        }
    }
}
