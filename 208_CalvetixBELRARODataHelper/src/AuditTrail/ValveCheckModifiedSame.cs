/*
 * Treats two parameter lists as matching unless exactly one of them is null or exactly one is
 * empty; the values inside the lists are never compared.
 */
using System.Collections.Generic;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// In case ValvePort, Both list all null to get Same 
    /// Either but not both is null, Modified
    /// </summary>
    public class ValveCheckModifiedSame : ICheckModifiedSame
    {
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            if (newParameterCollection == null && oldParameterCollection == null)
            {
                return true;
            }

            if (newParameterCollection == null && oldParameterCollection != null)
            {
                return false;
            }
            else if (newParameterCollection != null && oldParameterCollection == null)
            {
                return false;
            }

            if (newParameterCollection.Count == 0 && oldParameterCollection.Count != 0)
            {
                return false;
            }
            else if(newParameterCollection.Count != 0 && oldParameterCollection.Count == 0)
            {
                return false;
            }

            // Both lists are non-empty or both are empty, so they count as a match whatever they
            // contain; for example, [a] and [b, c] match.
            return true;
        }
    }
}
