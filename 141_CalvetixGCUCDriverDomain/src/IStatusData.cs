/*
 * Holds device status data that takes the latest configuration and status XML, and reports whether
 * operation is possible.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>ステータス情報の提供機能インターフェイスです。</summary>
    public interface IStatusData :
        IIDDataStruct
        , IDataXMLCompatible
    {
        /// <summary>最新の接続情報にアップデートします。</summary>
        void UpdateConfig(string configXML);

        /// <summary>最新のコンフィグ情報を取得します。</summary>
        IConfigData GetConfig();

        /// <summary>最新のステータス情報にアップデートします。</summary>
        void UpdateForStatusUI(string statusXML);

        /// <summary>
        /// Returns whether operation is possible given the current status.
        /// </summary>
        bool IsOperatable();
    }
}
