using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;

using rcData = Calvetix.LCDriver.CBM20A.FLD;
using rcRes = Calvetix.LCDriver.CBM20A.FLD.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.FLD.Report
{
    class StringValueProvider : IReportStringValueProvider
    {
        private NamedValueResoucreHelper _namedValueResourceHelper;

        private DefaultStringValueProvider _default;

        /// <summary>
        ///     The provider class to return the string to be shown on the report sheet.
        /// </summary>
        /// <param name="namedValueResourceHelper">The NamedValueResourceHelper to use.</param>
        public StringValueProvider(NamedValueResoucreHelper namedValueResourceHelper)
        {
            _default = new DefaultStringValueProvider(namedValueResourceHelper);
            _namedValueResourceHelper = namedValueResourceHelper;
        }

        /// <summary>
        ///     Returns the string corresponding to the parameter value.
        /// </summary>
        /// <param name="identification">The parameter to for the string.</param>
        /// <param name="rcValue">The value of the parameter.</param>
        /// <returns>The string value of the parameter.</returns>
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            if (identification.ID == "Response" || identification.ID == "TimeProgram_Response")
            {
                // Response values bypass the default provider and are printed as bare numbers from
                // the table, with the unit added separately. The value must be an IUCKeyValueInt
                // with a key from 0 to 10. Any other key throws KeyNotFoundException, and a
                // different value type gives a null reference.
                return _responseItems[(rcValue as IUCKeyValueInt).Value];
            }
            else
            {
                return _default.GetStringValueByRCValue(identification, rcValue);
            }
        }

        /// <summary>
        ///     Returns the string corresponding to the parameter value.
        /// </summary>
        /// <param name="identification">The parameter to for the string.</param>
        /// <param name="value">The value of the parameter.</param>
        /// <returns>The string value of the parameter.</returns>
        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            if (identification.ID == "Response" || identification.ID == "TimeProgram_Response")
            {
                // Same table as above. The value must be a boxed int from 0 to 10, or the cast or
                // the lookup throws.
                return _responseItems[(int)value];
            }
            else
            {
                return _default.GetStringValue(identification, value);
            }
        }

        private static readonly Dictionary<int, string> _responseItems;

        static StringValueProvider()
        {
            // Only key 0 is localized text, and the other keys are numbers. Keys 4 to 10 use "F1"
            // so that whole numbers show one decimal, for example 1 gives "1.0". Keys 1 to 3 keep
            // their own scale, for example 0.05 gives "0.05". Plain ToString uses the current
            // culture, so a comma may appear as the decimal separator. Key 10 maps to 2.0, which
            // places it between keys 4 and 5 rather than at the end of the range.
            _responseItems = new Dictionary<int, string>()
            {
                {0, rcRes.NamedValues.Response_0},
                {1, 0.05M.ToString()},
                {2, 0.1M.ToString()},
                {3, 0.5M.ToString()},
                {4, 1M.ToString("F1")},
                {5, 1.5M.ToString("F1")},
                {6, 3M.ToString("F1")},
                {7, 6M.ToString("F1")},
                {8, 8M.ToString("F1")},
                {9, 10M.ToString("F1")},
                {10, 2M.ToString("F1")}
            };
        }
    }
}
