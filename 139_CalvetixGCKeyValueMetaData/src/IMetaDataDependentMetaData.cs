/*
 * Given related values, returns the metadata that applies to this item then.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// 関連値に依存するメタデータを返す。
    /// </summary>
    public interface IMetaDataDependentMetaData : IMetaDataDependent
    {
        IIDMetaData GetMetaData( List<IValueAbstruct> candidateRelatedValues );
    }
}
