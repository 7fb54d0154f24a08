using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// リソースID変換文字列要求Interface
    /// </summary>
    public interface INamedValueResourceIDConverter
    {
        /// <summary>
        /// RapidControlのIDからResourceファイルのIDを取得する
        /// </summary>
        /// <param name="rcKeyValyeID">RapidControlのID</param>
        /// <returns>Resourceファイルに存在するID</returns>
        string ConvertToResourceIdString(string rcKeyValyeID);
    }
}
