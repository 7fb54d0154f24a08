/*
 * Two report formatters that handle a few IDs themselves and send every other ID to a
 * DefaultStringValueProvider built from the given resource helper. ControllerStringValueProvider
 * formats the four warm-up flow values with a format string that SystemControllerProperty gives
 * for each ID. StringValueProvider formats the two pressure-max values with the pressure format
 * and turns PressureUnit integers into unit text through UnitConverter. Each class applies the
 * same rules twice, once to a key-value object and once to a raw value.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Report
{
    public class ControllerStringValueProvider : IReportStringValueProvider
    {
        #region private field
        private SystemControllerProperty _property;
        private DefaultStringValueProvider _defaultStringValueProvider;
        #endregion
        #region constructor
        public ControllerStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, SystemControllerProperty property)
        {
            this._property = property;
            this._defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
        }
        #endregion

        #region IReportStringValueProvider

        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // Each of the four warm-up flow IDs is passed to GetWarmUpFlowFormatString, so the
            // format can differ from one flow to another.
            if (identification.ID == "WarmUpFlow" || identification.ID == "WarmUpFlowB" ||
                identification.ID == "WarmUpFlowC" || identification.ID == "WarmUpFlowD")
            {
                IUCKeyValueDouble rcDouble = rcValue as IUCKeyValueDouble;
                // A value that is not a double yields an empty string rather than falling back to
                // the default provider.
                if (rcDouble == null)
                    return string.Empty;
                return rcDouble.Value.ToString(this._property.GetWarmUpFlowFormatString(identification.ID));
            }

            return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
        }

        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            if (identification.ID == "WarmUpFlow" || identification.ID == "WarmUpFlowB" ||
                identification.ID == "WarmUpFlowC" || identification.ID == "WarmUpFlowD")
            {
                // In the raw-value form, a non-double value is printed with its own ToString and
                // no format.
                if (!(value is double))
                    return value.ToString();
                return ((double)value).ToString(this._property.GetWarmUpFlowFormatString(identification.ID));
            }
            return _defaultStringValueProvider.GetStringValue(identification, value);
        }

        #endregion
    }

    public class StringValueProvider : IReportStringValueProvider
    {
        #region private field
        private SystemControllerProperty _property;
        private DefaultStringValueProvider _defaultStringValueProvider;
        #endregion
        #region constructor
        public StringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, SystemControllerProperty property)
        {
            this._property = property;
            this._defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
        }
        #endregion

        #region IReportStringValueProvider

        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // Both pressure-max IDs share the single pressure format from the property object.
            if (identification.ID == "SystemPMaxValue" || identification.ID == "SystemPMaxAutoValue")
            {
                IUCKeyValueDouble rcDouble = rcValue as IUCKeyValueDouble;
                if (rcDouble == null)
                    return string.Empty;
                string format = this._property.GetPressureFormat();
                return rcDouble.Value.ToString(format);
            }

            if (identification.ID == "PressureUnit")
            {
                IUCKeyValueInt rcInt = rcValue as IUCKeyValueInt;
                // A value that is not an integer yields an empty string here.
                if (rcInt == null)
                    return string.Empty;
                // The stored integer is cast directly to EnumPressureUnitType, and UnitConverter
                // supplies the display text for that member.
                EnumPressureUnitType unitType = (EnumPressureUnitType)rcInt.Value;
                return UnitConverter.GetPressureUnitType(unitType);
            }

            return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
        }

        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            if (identification.ID == "SystemPMaxValue" || identification.ID == "SystemPMaxAutoValue")
            {
                if (!(value is double))
                    return value.ToString();
                string format = this._property.GetPressureFormat();
                return ((double)value).ToString(format);
            }

            if (identification.ID == "PressureUnit")
            {
                // A non-int raw value is printed with its own ToString instead of a unit name.
                if (!(value is int))
                    return value.ToString();
                EnumPressureUnitType unitType = (EnumPressureUnitType)(int)value;
                return UnitConverter.GetPressureUnitType(unitType);
            }

            return _defaultStringValueProvider.GetStringValue(identification, value);
        }

        #endregion
    }
}
