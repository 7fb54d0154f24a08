using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.AbstructConfig
{
    public interface IConfiguration
    {
        /// <summary>
        /// ドライバー名
        /// </summary>
        string DriverName { get; }
        /// <summary>
        /// シミュレーションモードで使うかどうか
        /// </summary>
        bool IsSimulationMode { get; }
        /// <summary>
        /// デバイス名
        /// </summary>
        string DeviceName { get; }
        /// <summary>
        /// パッケージキー
        /// </summary>
        string PackageKey { get; }
        /// <summary>
        /// 通信タイプ
        /// </summary>
        string ConnectionType { get; }
        /// <summary>
        /// 通信情報
        /// </summary>
        string ConnectionInfo { get; }
        /// <summary>
        /// デフォルトXMLかどうか
        /// </summary>
        bool IsDefault { get; }

        /// <summary>
        /// デバイス情報のリスト
        /// </summary>
        List<IDeviceSettings> DeviceSettingsList { get; }

        /// <summary>
        /// Ranks below DeviceSettingsList in use; what it extracts depends on the implementing
        /// class.
        /// </summary>
        List<IDeviceSettings> GetExtractedDeviceSettingsList();

        /// <summary>
        /// Gives the label shown next to the connection info in the user interface.
        /// </summary>
        string GetConnectionInfoDisplayItemName();

        /// <summary>
        /// No meaning is fixed here; both lines are settable, unlike most members of this
        /// interface.
        /// </summary>
        long Line1 { get; set; }

        /// <summary>
        /// Settable partner of Line1.
        /// </summary>
        long Line2 { get; set; }

        /// <summary>
        /// XMLを生成する
        /// </summary>
        /// <returns></returns>
        string CrateXML();

        /// <summary>
        /// XMLで更新する
        /// </summary>
        /// <param name="systemProvidedConfigXML"></param>
        /// <returns></returns>
        bool UpdateByXML(string systemProvidedConfigXML);

        /// <summary>
        /// 個別XMLで更新する
        /// </summary>
        /// <param name="ucID"></param>
        /// <param name="configXML"></param>
        /// <returns></returns>
        bool UpdateConfigXML(UCIFUniqueID ucID, string configXML);

        /// <summary>
        /// デバイス情報を更新する
        /// </summary>
        /// <param name="deviceSettingsList"></param>
        void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList);

        /// <summary>
        /// 接続情報を更新する
        /// </summary>
        /// <param name="connectionType"></param>
        /// <param name="connectionInfo"></param>
        void UpdateConnectionInfo(string connectionType, string connectionInfo);

        /// <summary>
        /// 全体情報を更新する
        /// </summary>
        /// <param name="isSimulationMode"></param>
        /// <param name="deviceName"></param>
        void UpdateGeneral(bool isSimulationMode, string deviceName);
    }
}
