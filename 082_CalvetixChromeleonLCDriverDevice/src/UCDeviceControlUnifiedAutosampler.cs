/*
 * Autosampler device control on the unified interface that keeps the injector info given at
 * construction and returns it on request. It also watches logged errors and turns one error code
 * into a missing-vial notice. The notice goes to a handler that is registered separately and may
 * be absent. Error logging itself stays in the base class, which runs first.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// オートインジェクター or マルチウェルプレートサンプラーの情報を取得するためのクラス
    /// </summary>
    public class UCDeviceControlUnifiedAutosampler : UCDeviceControlUnified, IDeviceControlAutosampler
    {
        /// <summary>
        /// Stored once by the constructor and returned unchanged by GetInjectorInfo. It is never
        /// replaced.
        /// </summary>
        private IUCInjectorInfo _injectorInfo;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="unifiedControlIF"></param>
        public UCDeviceControlUnifiedAutosampler(string instrumentName, IUCUnifiedControlIFBase unifiedControlIF, int deviceNumber, int monitorTraceCount, bool isMasterDevice, IUCInjectorInfo injectorInfo, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, unifiedControlIF, deviceNumber, monitorTraceCount, isMasterDevice, deviceReadyCheck, action)
        {
            _injectorInfo = injectorInfo;
        }

        public override void OnLogError(int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            base.OnLogError(nDeviceNum, nErrorCode, strErrorMessage, strENErrorMessage);

            // Only eLogAndAbortCurrentRunOnly is reported as a missing vial. Until
            // SetMissingVialHandler has been called, the error is just logged. The handler
            // receives the local-language message, not the English one.
            if (nErrorCode == ELogErrorCodes.eLogAndAbortCurrentRunOnly && Handler != null)
            {
                Handler.NotifyMissingVial(strErrorMessage);
            }
        }

        /// <summary>
        /// インジェクター情報を返す
        /// </summary>
        /// <returns></returns>
        public IUCInjectorInfo GetInjectorInfo()
        {
            return _injectorInfo;
        }

        /// <summary>
        /// Null until SetMissingVialHandler runs. Calling it again replaces the earlier handler,
        /// and passing null turns notices off.
        /// </summary>
        private IMissingVialHandler Handler { get; set; }

        /// <summary>
        /// Missing vial発生時の通知先を設定する
        /// </summary>
        /// <param name="handler"></param>
        public void SetMissingVialHandler(IMissingVialHandler handler)
        {
            this.Handler = handler;
        }
    }
}
