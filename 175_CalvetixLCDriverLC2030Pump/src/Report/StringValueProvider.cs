using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LCBase;
using System.Resources;
using CommandListResource = Calvetix.LCDriver.LC2030.Pump.Resources.MethodReportStrings;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// The String Value provider.
    /// </summary>
    public class StringValueProvider : IReportStringValueProvider
    {
        private PumpProperty _property;
        private DefaultStringValueProvider _defaultStringValueProvider;

        /// <summary>
        /// Initializes a new instance of the StringValueProvider class.
        /// </summary>
        /// <param name="namedValueResourceHelper"><see cref="NamedValueResoucreHelper"/>to use.</param>
        /// <param name="property">Property of the module.</param>
        public StringValueProvider(NamedValueResoucreHelper namedValueResourceHelper,PumpProperty property)
        {
            _property = property;
            // All string conversion goes to the default provider; the pump property is held here
            // but not used by either method.
            _defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
        }
        #region IReportStringValueProvider メンバ

        /// <summary>
        /// Gets the string value of target ValueIdentification.
        /// </summary>
        /// <param name="identification">Target Unit value.</param>
        /// <param name="rcValue">value of remote command.</param>
        /// <returns>Sting balue of target ValueIdentification.</returns>
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // Converts a remote command value to its report text with the default resource based
            // lookup.
            return _defaultStringValueProvider.GetStringValueByRCValue(identification,rcValue);
        }

        /// <summary>
        /// Gets string value of target ValueIdentification.
        /// </summary>
        /// <param name="identification">Target Unit value.</param>
        /// <param name="value">UCData parameter value.</param>
        /// <returns>Sting balue of target ValueIdentification.</returns>
        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            // Same conversion for a plain parameter value held in the method data.
            return _defaultStringValueProvider.GetStringValue(identification, value);
        }
        #endregion
    }
}
