using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.AbstructConfig
{
    public interface IDeviceSettings
    {
        /// <summary>
        /// 使用するかどうか
        /// </summary>
        bool Enabled { get; }
        /// <summary>
        /// デバイス名
        /// </summary>
        string DeviceName { get; set; }
        /// <summary>
        /// モジュールID
        /// </summary>
        string ModuleID { get; }
        /// <summary>
        /// ユニーク対策に使うための値（モジュールID, unitDefOrder連結で使用する）
        /// </summary>
        string UnitID { get; }
        /// <summary>
        /// ユニット定義順
        /// </summary>
        int DeviceOrder { get; }
        /// <summary>
        /// インストラクション用のデバイスタイプ
        /// </summary>
        string TypeName { get; }
        /// <summary>
        /// モデル名
        /// </summary>
        string ModelName { get; set; }
        /// <summary>
        /// CBM用の定義
        /// </summary>
        string CBMConfiguration { get; set; }
        /// <summary>
        /// パッケージキー
        /// </summary>
        string PackageKey { get; set; }

        /// <summary>
        /// 信号設定リストを取得する
        /// </summary>
        /// <returns></returns>
        List<ISignalSettings> GetSignalSettingsList();

        /// <summary>
        /// 信号設定リストを更新する
        /// </summary>
        /// <param name="signalSettingsList"></param>
        void UpdateSignalSettingsList(List<ISignalSettings> signalSettingsList);
        
    }

    /// <summary>
    /// Device settings that also supply a logical-ID to unit-type table; the table returns empty
    /// for an unknown ID.
    /// </summary>
    public interface IDeviceSettingsUnitTypeID : IDeviceSettings
    {
        /// <summary>
        /// Lookups in the returned table yield an empty string for an ID it lacks.
        /// </summary>
        UnitTypeIDTable GetTypeIdTable();
    }
}
