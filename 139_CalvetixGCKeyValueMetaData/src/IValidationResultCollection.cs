/*
 * Overall validation result that also lists the results of its elements.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IValidationResultCollection : IValidationResult
    {
        List<IValidationResultElement> GetMemberResults(  );
    }
}
