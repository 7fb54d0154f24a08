/*
 * Value computed from related values: GetValueResolver finds such nodes, gathers their related
 * values and updates them with the result.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependentGetValue : IMetaDataDependent
    {
        /// <summary>
        /// 関連値から値を取得する。
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <returns></returns>
        IValueAbstruct GetValue( List<IValueAbstruct> candidateRelatedValues );
    }
}
