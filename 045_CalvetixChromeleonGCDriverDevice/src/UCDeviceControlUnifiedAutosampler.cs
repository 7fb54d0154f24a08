/*
 * Adds autosampler behaviour to the unified device control. It keeps the injector info passed at
 * construction and forwards injections to the unified control when that control supports
 * autosampling. It also reports missing vials through a handler set later by
 * SetMissingVialHandler; until a handler is set, error logging does only the base work.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// オートサンプラー BIM の使用時はこちら。オートサンプラー単体同期の場合と同じ
    /// </summary>
    public class UCDeviceControlUnifiedAutosampler : UCDeviceControlUnified, IDeviceControlAutosampler
    {
        IUCInjectorInfo _injectorInfo;
        IMissingVialHandler _handler;
        public UCDeviceControlUnifiedAutosampler(string instrumentName, IUCUnifiedControlIFBase unifiedControlIF, int deviceNumber, int monitorTraceCount,
            bool isMasterDevice, IUCInjectorInfo injectorInfo, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, unifiedControlIF, deviceNumber, monitorTraceCount, isMasterDevice, deviceReadyCheck, action)
        {
            _injectorInfo = injectorInfo;
        }

        /// <summary>
        /// Base logging runs first. Only errors with the abort-current-run-only code reach the
        /// handler, which receives strErrorMessage, not strENErrorMessage.
        /// </summary>
        public override void OnLogError(int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            base.OnLogError(nDeviceNum, nErrorCode, strErrorMessage, strENErrorMessage);
            // 虚瓶発生（イベントの判断としてしまっているが、他にない）
            if (nErrorCode == ELogErrorCodes.eLogAndAbortCurrentRunOnly && _handler != null) // -1979707390
            {
                _handler.NotifyMissingVial(strErrorMessage);
            }
        }

        #region オートサンプラー専用メソッド

        public IUCInjectorInfo GetInjectorInfo()
        {
            return _injectorInfo;
        }

        public void PerformInjection(IUCInjectionInfo injectionInfo)
        {
            // When the unified control lacks the autosampler interface, the injection is dropped
            // without any error.
            if (!(UnifiedControlIF is IUCUnifiedControlAutosampler unifiedControl))
            {
                return;
            }
            unifiedControl.PerformInjection(injectionInfo);
        }

        #endregion

        #region オートサンプラー以外でも使うかもしれないメソッド

        public void SetMissingVialHandler(IMissingVialHandler handler)
        {
            _handler = handler;
        }

        #endregion
    }
}
