/*
 * Converts report key identifiers to resource IDs and report values to display strings.
 * NamedValueIDConverter changes only the SamplingRate ID, based on the method's sampling-rate
 * select mode. StringValueProvider formats both Response keys from a fixed code table and hands
 * every other key to a default provider built on the same resource helper.
 */
using System.Collections.Generic;

using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.RID.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID.Report {
    public class NamedValueIDConverter : INamedValueResourceIDConverter {

        #region fields
        private MethodData _method = null;
        #endregion

        #region ctor
        public NamedValueIDConverter( MethodData method ) {
            this._method = method;
        }
        #endregion

        #region インタフェース実装
        public string ConvertToResourceIdString( string rcKeyValyeID ) {
            switch ( rcKeyValyeID ) {
                case "SamplingRate":
                    // For example, a select mode of 1 gives "SamplingRate_MS", while 0 or a
                    // negative mode returns "SamplingRate" unchanged. _method must not be null
                    // here.
                    return ( 0 < this._method.SamplingRateSelectMode ) ? rcKeyValyeID + "_MS" : rcKeyValyeID;
            }

            return rcKeyValyeID;
        }
        #endregion

    }

    internal class StringValueProvider : IReportStringValueProvider {
        #region fields
        private NamedValueResoucreHelper _namedValueResourceHelper;
        private DefaultStringValueProvider _default;
        #endregion

        #region prop
        /// <summary>
        /// Maps Response codes 0 to 10 to display text, ordered by code rather than by value, so
        /// code 10 is 2.0. Code 0 comes from a resource string.
        /// </summary>
        private static readonly Dictionary<int, string> _responseItems;
        #endregion

        #region ctor
        static StringValueProvider() {
            // Built once per type. The decimals are formatted with the current culture at that
            // moment, and "F1" forces one decimal place, so 1.0m becomes "1.0" and 0.05m stays
            // "0.05".
            _responseItems = new Dictionary<int, string>() {
                {0, NamedValues.Response_0 },
                {1, (0.05m).ToString()   },
                {2, (0.1m).ToString()    },
                {3, (0.5m).ToString()    },
                {4, (1.0m).ToString("F1") },
                {5, (1.5m).ToString("F1") },
                {6, (3.0m).ToString("F1") },
                {7, (6.0m).ToString("F1") },
                {8, (8.0m).ToString("F1") },
                {9, (10.0m).ToString("F1") },
                {10, (2.0m).ToString("F1") }
            };
        }

        public StringValueProvider( NamedValueResoucreHelper namedValueResourceHelper ) {
            this._default = new DefaultStringValueProvider( namedValueResourceHelper );
            this._namedValueResourceHelper = namedValueResourceHelper;
        }
        #endregion

        #region インタフェース実装
        public string GetStringValueByRCValue( IUCKeyIdentification identification, IUCKeyValue rcValue ) {
            switch ( identification.ID ) {
                case "Response":
                case "TimeProgram_Response":
                    // rcValue must be an IUCKeyValueInt holding a code from 0 to 10. Any other
                    // code throws KeyNotFoundException, and a non-int value makes the cast yield
                    // null.
                    return _responseItems[( rcValue as IUCKeyValueInt ).Value];
            }

            return this._default.GetStringValueByRCValue( identification, rcValue );
        }


        public string GetStringValue( IUCKeyIdentification identification, object value ) {
            switch ( identification.ID ) {
                case "Response":
                case "TimeProgram_Response":
                    // value must be a boxed int in the same 0 to 10 range, or the cast or the
                    // lookup throws.
                    return _responseItems[(int)value];
            }

            return this._default.GetStringValue( identification, value );
        }
        #endregion
    }
}
