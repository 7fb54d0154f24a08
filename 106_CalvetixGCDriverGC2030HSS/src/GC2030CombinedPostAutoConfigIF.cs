/*
 * Reports that auto-config resolution is needed exactly when the PostAutoConfigData built from the
 * device IDs and their auto-config settings identifies a demo configuration.
 */
namespace Calvetix.GCDriver.GC2030HSS
{
    using Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig;
    using Calvetix.UniversalControl.AutoConfigControlInterfaces;

    /// <summary>
    /// 2030 + HSS DLLの自動準備における機能を有したIFクラスです。
    /// </summary>
    public class GC2030CombinedPostAutoConfigIF : IUCPostAutoConfigIF
    {
        /// <summary>
        /// 自動準備成分の要否を取得します。
        /// </summary>
        /// <param name="deviceID">機器DLLの固有のインデックス</param>
        /// <param name="autoConfigSettings">機器DLLの自動準備成分の要否のデータ</param>
        /// <returns>デモ構成が含まれる場合 true</returns>
        public bool IsAutoConfigResolutionNeeded(string[] deviceID, string[] autoConfigSettings)
        {
            var data = new PostAutoConfigData(deviceID, autoConfigSettings);
            return data.IsDemo();
        }
    }
}
