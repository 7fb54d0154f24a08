/*
 * Holds a list of auto-configuration entries, each pairing an ID with an XML string, and writes
 * them into a configuration object. An instance is built from parallel ID and XML arrays, from an
 * error message alone, or by Parse from the XML that ToXmlString produces. UpdateConfigData and
 * GetModelNameList both rebuild a map from each entry to the device settings that the
 * configuration's factory creates, numbering units in list order. UpdateConfigData then writes the
 * connection info, the ID and XML lists, and the device settings into the target. An error
 * instance carries an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// <para>自動構成に関する情報を管理するクラスです。</para>
    /// <para>本クラスはイミュータブルなクラスであり、自動構成情報の更新にはUpdateConfigDataメソッドを使用します。</para>
    /// </summary>
    public class AutoConfiguration
    {
        /// <summary>ロガー</summary>
        private DriverLogger _logger;

        /// <summary>自動構成情報のリスト</summary>
        public List<DeviceAutoConfigSettings> DeviceAutoConfigSettingsList { get; private set; }

        /// <summary>
        /// <para>自動構成情報のリストを受け取るコンストラクタです。</para>
        /// <para>自動構成情報をコレクションではなく配列として受け取っているのは、DLLを介した通信で使用するためです。</para>
        /// </summary>
        /// <param name="autoConfigIDs">自動構成のID群</param>
        /// <param name="autoConfigXmls">正常に生成された自動構成情報を表すXML群</param>
        public AutoConfiguration(string[] autoConfigIDs, string[] autoConfigXmls)
        {
            // The logger is created before the list is built because ToAutoConfigSettingsList logs
            // through it when the array lengths differ.
            _logger = new DriverLogger(this, "");
            HasError = false;
            ErrorMessage = "";

            // When the two arrays differ in length, the list is set to null rather than empty, and
            // HasError stays false.
            DeviceAutoConfigSettingsList = ToAutoConfigSettingsList(autoConfigIDs, autoConfigXmls);
        }

        /// <summary>
        /// <para>自動構成情報の取得中にエラーが発生しているか否かを表します。</para>
        /// <para>trueの場合はエラーが発生しています。</para>
        /// </summary>
        public bool HasError { get; private set; }

        /// <summary>
        /// 自動構成情報の取得中に発生したエラーメッセージです。
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// <para>自動構成情報の取得中に発生したエラーのメッセージを受け取るコンストラクタです。</para>
        /// <para>エラーメッセージのみを保持する際には、こちらのコンストラクタを使用します。</para>
        /// </summary>
        /// <param name="errorMessage">自動構成情報を取得中に発生したエラーのメッセージ</param>
        public AutoConfiguration(string errorMessage)
        {
            // The list is set to an empty list so callers that enumerate it find no entries.
            HasError = true;
            ErrorMessage = errorMessage;

            DeviceAutoConfigSettingsList = new List<DeviceAutoConfigSettings>();
        }

        /// <summary>
        /// <para>自動構成情報のリストを受け取る内部使用専用のコンストラクタです。</para>
        /// </summary>
        /// <param name="settingsList">自動構成情報のリスト</param>
        private AutoConfiguration(List<DeviceAutoConfigSettings> settingsList)
        {
            // Parse uses this constructor for XML whose HasError is false, and the given list is
            // stored as is.
            _logger = new DriverLogger(this, "");
            HasError = false;
            ErrorMessage = "";

            DeviceAutoConfigSettingsList = settingsList;
        }

        /// <summary>
        /// <para>配列で与えられた自動構成情報をリスト化して返します。</para>
        /// </summary>
        /// <param name="autoConfigIDs">自動構成のID群</param>
        /// <param name="autoConfigXmls">自動構成情報を表すXML群</param>
        /// <returns>自動構成情報のリスト</returns>
        private List<DeviceAutoConfigSettings> ToAutoConfigSettingsList(string[] autoConfigIDs, string[] autoConfigXmls)
        {
            // Entries are paired by index, so both arrays must have the same length. A null array
            // throws NullReferenceException when its Length is read.
            if (autoConfigIDs.Length != autoConfigXmls.Length)
            {
                _logger.LogMessage(EAuditLevel.Error, "Auto config ID and Auto config xml are not correct.");
                return null;
            }

            int configNum = autoConfigIDs.Length;
            List<DeviceAutoConfigSettings> settingsList = new List<DeviceAutoConfigSettings>();
            // For example, IDs {"a","b"} with XMLs {"x","y"} give two entries, ("a","x") then
            // ("b","y"). Empty arrays give an empty list.
            for (int i = 0; i < configNum; i++)
            {
                settingsList.Add(new DeviceAutoConfigSettings(autoConfigIDs[i], autoConfigXmls[i]));
            }
            return settingsList;
        }

        /// <summary>
        /// <para>このインスタンスの情報を、渡された構成情報のメンバとして登録します。</para>
        /// </summary>
        /// <param name="targetConfig">このオブジェクトの情報を登録する対象の構成情報のインスタンス</param>
        public void UpdateConfigData(IConfiguration targetConfig)
        {
            // A target that does not implement IConfigurationUpdatable is left unchanged, and no
            // error is reported.
            if (!(targetConfig is IConfigurationUpdatable))
            {
                return;
            }

            string packageKey = targetConfig.PackageKey;
            // The map is rebuilt on every call, so the factory creates new device settings each
            // time. If any entry fails to produce settings, the map is empty.
            Dictionary<DeviceAutoConfigSettings, IDeviceSettings> deviceSettingsMap =
                CreateDeviceSettingsMap(targetConfig);

            // 通信情報の登録
            DeviceAutoConfigSettings firstSetting;
            // Connection info is taken from the first entry whose settings are combined. Without
            // one, the first list entry is used; with no entries the connection info is not updated.
            if (deviceSettingsMap.Any(x => x.Value is IDeviceSettingsCombined))
            {
                // The Any check above ensures a match, so Key is a real entry and not the null key
                // of a default pair.
                firstSetting = deviceSettingsMap.FirstOrDefault(x => x.Value is IDeviceSettingsCombined).Key;
            }
            else
            {
                // This branch also runs when the map is empty after a failed creation, so the
                // connection info can still come from the first list entry.
                firstSetting = DeviceAutoConfigSettingsList.FirstOrDefault();
            }

            string connectProtocol;
            string connectInfo;
            // Even when the connection info is skipped, the ID, XML and device settings lists
            // below are still replaced, with empty lists if there are no entries.
            if (firstSetting != null)
            {
                firstSetting.GetConnectionInfo(packageKey, out connectProtocol, out connectInfo);
                ((IConfigurationUpdatable)targetConfig).UpdateConnectionInfo(connectProtocol, connectInfo);
            }

            // DeviceAutoConfigSettingsListの更新
            ((IConfigurationUpdatable)targetConfig).UpdateAutoConfigSettingsList(
                DeviceAutoConfigSettingsList.Select(x => x.AutoConfigID).ToList(),
                DeviceAutoConfigSettingsList.Select(x => x.AutoConfigXml).ToList()
                );

            // DeviceSettingsListの更新
            ((IConfigurationUpdatable)(targetConfig)).UpdateDeviceSettings(deviceSettingsMap.Values.ToList());
        }

        /// <summary>
        /// 構成情報の作成に必要なデバイス設定のマッピングを作成します。
        /// </summary>
        /// <param name="targetConfig">対象の構成情報</param>
        /// <returns>構成情報の作成に必要なデバイス設定のマッピングを作成します。</returns>
        private Dictionary<DeviceAutoConfigSettings, IDeviceSettings> CreateDeviceSettingsMap(IConfiguration targetConfig)
        {
            string packageKey = targetConfig.PackageKey;
            IDeviceSettingsFactory factory = targetConfig.GetDeviceSettingsFactory();

            Dictionary<DeviceAutoConfigSettings, IDeviceSettings> deviceSettingsMap = new Dictionary<DeviceAutoConfigSettings, IDeviceSettings>();
            // The configuration returns one order value per auto-config ID, and it is indexed with
            // the entry's position in the list.
            int[] unitOrderList = targetConfig.GetUnitOrderList(DeviceAutoConfigSettingsList.Select(x => x.AutoConfigID).ToArray());
            // Unit numbers start at 1 and advance by the number of units each entry takes up. For
            // example, a single device, then a combined device with three sub-devices, then
            // another single device get unit numbers 1, 2 and 5.
            int unitNum = 1;
            // GetUnitOrderList must return at least one value per entry, or reading unitOrderList
            // throws IndexOutOfRangeException.
            int entryIndex = 0;
            foreach (DeviceAutoConfigSettings dass in DeviceAutoConfigSettingsList)
            {
                // The order array is read at the entry's position, independent of the unit number.
                IDeviceSettings deviceSettings =
                    dass.CreateDeviceSettings(packageKey, unitNum, unitOrderList[entryIndex], targetConfig.DeviceName, factory);
                entryIndex++;

                if (deviceSettings == null)
                {
                    // One failed creation discards all the settings built so far and returns an
                    // empty map, not a partial one.
                    return new Dictionary<DeviceAutoConfigSettings, IDeviceSettings>();
                }

                IDeviceSettingsCombined combinedSettings = deviceSettings as IDeviceSettingsCombined;
                // A combined settings object counts as many units as it has sub-device settings,
                // and any other settings object counts as one.
                unitNum += combinedSettings != null ? combinedSettings.GetSubDeviceSettings().Count() : 1;

                // Dictionary.Add throws ArgumentException if an equal entry is already a key.
                deviceSettingsMap.Add(dass, deviceSettings);
            }

            return deviceSettingsMap;
        }

        /// <summary>
        /// <para>指定された構成情報で観察されるデバイスモデル名リストを返します。</para>
        /// </summary>
        /// <param name="targetConfig">このオブジェクトの情報を登録する対象の構成情報のインスタンス</param>
        /// <returns>指定された構成情報で観察されるデバイスモデル名リスト</returns>
        public List<string> GetModelNameList(IConfiguration targetConfig)
        {
            // This builds the same map as UpdateConfigData, so the model names come from newly
            // created settings, and the target is not changed.
            Dictionary<DeviceAutoConfigSettings, IDeviceSettings> deviceSettingsMap =
                CreateDeviceSettingsMap(targetConfig);

            List<string> deviceNameList = new List<string>();
            foreach (IDeviceSettings deviceSettings in deviceSettingsMap.Values)
            {
                // Settings with a null or empty model name are skipped, so the result can be
                // shorter than the entry list. It is empty when creation failed.
                if (deviceSettings != null && !string.IsNullOrEmpty(deviceSettings.ModelName))
                {
                    deviceNameList.Add(deviceSettings.ModelName);
                }
            }

            return deviceNameList;
        }

        /// <summary>
        /// この自動設定情報のインスタンスをXML要素化して返します。
        /// </summary>
        /// <returns>構成情報のインスタンスのXML要素</returns>
        public string ToXmlString()
        {
            // The bool is written as "true" or "false", which XmlConvert.ToBoolean reads back in
            // Parse. Each entry is serialized by its own ToXElement.
            XElement xConfiguration = new XElement("AutoConfiguration",
                                                     new XElement("HasError", HasError),
                                                     new XElement("ErrorMessage", ErrorMessage),
                                                     new XElement("DeviceAutoConfigSettingsList", DeviceAutoConfigSettingsList.Select(x => x.ToXElement())));
            return xConfiguration.ToString();
        }

        /// <summary>
        /// 与えられた自動構成情報を表すXML文字列を解析して返します。
        /// </summary>
        /// <param name="xmlString">自動構成情報を表すXML</param>
        /// <returns>自動構成情報を表すXML文字列を解析して返します。</returns>
        public static AutoConfiguration Parse(string xmlString)
        {
            XElement xml = XElement.Parse(xmlString);

            // If the HasError, ErrorMessage or DeviceAutoConfigSettingsList element is missing,
            // Element returns null and the following member access throws.
            bool hasError = XmlConvert.ToBoolean(xml.Element("HasError").Value);
            string errorMessage = xml.Element("ErrorMessage").Value;

            // Every child element is parsed as an entry whatever its name, and this happens even
            // when the result is discarded below.
            List<DeviceAutoConfigSettings> deviceAutoConfigSettingsList =
                xml.Element("DeviceAutoConfigSettingsList").Elements()
                .Select(x => DeviceAutoConfigSettings.Parse(x)).ToList();

            if (!hasError)
            {
                // A successful parse ignores the stored ErrorMessage and resets it to an empty
                // string.
                return new AutoConfiguration(deviceAutoConfigSettingsList);
            }
            else
            {
                // For an error record the parsed entries are dropped, so a round trip through
                // ToXmlString and Parse keeps the message but not the entries.
                return new AutoConfiguration(errorMessage);
            }
        }
    }
}
