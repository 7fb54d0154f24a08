using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>Method情報の提供機能インターフェイスです。</summary>
    public interface IMethodData : 
        IIDDataStruct
        , IDataXMLCompatible
    {

        /// <summary>
        /// 最新の接続情報にアップデートします。
        /// </summary>
        void UpdateConfig(string configXML);

        /// <summary>
        /// 最新のコンフィグ情報を取得します。
        /// </summary>
        IConfigData GetConfig();

        /// <summary>
        /// 最新のメソッド情報にアップデートします。
        /// </summary>
        void UpdateMethod(string methodXML);

        /// <summary>分の単位でメソッド実行時間を取得します。</summary>
        double GetMethodRunTimeMin();

        /// <summary>ドライバー内のメソッドソースの最大値を分の単位で取得します。</summary>
        double GetDeviceMaxRunTime();

        /// <summary>
        /// Resolverを使用して、Method情報をResolvedしたXML情報を取得します。
        /// </summary>
        string CreateResolved(string methodXML, IDataResolver dataResolver);
    }
}
