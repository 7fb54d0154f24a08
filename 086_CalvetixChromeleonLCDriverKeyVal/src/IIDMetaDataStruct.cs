/*
 * Struct metadata that can list the metadata of its members, possibly across every nesting level.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IIDMetaDataStruct : IIDMetaData
    {
        /// <summary>
        /// 内部にもつすべてのメタデータのリストを返却します
        /// 階層的にメタデータを持つ場合, すべての階層のメタデータを返却する場合に使用します
        /// データを再描画などの用途で使用する場合は、GetValue()で解決できます
        /// </summary>
        List<IIDMetaData> GetAllMemberMetaData();
    }
}
