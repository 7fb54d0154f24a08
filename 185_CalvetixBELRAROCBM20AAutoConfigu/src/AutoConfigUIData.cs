/*
 * Holds the address, option type and virtual-mode data used for auto-configuration, and turns them
 * into an XML string. One XmlSerializer is created in the static constructor and shared by every
 * instance. It is reached through Serializer, GetSerializer and GetAutoConfigInfo. SetData
 * validates the address before it stores anything, so the properties change only when both address
 * checks pass.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.VirtualMode;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    [Serializable]
    public class AutoConfigUIData : ISerializableData
    {
        #region Static fields

        /// <summary>
        /// Shared by all instances and assigned once in the static constructor, so Serializer and
        /// GetSerializer return the same object.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        #endregion

        #region Static properties

        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
        #endregion

        #region Constructor and initialize
        static AutoConfigUIData()
        {
            _xmlSerializer = new Serializers.AutoConfigUIData.AutoConfigUIDataSerializer();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Serialized under the element name "Address" rather than the property name.
        /// </summary>
        [XmlElement("Address")]
        public string IPAddress { get; set; }

        public EnumOption OptionType { get; set; }

        public VirtualAutoConfigurationData VirtualAutoConfigData { get; set; }

        #endregion

        #region Static Methods
        public static bool CheckData(string addressText)
        {
            string errorMessage = "";
            // Keeps the validation result and discards the message, for callers that need only a
            // yes/no answer.
            return CheckData(addressText, out errorMessage);
        }

        public static bool CheckData(string addressText, out string errorMessage)
        {
            return TCPIPConnectionData.CheckData(addressText, out errorMessage);
        }
        #endregion

        #region Class Methods
        public bool SetData(string addressText, EnumOption optionType, VirtualAutoConfigurationData virtualAutoConfigData = null)
        {
            string errorMessage = "";
            if(CheckData(addressText, out errorMessage) == false)
            {
                // A failed text check throws instead of returning false, so false below means only
                // that CreateIPAddress produced no address.
                throw ExceptionHelper.CreateInvalidOperationException(true);
            }

            IPAddress ipAddr = TCPIPConnectionData.CreateIPAddress(addressText);
            // Returning here leaves IPAddress, OptionType and VirtualAutoConfigData unchanged from
            // any earlier call.
            if (ipAddr == null)
                return false;

            IPAddress = addressText;
            OptionType = optionType;
            // Online always clears the virtual data. Offline and Virtual store whatever was
            // passed, including the default null.
            switch (optionType)
            {
                case EnumOption.Online:
                    VirtualAutoConfigData = null;
                    break;
                case EnumOption.Offline:
                case EnumOption.Virtual:
                    VirtualAutoConfigData = virtualAutoConfigData;
                    break;
            }
            return true;
        }
        public string GetAutoConfigInfo()
        {
            MemoryStream stream = new MemoryStream();
            var xSer = AutoConfigUIData.Serializer;
            // 出力データ
            StringWriter message = new StringWriter();

            // XMLシリアライザを使用
            xSer.Serialize(message, this);
            return message.ToString();
        }

        public XmlSerializer GetSerializer()
        {
           return _xmlSerializer;
        }

        #endregion

        #region Related definition on Option
        public enum EnumOption
        {
            Online        = 0,
            Offline    = 1,
            Virtual          = 2
        }
        #endregion

    }
}
