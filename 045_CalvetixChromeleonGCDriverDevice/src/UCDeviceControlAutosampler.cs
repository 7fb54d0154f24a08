/*
 * Extends the UC device wrapper for autosamplers. It keeps the injector information supplied at
 * construction and forwards injections to IUCControlAutosampler when that is supported. After the
 * base error logging, messages with code eLogAndAbortCurrentRunOnly are passed to an optional
 * missing-vial handler set through SetMissingVialHandler.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// Autosampler装置用UC制御クラス.
    /// </summary>
    public class UCDeviceControlAutosampler : UCDeviceControl, IDeviceControlAutosampler
    {
        /// <summary>
        /// UCから取得したInjectorInfo.
        /// </summary>
        private IUCInjectorInfo _injectorInfo;

        /// <summary>
        /// Stays null until SetMissingVialHandler is called; OnLogError checks it before each use.
        /// </summary>
        private IMissingVialHandler _handler;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="instrumentName">装置名.</param>
        /// <param name="controlIF">UC制御用インターフェース.</param>
        /// <param name="monitorTraceCount">MonitorTraceの数(0 or 1のみ) </param>
        /// <param name="injectorInfo">InjectorInfo.</param>
        /// <param name="deviceReadyCheck">null可. レディーチェック用インターフェース. nullならNullDeviceReadyCheckを生成する.</param>
        /// <param name="action">ログ前のアクション</param>
        public UCDeviceControlAutosampler(
            string instrumentName,
            IUCControlIFBase controlIF,
            int monitorTraceCount,
            IUCInjectorInfo injectorInfo,
            IDeviceReadyCheck deviceReadyCheck,
            IActionBeforeLogging action) :
            base(instrumentName, controlIF, monitorTraceCount, deviceReadyCheck, action)
        {
            // Stored as given, possibly null; GetInjectorInfo returns this same reference.
            _injectorInfo = injectorInfo;
        }

        /// <summary>
        /// エラーログのイベント.
        /// </summary>
        /// <param name="nErrorCode">エラーコード.</param>
        /// <param name="strErrorMessage">日本語メッセージ.</param>
        /// <param name="strENErrorMessage">英語メッセージ.</param>
        public override void OnLogError(ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            // Base logging runs first, so the message is already logged when the handler is told.
            // The handler receives strErrorMessage, not the English text.
            base.OnLogError(nErrorCode, strErrorMessage, strENErrorMessage);
            
            //バイアル飛ばし対応
            if (nErrorCode == ELogErrorCodes.eLogAndAbortCurrentRunOnly && _handler != null)
            {
                _handler.NotifyMissingVial(strErrorMessage);
            }
        }

        /// <summary>
        /// UCからのInjectorInfoを返す.
        /// </summary>
        /// <returns>UCからのInjectorInfo.</returns>
        public IUCInjectorInfo GetInjectorInfo()
        {
            return _injectorInfo;
        }

        /// <summary>
        /// 注入を実行する.
        /// </summary>
        /// <param name="injectionInfo">注射器の制御情報.</param>
        public void PerformInjection(IUCInjectionInfo injectionInfo)
        {
            // Injection is silently skipped when the wrapped interface lacks autosampler support.
            var controlAutosampler = ControlIF as IUCControlAutosampler;
            if (controlAutosampler == null)
            {
                return;
            }

            controlAutosampler.PerformInjection(injectionInfo);
        }

        /// <summary>
        /// MissingVialを通知する機能の設定.
        /// </summary>
        /// <param name="handler">null可.</param>
        public void SetMissingVialHandler(IMissingVialHandler handler)
        {
            // Passing null turns missing-vial notification off, and a later call replaces the
            // earlier handler.
            _handler = handler;
        }
    }
}
