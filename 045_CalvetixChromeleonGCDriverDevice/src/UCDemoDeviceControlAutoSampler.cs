/*
 * Adds autosampler behaviour on top of the shared device control base. The constructor passes
 * every argument except the injector info on to the base. The injector info is kept here and
 * handed back unchanged by GetInjectorInfo. A missing-vial handler can be stored at any time
 * through SetMissingVialHandler.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;

/// <summary>
/// オートサンプラデバイスコントロールクラス
/// </summary>
namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// デバイスコントロールクラス
    /// </summary>
	public class UCDemoDeviceControlAutoSampler : UCDemoDeviceControl, IDeviceControlAutosampler
	{
        /// <summary>
        /// Assigned only in the constructor, with no null check.
        /// </summary>
        private IUCInjectorInfo _injectorInfo;
        /// <summary>
        /// Stays null until SetMissingVialHandler is called.
        /// </summary>
        private IMissingVialHandler _handler;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="instrumentName"></param>
        /// <param name="controlIF"></param>
        /// <param name="monitorTraceCount"></param>
        /// <param name="injectorInfo"></param>
        /// <param name="deviceReadyCheck"></param>
        /// <param name="deviceSettings"></param>
        /// <param name="packageKey"></param>
        /// <param name="action"></param>
        public UCDemoDeviceControlAutoSampler(	string instrumentName,
										IUCControlIFBase controlIF,
										int monitorTraceCount,
										IUCInjectorInfo injectorInfo,
										IDeviceReadyCheck deviceReadyCheck,
										IUCDemoResponseFactory ucDemoResponseFactory,
										IDeviceSettings deviceSettings,
                                        string packageKey,
                                        IActionBeforeLogging action)
											: base(instrumentName,controlIF,monitorTraceCount, deviceReadyCheck,ucDemoResponseFactory, deviceSettings, packageKey, action)
		{
			// The base constructor takes no injector info, so this subclass must hold it.
			_injectorInfo = injectorInfo;
		}

        /// <summary>
        /// オートサンプラ情報取得
        /// </summary>
        /// <returns></returns>
        public IUCInjectorInfo GetInjectorInfo()
        {
            // Returns the same reference given to the constructor, or null if null was passed.
            return _injectorInfo;
        }

        /// <summary>
        /// サンプラ情報設定
        /// </summary>
        /// <param name="injectionInfo"></param>
        public void PerformInjection(IUCInjectionInfo injectionInfo)
        {
        }

        /// <summary>
        /// 瓶なし情報設定
        /// </summary>
        /// <param name="handler"></param>
        public void SetMissingVialHandler(IMissingVialHandler handler)
        {
            // Replaces any earlier handler, and null is accepted.
            _handler = handler;
        }
    }
}
