using System.Xml.Serialization;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// シリアライズするデータセットをパラメータにしたインターフェイス
    /// </summary>
    public interface ISerializableData
    {
        /// <summary>
        /// <see cref="XmlSerializer"/>を使って、RCPropertyのシリアライズを行う
        /// </summary>
        /// <returns><see cref="XmlSerializer"/></returns>
        XmlSerializer GetSerializer();
    }
}
