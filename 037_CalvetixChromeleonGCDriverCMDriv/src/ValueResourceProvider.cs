/*
 * Chooses the display text for a named value. A resource named "id_ucValue" comes first, then the
 * display value if it is an identifier that is not an integer, then ucValue if it is not an
 * integer, and otherwise an empty string.
 */
using System.Resources;
using System.Text.RegularExpressions;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    public class ValueResourceProvider : INamedValueResourceProvider
    {
        private ResourceManager _resourceManager;
        /// <summary>
        /// Accepts only ASCII letters, digits and underscores, so "Split Mode", which has a space,
        /// fails.
        /// </summary>
        private Regex _regEx = new Regex("^[a-zA-Z0-9_]+$");

        public ValueResourceProvider()
        {
            _resourceManager = null;
        }

        public ValueResourceProvider(ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        private bool CanTreatAsInt(string stringValue)
        {
            int value;
            return int.TryParse(stringValue, out value);
            
        }

        public string GetStringNamedValue(string id, string ucValue, string ucDisplayValue)
        {
            // For example, id "Mode" and ucValue "1" give the resource name "Mode_1".
            string resourceValue = string.Format("{0}_{1}", id, ucValue);

            if (_resourceManager != null)
            {
                string returnValue = _resourceManager.GetString(resourceValue);
                if (!string.IsNullOrEmpty(returnValue))
                {
                    return returnValue;
                }
            }

            // With no "Mode_1" resource, display "Split" is returned. Display "2" falls through to
            // ucValue "1", which is an integer, so the result is empty.
            if (ucDisplayValue == null || !_regEx.Match(ucDisplayValue).Success || CanTreatAsInt(ucDisplayValue))
            {
                if (!CanTreatAsInt(ucValue))
                {
                    return ucValue;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return ucDisplayValue;
            }
        }
    }
}
