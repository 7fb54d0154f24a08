/*
 * Turns report values into display strings. The four WarmUpFlow IDs are formatted with a numeric
 * format string taken per ID from the SystemControllerProperty. Every other ID is handed to a
 * DefaultStringValueProvider built on the same resource helper. Both public methods apply the same
 * rule, one to a key-value object and one to a raw object.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.SystemController.Report
{
    public class ControllerStringValueProvider : IReportStringValueProvider
    {
        private SystemControllerProperty _property;
        private DefaultStringValueProvider _defaultStringValueProvider;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="namedValueResourceHelper">リソースヘルパー</param>
        public ControllerStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, SystemControllerProperty property)
        {
            _property = property;
            _defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
        }

        /// <summary>
        /// RCの値オブジェクトによる文字列化
        /// </summary>
        /// <param name="identification">RC値識別</param>
        /// <param name="rcValue">RC値オブジェクト</param>
        /// <returns>文字列</returns>
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // Only these four IDs get the property's format, and each passes its own ID, so the
            // format can differ from one ID to another.
            if (identification.ID == "WarmUpFlow" || identification.ID == "WarmUpFlowB" || identification.ID == "WarmUpFlowC" || identification.ID == "WarmUpFlowD")
            {
                IUCKeyValueDouble value = rcValue as IUCKeyValueDouble;
                // A WarmUpFlow value that is not a double key-value yields an empty string rather
                // than falling through to the default provider.
                if (value == null)
                    return string.Empty;

                return value.Value.ToString(_property.GetWarmUpFlowFormatString(identification.ID));
            }

            return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
        }
        /// <summary>
        /// フレキシブルな文字列化の実装
        /// </summary>
        /// <param name="identification">RC値識別</param>
        /// <param name="value">単一の値</param>
        /// <returns>文字列</returns>
        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            if (identification.ID == "WarmUpFlow" || identification.ID == "WarmUpFlowB" || identification.ID == "WarmUpFlowC" || identification.ID == "WarmUpFlowD")
            {
                // A non-double value here is printed with its own ToString, unformatted, unlike
                // the empty string returned by the key-value overload.
                if (!(value is double))
                    return value.ToString();

                return ((double)value).ToString(_property.GetWarmUpFlowFormatString(identification.ID));
            }

            return _defaultStringValueProvider.GetStringValue(identification, value);
        }
    }
}
