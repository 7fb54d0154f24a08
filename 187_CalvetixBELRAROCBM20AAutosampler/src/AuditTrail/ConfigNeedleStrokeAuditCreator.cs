/*
 * Formats audit-trail text for needle-stroke table rows, using a title and a category name given
 * to the constructor. Added and deleted rows share GetAddedOrDeleted, which picks the RackCode and
 * NeedleStroke parameters by ID and fills the added or deleted template. Changed rows take the
 * rack code from the old collection and the needle stroke from both the old and new collections.
 * Any method returns an empty string when a parameter it needs is absent, so no partial line is
 * written.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Autosampler.AuditTrail
{
    /// <summary>
    /// Creat Audit trail text for NeedleStroke in Config
    /// </summary>
    public class ConfigNeedleStrokeAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// Member
        /// </summary>
        private string _title;
        /// <summary>
        /// Member
        /// </summary>
        private string _categoryName;

        /// <summary>
        /// Both strings are stored unchanged. They become the first two format arguments: the
        /// category as {0} and the title as {1}.
        /// </summary>
        public ConfigNeedleStrokeAuditCreator(string title, string categoryName)
        {
            _title = title;
            _categoryName = categoryName;
        }

        #region IAuditTextCreator メンバ

        /// <summary>
        /// Get added or deleted text
        /// </summary>
        /// <param name="parameterCollection">added or deleted parameter collection</param>
        /// <param name="format">text format</param>
        /// <returns>added or deleted text</returns>
        string GetAddedOrDeleted(List<ParameterData> parameterCollection, string format)
        {
            // FirstOrDefault returns the first parameter with a matching ID, so duplicates after
            // the first are ignored, and null is returned when none matches.
            ParameterData rackCodeParameter = parameterCollection.FirstOrDefault<ParameterData>(
                (oneParameter) =>
                {
                    return oneParameter.ID == "RackCode";
                });
            ParameterData needleStrokeParameter = parameterCollection.FirstOrDefault<ParameterData>(
                (oneParameter) =>
                {
                    return oneParameter.ID == "NeedleStroke";
                });

            // If either parameter is missing, an empty string is returned rather than a message
            // with blank fields.
            if (rackCodeParameter == null || needleStrokeParameter == null)
            {
                return string.Empty;
            }

            string id = _title;

            // Template arguments are {0} category, {1} title, {2} raw rack code value and {3}
            // needle stroke formatted with its unit.
            return string.Format(format, _categoryName, id, rackCodeParameter.Value, needleStrokeParameter.ToValueUnitString());
        }

        /// <summary>
        /// Get added text
        /// </summary>
        /// <param name="parameterCollection">added parameter collection</param>
        /// <returns>added text</returns>
        public string GetAdded(List<ParameterData> parameterCollection)
        {
            // This differs from GetDeleted only in the template passed.
            return GetAddedOrDeleted(parameterCollection, AuditTrailTemplate.Config_NeedleStroke_Added);
        }

        /// <summary>
        /// Get deleted text
        /// </summary>
        /// <param name="parameterCollection">deleted parameter collection</param>
        /// <returns>deleted text</returns>
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return GetAddedOrDeleted(parameterCollection, AuditTrailTemplate.Config_NeedleStroke_Deleted);
        }

        /// <summary>
        /// Get changed text
        /// </summary>
        /// <param name="oldParameterCollection">old parameter collection</param>
        /// <param name="newParameterCollection">new parameter collection</param>
        /// <returns></returns>
        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            string format = AuditTrailTemplate.Config_NeedleStroke_Changed;
            // The rack code shown in the changed text is looked up in the old collection only.
            ParameterData rackCodeParameter = oldParameterCollection.FirstOrDefault<ParameterData>(
                (oneParameter) =>
                {
                    return oneParameter.ID == "RackCode";
                });
            ParameterData newRackCodeParameter = newParameterCollection.FirstOrDefault<ParameterData>(
                (oneParameter) =>
                {
                    return oneParameter.ID == "RackCode";
                });
            ParameterData oldNeedleStrokeParameter = oldParameterCollection.FirstOrDefault<ParameterData>(
                (oneParameter) =>
                {
                    return oneParameter.ID == "NeedleStroke";
                });
            ParameterData newNeedleStrokeParameter = newParameterCollection.FirstOrDefault<ParameterData>(
                (oneParameter) =>
                {
                    return oneParameter.ID == "NeedleStroke";
                });
            // The text needs the old rack code and both the old and new needle stroke. If any of
            // the three is missing, an empty string is returned.
            if (rackCodeParameter == null || oldNeedleStrokeParameter == null || newNeedleStrokeParameter == null)
            {
                return string.Empty;
            }

            string category = _categoryName;
            string id = _title;

            // Template arguments are {0} category, {1} title, {2} old rack code, {3} old needle
            // stroke and {4} new needle stroke, both strokes with their units.
            return string.Format(format, category, id, rackCodeParameter.Value, oldNeedleStrokeParameter.ToValueUnitString(), newNeedleStrokeParameter.ToValueUnitString());
        }

        #endregion
    }
}
