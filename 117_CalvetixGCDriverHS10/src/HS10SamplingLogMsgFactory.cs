/*
 * Builds paired local-language and invariant-culture status log messages from one HS10 sampling
 * log, using the method data supplied through Update. Update must run before
 * CreateInjectedMessages, because it stores the method and creates the pressure unit converter
 * that the pressure messages depend on. A press-profile message is added whenever both pressure
 * bounds are present. The result, injection-pressure, mixing-time and oven-equilibrium messages
 * are added only when the advanced log option is enabled.
 */
using System.Text;
using System.Resources;
using System.Collections.Generic;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.HS10Method;
using Calvetix.UniversalControl.Types;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GCLogging;
using Resources = Calvetix.GCDriver.HS10.Properties.Resources;
using ErrorMessage = Calvetix.GCDriver.HS10.ErrorMessage;

namespace Calvetix.GCDriver.HS10
{
    public class HS10SamplingLogMsgFactory
    {
        /// <summary>
        /// Created in Update from the method's configured pressure unit; it formats pressure values
        /// and supplies the unit label for both pressure messages.
        /// </summary>
        private PressureUnitConverter _unitConverter;
        /// <summary>
        /// Decides which messages are built: pressurization time gates everything, agitation level
        /// gates mixing time and thermostatic time gates the oven message.
        /// </summary>
        private HS10MethodData _currentMethod;

        // メソッドデータを更新
        public void Update(HS10MethodData currentMethod)
        {
            // 逐一読込みをやめ、分析時に読み込んだメソッドを更新する
            _currentMethod = currentMethod;
            // The converter is recreated on every update so pressure text follows the unit of the
            // method most recently passed in.
            var unit = currentMethod.ConfigData.PressureUnit.GetEnumValue<EPressureUnit>();
            _unitConverter = new PressureUnitConverter(unit);
        }

        // HS10サンプリングログに記録されているイベントからログメッセージを作成する
        public List<StatusLogMessage> CreateInjectedMessages(HS10SamplingLog samplingLog)
        {
            // Returns an empty list rather than null when there is no log or the pressurization
            // time is below epsilon, so callers can always iterate; for example, a pressurization
            // time of 0.0 yields no messages at all.
            if (samplingLog == null || _currentMethod.PressurizationTime.GetDoubleValue() < DecimalPlacesService.DOUBLE_EPSILON)
            {
                return new List<StatusLogMessage>();
            }

            var messages = new List<StatusLogMessage>();

            // Add PressProfile
            var pressProfileMesssage = CreatePressProfile(samplingLog);
            if (pressProfileMesssage != null)
            {
                messages.Add(pressProfileMesssage);
            }

            // The option is read on every call; when it is off, the caller receives at most the
            // press-profile message.
            var settings = new HS10OptionalSettings();
            if (!settings.EnableAdvancedLog)
            {
                return messages;
            }
            var PNG = new PropertyNameGetter();

            // Uses the same max/min values as the press profile, but is left out when the vial was
            // not injected.
            var injectionPressureMessage = CreateInjectionPressure(samplingLog);
            if (injectionPressureMessage != null)
            {
                messages.Add(injectionPressureMessage);
            }

            // Add Result
            messages.Add(CreateResultMessage(samplingLog.VialNumber, samplingLog.InjectionResult));
            // Add Mixing time
            if ((int)_currentMethod.AgitationLevel.GetEnumValue<AgitateModes>() != 0)
            {
                // Reached only when the agitation mode is not zero; F2 rounds to two decimals, so
                // 3.456 becomes "3.46" with the current culture's separator.
                double mixingTime = samplingLog.MixingTime;
                string mixingTimeStr = mixingTime.ToString("F2");
                // The format key is taken from the property name so CreateMessage can look up the
                // same key in both cultures.
                messages.Add(CreateMessage(PNG.GetName(() => ErrorMessage.Information_VialAgitateTime_FMT), samplingLog.VialNumber, mixingTimeStr));
            }

            // Add Oven equilibrium time
            if (0.0 < _currentMethod.ThermostaticTime.GetDoubleValue())
            {
                // Added only for a positive thermostatic time; CreateOvenEquilMessage decides
                // whether the message reports the time or an abort.
                messages.Add(CreateOvenEquilMessage(samplingLog.VialNumber, samplingLog.OvenEquilTime, samplingLog.EquilibResult, samplingLog.InjectionResult));                
            }

            return messages;
        }

        // バイアルの発生状態からログメッセージを作成する
        private StatusLogMessage CreatePressProfile(HS10SamplingLog samplingLog)
        {
            double maxPressure = samplingLog.InjectPressMax;
            double minPressure = samplingLog.InjectPressMin;

            // NaN in either bound suppresses the message instead of printing "NaN" into the log.
            if (double.IsNaN(maxPressure) || double.IsNaN(minPressure))
            {
                return null;
            }
         
            string maxPressureStr = _unitConverter.ConvertToDisplayString(maxPressure);
            string minPressureStr = _unitConverter.ConvertToDisplayString(minPressure);
            string unit = _unitConverter.GetUnitDisplayString();

            string formattedJpn = string.Format(ErrorMessage.Information_PressProfile_FMT, samplingLog.VialNumber, maxPressureStr, minPressureStr, unit);
            // Uses the same key as the typed property on the previous line, read with the
            // invariant culture; the key string must match the property name, and the arguments
            // stay in the order vial, max, min, unit.
            string manager = ErrorMessage.ResourceManager.GetString("Information_PressProfile_FMT", System.Globalization.CultureInfo.InvariantCulture);
            string formattedEng = string.Format(manager, samplingLog.VialNumber, maxPressureStr, minPressureStr, unit);
            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, formattedJpn, formattedEng);
        }

        // バイアルの発生状態からログメッセージを作成する
        private StatusLogMessage CreateInjectionPressure(HS10SamplingLog samplingLog)
        {
            // Unlike CreatePressProfile, this message is skipped for a vial that was not injected.
            if(samplingLog.InjectionResult == HS10SamplingLog.InjectionResultCode.NotInject)
            {
                return null;
            }

            double maxPressure = samplingLog.InjectPressMax;
            double minPressure = samplingLog.InjectPressMin;

            if (double.IsNaN(maxPressure) || double.IsNaN(minPressure))
            {
                return null;
            }

            string maxPressureStr = _unitConverter.ConvertToDisplayString(maxPressure);
            string minPressureStr = _unitConverter.ConvertToDisplayString(minPressure);
            string unit = _unitConverter.GetUnitDisplayString();

            string formattedJpn = string.Format(ErrorMessage.Information_InjectionPress_FMT, samplingLog.VialNumber, maxPressureStr, minPressureStr, unit);
            string manager = ErrorMessage.ResourceManager.GetString("Information_InjectionPress_FMT", System.Globalization.CultureInfo.InvariantCulture);
            string formattedEng = string.Format(manager, samplingLog.VialNumber, maxPressureStr, minPressureStr, unit);
            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, formattedJpn, formattedEng);
        }


        /// <summary>
        /// GetString without a culture uses the current UI culture. If formatID is not a resource
        /// key, GetString returns null and string.Format throws ArgumentNullException.
        /// </summary>
        private StatusLogMessage CreateMessage(string formatID, params object[] args)
        {
            ResourceManager manager = ErrorMessage.ResourceManager;
            string formatJpn = manager.GetString(formatID);
            string formatEng = manager.GetString(formatID, System.Globalization.CultureInfo.InvariantCulture);
            string formattedJpn = string.Format(formatJpn, args);
            string formattedEng = string.Format(formatEng, args);
            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, formattedJpn, formattedEng);
        }

        /// <summary>
        /// Any result other than Injected, including results that are neither value, gets the
        /// not-injected text.
        /// </summary>
        private StatusLogMessage CreateResultMessage(ushort vialNo, HS10SamplingLog.InjectionResultCode runResult)
        {
            string jpn = (runResult == HS10SamplingLog.InjectionResultCode.Injected) ?
                ErrorMessage.InjectionResultCode_Injected : ErrorMessage.InjectionResultCode_NotInjected;
            string eng = (runResult == HS10SamplingLog.InjectionResultCode.Injected) ?
                ErrorMessage.ResourceManager.GetString("InjectionResultCode_Injected", System.Globalization.CultureInfo.InvariantCulture) :
                ErrorMessage.ResourceManager.GetString("InjectionResultCode_NotInjected", System.Globalization.CultureInfo.InvariantCulture);

            string formattedJpn = string.Format(ErrorMessage.Information_Result_FMT, vialNo, jpn);
            string manager = ErrorMessage.ResourceManager.GetString("Information_Result_FMT", System.Globalization.CultureInfo.InvariantCulture);
            string formattedEng = string.Format(manager, vialNo, eng);
            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, formattedJpn, formattedEng);
        }

        /// <summary>
        /// An equilibrium that was Extended and then ended in NotInject gives an abort message
        /// carrying only the vial number. Every other combination, for example Extended and
        /// Injected, reports the equilibrium time to two decimals.
        /// </summary>
        private StatusLogMessage CreateOvenEquilMessage(ushort vialNo, double equilitime, HS10SamplingLog.EquilibResultCode equilibResult, HS10SamplingLog.InjectionResultCode injectionResult)
        {
            // 平衡化が伸ばされてもActuallyInjection実行してしまうので、
            // 分析成功かどうかの判定があってからのメッセージとする。
            if (equilibResult == HS10SamplingLog.EquilibResultCode.Extended && injectionResult == HS10SamplingLog.InjectionResultCode.NotInject)
            {
                string formattedJpn = string.Format(ErrorMessage.Information_OvenEquilTimeExtended_Abort, vialNo);
                string manager = ErrorMessage.ResourceManager.GetString("Information_OvenEquilTimeExtended_Abort", System.Globalization.CultureInfo.InvariantCulture);
                string formattedEng = string.Format(manager, vialNo);
                return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, formattedJpn, formattedEng);
            }
            string equilitimeStr = equilitime.ToString("F2");
            string formattedJpn1 = string.Format(ErrorMessage.Information_OvenEquilTime_FMT, vialNo, equilitimeStr);
            string manager1 = ErrorMessage.ResourceManager.GetString("Information_OvenEquilTime_FMT", System.Globalization.CultureInfo.InvariantCulture);
            string formattedEng1 = string.Format(manager1, vialNo, equilitimeStr);
            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, formattedJpn1, formattedEng1);
        }
    }
}
