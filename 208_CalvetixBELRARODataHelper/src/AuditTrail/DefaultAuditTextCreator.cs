/*
 * Builds one audit line for a parameter or table from a resource template. The template key is the
 * audit trail ID plus "_Added", "_Deleted" or "_Changed", and it is filled with the title and the
 * parameter value text. ParametersToAuditTrailValue renders the values using the flag set by
 * SetAlwaysShowParameterName, so that call must come before the Get methods to have any effect.
 */
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    public class DefaultAuditTextCreator : IAuditTextCreator
    {
        private string _auditTrailID = string.Empty;
        private string _title = string.Empty;
        private bool _showAlwaysName = false;

        public DefaultAuditTextCreator(string auditTrailID, string title)
        {
            this._auditTrailID = auditTrailID;
            this._title = title;
        }

        public void SetAlwaysShowParameterName()
        {
            this._showAlwaysName = true;
        }

        public string GetAdded(List<ParameterData> parameterCollection)
        {
            System.Resources.ResourceManager resource = AuditTrailTemplate.ResourceManager;
            // With ID "Config" this reads Config_Added, with {0} as the title and {1} as the value
            // text. An ID with no matching resource gives a null template, which string.Format
            // rejects with ArgumentNullException.
            string template = resource.GetString(this._auditTrailID + "_Added");
            ParametersToAuditTrailValue atv = new ParametersToAuditTrailValue(this._showAlwaysName);
            string parameterValue = atv.ToAuditTrailValue(parameterCollection);
            return string.Format(template, this._title, parameterValue);
        }

        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            System.Resources.ResourceManager resource = AuditTrailTemplate.ResourceManager;
            string template = resource.GetString(this._auditTrailID + "_Deleted");
            ParametersToAuditTrailValue atv = new ParametersToAuditTrailValue(this._showAlwaysName);
            string parameterValue = atv.ToAuditTrailValue(parameterCollection);
            return string.Format(template, this._title, parameterValue);
        }

        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            System.Resources.ResourceManager resource = AuditTrailTemplate.ResourceManager;
            string template = resource.GetString(this._auditTrailID + "_Changed");

            ParametersToAuditTrailValue atv = new ParametersToAuditTrailValue(this._showAlwaysName);
            string oldParameterValue = atv.ToAuditTrailValue(oldParameterCollection);
            // One converter renders both sides, so old and new values are listed with the same
            // name-prefix rule.
            string newParameterValue = atv.ToAuditTrailValue(newParameterCollection);

            return string.Format(template, this._title, oldParameterValue, newParameterValue);
        }
    }
}
