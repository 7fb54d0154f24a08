using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericReport {

    /// <summary>
    /// Report table definition
    /// </summary>
    public class TableDefinition {
        private TextReportIndent _indent;

        /// <summary>
        /// Key: ID, Value: column width. The column order is the order of this dictionary's keys.
        /// </summary>
        private Dictionary<string, int> _lengthDictionary = new Dictionary<string, int>();
        
        // Key : ID, Value : name
        private Dictionary<string, string> _nameDictionary = new Dictionary<string, string>();
        
        // Key : ID, Value : unit name
        private Dictionary<string, string> _unitNameDictionary = new Dictionary<string, string>();

        public TableDefinition(TextReportIndent indent) {
            _indent = indent;
        }

        public void Add(string id, string itemName, string unitName, int length) {
            // A duplicate ID throws on the first Add; none of the three dictionaries is changed in
            // that case.
            _lengthDictionary.Add(id, length);
            _nameDictionary.Add(id, itemName);
            _unitNameDictionary.Add(id, unitName);
        }

        public int GetLength(string id) {
            int result;
            // An unknown ID has width 0.
            if (!_lengthDictionary.TryGetValue(id, out result)) { return 0; }

            return result;
        }

        public string GetName(string id) {
            string result;
            if (!_nameDictionary.TryGetValue(id, out result)) { return string.Empty; }

            return result;
        }

        public string GetUnitName(string id) {
            string result;
            if (!_unitNameDictionary.TryGetValue(id, out result)) { return string.Empty; }

            return result;
        }

        /// <summary>
        /// An string of the item header is created.
        /// </summary>
        /// <returns>Item header</returns>
        public string GetItemHeader() {
            // Column order comes from Dictionary key enumeration, which follows insertion order
            // only while no entries are removed; there is no removal here.
            List<string> idCollection = _lengthDictionary.Keys.ToList();
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < idCollection.Count(); ++i) {
                string name = GetName(idCollection[i]);
                int length = GetLength(idCollection[i]);
                ByteOperationString ope = new ByteOperationString(name);
                // Names are right-aligned within the column, and columns are separated by one
                // space.
                string padded = ope.CreatePaddedLeft(length);
                builder.Append(padded);
                if (i != idCollection.Count() - 1) {
                    builder.Append(" ");
                }
            }
            string contents = builder.ToString();
            return _indent.GetIndentedString(contents);
        }

        /// <summary>
        /// An string of the unit header is created.
        /// </summary>
        /// <returns>Unit header</returns>
        public string GetUnitHeader() {
            List<string> idCollection = _lengthDictionary.Keys.ToList();
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < idCollection.Count(); ++i) {
                string name = GetUnitName(idCollection[i]);
                int length = GetLength(idCollection[i]);
                ByteOperationString ope = new ByteOperationString(name);
                string padded = ope.CreatePaddedLeft(length);
                builder.Append(padded);
                if (i != idCollection.Count() - 1) {
                    builder.Append(" ");
                }
            }
            string contents = builder.ToString();
            return _indent.GetIndentedString(contents);
        }

        /// <summary>
        /// An string of the item and unit header line is created.
        /// </summary>
        /// <returns>Header line of item and unit header</returns>
        public string GetLineHeader() {
            List<string> idCollection = _lengthDictionary.Keys.ToList();
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < idCollection.Count(); ++i) {
                int length = GetLength(idCollection[i]);
                var before = RepeatedStringFactory.Create("-", length);
                ByteOperationString ope = new ByteOperationString(before);
                // The dashes already fill the width, so this padding only matters if the dash
                // string is shorter than the width.
                string padded = ope.CreatePaddedLeft(length);

                builder.Append(padded);
                if (i != idCollection.Count() - 1) {
                    builder.Append(" ");
                }
            }
            string contents = builder.ToString();
            return _indent.GetIndentedString(contents);
        }

        /// <summary>
        /// Gets a TextReportIndent instance.
        /// </summary>
        /// <returns>A TextReportIndent instance</returns>
        /// <remarks>When the indent has not set, it gives back a default indent instance.
        /// It is prepared to avoid the reference of the null value.</remarks>
        public TextReportIndent GetIndent() {
            // A definition built with a null indent falls back to indent level 0 with the default
            // width of 60.
            if (_indent == null) {
                return new TextReportIndent(0);
            }
            return _indent;
        }

        /// <summary>
        /// Checks if no unit name is included.
        /// </summary>
        /// <returns>True when no unit name is set</returns>
        public bool IsEmptyUnitNames() {
            List<string> idCollection = _lengthDictionary.Keys.ToList();
            for (int i = 0; i < idCollection.Count(); ++i) {
                string unitName = GetUnitName(idCollection[i]);
                if (!string.IsNullOrEmpty(unitName)) {
                    return false;
                }
            }
            return true;
        }
    }
}
