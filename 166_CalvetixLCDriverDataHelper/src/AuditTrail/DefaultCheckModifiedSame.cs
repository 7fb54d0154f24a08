using System.Collections.Generic;


namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// class whose CheckModifiedSame has default implementation
    /// </summary>
    public class DefaultCheckModifiedSame : ICheckModifiedSame   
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
            // Returns true when both lists have the same parameter IDs in the same order,
            // regardless of values. A different count or order returns false. Null lists throw.
            if( newParameterCollection.Count != oldParameterCollection.Count )
            {
                return false;
            }

            for( int paramIndex = 0 ; paramIndex < newParameterCollection.Count ; paramIndex++ )
            {
                if( oldParameterCollection[paramIndex].ID != newParameterCollection[paramIndex].ID)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
