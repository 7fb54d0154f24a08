/*
 * Reads the instrument's model name out of a configuration XML string and stores it in
 * InstrumentName for display.
 */
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    /// <summary>
    /// 機能名称: UI パラメータデータ構造体
    /// 
    /// 機能概要:
    /// 　・UI情報を表示するデータ変数群
    /// </summary>
    public class SystemCheckUIData : SystemCheckUIDataBase
    {
        /// <summary>
        /// OnSetConfigData
        /// </summary>
        /// <param name="configXml"></param>
        protected override void OnSetConfigData(string configXml)
        {
            object obj;
            // Deserializes with the ConfigData serializer; the as-cast that follows gives null
            // when the parsed object is not a ConfigData.
            XmlUtil.TryParse(configXml, ConfigData.Serializer, out obj);
            var configData = obj as ConfigData;
            InstrumentName = configData.ModelName;
        }
    }
}
