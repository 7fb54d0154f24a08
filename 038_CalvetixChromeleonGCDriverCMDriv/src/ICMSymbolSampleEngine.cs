using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>サンプルエンジンインスタンスからの操作を行うインタフェース
    /// </summary>
    public interface ICMSymbolSampleEngine : ICMSymbol
    {
        /// <summary>サンプルエンジンインスタンスの取得
        /// </summary>
        /// <param name="sampleEngine">サンプルエンジンインスタンス</param>
        /// <param name="isSimulationMode">シミュレーションモード有効か</param>
        void SetEngine(SampleEngine sampleEngine, bool isSimulationMode);
    }
}
