/*
 * Declares the contracts for an instrument's configuration: a configuration holds general
 * connection values, a list of per-device settings and parallel lists of autoconfig IDs and
 * settings XML, and it can write itself to XML. Each device settings object carries its own list
 * of signal settings, and a factory builds device settings from XML elements or from package,
 * module and ordering values. SequenceProcessInfo bundles the sequence flags with a per-device map
 * of sequence modes. ModuleUniqueID joins a unit ID and a device order into one string key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.AbstructInstrument
{
    /// <summary>
    /// Module毎のユニークID
    /// [Unit ID]+[DeviceOrder]
    /// e.g. LC8040A2
    /// </summary>
    public class ModuleUniqueID
    {
        private int _deviceOrder;
        private string _unitID = string.Empty;

        /// <summary>
        /// Stores both values as given, with no validation, so a null unitID replaces the
        /// empty-string default.
        /// </summary>
        public ModuleUniqueID(string unitID, int deviceOrder)
        {
            _unitID = unitID;
            _deviceOrder = deviceOrder;
        }

        public string GetUnitID()
        {
            return _unitID;
        }

        public int GetDeviceOrder()
        {
            return _deviceOrder;
        }

        /// <summary>
        /// Appends the unit ID and then the decimal device order with no separator, e.g. unit "AB"
        /// with order 3 gives "AB3". A null unit ID appends nothing, giving just "3".
        /// </summary>
        public string GetUniqueIDString()
        {
            StringBuilder uniqueIDSb = new StringBuilder();
            uniqueIDSb.Append(_unitID);
            uniqueIDSb.Append(_deviceOrder);
            return uniqueIDSb.ToString();
        }
    }

    /// <summary>
    /// シーケンスに関連するプロパティを束ねたクラスです
    /// </summary>
    public class SequenceProcessInfo
    {
        private bool _overlapEnabled;
        private bool _fullSequenceDownloadEnabled;
        /// <summary>
        /// Keys are looked up through the implementing class's equality, which the interface does
        /// not define.
        /// </summary>
        private Dictionary<IDeviceSettings, SequenceProcessModes> _sequenceProcessTypeMap;

        /// <summary>
        /// Keeps the caller's dictionary instance rather than a copy, so later changes made through
        /// either reference are seen by SequenceProcessTypeMap. No argument is checked for null.
        /// </summary>
        public SequenceProcessInfo(bool overlapEnabled, bool fullSequenceDownloadEnabled, Dictionary<IDeviceSettings, SequenceProcessModes> sequenceProcessTypeMap)
        {
            _overlapEnabled = overlapEnabled;
            _fullSequenceDownloadEnabled = fullSequenceDownloadEnabled;
            _sequenceProcessTypeMap = sequenceProcessTypeMap;
        }

        /// <summary>
        /// オーバーラップ時間の有効設定
        /// True：モジュールのインジェクションパラメータでオーバーラップ時間を設定可能
        /// False：モジュールのインジェクションパラメータでオーバーラップ時間の最小値と最大値の値のみ設定可能
        /// </summary>
        public bool OverlapEnabled
        {
            get { return _overlapEnabled; }
        }

        public bool FullSequenceDownloadEnabled
        {
            get { return _fullSequenceDownloadEnabled; }
        }

        /// <summary>
        /// 各モジュールのシーケンス実行方法を保持するディクショナリ
        /// </summary>
        /// <remarks>
        /// Key : モジュール
        /// Value : イベントテーブル・インジェクションパラメータに対して有効なシーケンス実行方法
        /// </remarks>
        public Dictionary<IDeviceSettings, SequenceProcessModes> SequenceProcessTypeMap
        {
            // Returns the stored dictionary itself, so callers can add or remove entries in place.
            get { return _sequenceProcessTypeMap; }
        }
    }

    public interface IConfiguration
    {
        /// <summary>
        /// Simulation設定
        /// </summary>
        bool IsSimulationMode { get; }

        /// <summary>
        /// ChromeleonのPart（ユニット）名
        /// </summary>
        string DeviceName { get; }

        /// <summary>
        /// パッケージキー
        /// </summary>
        string PackageKey { get; }

        /// <summary>
        /// ドライバーの名前
        /// </summary>
        string DriverName { get; }

        /// <summary>
        /// ドライバー制限キー
        /// </summary>
        string RestrictionKey { get; }

        /// <summary>
        /// 接続タイプ
        /// eg. COM, IP, 
        /// </summary>
        string ConnectionType { get; }

        /// <summary>
        /// 接続情報
        /// IP or COM
        /// </summary>
        string ConnectionInfo { get; }

        /// <summary>
        /// パッケージのデフォルト状態
        /// </summary>
        bool IsDefault { get; }

        /// <summary>
        /// Remote Start（TTL port）有効無効フラグ
        /// </summary>
        bool EnableRemoteStartPort { get; }

        /// <summary>
        /// デバイス毎の設定（Enabled毎にSetting）のリスト
        /// </summary>
        List<IDeviceSettings> DeviceSettingsList { get; }

        /// <summary>
        /// Autoconfig毎の情報
        /// </summary>
        List<string> AutoConfigIDList { get; }

        /// <summary>
        /// Autoconfig毎の設定xmlのリスト
        /// </summary>
        List<string> AutoConfigSettingsList { get; }

        #region method
        /// <summary>
        /// XMLに形式変身したstring取得
        /// </summary>
        /// <returns></returns>
        string ToXMLString();

        /// <summary>
        /// XMLからインスタンスを生成（Update用）
        /// </summary>
        /// <param name="configXML"></param>
        /// <param name="created"></param>
        /// <returns></returns>
        bool TryCreateChanged(string configXML, out IConfiguration created);

        /// <summary>
        /// Configuration内のDeviceSettingsリストを生成するためのDeviceSettingsFactoryを取得
        /// </summary>
        /// <returns></returns>
        IDeviceSettingsFactory GetDeviceSettingsFactory();

        /// <summary>
        /// SequenceProcessInfo取得
        /// </summary>
        /// <returns></returns>
        SequenceProcessInfo GetSequenceProcessInfo();

        bool CanEditDeviceNameOnModulePage(string moduleID);
        #endregion method

        #region for Com2IP changer

        /// <summary>
        /// Has the same signature as IDeviceSettingsFactory.GetUnitOrderList, mapping an array of
        /// autoconfig IDs to an array of unit orders.
        /// </summary>
        int[] GetUnitOrderList(string[] autoConfigIDList);

        #endregion for Com2IP changer
    }

    /// <summary>
    /// Adds in-place mutators to the read-only IConfiguration, each of which replaces a group of
    /// related properties together.
    /// </summary>
    public interface IConfigurationUpdatable : IConfiguration
    {
        /// <summary>
        /// Takes IDs and settings XML as two separate lists in the same shape as AutoConfigIDList
        /// and AutoConfigSettingsList.
        /// </summary>
        void UpdateAutoConfigSettingsList(List<string> autoConfigIDList, List<string> autoConfigSettingsList);

        void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList);

        /// <summary>
        /// Type and info are passed together because ConnectionInfo is read according to
        /// ConnectionType, such as an IP address or a COM port.
        /// </summary>
        void UpdateConnectionInfo(string connectionType, string connectionInfo);

        void UpdateGeneral(bool isSimulationMode, string deviceName);
    }

    /// <summary>
    /// Each device entry ties a module ID, a unit ID and a device order to its signal list; UnitID
    /// and DeviceOrder are the two parts that ModuleUniqueID combines.
    /// </summary>
    public interface IDeviceSettings
    {
        /// <summary>
        /// Enabledのパラメータ
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// システム側でのデバイス名
        /// </summary>
        string DeviceName { get; set; }

        /// <summary>
        /// システム側でのデバイスを特定するキー
        /// </summary>
        string ModuleID { get; }

        /// <summary>
        /// ユニット情報
        /// </summary>
        string UnitID { get; }

        /// <summary>
        /// Order of the device within its unit, the numeric part appended by
        /// ModuleUniqueID.GetUniqueIDString.
        /// </summary>
        int DeviceOrder { get; }

        /// <summary>
        /// モデル名
        /// </summary>
        string ModelName { get; set; }

        string CBMConfiguration { get; set; }

        /// <summary>
        /// SignalSettingsのリスト
        /// </summary>
        List<ISignalSettings> SignalSettingsList
        {
            get;
            set;
        }

        #region method
        /// <summary>
        /// Device情報をXMLに変換
        /// </summary>
        /// <returns></returns>
        XElement ToXElement();

        /// <summary>
        /// XMLからインスタンスを生成（Update用）
        /// </summary>
        /// <param name="device"></param>
        /// <param name="created"></param>
        /// <param name="compatibleModuleID">Configurationでサポートするモジュ－ルID</param>
        /// <returns></returns>
        bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID);
        #endregion method
    }

    /// <summary>
    /// A device entry that stands for several devices and exposes their individual settings through
    /// GetSubDeviceSettings.
    /// </summary>
    public interface IDeviceSettingsCombined : IDeviceSettings
    {
        List<IDeviceSettings> GetSubDeviceSettings();
    }

    public interface IDeviceSettingsFactory
    {
        /// <summary>
        /// Builds a whole list from one element holding all device settings, while CreateOne builds
        /// a single entry from one element.
        /// </summary>
        List<IDeviceSettings> Create(XElement allSettings);

        IDeviceSettings CreateOne(XElement oneSettings);

        /// <summary>
        /// Builds settings from a module ID, a configuration XML string and the device and unit
        /// orders instead of a serialized element.
        /// </summary>
        IDeviceSettings CreateDeviceSettings(string packageKey, string moduleID, string configXML, string systemControlerName, int deviceOrder, int unitOrder);

        /// <summary>
        /// Combined DeviceSettings
        /// </summary>
        /// <param name="packageKey"></param>
        /// <param name="moduleID"></param>
        /// <param name="configXML"></param>
        /// <param name="systemControlerName"></param>
        /// <param name="deviceOrder"></param>
        /// <param name="unitOrder"></param>
        /// <returns></returns>
        IDeviceSettingsCombined CreateCombinedDeviceSettings(string packageKey, string moduleID, string configXML, string systemControlerName, int deviceOrder, int unitOrder);

        int[] GetUnitOrderList(string[] autoConfigIDList);
    }

    public interface ISignalSettings
    {
        string SignalID { get; }

        /// <summary>
        /// SignalのModuleID
        /// </summary>
        string ModuleID { get; set; }

        /// <summary>
        /// Trace number of this signal, read-only next to the editable name, unit and factor.
        /// </summary>
        int TraceNum { get; }

        SignalType Type { get; }

        bool Enabled { get; set; }

        string Name { get; set; }

        string Unit { get; set; }

        double Factor { get; set; }
    }

    public interface ISignalSettingsIdentification : ISignalSettings
    {
        /// <summary>
        /// Each limit and the digit count is nullable, so an implementation can leave any of them
        /// unset independently.
        /// </summary>
        double? MinValue { get; set; }

        double? MaxValue { get; set; }

        int? Digit { get; set; }
    }

    public interface ISpectrumSignalSettings : ISignalSettings
    {
        /// <summary>
        /// Unit of the x axis, which only spectrum signals carry in addition to the base Unit.
        /// </summary>
        string XUnit { get; set; }
    }

    /// <summary>
    /// Values of the per-device map in SequenceProcessInfo; None is the first member and so the
    /// default value of the enum.
    /// </summary>
    public enum SequenceProcessModes
    {
        None,
        NormalSequence,
        FullSequenceDownload,
        NextSampleOverlap
    }

    /// <summary>
    /// Kind of a signal, returned by ISignalSettings.Type.
    /// </summary>
    public enum SignalType
    {
        Chromatogram,
        Scan,
        Spectrum,
        Aux,
        Monitor
    }
}
