/*
 * Two rows' parameter lists match when they have the same length and the same ID at every
 * position; values are not compared. Example: [A, B] against [B, A] fails at index 0.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    public class DefaultCheckModifiedSame : ICheckModifiedSame
    {
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            if (newParameterCollection.Count != oldParameterCollection.Count)
                return false;

            for (int i = 0; i < newParameterCollection.Count; i++)
            {
                if (oldParameterCollection[i].ID != newParameterCollection[i].ID)
                    return false;
            }
            return true;
        }
    }
}
