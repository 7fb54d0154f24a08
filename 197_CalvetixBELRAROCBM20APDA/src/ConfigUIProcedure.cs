/*
 * Holds one ConfigData for a PDA detector's settings screen and moves it to and from XML. When
 * running standalone with no stored XML, it fills that data with defaults. It also answers the
 * yes/no checks the UI uses to enable controls and accept input. Validate and
 * CheckSystemCheckSetting split on IsStandAlone: outside standalone mode they pass without looking
 * at Data, while in standalone mode they require a detector name, a device configuration and
 * non-zero system check values. Connection details are copied field by field between
 * Data.ConnectionInfo and an IUCConnectionInfo, and UpdateConnectionInfo writes an IP address into
 * Data and returns request XML carrying that address. Data can become null after a failed
 * SetConfigSettings, so most readers guard against it.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using System.IO;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// ConfigData を使用して設定UI を汎用化する手続きを定義します。
    /// </summary>
    public class ConfigUIProcedure
    {

        /// <summary>
        /// 設定データを取得/セットします。
        /// </summary>
        public ConfigData Data { get; set; }

        /// <summary>
        /// 設定を更新することが可能か。
        /// </summary>
        public bool EnableSetConfiguration
        {
            // Standalone mode always allows saving; otherwise saving needs a device configuration
            // already held in Data.
            get
            {
                if (IsStandAlone)
                {
                    return true;
                }
                return HasDeviceConfig;
            }
        }

        /// <summary>
        /// 装置の設定を保持しているか。
        /// </summary>
        public bool HasDeviceConfig
        {
            get
            {
                // A null Data, possible after a failed SetConfigSettings, counts as having no
                // device configuration.
                if (Data == null)
                {
                    return false;
                }
                return Data.HasDeviceConfig;
            }
        }

        /// <summary>
        /// スタンドアロンかどうかを取得/設定します。
        /// </summary>
        public bool IsStandAlone { get; set; }

        /// <summary>
        /// 装置情報を取得することが可能か。
        /// </summary>
        public bool EnableToGetDeviceInfo
        {
            get
            {
                // This is recomputed on every read, so it follows changes to
                // Data.ConnectionInfo.Address without any refresh call.
                return ValidateConnectionInformation();
            }
        }

        /// <summary>
        /// ConfigUIProcedure クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ConfigUIProcedure()
        {
            // Starts with an empty ConfigData so the properties are usable before
            // SetConfigSettings; SetDefaultConfigData writes into whatever Data currently holds
            // rather than creating a new one.
            Data = new ConfigData();
        }

        /// <summary>
        /// XML 形式の設定を読み込みます。
        /// </summary>
        /// <param name="xmlConfigSettings">XML 形式の設定</param>
        /// <returns>読み込みに成功した場合true</returns>
        public bool SetConfigSettings(string xmlConfigSettings)
        {
            // Standalone with no stored XML is treated as first-time setup: defaults are written
            // and the call succeeds without parsing. Outside standalone mode an empty string goes
            // to the parser like any other input.
            if (IsStandAlone && string.IsNullOrEmpty(xmlConfigSettings))
            {
                SetDefaultConfigData();
                return true;
            }

            object configData = null;
            bool isParsed = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out configData);
            // Data is replaced whatever the outcome, so a failed parse or an object of another
            // type leaves Data null, and later checks then report false.
            Data = configData as ConfigData;
            if (!isParsed || Data == null)
            {
                return false;
            }
            // Reaching here means isParsed is true, so this always returns true.
            return isParsed;
        }

        /// <summary>
        /// 設定データに既定値をセットします。
        /// </summary>
        private void SetDefaultConfigData()
        {
            // Fills the existing Data in place. The connection info and system check objects are
            // new instances, and IsStandAlone is copied from this object so the serialized data
            // records the mode.
            Data.Type = EnumComponentID.PDA;
            Data.DemoMode = false;
            Data.HasDeviceConfig = false;
            Data.DetectorName = "";
            Data.Model = EnumPDAType.SPDM30A;
            Data.ModelName = "SPD-BELRARO";
            Data.ROMVersion = "";
            Data.SerialNumber = "";
            Data.UnitID = "";
            Data.IsStandAlone = IsStandAlone;
            Data.ConnectionInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // The address is left empty, so ValidateConnectionInformation and
            // EnableToGetDeviceInfo stay false until an address is set.
            Data.ConnectionInfo.Type = "TCP/IP";
            Data.ConnectionInfo.SharedPort = false;
            Data.ConnectionInfo.Address = "";
            Data.ConnectionInfo.SubAddress = "";
            Data.ConnectionInfo.Details = "";
            Data.SystemCheckConfig = new SystemCheckData();
            Data.SystemCheck_D2LampChangeInterval = 2000;
            Data.SystemCheck_MinimumD2LampEnergy = 5000;
        }

        /// <summary>
        /// 設定を XML 形式で取得します。
        /// </summary>
        /// <param name="xmlConfigSettings">XML 形式の設定</param>
        /// <returns>取得に成功した場合true</returns>
        public bool GetConfigSettings(out string xmlConfigSettings)
        {
            // Any serializer exception becomes an empty string, so callers see only the false
            // return; an empty result is also treated as failure.
            try
            {
                xmlConfigSettings = XmlUtil.GetSerializedString(typeof(ConfigData), Data);
            }
            catch (Exception)
            {
                xmlConfigSettings = "";
            }
            if (string.IsNullOrEmpty(xmlConfigSettings))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 接続情報が適切かを確認する
        /// </summary>
        /// <returns>有効である場合にはtrue</returns>
        private bool ValidateConnectionInformation()
        {
            // Missing Data, a missing connection info or an empty address fail here before the
            // address reaches TCPIPConnectionData.CheckData; the error text from that check is
            // dropped.
            if (Data == null || Data.ConnectionInfo == null || string.IsNullOrEmpty(Data.ConnectionInfo.Address))
            {
                return false;
            }
            string strError;
            return TCPIPConnectionData.CheckData(Data.ConnectionInfo.Address, out strError);
        }

        /// <summary>
        /// 装置情報を取得します。
        /// </summary>
        public string GetDeviceInformation()
        {
            return "";
        }

        /// <summary>
        /// 設定が有効かを確認します。
        /// </summary>
        /// <returns>有効である場合にはtrue</returns>
        public bool Validate()
        {
            // Outside standalone mode nothing is checked. In standalone mode a non-empty
            // DetectorName and a held device configuration are both required.
            if (!IsStandAlone)
            {
                return true;
            }
            if (Data == null || !ValidateDeviceName(Data.DetectorName))
            {
                return false;
            }
            return HasDeviceConfig;
        }

        /// <summary>
        /// 装置名が有効かを確認します。
        /// </summary>
        /// <param name="deviceName">装置名</param>
        /// <returns>有効である場合にはtrue</returns>
        public static bool ValidateDeviceName(string deviceName)
        {
            // Only null or empty fails; a whitespace-only name passes.
            return !string.IsNullOrEmpty(deviceName);
        }

        /// <summary>
        /// 接続情報をセットします。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        internal void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // Does nothing when Data is null. A missing ConnectionInfo is created so the five
            // fields can be copied in.
            if (Data == null)
            {
                return;
            }
            if (Data.ConnectionInfo == null)
            {
                Data.ConnectionInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            }
            Data.ConnectionInfo.Type = connectionInfo.Type;
            Data.ConnectionInfo.Address = connectionInfo.Address;
            Data.ConnectionInfo.SubAddress = connectionInfo.SubAddress;
            Data.ConnectionInfo.SharedPort = connectionInfo.SharedPort;
            Data.ConnectionInfo.Details = connectionInfo.Details;
        }

        /// <summary>
        /// IP アドレスで接続情報を更新し、要求データを作成します。
        /// </summary>
        /// <param name="ipAddress">IP アドレス</param>
        /// <returns>要求データの XML</returns>
        internal string UpdateConnectionInfo(string ipAddress)
        {
            // Unlike the other members, this does not check for null, so Data and
            // Data.ConnectionInfo must exist. It also marks Data as standalone, in demo mode and
            // holding a device configuration before the request is built.
            Data.ConnectionInfo.Address = ipAddress;
            Data.HasDeviceConfig = true;
            Data.IsStandAlone = true;
            Data.DemoMode = true;
            return CreateRequestResponseDataXml(ipAddress);
        }

        /// <summary>
        /// 設定取得要求の XML を作成します。
        /// </summary>
        /// <param name="ipAddress">IP アドレス</param>
        /// <returns>要求データの XML</returns>
        private static string CreateRequestResponseDataXml(string ipAddress)
        {
            // The command is sent as the enum member's name string, with the IP address as the
            // request data, and the serializer output is returned as text.
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.GetPpaConfigration.ToString();
            request.Data = ipAddress;
            XmlSerializer serializer = ControlRequest.Serializer;
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, request);
            return writer.ToString();
        }

        /// <summary>
        /// 接続情報を取得します。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        internal void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // The out value is null when there is nothing to copy. Otherwise it is a new
            // ConnectionInfo, so reassigning its fields does not change Data.
            connectionInfo = null;
            if (Data == null || Data.ConnectionInfo == null)
            {
                return;
            }
            connectionInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            connectionInfo.Type = Data.ConnectionInfo.Type;
            connectionInfo.Address = Data.ConnectionInfo.Address;
            connectionInfo.SubAddress = Data.ConnectionInfo.SubAddress;
            connectionInfo.SharedPort = Data.ConnectionInfo.SharedPort;
            connectionInfo.Details = Data.ConnectionInfo.Details;
        }

        /// <summary>
        /// システムチェックの設定が有効かを確認します。
        /// </summary>
        /// <returns>有効である場合にはtrue</returns>
        internal bool CheckSystemCheckSetting()
        {
            // Non-standalone always passes. In standalone mode the system check object must exist,
            // and a zero in either setting fails; for example, interval 2000 with energy 0 returns
            // false.
            if (!IsStandAlone)
            {
                return true;
            }
            if (Data == null || Data.SystemCheckConfig == null)
            {
                return false;
            }
            if (Data.SystemCheck_D2LampChangeInterval == 0 || Data.SystemCheck_MinimumD2LampEnergy == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// システムチェックの設定を初期化します。
        /// </summary>
        internal void InitializeSystemCheckSettings()
        {
            // This runs only in standalone mode with a SystemCheckConfig present. Its values come
            // from that object's GetInitializeData and overwrite the defaults or loaded values.
            if (!IsStandAlone)
            {
                return;
            }
            if (Data == null || Data.SystemCheckConfig == null)
            {
                return;
            }
            SystemCheckData initialData = Data.SystemCheckConfig.GetInitializeData();
            Data.SystemCheck_D2LampChangeInterval = initialData.D2LampChangeInterval;
            Data.SystemCheck_MinimumD2LampEnergy = initialData.MinimumD2LampEnergy;
        }
    }
}
