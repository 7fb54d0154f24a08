using System.Collections.Generic;


namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// class whose CheckModifiedSame has Mobile Phase Settings implementation
    /// </summary>
    public class MobilePhaseSettingsCheckModifiedSame : ICheckModifiedSame   
    {
        /// <summary>
        /// Check whether Modified or Same.
        /// </summary>
        /// <param name="oldParameterCollection"><c>ParameterData</c> collection （old).</param>
        /// <param name="newParameterCollection"><c>ParameterData</c> collection (new).</param>
        /// <returns>
        ///  True if they are modified.
        /// </returns>
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection,
            List<ParameterData> newParameterCollection)
        {
            // Returns false only when exactly one side is null or exactly one side is empty. If
            // both are null, the third test dereferences null and throws.
            if( newParameterCollection == null && 
                oldParameterCollection != null )
            {
                return false;
            }
            else if (newParameterCollection != null &&
               oldParameterCollection == null)
            {
                return false;
            }
            else if (newParameterCollection.Count == 0 &&
                oldParameterCollection.Count != 0)
            {
                return false;
            }
            else if (newParameterCollection.Count != 0 &&
                oldParameterCollection.Count == 0)
            {
                return false;
            }

            return true;
        }
    }
}
