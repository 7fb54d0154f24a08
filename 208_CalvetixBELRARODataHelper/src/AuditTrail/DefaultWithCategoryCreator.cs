/*
 * Builds audit lines for a setting inside a category, always from the Config_Category templates.
 * Each Get method fetches the template for its operation and renders the parameters through
 * ParametersToAuditTrailValue. It then fills the template with the category name first, the title
 * second and the value text after. The name-prefix flag set by SetAlwaysShowParameterName applies
 * to every later Get call on the same instance.
 */
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    public class DefaultWithCategoryCreator : IAuditTextCreator
    {
        /// <summary>
        /// This prefix is fixed, and the operation suffix picks Config_Category_Added, _Deleted or
        /// _Changed. Unlike DefaultAuditTextCreator, the template never depends on the constructor
        /// arguments.
        /// </summary>
        private readonly string AUDITTRAIL_ID = "Config_Category";

        private string _title = string.Empty;
        private string _categoryName = string.Empty;
        private bool _showAlwaysName = false;

        public DefaultWithCategoryCreator(string title, string categoryName)
        {
            this._title = title;
            this._categoryName = categoryName;
        }

        public void SetAlwaysShowParameterName()
        {
            this._showAlwaysName = true;
        }

        public string GetAdded(List<ParameterData> parameterCollection)
        {
            System.Resources.ResourceManager resource = AuditTrailTemplate.ResourceManager;
            string template = resource.GetString(AUDITTRAIL_ID + "_Added");
            ParametersToAuditTrailValue atv = new ParametersToAuditTrailValue(this._showAlwaysName);
            string parameterValue = atv.ToAuditTrailValue(parameterCollection);
            return string.Format(template, this._categoryName, this._title, parameterValue);
        }

        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            System.Resources.ResourceManager resource = AuditTrailTemplate.ResourceManager;
            string template = resource.GetString(AUDITTRAIL_ID + "_Deleted");
            ParametersToAuditTrailValue atv = new ParametersToAuditTrailValue(this._showAlwaysName);
            string parameterValue = atv.ToAuditTrailValue(parameterCollection);
            return string.Format(template, this._categoryName, this._title, parameterValue);
        }

        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            System.Resources.ResourceManager resource = AuditTrailTemplate.ResourceManager;
            string template = resource.GetString(AUDITTRAIL_ID + "_Changed");

            ParametersToAuditTrailValue atv = new ParametersToAuditTrailValue(this._showAlwaysName);
            string oldParameterValue = atv.ToAuditTrailValue(oldParameterCollection);
            string newParameterValue = atv.ToAuditTrailValue(newParameterCollection);

            // Config_Category_Changed takes four arguments: {0} the category, {1} the title, {2}
            // the old value text and {3} the new value text.
            return string.Format(template, this._categoryName, this._title, oldParameterValue, newParameterValue);
        }
    }
}
