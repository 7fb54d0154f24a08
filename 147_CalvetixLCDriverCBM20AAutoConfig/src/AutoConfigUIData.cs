/*
 * Holds the connection settings picked in the auto-configuration UI: an address, a connection mode
 * and, for offline or virtual mode, a virtual configuration. All instances use one shared
 * serializer for XML. CheckData hands address validation to TCPIPConnectionData. SetData runs that
 * same check first and changes nothing if it fails.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// オートコンフィグUIから渡される構成情報(アドレス、接続モード、仮想構成)
    /// </summary>
    [Serializable]
    public class AutoConfigUIData
    {
        private static XmlSerializer _xmlSerializer = new Serializers.AutoConfigUIData.AutoConfigUIDataSerializer();

        /// <summary>XMLの読み書きに使うシリアライザ</summary>
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>IPアドレス (XML要素名は "Address")</summary>
        [XmlElement("Address")]
        public string IPAddress { get; set; }

        public EnumOption OptionType { get; set; }

        public VirtualAutoConfigurationData VirtualAutoConfigData { get; set; }

        /// <summary>SystemManager設定の利用</summary>
        public bool UseCombinedConfig { get; set; }

        public static bool CheckData(string addressText)
        {
            string errorMessage;
            // The error message is discarded here; callers of this overload get only pass or fail.
            return CheckData(addressText, out errorMessage);
        }

        public static bool CheckData(string addressText, out string errorMessage)
        {
            return TCPIPConnectionData.CheckData(addressText, out errorMessage);
        }

        /// <summary>
        /// 不正なアドレスは例外。Onlineは仮想構成を消し、Offline/Virtualは渡された仮想構成を持つ。
        /// </summary>
        public bool SetData(string addressText, EnumOption optionType, VirtualAutoConfigurationData virtualAutoConfigData)
        {
            string errorMessage;
            if (CheckData(addressText, out errorMessage) == false)
            {
                // Throws before any property is assigned, so a rejected address leaves the
                // existing values unchanged.
                throw ExceptionHelper.CreateInvalidOperationException(errorMessage, true);
            }

            IPAddress = addressText;
            OptionType = optionType;
            // In Online mode any virtual configuration passed in is dropped, so Online data never
            // carries one.
            VirtualAutoConfigData = (optionType == EnumOption.Online) ? null : virtualAutoConfigData;
            // Always true when it returns; a failure is reported only through the exception above.
            return true;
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
