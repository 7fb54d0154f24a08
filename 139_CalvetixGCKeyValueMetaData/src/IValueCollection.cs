/*
 * Enumerable list of values with a default element, which the value Find overload descends into.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IValueCollection : IValueAbstruct, IEnumerable<IValueAbstruct>
    {

        IValueCollection CreateChanged( List<IValueAbstruct> valueCollection );
        IValueAbstruct GetDefaultElement();
    }
}
