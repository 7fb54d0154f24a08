/*
 * Supplies report display strings, formatting flow and the two pressure limits itself and passing
 * every other ID to DefaultStringValueProvider.
 */
using System;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    /// <summary>
    /// 表示文字列（RCValue）の取得ロジックの差し替え実装
    /// </summary>
    public class PumpStringValueProvider : IReportStringValueProvider
    {
        private PumpProperty _property;
        /// <summary>
        /// Read from the method once in the constructor; it decides how many decimals the pressure
        /// limits get.
        /// </summary>
        private EnumPressureUnit _pressureUnitType;
        private DefaultStringValueProvider _defaultStringValueProvider;

        public PumpStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, PumpProperty property, MethodData method)
        {
            _property = property;
            _defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
            _pressureUnitType = method.PressureUnit;
        }

        /// <summary>
        /// Methodパネルに表示する文字列をRCValueから取得する
        /// </summary>
        /// <param name="identification">取得するパラメータのRCIDとその他関連情報</param>
        /// <param name="rcValue">取得するパラメータの値</param>
        /// <returns>表示に使用する文字列</returns>
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // Flow uses the decimal format supplied by the pump property; a value that is not a
            // double gives an empty string instead of a default rendering.
            if (identification.ID == @"Flow")
            {
                // Flowだけ使う書式が違う
                IUCKeyValueDouble doubleValue = rcValue as IUCKeyValueDouble;
                if (doubleValue == null)
                {
                    return String.Empty;
                }
                return doubleValue.Value.ToString(_property.GetFlowStringFormat());
            }
            if ((identification.ID == @"MaximumPressureLimit") || (identification.ID == @"MinimumPressureLimit"))
            {
                // MPaでは小数点一桁、それ以外は整数
                IUCKeyValueDouble doubleValue = rcValue as IUCKeyValueDouble;
                if (doubleValue == null)
                {
                    return String.Empty;
                }

                // For example, 12.34 shown in MPa becomes "12.3", while 1234.6 in any other unit
                // becomes "1235". Both use the current culture's number formatting.
                string pFromatChange = (_pressureUnitType == EnumPressureUnit.Unit_MPa ? @"f1" : @"f0");
                return doubleValue.Value.ToString(pFromatChange);
            }
            // Every other ID goes to the default provider built from the named-value resource
            // helper.
            return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
        }

        /// <summary>
        /// DataHelper.ParameterDataが存在しなかった時に使われる
        /// </summary>
        /// <param name="identification"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetStringValue(IUCKeyIdentification identification, Object value)
        {
            // Same flow formatting as GetStringValueByRCValue, but for raw objects; a flow value
            // that is not a double falls back to its own ToString.
            if (identification.ID == @"Flow")
            {
                // Flowだけ使う書式が違う
                if (value is double)
                {
                    return ((double)value).ToString(_property.GetFlowStringFormat());
                }
                else
                {
                    return value.ToString();
                }
            }
            return _defaultStringValueProvider.GetStringValue(identification, value);
        }
    }
}
