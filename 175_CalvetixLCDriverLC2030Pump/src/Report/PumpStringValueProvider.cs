/*
 * Chooses the report text for pump method values. Flow and the pressure limits get their own
 * formats, and every other ID is passed to a DefaultStringValueProvider built from the resource
 * helper. The flow format is fetched from PumpProperty on each call, while the pressure unit is
 * read from the method once, in the constructor.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// IUCKeyValueのIDとキー値から、レポートに表示する文字列を決定するクラス
    /// </summary>
    public class PumpStringValueProvider : IReportStringValueProvider
    {
        PumpProperty _property;
        DefaultStringValueProvider _defaultStringValueProvider;
        EnumPressureUnit _pressureUnitType;

        public PumpStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, PumpProperty property, MethodData method)
        {
            _property = property;
            _defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
            // Only the pressure unit is taken from the method, and only here, so a later change to
            // the method's unit does not affect this provider.
            _pressureUnitType = method.PressureUnit;
        }

        /// <summary>
        /// キーID、キー値、設定値からレポートの文字列値を決定する
        /// </summary>
        /// <param name="identification">IUCKeyValueのID</param>
        /// <param name="rcValue">IUCKeyValueのキー値</param>
        /// <returns>レポートに表示する文字列</returns>
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            if (identification.ID == "Flow")
            {
                IUCKeyValueDouble valueDouble = rcValue as IUCKeyValueDouble;
                // A flow value that is not a double gives an empty string instead of going to the
                // default provider.
                if (valueDouble == null)
                {
                    return string.Empty;
                }
                return valueDouble.Value.ToString(_property.GetFlowStringFormat());
            }

            if (identification.ID == "MaximumPressureLimit" || identification.ID == "MinimumPressureLimit")
            {
                IUCKeyValueDouble valueDouble = rcValue as IUCKeyValueDouble;
                if (valueDouble == null)
                {
                    return string.Empty;
                }
                // MPa limits show one decimal and any other unit shows none; for example, 40
                // prints as "40.0" in MPa, and 5800.4 prints as "5800" in any other unit.
                string format = _pressureUnitType == EnumPressureUnit.Unit_MPa ? "f1" : "f0";
                return valueDouble.Value.ToString(format);
            }

            return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
        }

        /// <summary>
        /// キーID、設定値からレポートの文字列値を決定する
        /// </summary>
        /// <param name="identification">IUCKeyValueのID</param>
        /// <param name="value">設定値</param>
        /// <returns>レポートに表示する文字列</returns>
        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            // Unlike the key-value overload, a flow value that is not a double falls back to the
            // value's own ToString, and the pressure limits get no special format here.
            if (identification.ID == "Flow")
            {
                if (!(value is double))
                {
                    return value.ToString();
                }
                return ((double)value).ToString(_property.GetFlowStringFormat());
            }

            return _defaultStringValueProvider.GetStringValue(identification, value);
        }
    }
}
