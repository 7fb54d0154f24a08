/*
 * Holds one selectable option for a string-valued item as a pair: the value that is stored and the
 * text that is shown. Both are fixed at construction and can only be read afterwards.
 */
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.GCUCKeyValue {
    /// <summary>
    /// 文字列型のvalue/display候補値実装
    /// </summary>
    public class UCPossibleValuesNamedString : IUCKeyIdentificationPossibleValuesNamedString {
        //! value値
        private String _value = String.Empty;
        //! display値
        private String _displayValue = String.Empty;
        /// <summary>
        /// default constructor
        /// </summary>
        public UCPossibleValuesNamedString() {
        }
	    /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">value値</param>
        /// <param name="displayValue">display値</param>
        public UCPossibleValuesNamedString(String value, String displayValue) {
            // Null arguments are stored as given, so only the parameterless constructor guarantees
            // String.Empty for both properties.
            _value = value;
            _displayValue = displayValue;
        }
        #region IUCKeyIdentificationPossibleValuesNamedString メンバ
        /// <summary>
        /// display値
        /// </summary>
        public string DisplayValue {
            get { return _displayValue; }
        }

        /// <summary>
        /// value値
        /// </summary>
        public string Value {
            get { return _value; }
        }
        #endregion
    }
}
