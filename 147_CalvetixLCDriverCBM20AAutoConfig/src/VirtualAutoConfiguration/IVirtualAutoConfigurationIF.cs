using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// 仮想機Auto-Configurationインターフェース
    /// </summary>
    public interface IVirtualAutoConfigurationIF
    {
        /// <summary>
        /// PDAのIPアドレスを取得する
        /// OPS,OFSの場合は所得し、OEM2,Jasperは""とする
        /// ModuleControllerじゃない時は、取得処理をしない
        /// </summary>
        /// <returns>IPAddress</returns>
        string GetPdaAddress(VirtualAutoConfigurationData virtualData);

        /// <summary>
        /// PDAのIPアドレスを取得する処理と、接続情報の取得処理を行う
        /// OPS,OFSの場合は取得し、OEM2、Jasperは""とする
		/// OFSでは、ModuleControllerの時は、PDAアドレスの取得を行う
        /// </summary>
        /// <param name="optionType">装置オプション</param>
        /// <param name="ipAddress">ModuleControllerのIPAddress</param>
        /// <param name="pdaAddress">PDAのIPアドレス</param>
        /// <param name="connectionInfo">接続情報</param>
        void GetConnectionInfo(AutoConfigUIData.EnumOption optionType, string ipAddress,
                                string pdaAddress, out IUCConnectionInfo connectionInfo);

        /// <summary>
        /// モジュールのデータを取得し返す
        /// </summary>
        void GetDeviceInformation(out List<string> deviceID, out List<AutoConfigData> autoConfigSettings);

        /// <summary>
        /// モジュールのデータを設定する
        /// </summary>
        /// <param name="autoConfigInfo">設定するモジュールのデータ</param>
        void SetAutoConfigInfo(AutoConfigUIData autoConfigInfo);
    }
}
