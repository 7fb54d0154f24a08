/*
 * Defines the XML form of an auto-configuration response and applies it to a driver configuration.
 * AutoConfigResponseRoot carries the connection type, address, serial number, error text and one
 * AutoConfigResponseEntry per detected device. UpdateConfigData first sets the connection, then
 * turns the entries into AutoConfigDeviceSettings in order and hands the whole list to the
 * configuration in one call. Each entry can also parse its own result XML for a serial number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    /// <summary>
    /// AutoConfigのレスポンスとしてサーバアプリからクライアントアプリに戻すXMLを表現したクラス
    /// </summary>
    [XmlRootAttribute("AutoconfigResponse")]
    public class AutoConfigResponseRoot
    {
        #region プロパティ
        //機器の情報
        public List<AutoConfigResponseEntry> AutoConfigResponseEntryCollection { get; set; }

        /// 通信手段 ("Network" or "USB")
        public String ConnectionType { get; set; }

        /// IP アドレス, または USB ポート名 ( " COM5 " など)
        public String Address { get; set; }

        /// 装置のシリアルNo
        public String SerialNo { get; set; }

        /// エラーメッセージ
        public String ErrorMessage { get; set; }

        #endregion

        #region メソッド
        /// <summary>
        /// XmlSerializer, whose attributes this class uses, needs this public parameterless
        /// constructor; it leaves every property null.
        /// </summary>
        public AutoConfigResponseRoot()
        {
        }

        //Configの更新
        public void UpdateConfigData(IConfiguration targetConfig)
        {
            if (this.AutoConfigResponseEntryCollection == null)
            {
                this.AutoConfigResponseEntryCollection = new List<AutoConfigResponseEntry>();
            }

            // For "USB" the serial number identifies the connection; for any other type, including
            // an empty one, the address is used.
            string serialNo = this.ConnectionType == "USB" ? this.SerialNo : this.Address;
            targetConfig.UpdateConnectionInfo(this.ConnectionType, serialNo);

            List<IDeviceSettings> deviceSettings = new List<IDeviceSettings>();

            // Each entry's devices are numbered from the count already collected. With one device
            // per entry, three entries get orders 0, 1 and 2.
            int deviceOrder = 0;
            foreach (var entry in this.AutoConfigResponseEntryCollection)
            {
                var list = entry.CreateDeviceSettings(targetConfig.PackageKey, deviceOrder);
                list.ForEach(one => { deviceSettings.Add(one); });

                deviceOrder = deviceSettings.Count();
            }

            // Called even when the collection is empty, in which case the configuration receives
            // an empty device list.
            targetConfig.UpdateDeviceSettings(deviceSettings);
        }

        public static AutoConfigResponseRoot ToObject(String xml)
        {
            XMLStore store = new XMLStore();
            return store.ToObject<AutoConfigResponseRoot>(xml);
        }

        public static String ToXML(AutoConfigResponseRoot targetObject)
        {
            XMLStore store = new XMLStore();
            return store.ToXML<AutoConfigResponseRoot>(targetObject);
        }
        #endregion
    }

    public class AutoConfigResponseEntry
    {
        #region 定数
        private const String XML_SERIAL_NO = "SerialNo";
        #endregion

        #region プロパティ
        // オートコンフィグIDに対応したユニバーサルコントロールのオートコンフィグで使用するデータでIDの登録がない場合は空
        public String AutoConfigID { get; set; }

        public String ResultConfigXML { get; set; }

        public bool IsCombined { get; set; }
        #endregion

        #region メソッド
        public AutoConfigResponseEntry()
        {
        }

        public AutoConfigResponseEntry(String autoConfigID, string configXML, bool isCombined)
        {
            this.AutoConfigID = autoConfigID;
            this.ResultConfigXML = configXML;
            this.IsCombined = isCombined;
        }

        /// <summary>
        /// Maps the auto-configuration ID to a module ID for the package and builds a single device
        /// from the stored result XML, so the returned list has one element.
        /// </summary>
        public List<AutoConfigDeviceSettings> CreateDeviceSettings(String packageKey, int deviceOrder) 
        {
            UCCreator creator = new UCCreator(packageKey);

            string moduleID = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(packageKey, this.AutoConfigID);

            AutoConfigDeviceSettings settings = new AutoConfigDeviceSettings(packageKey, moduleID, this.ResultConfigXML, deviceOrder);

            return new List<AutoConfigDeviceSettings>() { settings};
        }

        //ドライバより、シリアルNoを取得する。
        public string GetSerialNo()
        {
            String serialNo = String.Empty;

            // Only direct children of the root element are searched for SerialNo. A missing
            // element yields an empty string, while malformed XML makes Parse throw.
            System.Xml.Linq.XElement xe = System.Xml.Linq.XElement.Parse(this.ResultConfigXML);
            System.Xml.Linq.XElement serialNoXL = xe.Element(XML_SERIAL_NO);
            serialNo = serialNoXL != null ? serialNoXL.Value : String.Empty;
            return serialNo;
        }
        #endregion
    }
}
