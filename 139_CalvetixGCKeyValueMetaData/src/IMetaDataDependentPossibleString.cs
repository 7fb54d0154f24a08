/*
 * Dependent validator that also returns the named string choices allowed for the current related
 * values.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// 選択肢を返却する
    /// GC-GUI向け
    /// </summary>
    public interface IMetaDataDependentPossibleString : IMetaDataDependentValidate
    {
        INamedString[] GetNamedValues( List<IValueAbstruct> candidateRelatedValues );
    }
}
