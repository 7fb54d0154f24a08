/*
 * IValueProvider that does nothing: it has no related IDs and no IDs to process again, passes
 * values back as given, and returns a new instance for any source data.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public class NullValueProvider : IValueProvider
    {
        public List<string> GetAllRelatedIDList()
        {
            return new List<string>();
        }

        public List<string> Update( IValueAbstruct value )
        {
            return new List<string>();
        }

        public IValueAbstruct CreateUpdated( IValueAbstruct refValue )
        {
            return refValue;
        }

        public IValueProvider CreateChanged( IIDData srcData )
        {
            return new NullValueProvider();
        }
    }
}
