/*
 * Describes device configuration data that can test XML for acceptability and can create config
 * options, connection info and a module description. It also gives the device name and a resolved
 * value built from config XML.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>コンフィグ情報を表すインターフェイスです。</summary>
    public interface IConfigData :
        IIDDataStruct
        , IDataXMLCompatible
    {
        /// <summary>ConfigOptionsデータを作成して取得します。</summary>
        IUCConfigOptions CreateConfigOptions();

        /// <summary>デバイスコネクション情報を作成して取得します。</summary>
        IUCConnectionInfo CreateConnectionInfo();

        /// <summary>デバイスを代表する名称を取得します。</summary>
        string GetDeviceName();

        /// <summary>
        /// 現在適用している設定情報XMLをResolved化した後に取得します。
        /// </summary>
        IValueAbstruct GetXMLResolved(string configXML);

        /// <summary>
        /// Creates the module description for this configuration.
        /// </summary>
        IUCConfigModuleDescription CreateModuleDescription();
    }
}
