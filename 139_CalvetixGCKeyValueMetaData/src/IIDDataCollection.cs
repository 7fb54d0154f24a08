/*
 * Data node holding an editable list of entries, which the IIDData Find overloads descend into.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IIDDataCollection : IIDData, IEnumerable<IIDData>, IIDMetaDataCollection
    {
        void Add( IIDData oneEntry );
        void RemoveAll( Predicate<IIDData> match );
        void Clear();
    }
}
