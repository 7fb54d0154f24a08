/*
 * Fills the system check UI data with the instrument name taken from the ModelName in a ConfigData
 * XML string.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    /// <summary>
    /// DeviceActionItemとの通信用ConfigXMLのデータで動作するSystemCheckUI向けViewModelのデータ
    /// </summary>
    public class SystemCheckUIData : SystemCheckUIDataBase
    {
        protected override void OnSetConfigData(string configXml)
        {
            object configObj;

            XmlUtil.TryParse(configXml, ConfigData.Serializer, out configObj);

            // The as cast gives null when the parsed object is not a ConfigData.
            ConfigData configData = configObj as ConfigData;

            // Of the config fields, only ModelName is copied.
            this.InstrumentName = configData.ModelName;
        }
    }

}
