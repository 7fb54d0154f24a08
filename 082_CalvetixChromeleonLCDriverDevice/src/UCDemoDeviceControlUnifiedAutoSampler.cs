/*
 * Adapts the demo unified-control device base to the autosampler device contract by adding
 * injector information and a missing-vial handler slot. Every constructor argument except the
 * injector information goes unchanged to the base class, which keeps the instrument name, control
 * interface, device number, readiness check, demo response factory, settings, package key and
 * logging action. Within this class, the injector information is assigned only in the constructor,
 * and the getter returns that same field. The handler can be replaced at any time through the
 * setter, and the last call wins.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// オートサンプラーデバイスコントロールクラス
    /// </summary>
    internal class UCDemoDeviceControlUnifiedAutoSampler : UCDemoDeviceControlUnified, IDeviceControlAutosampler
    {
        /// <summary>
        /// Holds the reference exactly as the constructor received it, including null, so
        /// GetInjectorInfo returns the object the creator passed.
        /// </summary>
        private IUCInjectorInfo _injectorInfo;
        /// <summary>
        /// Stays null until SetMissingVialHandler is called, and each later call overwrites the
        /// previous handler.
        /// </summary>
        private IMissingVialHandler _handler; // Missing Vial ハンドラ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="instrumentName"></param>
        /// <param name="unifiedControlIF"></param>
        /// <param name="deviceNumber"></param>
        /// <param name="monitorTraceCount"></param>
        /// <param name="isMasterDevice"></param>
        /// <param name="injectorInfo"></param>
        /// <param name="deviceReadyCheck"></param>
        /// <param name="ucCommandDemoResponseFactory"></param>
        /// <param name="deviceSettings"></param>
        /// <param name="packageKey"></param>
        /// <param name="action"></param>
        public UCDemoDeviceControlUnifiedAutoSampler(
            string instrumentName,
            IUCUnifiedControlIFBase unifiedControlIF,
            int deviceNumber,
            int monitorTraceCount,
            bool isMasterDevice,
            IUCInjectorInfo injectorInfo,
            IDeviceReadyCheck deviceReadyCheck,
            IUCDemoResponseFactory ucCommandDemoResponseFactory,
            IDeviceSettings deviceSettings,
            string packageKey,
            IActionBeforeLogging action
        )
            : base(
                instrumentName,
                unifiedControlIF,
                deviceNumber,
                monitorTraceCount,
                isMasterDevice,
                deviceReadyCheck,
                ucCommandDemoResponseFactory,
                deviceSettings,
                packageKey,
                action
            )
        {
            // There is no null check here, so a null injector info is accepted and GetInjectorInfo
            // later hands it back as null.
            _injectorInfo = injectorInfo;
        }

        /// <summary>
        /// インジェクタ情報を取得
        /// </summary>
        public IUCInjectorInfo GetInjectorInfo()
        {
            return _injectorInfo;
        }

        /// <summary>
        /// Missing Vialハンドラを設定
        /// </summary>
        /// <param name="handler">ハンドラ</param>
        public void SetMissingVialHandler(IMissingVialHandler handler)
        {
            _handler = handler;
        }
    }
}
