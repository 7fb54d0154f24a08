using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// シリアライズ可能なデータを表すインターフェイス
    /// </summary>
    public interface ISerializableData
    {
        /// <summary>
        /// XmlSerializerオブジェクトを取得する。
        /// </summary>
        /// <returns>取得したXmlSerializerオブジェクト</returns>
        XmlSerializer GetSerializer();
    }
}
