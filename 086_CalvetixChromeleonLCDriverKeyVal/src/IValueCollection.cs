/*
 * Value holding a sequence of values; CreateChanged takes a replacement list, and
 * GetDefaultElement supplies a default for one element.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValueCollection : IValueAbstruct, IEnumerable<IValueAbstruct>
    {
        IValueCollection CreateChanged(List<IValueAbstruct> valueCollection);
        IValueAbstruct GetDefaultElement();
    }
}
