/*
 * Metadata for a struct, giving access to the metadata of each of its members.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IIDMetaDataStruct : IIDMetaData
    {
        /// <summary>
        /// メンバの取得。
        /// </summary>
        /// <returns></returns>
        List<IIDMetaData> GetAllMemberMetaData();
    }
}
