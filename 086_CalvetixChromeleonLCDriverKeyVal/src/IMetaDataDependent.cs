/*
 * Lists the IDs of other settings this metadata depends on; the tester reports each ID it cannot
 * find anywhere in the root tree.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// 他の設定値に依存するメタデータは、このインタフェースを実装し、
    /// 依存しているIDを列挙します。
    /// 出現順は重要で、参照したいデータの前に列挙する必要があります。
    /// </summary>
    public interface IMetaDataDependent
    {
        List<string> GetRelatedIDs();
    }
}
