using System.Collections.Generic;


namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// class whose CheckModifiedSame has PDAChannel implementation
    /// </summary>
    class PDAChannelCheckModifiedSame : ICheckModifiedSame   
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
            // Only a null on exactly one side returns false. Counts and contents are never
            // compared.
            if (newParameterCollection == null &&
                oldParameterCollection != null)
            {
                return false;
            }
            else if (newParameterCollection != null &&
               oldParameterCollection == null)
            {
                return false;
            }

            return true;
        }
    }
}
