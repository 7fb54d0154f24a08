/*
 * Source of values tied to related IDs: it lists those IDs, takes an updated value and returns IDs
 * to process again, and creates an updated value or a provider rebound to other data.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IValueProvider
    {
        List<string> GetAllRelatedIDList(  );

        /// <summary>
        /// 返却されたIDはもう一度Updateして更新されたか再帰の確認をしてくださいということ
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        List<string> Update( IValueAbstruct value );

        IValueAbstruct CreateUpdated( IValueAbstruct refValue );

        IValueProvider CreateChanged( IIDData srcData );

    }
}
