using System.Collections.Generic;


namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// Create Audit trail.
    /// Title and conditions category names are displayed.
    /// </summary>
    public class DefaultWithCategoryCreator : IAuditTextCreator
    {
        private readonly string AUDITTRAIL_ID = "Config_Category";

        private string _title;
        private string _categoryName;
        private bool _showAlwaysName;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultWithCategoryCreator"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="categoryName">Name of the category.</param>
        public DefaultWithCategoryCreator(string title, string categoryName)
        {
            _title = title;
            _categoryName = categoryName;
        }

        /// <summary>
        /// Sets the always show parameter name.
        /// </summary>
        public void SetAlwaysShowParameterName()
        {
            _showAlwaysName = true;
        }

        /// <summary>
        /// Gets the added.
        /// </summary>
        /// <param name="parameterCollection">The parameter collection.</param>
        /// <returns></returns>
        public string GetAdded(List<ParameterData> parameterCollection)
        {
            // The category name comes first in the arguments, and the title is {1}.
            string format = AuditTrailTemplate.ResourceManager.GetString(AUDITTRAIL_ID + "_Added");
            var parameterConverter = new ParametersToAuditTrailValue(_showAlwaysName);
            string addedValue = parameterConverter.ToAuditTrailValue(parameterCollection);

            // The category templates are formatted with the category name as {0}, the title as {1}
            // and the added values as {2}.
            return string.Format(format, _categoryName, _title, addedValue);
        }

        /// <summary>
        /// Gets the deleted.
        /// </summary>
        /// <param name="parameterCollection">The parameter collection.</param>
        /// <returns></returns>
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            string format = AuditTrailTemplate.ResourceManager.GetString(AUDITTRAIL_ID + "_Deleted");
            var parameterConverter = new ParametersToAuditTrailValue(_showAlwaysName);
            string deletedValue = parameterConverter.ToAuditTrailValue(parameterCollection);

            // Arguments are category name, title, then the deleted values.
            return string.Format(format, _categoryName, _title, deletedValue);
        }

        /// <summary>
        /// Gets the changed.
        /// </summary>
        /// <param name="oldParameterCollection">The old parameter collection.</param>
        /// <param name="newParameterCollection">The new parameter collection.</param>
        /// <returns></returns>
        public string GetChanged(List<ParameterData> oldParameterCollection,
            List<ParameterData> newParameterCollection)
        {
            string format = AuditTrailTemplate.ResourceManager.GetString(AUDITTRAIL_ID + "_Changed");


            var parameterConverter = new ParametersToAuditTrailValue(_showAlwaysName);

            string oldValue = parameterConverter.ToAuditTrailValue(oldParameterCollection);
            string newValue = parameterConverter.ToAuditTrailValue(newParameterCollection);

            // Arguments are category name, title, old values, new values.
            return string.Format(format, _categoryName, _title, oldValue, newValue);
        }
    }
}
