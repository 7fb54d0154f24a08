/*
 * Turns a keyed value into display text. When the identification carries a decimal-place count,
 * double values are formatted with that many fixed decimals. Otherwise the value goes to the
 * optional named-value helper, and without a helper the result is empty text or the value's own
 * ToString.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    public class DefaultStringValueProvider : IReportStringValueProvider
    {
        private NamedValueResoucreHelper _namedValueResourceHelper;

        public DefaultStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper)
        {
            _namedValueResourceHelper = namedValueResourceHelper;
        }
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            var decimalFormattable = identification as IUCKeyIdentificationFormattingDouble;
            if (decimalFormattable != null)
            {
                var doubleValue = rcValue as IUCKeyValueDouble;
                if (doubleValue == null)
                    return string.Empty;

                // Builds a fixed-point format such as "f2" from DecimalPlaces, so 3.14159 with 2
                // places becomes "3.14" in the current culture.
                return doubleValue.Value.ToString("f" + decimalFormattable.DecimalPlaces.ToString());
            }

            if (_namedValueResourceHelper != null)
            {
                return _namedValueResourceHelper.GetStringValue(rcValue);
            }

            return string.Empty;
        }


        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            var decimalFormattable = identification as IUCKeyIdentificationFormattingDouble;
            if (decimalFormattable != null)
            {
                // Unlike GetStringValueByRCValue, a non-double value is shown by its own ToString
                // instead of empty text.
                if (!(value is double))
                    return value.ToString();

                return ((double)value).ToString("f" + decimalFormattable.DecimalPlaces.ToString());
            }

            if (_namedValueResourceHelper != null)
            {
                return _namedValueResourceHelper.GetStringValue(identification.ID, value);
            }

            return value.ToString();
        }
    }
}
