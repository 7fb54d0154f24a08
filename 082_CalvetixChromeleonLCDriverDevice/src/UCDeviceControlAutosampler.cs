/*
 * Implements the autosampler device contract on top of the standard device control. It adds
 * injector information, turns injection on at construction, and forwards missing-vial errors to a
 * registered handler. Log errors first go through the base class handling. The handler receives
 * the message only when the code is eLogAndAbortCurrentRunOnly and a handler has been set. Setting
 * the handler is optional and may happen after construction, because the error path checks for
 * null on every call.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// オートサンプラーのデバイスコントロールクラスです。
    /// </summary>
    public class UCDeviceControlAutosampler : UCDeviceControl, IDeviceControlAutosampler
    {
        private IUCInjectorInfo _injectorInfo;
        private IMissingVialHandler _handler; // Missing Vial ハンドラ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="instrumentName">装置名です。</param>
        /// <param name="controlIF">制御IFです。</param>
        /// <param name="monitorTraceCount">モニタトレースｃカウントです。</param>
        /// <param name="injectorInfo">インジェクタ情報です。</param>
        /// <param name="deviceReadyCheck">デバイスレディのチェッククラスです。</param>
        /// <param name="action"></param>
        public UCDeviceControlAutosampler(string instrumentName,
            IUCControlIFBase controlIF,
            int monitorTraceCount,
            IUCInjectorInfo injectorInfo,
            IDeviceReadyCheck deviceReadyCheck,
            IActionBeforeLogging action)
            : base(instrumentName, controlIF, monitorTraceCount, deviceReadyCheck, action)
        {
            _injectorInfo = injectorInfo;
            // This runs after the base constructor has finished, so it overrides any value the
            // base assigned during its own construction.
            PerformInjectionEnabled = true;
        }

        /// <summary>
        /// ログ受信時処理
        /// </summary>
        /// <param name="nErrorCode">エラーコード</param>
        /// <param name="strErrorMessage">メッセージ</param>
        /// <param name="strENErrorMessage">英語メッセージ</param>
        public override void OnLogError(ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            // Base handling runs first, so the handler is notified only after normal error
            // processing; if the base call throws, the handler is never reached.
            base.OnLogError(nErrorCode, strErrorMessage, strENErrorMessage);

            // Missing Vialエラーの場合、ハンドラへ通知
            if (nErrorCode == ELogErrorCodes.eLogAndAbortCurrentRunOnly && _handler != null)
            {
                // Only the localized message is passed on; strErrorMessage goes out and
                // strENErrorMessage does not. For example, an eLogAndAbortCurrentRunOnly error
                // raised before any handler is set is handled by the base alone.
                _handler.NotifyMissingVial(strErrorMessage);
            }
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
            // Replaces any earlier handler, and passing null stops OnLogError from notifying
            // anyone.
            _handler = handler;
        }
    }
}
