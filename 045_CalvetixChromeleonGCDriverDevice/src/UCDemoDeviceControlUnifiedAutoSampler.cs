/*
 * Adds autosampler access to the unified demo device control: the constructor hands every argument
 * except injectorInfo to the base class and keeps injectorInfo, which GetInjectorInfo returns
 * unchanged, while SetMissingVialHandler keeps the handler it is given.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// 複数オートサンプラーを用いたUCデバイスコントロールのデモ動作用クラスです。
    /// </summary>
    internal class UCDemoDeviceControlUnifiedAutoSampler : UCDemoDeviceControlUnified, IDeviceControlAutosampler
    {
        /// <summary>
        /// Set only in the constructor, so every call to GetInjectorInfo returns the same instance,
        /// or null if null was passed.
        /// </summary>
        private IUCInjectorInfo _injectorInfo;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="instrumentName">装置名</param>
        /// <param name="unifiedControlIF">統合IFインスタンス。</param>
        /// <param name="deviceNumber">機器番号。</param>
        /// <param name="monitorTraceCount">モニタトレース数。</param>
        /// <param name="isMasterDevice">マスタ機器フラグ。</param>
        /// <param name="deviceReadyCheck">機器状態確認ロジック。</param>
        /// <param name="ucCommandDemoResponseFactory">デモ応答ロジックファクトリ。</param>
        /// <param name="deviceSettings">デバイス設定情報。</param>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="action">ログ出力前に呼ばれるアクション</param>
        public UCDemoDeviceControlUnifiedAutoSampler(string instrumentName, IUCUnifiedControlIFBase unifiedControlIF, int deviceNumber, int monitorTraceCount, bool isMasterDevice, IUCInjectorInfo injectorInfo, IDeviceReadyCheck deviceReadyCheck, IUCDemoResponseFactory ucCommandDemoResponseFactory, IDeviceSettings deviceSettings, string packageKey, IActionBeforeLogging action)
            : base(instrumentName, unifiedControlIF, deviceNumber, monitorTraceCount, isMasterDevice, deviceReadyCheck, ucCommandDemoResponseFactory, deviceSettings, packageKey, action)
        {
            // Assigned after the base constructor has run, so base logic that runs during
            // construction still sees this field as null.
            _injectorInfo = injectorInfo;
        }

        /// <summary>
        /// オートサンプラー情報を取得します
        /// </summary>
        /// <returns>インジェクター情報インスタンス</returns>
        public IUCInjectorInfo GetInjectorInfo()
        {
            return _injectorInfo;
        }

        /// <summary>
        /// バイアル情報に基づいてインジェクションを実施します
        /// </summary>
        /// <param name="injectionInfo">インジェクション情報</param>
        public void PerformInjection(IUCInjectionInfo injectionInfo)
        {
        }

        /// <summary>
        /// Starts null until SetMissingVialHandler is called and holds only the latest handler.
        /// </summary>
        private IMissingVialHandler _handler = null;
        /// <summary>
        /// バイアル情報に基づいて、ミッシングバイアルハンドラーを設定します
        /// </summary>
        /// <param name="handler">ハンドラー</param>
        public void SetMissingVialHandler(IMissingVialHandler handler)
        {
            // Each call replaces the previous handler; passing null clears it.
            _handler = handler;
        }
    }
}
