/*
 * Wraps Chromeleon's inject handler for a sampler device, exposes its inject command and its vial
 * position and volume properties, and forwards inject-complete and missing-vial notifications to
 * Chromeleon. The constructor subscribes to preflight events of both properties and of the inject
 * command, so manually set positions and volumes are logged as errors. Sample preflight data is
 * turned into UC position and volume values by the supplied IInjectionInfoConverter, with the
 * sample type passed along each time. Check IsValid before calling the notify methods or property
 * getters, because they use the handler and logger without null checks.
 */
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// デバイスのMissingHandlerをラップ保持します。CM用クラスです。
    /// </summary>
    public class CMInjectHandler
        : IMissingVialHandler
    {
        /// <summary>
        /// Chromeleon-side handler; it may be null, in which case no preflight events are
        /// subscribed and IsValid returns false.
        /// </summary>
        private Dionex.Chromeleon.Symbols.IInjectHandler _injectHandler;
        /// <summary>
        /// 注入情報変換ロジッククラス
        /// </summary>
        private IInjectionInfoConverter _injInfoConverter;
        /// <summary>
        /// ロガー
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// 注入開始プロパティインスタンスの生成
        /// </summary>
        /// <param name="injectHandler">注入開始プロパティ情報</param>
        /// <param name="injInfoConverter">注入情報の変換器</param>
        /// <param name="logger">ロガー</param>
        public CMInjectHandler(Dionex.Chromeleon.Symbols.IInjectHandler injectHandler, IInjectionInfoConverter injInfoConverter, DriverLogger logger)
        {
            _logger = logger;
            _injInfoConverter = injInfoConverter;
            _injectHandler = injectHandler;
            // Events are wired only when a handler was supplied; a null handler still gives a
            // constructible but inert instance.
            if (_injectHandler != null)
            {
                // 手入力をエラーとするため、各プロパティとコマンドのプリフライトイベントに登録する
                _injectHandler.VolumeProperty.OnPreflightSetProperty += this.VolumeProperty_OnPreflightSetProperty;
                _injectHandler.PositionProperty.OnPreflightSetProperty += this.PositionProperty_OnPreflightSetProperty;
                _injectHandler.InjectCommand.OnPreflightCommand += this.InjectCommand_OnPreflightCommand;
            }
        }
        /// <summary>
        /// MissingHandlerが有効かどうかの判定を行います。
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // The converter is not checked here, so GetUCVialPosition and GetUCInjectVolume can
            // still fail on an instance that reports valid.
            return _injectHandler != null && _logger != null;
        }

        /// <summary>
        /// サンプラから注入完了を受信したことをChromeleonに通知された状態にします。
        /// </summary>
        /// <exception cref="Dionex.Chromeleon.Symbols.EvaluateException">Due to error</exception>
        public void NotifyInjected()
        {
            // The millisecond timestamp lets inject-response timing be compared with other trace
            // lines.
            _logger.Trace("Called NotifyInjectResponse. " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"));
            // 表記ゆれしてる以外は、バイアル位置がマニュアルのとき、欠けてる時もイベントをあげる
            _injectHandler.NotifyInjectResponse();
        }

        /// <summary>
        /// 注入コマンドを公開
        /// </summary>
        public Dionex.Chromeleon.Symbols.ICommand InjectCommand { get { return _injectHandler.InjectCommand; } }

        /// <summary>
        /// バイアル位置プロパティを公開
        /// </summary>
        public Dionex.Chromeleon.Symbols.IIntProperty PositionProperty { get { return _injectHandler.PositionProperty; } }

        /// <summary>
        /// 注入量プロパティを公開
        /// </summary>
        public Dionex.Chromeleon.Symbols.IDoubleProperty VolumeProperty { get { return _injectHandler.VolumeProperty; } }

        #region 欠け
        /// <summary>
        /// 注入待機中にバイアル位置が欠けてることをChromeleon側に通知します
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <exception cref="Dionex.Chromeleon.Symbols.EvaluateException">Due to error</exception>
        public void NotifyMissingVial(string errorMessage)
        {
            _logger.Trace("Called NotifyMissingVial.");
            // The message goes to Chromeleon unchanged; an exception raised there propagates to
            // the caller.
            _injectHandler.NotifyMissingVial(errorMessage);
        }
        #endregion

        #region IInjInfoConvert メソッド

        /// <summary>
        /// サンプリングポジションを変換して返す。
        /// </summary>
        /// <param name="samplePreflight"></param>
        /// <returns></returns>
        public InjInfoConvertResult<string> GetUCVialPosition(Dionex.Chromeleon.Symbols.ISamplePreflight samplePreflight)
        {
            // The raw position string and the sample type go to the converter, and the converter's
            // result is returned as is.
            string vialPosition = samplePreflight.Position;
            return _injInfoConverter.ToUCPosition(vialPosition, samplePreflight.SampleType);
        }

        /// <summary>
        /// 注入量を変換して返す。
        /// </summary>
        /// <param name="samplePreflight"></param>
        /// <returns></returns>
        public InjInfoConvertResult<double> GetUCInjectVolume(Dionex.Chromeleon.Symbols.ISamplePreflight samplePreflight)
        {
            // Same pattern as the position: the raw inject volume and the sample type go to the
            // converter, and its result is returned as is.
            double volume = samplePreflight.InjectVolume;
            return _injInfoConverter.ToUCVolume(volume, samplePreflight.SampleType);
        }
        #endregion

        #region プリフライト処理用メソッド
        /// <summary>
        /// InjectのPositionプロパティの手打ち入力をエラーとしてはじきます。
        /// </summary>
        /// <param name="args"></param>
        private void PositionProperty_OnPreflightSetProperty(Dionex.Chromeleon.Symbols.SetPropertyEventArgs args)
        {
            // Error: when property was changed manually
            if (!args.RunContext.IsSemanticCheck && args.RunContext.IsManual)
            {
                // Only logs at error level through the driver logger; args is left untouched.
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InjectPositonNotAllowed);
            }
        }

        /// <summary>
        /// InjectのVolumeプロパティの手打ち入力をエラーとしてはじきます。
        /// </summary>
        /// <param name="args"></param>
        private void VolumeProperty_OnPreflightSetProperty(Dionex.Chromeleon.Symbols.SetPropertyEventArgs args)
        {
            // Error: when property was changed manually
            if (!args.RunContext.IsSemanticCheck && args.RunContext.IsManual)
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InjectVolumeNotAllowed);
            }
        }

        /// <summary>
        /// Injectコマンド時のVolume Position値の入力をエラーとしてはじきます
        /// </summary>
        /// <param name="args"></param>
        private void InjectCommand_OnPreflightCommand(Dionex.Chromeleon.Symbols.CommandEventArgs args)
        {
            // This is the opposite test to the property handlers: manual runs outside the semantic
            // check return early, so the parameter checks below run during semantic checks and for
            // non-manual runs.
            if (!args.RunContext.IsSemanticCheck && args.RunContext.IsManual)
            {
                return;
            }
            // Positionに値が入っていたらエラー
            if (args.ParameterValue(args.Command.FindParameter("Position")) is Dionex.Chromeleon.Symbols.IIntParameterValue)
            {
                // A Position parameter counts as supplied only when its value is an int parameter
                // value; a missing value or any other type fails the test.
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InjectPositonNotAllowed);
                // Returning here gives one message per command: when both Position and Volume are
                // supplied, only the position error is logged.
                return;
            }
            // Volume is checked the same way, as a double parameter value.
            if (args.ParameterValue(args.Command.FindParameter("Volume")) is Dionex.Chromeleon.Symbols.IDoubleParameterValue)
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InjectVolumeNotAllowed);
            }
        }
        #endregion
    }
}
