/*
 * Decides whether two NeedleStrokeTable rows match by applying rules in a fixed order. It checks
 * for equal parameter counts, then an equal RackOrStack. It then passes the rows when NeedleStroke
 * is not an integer on either side, and finally compares RackCode unless the instance is in
 * specify mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    public class NeedleStrokeCheckModifiedSame : ICheckModifiedSame
    {
        bool _isSpecify;

        public NeedleStrokeCheckModifiedSame(bool isSpecify)
        {
            this._isSpecify = isSpecify;
        }

        private bool Compare(string rcID, List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            var newCheck = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == rcID);
            var oldCheck = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID == rcID);

            // A parameter missing on either side counts as equal, so rows that lack RackOrStack or
            // RackCode pass that check.
            if (newCheck == null || oldCheck == null)
                return true;


            return (newCheck.Value == oldCheck.Value);
        }

        private bool IsSpecifiedAsChangerRack(List<ParameterData> parameterCollection)
        {
            var needleStroke = parameterCollection.FirstOrDefault(oneParamter => oneParamter.ID == "NeedleStroke");

            if (needleStroke == null)
                return false;

            int resultMilleage;
            bool isSpecify = int.TryParse(needleStroke.Value, out resultMilleage);
            // Returns true only when NeedleStroke exists and its value does not parse as an int; a
            // missing NeedleStroke gives false.
            return (!isSpecify);
        }

        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            if (newParameterCollection.Count != oldParameterCollection.Count)
                return false;

            if (Compare("RackOrStack", oldParameterCollection, newParameterCollection) == false)
                return false;

            if (this.IsSpecifiedAsChangerRack(oldParameterCollection) || this.IsSpecifiedAsChangerRack(newParameterCollection))
                return true;

            // Example: with NeedleStroke "10" on both rows and RackCode "A" against "B", the
            // result is false in default mode and true in specify mode.
            if (!Compare("RackCode", oldParameterCollection, newParameterCollection) && !this._isSpecify)
                return false;

            return true;
        }
    }
}
