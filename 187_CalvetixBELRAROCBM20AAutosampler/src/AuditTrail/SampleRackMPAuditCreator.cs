/*
 * Builds audit-trail text for the plate set on a sample rack. The rack is found by an ID exactly
 * equal to Rack, the plate by the first ID containing RackPlate; without both, the text is empty.
 * Templates are read by key from AuditTrailTemplate's ResourceManager and filled with the category
 * name, the rack value and the plate value, or the old and new plate values for a change.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.Autosampler.AuditTrail
{
    public class SampleRackMPAuditCreator : IAuditTextCreator
    {
        private string _title;
        private string _categoryName;
        public SampleRackMPAuditCreator(string title, string categoryName)
        {
            _title = title;
            _categoryName = categoryName;
        }

        /// <summary>
        /// Shared by GetAdded and GetDeleted with the template each reads; its placeholders get {0}
        /// the category, {1} the rack value and {2} the plate value.
        /// </summary>
        string GetAddedOrDeleted(List<ParameterData> parameterCollection, string format)
        {
            ResourceManager resourceManager = AuditTrailTemplate.ResourceManager;

            ParameterData rackplateParameter = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("RackPlate"));
            ParameterData rackIDParameter = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "Rack");

            if (rackplateParameter == null || rackIDParameter == null) return string.Empty;

            return string.Format(format, _categoryName, rackIDParameter.Value, rackplateParameter.Value);
        }

        public string GetAdded(List<ParameterData> parameterCollection)
        {
            ResourceManager resourceManager = AuditTrailTemplate.ResourceManager;
            return this.GetAddedOrDeleted(parameterCollection, resourceManager.GetString("Method_SampleRack_Added"));
        }

        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            ResourceManager resourceManager = AuditTrailTemplate.ResourceManager;
            return this.GetAddedOrDeleted(parameterCollection, resourceManager.GetString("Method_SampleRack_Deleted"));
        }

        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            ResourceManager resourceManager = AuditTrailTemplate.ResourceManager;
            string format = resourceManager.GetString("Method_SampleRack_Changed");

            ParameterData rackPlateOld = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("RackPlate"));
            ParameterData rackPlateNew = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("RackPlate"));
            // The rack value is taken from the new collection and passed once, as {1}, while the
            // old and new plates fill {2} and {3}.
            ParameterData rackIDParameter = (newParameterCollection != null ? newParameterCollection : oldParameterCollection).FirstOrDefault(oneParameter => oneParameter.ID == "Rack");

            // Both plates and the rack ID are checked here, so a collection without a plate
            // parameter gives an empty text.
            if (rackPlateOld == null || rackPlateNew == null || rackIDParameter == null) return string.Empty;

            return string.Format(format, _categoryName, rackIDParameter.Value, rackPlateOld.Value, rackPlateNew.Value);
        }
    }
}
