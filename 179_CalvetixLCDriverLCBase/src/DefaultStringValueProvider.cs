/*
 * Turns report key values into display strings. Both methods use the same order of checks. An
 * identification that supports double formatting gets fixed decimal places. Otherwise the lookup
 * goes to the named-value resource helper passed to the constructor, if there is one. With
 * neither, GetStringValueByRCValue returns an empty string and GetStringValue falls back to
 * ToString.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// 初期化実装ロジック
    /// </summary>
    public class DefaultStringValueProvider : IReportStringValueProvider
    {
        /// <summary>
        /// リソースヘルパ
        /// </summary>
        private NamedValueResoucreHelper _namedValueResourceHelper;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="namedValueResourceHelper"></param>
        public DefaultStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper)
        {
            // A null helper is accepted, and both methods check for it before using it.
            this._namedValueResourceHelper = namedValueResourceHelper;
        }

        #region IReportStringValueProvider メンバ

        /// <summary>
        /// KeyValueの文字列を取得します
        /// </summary>
        /// <param name="identification">Unit</param>
        /// <param name="rcValue">KeyValue</param>
        /// <returns></returns>
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            IUCKeyIdentificationFormattingDouble keyIdentificationDouble
                = identification as IUCKeyIdentificationFormattingDouble;

            if (keyIdentificationDouble != null)
            {
                IUCKeyValueDouble doubleData = rcValue as IUCKeyValueDouble;
                if (doubleData == null)
                {
                    // A double-formatting key whose value is not a double yields an empty string.
                    return string.Empty;
                }
                else
                {
                    // Worked case: DecimalPlaces 2 and Value 3.14159 give the format "f2" and the
                    // result "3.14", using the current culture's decimal separator.
                    return doubleData.Value.ToString("f" + keyIdentificationDouble.DecimalPlaces.ToString());
                }
            }

            if (this._namedValueResourceHelper != null)
            {
                // The helper receives only the key value, with no key ID.
                return this._namedValueResourceHelper.GetStringValue(rcValue);
            }

            return string.Empty;
        }

        /// <summary>
        /// objectの文字列を取得します
        /// </summary>
        /// <param name="identification">Unit</param>
        /// <param name="value">値</param>
        /// <returns></returns>
        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            IUCKeyIdentificationFormattingDouble keyIdentificationDouble
                = identification as IUCKeyIdentificationFormattingDouble;

            if (keyIdentificationDouble != null)
            {
                // Unlike the key-value method, a non-double value here is still shown through its
                // ToString rather than as an empty string.
                if (!(value is double))
                {
                    return value.ToString();
                }
                else
                {
                    double doubleValue = (double)value;
                    // Same fixed-point rule as above: a value of 7.0 with DecimalPlaces 0 gives
                    // "7".
                    return doubleValue.ToString("f" + keyIdentificationDouble.DecimalPlaces.ToString());
                }
            }

            if (this._namedValueResourceHelper != null)
            {
                // This lookup passes the identification's ID together with the value, while
                // GetStringValueByRCValue passes only the value.
                return this._namedValueResourceHelper.GetStringValue(identification.ID, value);
            }

            return value.ToString();
        }

        #endregion
    }
}
