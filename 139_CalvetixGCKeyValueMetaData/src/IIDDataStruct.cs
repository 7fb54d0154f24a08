using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// A data item made of named members, whose value can be read and written as XML.
    /// </summary>
    public interface IIDDataStruct : IIDData, IIDMetaDataStruct, IEnumerable<IIDData> 
    {
        /// <summary>
        /// XMLで文字列から更新。
        /// </summary>
        /// <param name="xmlValue"></param>
        void UpdateByXML( string xmlValue );

        /// <summary>
        /// 現在値のコピーと、文字列から新規のデータを生成する。デフォルト値は同じ。
        /// </summary>
        /// <param name="xmlValue"></param>
        /// <returns></returns>
        IIDDataStruct CreateChangedByXML( string xmlValue );

        /// <summary>
        /// XML形式での現在値
        /// </summary>
        /// <returns></returns>
        string GetXmlValue();

        /// <summary>
        /// XML形式でのデフォルト値
        /// </summary>
        /// <returns></returns>
        string GetDefaultXmlValue(  );

        /// <summary>
        /// プロパティ名とデータの組のリスト。
        /// </summary>
        /// <returns></returns>
        List<KeyValuePair<string, IIDData>> GetDataListWithPropertyName();

    }   
}
