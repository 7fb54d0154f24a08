/*
 * Builds audit-trail lines for configuration needle-stroke entries by pulling the RackCode and
 * NeedleStroke parameters out of a parameter list and filling a resource template. Added and
 * deleted entries share one helper and differ only in the template. Changed entries combine the
 * old rack code with the old and new stroke. A missing parameter yields an empty string instead of
 * text.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.CBM20A.Autosampler.AuditTrail
{
    public class ConfigNeedleStrokeAuditCreator : IAuditTextCreator
    {
        private string _title;
        private string _categoryName;
        public ConfigNeedleStrokeAuditCreator(string title, string categoryName)
        {
            _title = title;
            _categoryName = categoryName;
        }
        /// <summary>
        /// Template slots are {0} category, {1} title, {2} rack code value and {3} stroke as value
        /// with unit; parameter IDs are matched exactly.
        /// </summary>
        string GetAddedOrDeleted(List<ParameterData> parameterCollection, string format)
        {
            ParameterData rackCodeParameter = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
            ParameterData needleStrokeParameter = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");

            if ((rackCodeParameter == null) || (needleStrokeParameter == null)) return string.Empty;

            string title = _title;

            return string.Format(format, _categoryName, title, rackCodeParameter.Value, needleStrokeParameter.ToValueUnitString());
        }
        public string GetAdded(List<ParameterData> parameterCollection)
        {
            return this.GetAddedOrDeleted(parameterCollection, AuditTrailTemplate.Config_NeedleStroke_Added);
        }
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return this.GetAddedOrDeleted(parameterCollection, AuditTrailTemplate.Config_NeedleStroke_Deleted);
        }

        /// <summary>
        /// The rack code is read from the old list only, and the old and new strokes fill slots {3}
        /// and {4}; a missing old rack code, old stroke or new stroke gives an empty string.
        /// </summary>
        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            string format = AuditTrailTemplate.Config_NeedleStroke_Changed;

            ParameterData rackCodeOld = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
            ParameterData rackCodeNew = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
            ParameterData needleStrokeOld = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");
            ParameterData needleStrokeNew = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");
            if ((rackCodeOld == null) || (needleStrokeOld == null) || (needleStrokeNew == null)) return string.Empty;

            string title = _title;

            return string.Format(format, _categoryName, title, rackCodeOld.Value, needleStrokeOld.ToValueUnitString(), needleStrokeNew.ToValueUnitString());
        }
    }
}
