/*
 * Renders report values as text for the system controller. The WarmUpFlow item is formatted as a
 * double, using the format string taken from SystemControllerProperty. Every other item is handed
 * to a DefaultStringValueProvider built from the resource helper. Both entry points, one for
 * stored RC values and one for raw objects, apply the same split.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LC2030.SystemController.Report;
using Calvetix.LCDriver.DataHelper;
namespace Calvetix.LCDriver.LC2030.SystemController.Report
{
    public class ControllerStringValueProvider : IReportStringValueProvider
    {
        public ControllerStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, SystemControllerProperty property)
        {
            _property = property;
            _defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
        }

        #region IReportStringValueProvider メンバ
        private SystemControllerProperty _property;

        private DefaultStringValueProvider _defaultStringValueProvider;

        /// <summary>
        /// A WarmUpFlow value that is not an IUCKeyValueDouble yields an empty string. With a
        /// format of F2, a stored 1.5 would print as 1.50.
        /// </summary>
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            if (identification.ID == "WarmUpFlow")
            {
                IUCKeyValueDouble valueDouble = rcValue as IUCKeyValueDouble;
                if (valueDouble == null)
                {
                    return string.Empty;
                }
                return valueDouble.Value.ToString(this._property.GetWarmUpFlowFormatString());
            }
            return _defaultStringValueProvider.GetStringValueByRCValue(identification,rcValue);
        }

        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            if (identification.ID == "WarmUpFlow")
            {
                // Unlike the RC-value path, a WarmUpFlow value that is not a double falls back to
                // its own ToString text instead of an empty string.
                if (!(value is double))
                {
                    return value.ToString();
                }
                return ((double)value).ToString(this._property.GetWarmUpFlowFormatString());
            }
            return _defaultStringValueProvider.GetStringValue(identification, value);
        }
        #endregion        
    }
}
