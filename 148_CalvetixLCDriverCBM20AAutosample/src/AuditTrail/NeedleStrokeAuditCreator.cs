/*
 * Produces method audit-trail text for needle-stroke table rows. Each row's RackCode and
 * NeedleStroke parameters are formatted by an inner template chosen from the stroke value. That
 * piece goes into an added, deleted or changed template along with the category and a title, which
 * a RackOrStack parameter replaces when present. Rows missing the required parameters give an
 * empty string.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.CBM20A.Autosampler.AuditTrail
{
    public class NeedleStrokeAuditCreator : IAuditTextCreator
    {
        private string _title;
        private string _categoryName;
        public NeedleStrokeAuditCreator(string title, string categoryName)
        {
            _title = title;
            _categoryName = categoryName;
        }

        /// <summary>
        /// Outer template slots are {0} category, {1} title and {2} the inner rack-and-stroke
        /// string.
        /// </summary>
        string GetAddedOrDeleted(List<ParameterData> parameterCollection, string format)
        {
            ParameterData rackCodeParameter = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
            ParameterData needleStrokeParameter = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");

            if (rackCodeParameter == null || needleStrokeParameter == null) return string.Empty;

            string title = _title;
            ParameterData rackOrStackParameter = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackOrStack");
            // A RackOrStack value, when present, replaces the constructor title for this row.
            title = rackOrStackParameter != null ? rackOrStackParameter.Value : _title;

            // Inner slots are {0} rack code and {1} stroke with unit; GetFormat decides which
            // inner template is used.
            string toThrowParameterString = string.Format(this.GetFormat(needleStrokeParameter), rackCodeParameter.Value, needleStrokeParameter.ToValueUnitString());

            return string.Format(format, _categoryName, title, toThrowParameterString);
        }

        public string GetAdded(List<ParameterData> parameterCollection)
        {
            return this.GetAddedOrDeleted(parameterCollection, AuditTrailTemplate.Method_NeedleStroke_Added);
        }

        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return this.GetAddedOrDeleted(parameterCollection, AuditTrailTemplate.Method_NeedleStroke_Deleted);
        }

        /// <summary>
        /// An integer stroke text such as "52" selects Format_NeedleStroke; text that int.TryParse
        /// rejects, such as "52.5" or an empty value, selects the changer-rack format.
        /// </summary>
        string GetFormat(ParameterData needleStroke)
        {
            bool isInteger = int.TryParse(needleStroke.Value, out int needlestrokeValue);

            if (!isInteger) return AuditTrailTemplate.Format_NeedleStroke_ChangerRack;
            return AuditTrailTemplate.Format_NeedleStroke;
        }

        /// <summary>
        /// Outer slots {2} and {3} take the old and new inner strings.
        /// </summary>
        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            string format = AuditTrailTemplate.Method_NeedleStroke_Changed;

            ParameterData oldRackCode = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
            ParameterData newRackCode = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
            ParameterData oldNeedleStroke = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");
            ParameterData newNeedleStroke = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");

            // Both rack codes and both needle strokes are required, else no text is made.
            if (oldRackCode == null || newRackCode == null || oldNeedleStroke == null || newNeedleStroke == null) return string.Empty;

            string title = _title;
            // The title comes from the new list's RackOrStack value when it has one, otherwise
            // from the constructor title.
            List<ParameterData> renamedParameterCollection = newParameterCollection != null ? newParameterCollection : oldParameterCollection;
            if (renamedParameterCollection != null)
            {
                ParameterData rackOrStackParameter = renamedParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == "RackOrStack");
                title = rackOrStackParameter != null ? rackOrStackParameter.Value : _title;
            }

            // Old and new sides each pick their own inner template, so a change from "52" to
            // "52.5" mixes the plain and changer-rack formats.
            string toThrowParameterStringOld = string.Format(this.GetFormat(oldNeedleStroke), oldRackCode.Value, oldNeedleStroke.ToValueUnitString());
            string toThrowParameterStringNew = string.Format(this.GetFormat(newNeedleStroke), newRackCode.Value, newNeedleStroke.ToValueUnitString());

            return string.Format(format, _categoryName, title, toThrowParameterStringOld, toThrowParameterStringNew);
        }
    }
}
