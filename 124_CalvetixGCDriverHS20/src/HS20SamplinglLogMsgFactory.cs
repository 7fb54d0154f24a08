/*
 * Builds per-vial information log messages from an HS20SamplingLog and the current method's
 * settings. Update must be called first, because it sets the method data and the pressure unit
 * converter that the other methods read. CreateInjectedMessages yields the pressure profile
 * message. CreateFixedMessages, gated by the optional advanced-log setting, yields needle flush,
 * result, agitation, oven equilibration, vial return and injection messages. Each message pairs a
 * trace text, formatted from the current-culture resource, with an info text formatted from the
 * invariant-culture resource for the same key.
 */
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCDriver.Unit;
using Calvetix.GCInfrastructureServices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Resources;
using Types = Calvetix.UniversalControl.Types;
using UnitDef = Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// サンプリングログメッセージ生成クラス
    /// </summary>
    public class HS20SamplinglLogMsgFactory
    {
        /// <summary>
        /// 圧力単位変換オブジェクト
        /// </summary>
        private PressureUnitConverter _unitConverter;

        /// <summary>
        /// 対象バイアル分のメソッドデータ
        /// </summary>
        private HS20MethodData _currentMethod;
        
        /// <summary>
        /// 各パラメータを更新します。
        /// </summary>
        /// <param name="currentMethod">対象のメソッドデータ</param>
        public void Update(HS20MethodData currentMethod)
        {
            // Both fields are replaced together, so later messages use this method's values and
            // pressure unit until the next Update.
            _currentMethod = currentMethod;
            var pressUnit = currentMethod.ConfigData.PressureUnit.GetEnumValue<EPressureUnit>();  //(HS20Config.PressureUnit)
            _unitConverter = new PressureUnitConverter(pressUnit);
        }

        /// <summary>
        /// 完了メッセージを生成します。
        /// </summary>
        /// <param name="samplingLog">対象のバイアルのログ情報</param>
        /// <returns>生成成功時：ログメッセージリスト　失敗時：リスト個数0</returns>
        public List<StatusLogMessage> CreateInjectedMessages(HS20SamplingLog samplingLog)
        {
            // Returns an empty list when there is no log or the pressurization time is below the
            // epsilon, that is, effectively zero. _currentMethod must already have been set by
            // Update.
            if (samplingLog == null
                || _currentMethod.PressurizationTime.GetDoubleValue() < DecimalPlacesService.DOUBLE_EPSILON)
            {
                return new List<StatusLogMessage>();
            }

            var logMessages = new List<StatusLogMessage>();
            // CreatePressProfile can return null when nothing was injected or the profile is
            // absent, in which case the list stays empty.
            var pressureMsg = this.CreatePressProfile(samplingLog);
            if (pressureMsg != null)
            {
                logMessages.Add(pressureMsg);
            }
            return logMessages;
        }
        
        /// <summary>
        /// 固定メッセージを生成します。
        /// </summary>
        /// <param name="samplingLog">対象のバイアルのログ情報</param>
        /// <returns>生成成功時：ログメッセージリスト　失敗時：リスト個数0</returns>
        public List<StatusLogMessage> CreateFixedMessages(HS20SamplingLog samplingLog)
        {
            // A fresh settings object is read on each call. Without EnableAdvancedLog, no fixed
            // messages are produced at all.
            var hs20Setting = new HS20OptionalSettings();
            if (samplingLog == null
                || !hs20Setting.EnableAdvancedLog)
            {
                return new List<StatusLogMessage>();
            }

            var logMessages = new List<StatusLogMessage>();
            var propNameGetter = new PropertyNameGetter();

            var needleFlushPressMsg = this.CreateNeedleFlushProfile(samplingLog);
            if (needleFlushPressMsg != null)
            {
                logMessages.Add(needleFlushPressMsg);
            }
            // A result line is written only when the log holds an actual run result.
            if (samplingLog.RunResult != HS20SamplingLog.RunResults.NoResults)
            {
                logMessages.Add(this.CreateResultMessage(samplingLog.VialNumber,
                    samplingLog.RunResult));
            }
            if (_currentMethod.AgitationLevel.GetEnumValue<HS20BatchPreprocess.AgitateMode>() != HS20BatchPreprocess.AgitateMode.Off)
            {
                // AgitateTime is in milliseconds and is shown in minutes. Example: 90000 / 60000 =
                // 1.5, formatted "F2" as "1.50".
                double timeCalcResult = Convert.ToDouble(samplingLog.AgitateTime)/
                    (1000.0 * 60.0);
                string calcTime = timeCalcResult.ToString("F2");
                logMessages.Add(this.CreateMessage(
                    propNameGetter.GetName(() => ErrorMessage.Information_VialAgitateTime_FMT),
                    samplingLog.VialNumber,
                    calcTime));
            }
            // The oven equilibration line appears when a thermostatic time is set, or when
            // equilibration was extended even with no time set.
            if ((0.0 < _currentMethod.ThermostaticTime.GetDoubleValue())
                || (samplingLog.OvenEquilExtendReason != OvenEquilExtendedReasons.NotExtended))
            {
                logMessages.Add(this.CreateOvenEquilMessage(samplingLog.VialNumber,
                    samplingLog.OvenEquilTime, samplingLog.OvenEquilExtendReason,
                    samplingLog.IsTimeoutOccurred()));
            }
            if (samplingLog.VialReturned)
            {
                logMessages.Add(this.CreateMessage(
                    propNameGetter.GetName(() => ErrorMessage.Information_VialReturned_FMT),
                    samplingLog.VialNumber,
                    samplingLog.VialReturnPos));
            }
            if ((samplingLog.Injected == true)
                && (samplingLog.GCTriggerred == true))
            {
                // The chosen format decides the placeholder layout. With the inject-time option
                // the arguments are vial, inject time and count; without it they are vial and
                // count. The parameter list below is built to match.
                string infoIdName = hs20Setting.EnableAdvancedLogInjTime
                    ? propNameGetter.GetName(() => ErrorMessage.Information_Injected_FMT)
                    : propNameGetter.GetName(() => ErrorMessage.Information_InjectionComplete_FMT);
                var injectLogParams = new List<object>()
                {
                    samplingLog.VialNumber
                };
                if (hs20Setting.EnableAdvancedLogInjTime == true)
                {
                    injectLogParams.Add(samplingLog.InjectTime);
                }
                injectLogParams.Add(samplingLog.InjectCount);

                logMessages.Add(this.CreateMessage(
                    infoIdName,
                    injectLogParams.ToArray()));
            }
            return logMessages;
        }

        /// <summary>
        /// プレスプロファイルログメッセージを生成します。
        /// </summary>
        /// <param name="samplingLog">対象バイアルのログ情報</param>
        /// <returns>ログメッセージ オブジェクト</returns>
        private StatusLogMessage CreatePressProfile(HS20SamplingLog samplingLog)
        {
            var profiles = samplingLog.PressProfiles;
            var injectCount = samplingLog.InjectCount;
            // Only the first profile entry is used, and nothing is reported when there were no
            // injections or no profiles.
            if ((injectCount <= 0)
                || (profiles.Count <= 0))
            {
                return null;
            }

            var profile = profiles[0];
            ushort profileMax = profile.Max;
            ushort profileMin = profile.Min;
            // If either Max or Min equals ushort.MaxValue, no pressure message is built.
            if ((profileMax == ushort.MaxValue)
                || (profileMin == ushort.MaxValue))
            {
                return null;
            }

            // The raw profile values are converted for display in the pressure unit set by Update,
            // and the unit label comes from the same converter.
            string maxValueStr = _unitConverter.ConvertToDisplayString(Convert.ToDouble(profileMax));
            string minValueStr = _unitConverter.ConvertToDisplayString(Convert.ToDouble(profileMin));
            string pressUnitStr = _unitConverter.GetUnitDisplayString();
            var hs20Setting = new HS20OptionalSettings();

            var propNameGetter = new PropertyNameGetter();
            // The advanced format is chosen when the advanced-log option is on. Either way, the
            // trace and info texts receive the same four arguments.
            string infoIdName = hs20Setting.EnableAdvancedLog
                ? propNameGetter.GetName(() => ErrorMessage.Information_PressProfile_AdvFMT)
                : propNameGetter.GetName(() => ErrorMessage.Information_PressProfile_FMT);
            // The same key is looked up twice: once in the current culture for the trace text and
            // once in the invariant culture for the info text.
            string traceFmt = ErrorMessage.ResourceManager.GetString(infoIdName);
            var trace = string.Format(traceFmt, samplingLog.VialNumber, maxValueStr, minValueStr, pressUnitStr);

            string infoFmt = ErrorMessage.ResourceManager.GetString(infoIdName, CultureInfo.InvariantCulture);
            var info = string.Format(infoFmt, samplingLog.VialNumber, maxValueStr, minValueStr, pressUnitStr);

            var result = new StatusLogMessage(
                Types.ELogErrorCodes.eLogInformationMessage,
                trace,
                info);
            return result;
        }

        /// <summary>
        /// NeedleFlushPressureログメッセージを生成します。
        /// </summary>
        /// <param name="samplingLog">対象バイアルのログ情報</param>
        /// <returns>ログメッセージ オブジェクト</returns>
        private StatusLogMessage CreateNeedleFlushProfile(HS20SamplingLog samplingLog)
        {
            var injectCount = samplingLog.InjectCount;
            if (injectCount <= 0)
            {
                return null;
            }

            var profile = samplingLog.NeedleFlushProfile;
            var profileMax = profile.Max;
            var profileMin = profile.Min;
            if ((profileMax == ushort.MaxValue)
                || (profileMin == ushort.MaxValue))
            {
                return null;
            }

            string maxValueStr = _unitConverter.ConvertToDisplayString(Convert.ToDouble(profileMax));
            string minValueStr = _unitConverter.ConvertToDisplayString(Convert.ToDouble(profileMin));
            string pressUnitStr = _unitConverter.GetUnitDisplayString();

            // This key must name the same resource as the property read on the next line, so that
            // the trace and info texts share one format.
            const string InfoIdName = "Information_NeedleFlushPress_FMT";
            string traceFmt = ErrorMessage.Information_NeedleFlushPress_FMT;
            var trace = string.Format(traceFmt, samplingLog.VialNumber, maxValueStr, minValueStr, pressUnitStr);

            string infoFmt = ErrorMessage.ResourceManager.GetString(InfoIdName, CultureInfo.InvariantCulture);
            var info = string.Format(infoFmt, samplingLog.VialNumber, maxValueStr, minValueStr, pressUnitStr);

            var result = new StatusLogMessage(
                Types.ELogErrorCodes.eLogInformationMessage,
                trace,
                info);
            return result;
        }

        /// <summary>
        /// ログメッセージを生成します。
        /// </summary>
        /// <param name="formatID">フォーマットID</param>
        /// <param name="args">可変長引数</param>
        /// <returns>ログメッセージ</returns>
        private StatusLogMessage CreateMessage(
            string formatID,
            params object[] args)
        {
            // formatID is used as the resource key for both lookups, and args is passed to both
            // formats unchanged.
            var rm = ErrorMessage.ResourceManager;
            string traceFmt = rm.GetString(formatID);
            string infoFmt = rm.GetString(formatID, CultureInfo.InvariantCulture);

            string trace = string.Format(traceFmt, args);
            string info = string.Format(infoFmt, args);
            return new StatusLogMessage(
                Types.ELogErrorCodes.eLogInformationMessage,
                trace,
                info);
        }

        /// <summary>
        /// Resultログメッセージを生成します。
        /// </summary>
        /// <param name="vialNo">バイアル番号</param>
        /// <param name="runResult">HS動作結果</param>
        /// <returns>ログメッセージ オブジェクト</returns>
        private StatusLogMessage CreateResultMessage(
            ushort vialNo,
            HS20SamplingLog.RunResults runResult)
        {
            string runResultJp;
            string runResultEn;
            var enumStringsData = new HS20LogEnumStrings();
            // Get fills two strings for the result. The first goes into the current-culture trace
            // text and the second into the invariant-culture info text.
            enumStringsData.Get(runResult, out runResultJp, out runResultEn);
            var trace = string.Format(ErrorMessage.Information_Result_FMT,
                vialNo, runResultJp);
            var info = string.Format(ErrorMessage.ResourceManager.GetString("Information_Result_FMT",
                CultureInfo.InvariantCulture), vialNo, runResultEn);
            return new StatusLogMessage(
                Types.ELogErrorCodes.eLogInformationMessage,
                trace,
                info);
        }

        /// <summary>
        /// OvenEquilログメッセージを生成します。
        /// </summary>
        /// <param name="vialNo">バイアル番号</param>
        /// <param name="equiliTimeMSec">平衡化時間(ミリ秒)</param>
        /// <param name="reason">延長理由</param>
        /// <param name="isTimeoutOccurred">タイムアウト発生状態</param>
        /// <returns>ログメッセージ オブジェクト</returns>
        private StatusLogMessage CreateOvenEquilMessage(
            ushort vialNo,
            uint equiliTimeMSec,
            OvenEquilExtendedReasons reason,
            bool isTimeoutOccurred)
        {
            // Converts milliseconds to minutes. Example: 300000 ms gives 5.0, shown as "5.00".
            var timeConvVal = Convert.ToDouble(equiliTimeMSec)/(1000.0*60.0);
            string equilReasonJp;
            string equilReasonEn;

            var enumStringsData = new HS20LogEnumStrings();
            enumStringsData.Get(reason, out equilReasonJp, out equilReasonEn);
            
            if (reason != OvenEquilExtendedReasons.NotExtended)
            {
                // For this uint, the comparison holds only at 0. An extended equilibration that
                // timed out with no elapsed time yields the abort message alone.
                if (isTimeoutOccurred && equiliTimeMSec < 0.005)
                {
                    var abortTrace = string.Format(ErrorMessage.Information_OvenEquilTimeExtended_Abort,
                        vialNo, equilReasonJp);
                    var abortInfo = string.Format(ErrorMessage.ResourceManager.GetString(
                        "Information_OvenEquilTimeExtended_Abort", CultureInfo.InvariantCulture),
                        vialNo, equilReasonEn);
                    return new StatusLogMessage(Types.ELogErrorCodes.eLogInformationMessage,
                        abortTrace,
                        abortInfo);
                }
            }

            var calcTime = timeConvVal.ToString("F2");
            var oveEquilTrace = string.Format(ErrorMessage.Information_OvenEquilTime_FMT,
                vialNo, calcTime);
            var oveEquilInfo = string.Format(ErrorMessage.ResourceManager.GetString(
                "Information_OvenEquilTime_FMT", CultureInfo.InvariantCulture), vialNo, calcTime);
            
            // An equilibration that was not extended gets the plain time message. Otherwise the
            // reason text is appended after a space in both the trace and info forms.
            if (reason == OvenEquilExtendedReasons.NotExtended)
            {
                return new StatusLogMessage(Types.ELogErrorCodes.eLogInformationMessage,
                    oveEquilTrace,
                    oveEquilInfo);
            }

            string reasonTrace = string.Format(
                ErrorMessage.Information_OvenEquilExtendedReason_FMT, equilReasonJp);
            string reasonInfo = string.Format(ErrorMessage.ResourceManager.GetString(
                "Information_OvenEquilExtendedReason_FMT", CultureInfo.InvariantCulture),
                equilReasonEn);
            var oveEquilReasonTrace = oveEquilTrace + " " + reasonTrace;
            var oveEquilReasonInfo = oveEquilInfo + " " + reasonInfo;

            return new StatusLogMessage(Types.ELogErrorCodes.eLogInformationMessage,
                oveEquilReasonTrace,
                oveEquilReasonInfo);
        }
    }
}
