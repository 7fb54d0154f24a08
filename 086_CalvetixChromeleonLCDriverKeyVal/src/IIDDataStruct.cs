/*
 * Struct entry whose members can be enumerated and whose current and default values can also be
 * read or set as XML text.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// GetValueで取得できる値が配列になります、
    /// CreateChangedで引数を渡す際は、同じ要素数で渡します
    /// </summary>
    public interface IIDDataStruct : IIDData, IEnumerable<IIDData>, IIDMetaDataStruct
    {
        void UpdateByXML(string xmlValue);
        IIDDataStruct CreateChangedByXML(string xmlValue);
        string GetXmlValue();
        string GetDefaultXmlValue();
    }
}
