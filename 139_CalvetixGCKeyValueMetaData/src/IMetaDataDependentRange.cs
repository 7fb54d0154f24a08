/*
 * Dependent validator that also produces range text, such as tooltip text, from the current
 * related values.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependentRange : IMetaDataDependentValidate
    {
        /// <summary>
        /// ツールチップなどに表示する範囲に関する情報。
        /// (M/Z)の19から1000まで　のような。
        /// </summary>
        /// <returns></returns>
        string GetRangeInfo( List<IValueAbstruct> candidateRelatedValues );
    }
}
