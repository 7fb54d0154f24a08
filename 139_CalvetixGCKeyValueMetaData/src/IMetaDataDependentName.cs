/*
 * Supplies a display name that varies with the values of related IDs.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// 関連値に依存する表示名を返す。
    /// </summary>
    public interface IMetaDataDependentName : IMetaDataDependent
    {
        string GetDisplayName( List<IValueAbstruct> candidateRelatedValues );

    }
}
