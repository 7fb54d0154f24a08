/*
 * Holds the address and the SystemManager-setting flag from the auto-configuration UI, validates
 * the address with TCPIPConnectionData.CheckData and turns itself into an XML string. One static
 * XmlSerializer built when the type is first used serves every instance, through Serializer and
 * GetAutoConfigInfo.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.AutoConfiguration
{
    /// <summary>
    /// オートコンフィグUIから渡される構成情報(アドレス、SystemManager設定の利用)
    /// </summary>
    [Serializable]
    public class AutoConfigUIData
    {
        /// <summary>
        /// Built once and shared. GetAutoConfigInfo and any caller of Serializer therefore use the
        /// same instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new XmlSerializer(typeof(AutoConfigUIData));

        /// <summary>XMLの読み書きに使うシリアライザ</summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>IPアドレス (XML要素名は "Address")</summary>
        [XmlElement("Address")]
        public string IPAddress { get; set; }

        /// <summary>SystemManager設定の利用</summary>
        public bool UseCombinedConfig { get; set; }

        public static bool CheckData(string addressText, out string errorMessage)
        {
            return TCPIPConnectionData.CheckData(addressText, out errorMessage);
        }

        /// <summary>
        /// 不正なアドレスは例外。
        /// </summary>
        public void SetData(string addressText, bool useCombinedConfig)
        {
            string errorMessage;
            // On a failed check nothing is assigned, so the object keeps the address and flag it
            // held before the exception.
            if (CheckData(addressText, out errorMessage) == false)
            {
                throw ExceptionHelper.CreateInvalidOperationException(errorMessage, true);
            }

            IPAddress = addressText;
            UseCombinedConfig = useCombinedConfig;
        }

        /// <summary>AutoConfigIF.SetAutoConfigInfoに渡すXML</summary>
        public string GetAutoConfigInfo()
        {
            // Serializes the current property values, so SetData must come first for a checked
            // address.
            return XmlUtil.GetSerializedString(Serializer, this);
        }

        /// <summary>接続モード</summary>
        public enum EnumOption
        {
            Online = 0,
            Offline = 1,
            Virtual = 2
        }
    }
}
