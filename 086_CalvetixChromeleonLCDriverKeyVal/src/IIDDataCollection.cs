/*
 * Entry that is also an editable list of entries, with an element template taken from its
 * collection metadata.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// IDの配列や内包可能なデータ型を制限する場合などに．使用します
    /// </summary>
    public interface IIDDataCollection : IIDData, IEnumerable<IIDData>, IIDMetaDataCollection
    {
        void Add(IIDData oneEntry);

        void RemoveAll(Predicate<IIDData> match);

        void Clear();
    }
}
