/*
 * Report string provider that passes every request straight to a DefaultStringValueProvider built
 * from the named-value resource helper. Unlike ControllerStringValueProvider, it gives no item
 * special formatting, so WarmUpFlow is rendered the default way.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LC2030.SystemController.Report;
using Calvetix.LCDriver.DataHelper;
namespace Calvetix.LCDriver.LC2030.SystemController.Report
{
    public class StringValueProvider : IReportStringValueProvider
    {
        public StringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, SystemControllerProperty property)
        {
            _property = property;
            // Each instance builds its own default provider from the helper, and that helper is
            // the only source of the text produced by both methods below.
            _defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
        }
        #region IReportStringValueProvider メンバ
        private SystemControllerProperty _property;

        private DefaultStringValueProvider _defaultStringValueProvider;

        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            return _defaultStringValueProvider.GetStringValueByRCValue(identification,rcValue);

        }

        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            return _defaultStringValueProvider.GetStringValue(identification, value);
        }
        #endregion
    }
}
