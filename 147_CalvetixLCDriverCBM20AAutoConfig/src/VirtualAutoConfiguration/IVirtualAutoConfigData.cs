using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
using Calvetix.LCDriver.CommonData;
namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// 仮想機AutoConfigurationデータ情報を取得を行うIF
    /// </summary>
    public interface IVirtualAutoConfigData
    {
        /// <summary>
        /// デバイスID
        /// </summary>
        int DeviceID { get; }

        /// <summary>
        /// モジュール名
        /// </summary>
        string Name { get; }

        /// <summary>
        /// モジュールのROMバージョン
        /// </summary>
        string ROMVersion { get; set; }

        /// <summary>
        /// モジュールのシリアル番号
        /// </summary>
        string SerialNo { get; set; }

        /// <summary>
        /// モジュールタイプ
        /// </summary>
        EnumVirtualComponent Type { get; }

        /// <summary>
        /// モジュールのタイプID
        /// </summary>
        /// <remarks>
        /// SystemController, Pumpでモジュールを識別することに使用
        /// </remarks>
        int TypeID { get; }

        /// <summary>
        /// モジュールテーブルのModule番号を算出する
        /// </summary>
        /// <remarks>
        /// 特定のモジュールタイプ以外デフォルト処理
        /// </remarks>
        /// <returns>モジュールテーブルのModule番号</returns>
        int ModuleID { get; }

        /// <summary>
        /// モジュールに対する補正値情報を更新する
        /// </summary>
        /// <param name="cbmParamData">モジュールパラメータ</param>
        /// <returns>補正値情報</returns>
        CbmParamData[] UpdateAuxEnv(CbmParamData[] cbmParamData);

        /// <summary>
        /// 設定情報の更新を行う
        /// </summary>
        /// <param name="moduleData">モジュール情報コンテナ</param>
        void UpdateCbmConfigData(ref CbmConfigData moduleData);

        /// <summary>
        /// モジュールパラメータ情報を更新する
        /// </summary>
        /// <param name="buffer">モジュールパラメータ</param>
        /// <returns>モジュールパラメータ</returns>
        byte[] UpdateEnvPar(byte[] buffer);

        /// <summary>
        /// モジュールのShortName
        /// </summary>
        string ShortName { get; }
    }
}
