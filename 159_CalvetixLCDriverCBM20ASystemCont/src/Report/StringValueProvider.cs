/*
 * Turns report values into display strings, handling two pressure-related cases before falling
 * back to a DefaultStringValueProvider built on the given resource helper. SystemPMaxValue and
 * SystemPMaxAutoValue numbers use the pressure format from the SystemControllerProperty. The
 * PressureUnit integer is cast to EnumPressureUnit and named by UnitConverter. Both public methods
 * follow the same branches, one over key-value objects and one over raw values.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;


namespace Calvetix.LCDriver.CBM20A.SystemController.Report
{
    public class StringValueProvider : IReportStringValueProvider
    {
        private SystemControllerProperty _property;
        private DefaultStringValueProvider _defaultStringValueProvider;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="namedValueResourceHelper">リソースヘルパー</param>
        public StringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, SystemControllerProperty property)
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
            // Both pressure limit IDs share one format, which is read from the property on each
            // call.
            if (identification.ID == "SystemPMaxValue" || identification.ID == "SystemPMaxAutoValue")
            {
                IUCKeyValueDouble valueDouble = rcValue as IUCKeyValueDouble;
                // A value of the wrong key-value type gives an empty string instead of reaching
                // the default provider.
                if (valueDouble == null)
                    return string.Empty;

                string format = _property.GetPressureFormat();

                return valueDouble.Value.ToString(format);

            }

            if (identification.ID == "PressureUnit")
            {
                IUCKeyValueInt value = rcValue as IUCKeyValueInt;
                if (value == null)
                    return string.Empty;

                // The stored integer is used directly as the EnumPressureUnit value passed to
                // UnitConverter.
                return UnitConverter.GetPressureUnitType((EnumPressureUnit)value.Value);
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
            if (identification.ID == "SystemPMaxValue" || identification.ID == "SystemPMaxAutoValue")
            {
                // A raw value of another type is printed with its own ToString, unformatted, where
                // the key-value overload returns an empty string.
                if (!(value is double))
                    return value.ToString();

                string format = _property.GetPressureFormat();

                return ((double)value).ToString(format);
            }

            if (identification.ID == "PressureUnit")
            {
                // Only a boxed int is cast, and any other type is printed with ToString.
                if (!(value is int))
                    return value.ToString();

                return UnitConverter.GetPressureUnitType((EnumPressureUnit)value);
            }

            return _defaultStringValueProvider.GetStringValue(identification, value);
        }
    }
}
