/*
 * Turns stored control values into report text. Response and AuxRange settings are handled here,
 * and every other key goes to a DefaultStringValueProvider built on the same resource helper. Both
 * lookup methods apply the same ID checks and read from two static tables. Those tables are filled
 * once, when the type is first used, so their text reflects the culture current at that moment.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.UVD.Resources;

namespace Calvetix.LCDriver.LC2030.UVD.Report
{
    class StringValueProvider : IReportStringValueProvider
    {
        /// <summary>
        /// Fallback for every identification ID not matched in the two methods below.
        /// </summary>
        DefaultStringValueProvider _default;
        NamedValueResoucreHelper _namedValueResourceHelper;public StringValueProvider(NamedValueResoucreHelper namedValueResourceHelper)
        {
            _default = new DefaultStringValueProvider(namedValueResourceHelper);
            this._namedValueResourceHelper = namedValueResourceHelper;
        }

        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // Response IDs need rcValue to be an IUCKeyValueInt whose integer is the table key; a
            // key outside 0–10 throws KeyNotFoundException.
            if ((identification.ID == "Response") || (identification.ID == "TimeProgram_Response"))
            {
                int value = (rcValue as IUCKeyValueInt).Value;
                return StringValueProvider._responseItems[value];
            }
            // AuxRange keys run 1–6; the table has no entry for 0.
            if ((identification.ID == "AuxRange1") || (identification.ID == "AuxRange2"))
            {
                int key = (rcValue as IUCKeyValueInt).Value;
                return StringValueProvider._auxRangeItems[key];
            }
            return this._default.GetStringValueByRCValue(identification, rcValue);
        }

        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            if ((identification.ID == "Response") || (identification.ID == "TimeProgram_Response"))
            {
                // value must be a boxed int, because the cast unboxes it directly.
                return StringValueProvider._responseItems[(int)value];
            }
            if ((identification.ID == "AuxRange1") || (identification.ID == "AuxRange2"))
            {
                return StringValueProvider._auxRangeItems[(int)value];
            }
            return this._default.GetStringValue(identification, value);
        }

        /// <summary>
        /// Key 5 gives (decimal)125/100 = 1.25 and uses F2 to keep both digits; the rest use F1, so
        /// key 3 gives 20/10 = 2 → "2.0".
        /// </summary>
        static readonly Dictionary<int, string> _auxRangeItems = new Dictionary<int, string>
        {
            {1, ((decimal).5).ToString("F1")},
            {2, ((decimal)1).ToString("F1")},
            {3, ((decimal)(20)/10).ToString("F1")},
            {4, ((decimal)4).ToString("F1")},
            {5, ((decimal)(125)/100).ToString("F2")},
            {6, ((decimal)(25)/10).ToString("F1")},
        };

        /// <summary>
        /// Keys 1–3 format with no pattern, so the decimal keeps its scale: 5/100 gives "0.05". Key
        /// 10 maps to 2.0 even though it follows 10.0.
        /// </summary>
        static readonly Dictionary<int, string> _responseItems = new Dictionary<int, string>
        {
            {0, NamedValues.Response_0},
            {1, ((decimal)(5)/100).ToString()},
            {2, ((decimal)(1)/10).ToString()},
            {3, ((decimal)(5)/10).ToString()},
            {4, ((decimal)1).ToString("F1")},
            {5, ((decimal)(15)/10).ToString("F1")},
            {6, ((decimal)3).ToString("F1")},
            {7, ((decimal)6).ToString("F1")},
            {8, ((decimal)8).ToString("F1")},
            {9, ((decimal)10).ToString("F1")},
            {10, ((decimal)2).ToString("F1")},
        };
    }
}
