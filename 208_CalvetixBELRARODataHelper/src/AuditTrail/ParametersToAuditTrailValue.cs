/*
 * Joins a parameter list into the value text used in audit lines, with ", " between entries and
 * each value taken from ToValueUnitString.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    public class ParametersToAuditTrailValue
    {
        private bool _isAlwaysShowParameterName = false;

        public ParametersToAuditTrailValue(bool isAlwaysShowParameterName)
        {
            this._isAlwaysShowParameterName = isAlwaysShowParameterName;
        }

        public string ToAuditTrailValue(List<ParameterData> parameterCollection)
        {
            //設定値3つを
            //C1, M1, M2 で返します。

            StringBuilder value = new StringBuilder();

            // Names are prefixed when there is more than one parameter or the always-show flag is
            // set. Example: values "1.0" and "5" named Flow and Time give "Flow: 1.0, Time: 5",
            // while Flow alone gives "1.0".
            bool isParameterNameAppend = ((1 < parameterCollection.Count) || this._isAlwaysShowParameterName) ? true : false;

            for (int i = 0; i < parameterCollection.Count; i++)
            {
                var val = parameterCollection[i].ToValueUnitString();

                // Empty values are skipped, except for a parameter with ID Comment, which is
                // written even when empty.
                if (string.IsNullOrEmpty(val) && parameterCollection[i].ID != "Comment")
                    continue;

                if (isParameterNameAppend)
                {
                    value.Append(parameterCollection[i].Name);
                    value.Append(": ");
                }

                value.Append(val);
                if (i < parameterCollection.Count - 1)
                    value.Append(", ");

            }
            return value.ToString();
        }
    }
}
