/*
 * Matches two rows on nullness alone. The result is false only when exactly one parameter list is
 * null, and true otherwise, whatever the lengths or contents.
 */
using System.Collections.Generic;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    class PDAChannelCheckModifiedSame : ICheckModifiedSame
    {
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            if (newParameterCollection == null && oldParameterCollection != null ||
                newParameterCollection != null && oldParameterCollection == null)
            {
                return false;
            }

            return true;
        }
    }
}
