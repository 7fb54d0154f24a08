using System.Collections.Generic;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{


    /// <summary>
    /// Create text for Audit Trail.
    /// </summary>
    public class DefaultAuditTextCreator : IAuditTextCreator
    {
        private string _auditTrailID;
        private string _title;
        private bool _showAlwaysName;
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultAuditTextCreator"/> class.
        /// </summary>
        /// <param name="auditTrailID">The audit trail ID.</param>
        /// <param name="title">The title.</param>
        public DefaultAuditTextCreator(string auditTrailID ,string title )
        {
            _auditTrailID = auditTrailID;
            _title = title;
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
            // The format key is the ID plus "_Added", for example "Method_Added". An ID with no
            // matching resource gives a null format, and string.Format then throws.
            string format = AuditTrailTemplate.ResourceManager.GetString( _auditTrailID + "_Added");
            var parameterConverter = new ParametersToAuditTrailValue(_showAlwaysName);
            string addedValue = parameterConverter.ToAuditTrailValue(parameterCollection);

            // {0} is the title and {1} the parameter list, matching the "{0} has been added. {1}"
            // templates.
            return string.Format(format, _title, addedValue);
        }

        /// <summary>
        /// Gets the deleted.
        /// </summary>
        /// <param name="parameterCollection">The parameter collection.</param>
        /// <returns></returns>
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            string format = AuditTrailTemplate.ResourceManager.GetString( _auditTrailID + "_Deleted");
            var parameterConverter = new ParametersToAuditTrailValue(_showAlwaysName);
            string deletedValue = parameterConverter.ToAuditTrailValue(parameterCollection);

            return string.Format(format, _title, deletedValue);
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
            string format = AuditTrailTemplate.ResourceManager.GetString( _auditTrailID + "_Changed");


            var parameterConverter = new ParametersToAuditTrailValue(_showAlwaysName);

            string oldValue = parameterConverter.ToAuditTrailValue(oldParameterCollection);
            string newValue = parameterConverter.ToAuditTrailValue(newParameterCollection);

            // {1} and {2} are the old and new lists; a template that ignores them, such as
            // Config_Changed, still gets all three arguments.
            return string.Format(format, _title, oldValue, newValue);
        }
    }
}
