/*
 * Given a row's raw member values, returns the list used when the row is placed into a set.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// 行の値をレコードに写像した値を返す。
    /// </summary>
    public interface IMetaDataCollectionElementIgnoreInSet
    {
        List<IValueAbstruct> ConvertToValueSetFormat( List<IValueAbstruct> rawValue );
    }
}
