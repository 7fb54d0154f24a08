using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// A class to create AuditTrail string from <c>ParameterData</c> collection.   
    /// </summary>
    public class ParametersToAuditTrailValue 
    {
        private bool _isAlwaysShowParameterName = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersToAuditTrailValue"/> class.
        /// </summary>
        /// <param name="isAlwaysShowParameterName">if set to <c>true</c> [is always show parameter name].</param>
        public ParametersToAuditTrailValue(bool isAlwaysShowParameterName)
        {
            _isAlwaysShowParameterName = isAlwaysShowParameterName;
        }
        /// <summary>
        /// Converts to auditTrailValue.
        /// </summary>
        /// <param name="parameterCollection">The parameter collection.</param>
        /// <returns>AuditTrail String</returns>
        public string ToAuditTrailValue(List<ParameterData> parameterCollection)
        {
            StringBuilder builder = new StringBuilder();
            // Names are shown when there is more than one parameter, or when
            // SetAlwaysShowParameterName was called.
            bool showItemName = 1 < parameterCollection.Count || _isAlwaysShowParameterName;

            for (int currentCount = 0; currentCount < parameterCollection.Count; currentCount++)
            {
                string oneValue = parameterCollection[currentCount].ToValueUnitString();
                // Empty values are dropped only for MobilePhase IDs that contain neither "Name"
                // nor equal "Comment"; every other empty value is still printed.
                if( !string.IsNullOrEmpty(oneValue) || 
                    parameterCollection[currentCount].ID == "Comment" ||
                    !parameterCollection[currentCount].ID.Contains("MobilePhase") ||
                    parameterCollection[currentCount].ID.Contains("Name") )
                {
                    if (showItemName)
                    {
                        builder.Append(parameterCollection[currentCount].Name);
                        builder.Append(": ");
                    }
                    builder.Append(oneValue);
                    // The comma is judged against the full list, so when the last entry is
                    // skipped, a trailing ", " is left behind.
                    if (currentCount < parameterCollection.Count - 1)
                    {
                        builder.Append(", ");
                    }
                }
            }

            return builder.ToString();
        }
    }
}
