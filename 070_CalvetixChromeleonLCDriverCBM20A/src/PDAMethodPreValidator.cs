/*
 * Pre-validates the user-set properties and commands of a PDA method, collecting every problem
 * into one OverallValidateResult instead of stopping at the first. Validate runs three checks in
 * order: names on the fixed forbidden list, commands at time zero other than AcqOn, and entries
 * after time zero other than AcqOff. Forbidden entries are filtered out before the two time
 * checks, so each of them is reported only once. Each result's target goes through GetDDKName,
 * which replaces an "@Signal#<id>" prefix with that signal's configured name.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    #region using

    using Calvetix.ChromeleonLCDriver.AbstructInstrument;
    using Calvetix.ChromeleonLCDriver.DataConverter;
    using Calvetix.ChromeleonLCDriver.DataValidator;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CustomValidateMessage = CustomValidators.Resources.ValidateMessage;
    #endregion using

    /// <summary>
    ///  PDAドライバのメソッドの検証用クラス
    /// </summary>
    public class PDAMethodPreValidator : IMethodPreValidator
    {
        /// <summary>
        /// Matched against each entry's GetDDKName(). Matching entries are reported as errors and
        /// left out of the time checks.
        /// </summary>
        private readonly List<string> _invalidCommandsAndProperties = new List<string>()
        {
            "ClearError",
            "SystemCheck_Run",
            "SystemCheck_Abort",
            "SystemCheck_Result_Next",
            "SystemCheck_Result_Previous",
            "AbortRun",
            "Connected",
            "Disconnected",
            "Reset",
            "Consumable",
            "Detail",
            "DetectorWavelength",
            "LCCheck",
            "Log",
            "Operator"
        };

        /// <summary>
        /// Times whose absolute value is below this count as initial (zero). Times above it count
        /// as timed steps. A time exactly equal to it falls into neither check.
        /// </summary>
        private static readonly double RETENTION_TIME_DELTA = 0.000001;


        /// <summary>
        /// メソッド設定の事前検証を行う
        /// </summary>
        /// <param name="deviecSettings">デバイスの設定</param>
        /// <param name="targetCollection">ユーザ設定のプロパティリスト</param>
        /// <returns>検証結果</returns>
        public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            var overallValidate = new OverallValidateResult();
            var invalidCommandsAndProperties = ValidateInvalidCommandAndProperties(deviecSettings, targetCollection);
            invalidCommandsAndProperties.ForEach(one => overallValidate.AddErrorMessage(one));
            // Only entries that are not forbidden go on to the time checks.
            List<DDKPropertyValueInternal> valueititems = targetCollection.Where(one => !_invalidCommandsAndProperties.Contains(one.GetDDKName())).ToList();
            var initialSteps = ValidateInitialSteps(deviecSettings, valueititems);
            initialSteps.ForEach(one => overallValidate.AddErrorMessage(one));
            var timeSteps = ValidateTimeSteps(deviecSettings, valueititems);
            timeSteps.ForEach(one => overallValidate.AddErrorMessage(one));
            return overallValidate;
        }


        private List<ValidateResult> ValidateInvalidCommandAndProperties(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            var invalidResults = new List<ValidateResult>();
            var invalidItems = targetCollection.Where(one => _invalidCommandsAndProperties.Contains(one.GetDDKName()));
            foreach (var item in invalidItems)
            {
                var result = new ValidateResult(GetDDKName(item.GetID(), deviecSettings), CustomValidateMessage.InvalidPropertyOrCommandIsSet, true);
                invalidResults.Add(result);
            }

            return invalidResults;
        }

        /// <summary>
        /// 初期で設定される命令は設定できない。
        /// </summary>
        ///  <param name="deviceSettings">デバイスセットアップ情報。</param>
        /// <param name="targetCollection">対象のプロパティ。</param>
        /// <returns>検証結果。</returns>
        private List<ValidateResult> ValidateInitialSteps(IDeviceSettings deviceSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            var idconv = new DDKKeyToStrictID();
            var invalidResults = new List<ValidateResult>();
            // Only commands are checked here. For example, AcqOn at 0.0 passes, another command at
            // 0.0 fails, and a non-command property at 0.0 is not looked at.
            foreach (var item in targetCollection.Where(one => one.IsCommand()).Where(one => Math.Abs(one.GetTimeInMin()) < RETENTION_TIME_DELTA).Where(one => one.GetDDKName() != "AcqOn"))
            {
                var result = new ValidateResult(GetDDKName(item.GetID(), deviceSettings), CustomValidateMessage.TimeProgramInInitial, true);
                invalidResults.Add(result);
            }

            return invalidResults;
        }

        private List<ValidateResult> ValidateTimeSteps(IDeviceSettings deviceSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            var idconv = new DDKKeyToStrictID();
            var invalidResults = new List<ValidateResult>();
            // Commands and properties alike are caught here. For example, AcqOff at 5.0 passes,
            // while AcqOn or any property at 5.0 fails. Entries at zero are left to
            // ValidateInitialSteps.
            foreach (var item in targetCollection.Where(one => RETENTION_TIME_DELTA < one.GetTimeInMin()).Where(one => one.GetDDKName() != "AcqOff"))
            {
                // The time is format argument 0 and the literal text "{0}" is argument 1. Wherever
                // the message uses argument 1, a "{0}" placeholder therefore stays in the output
                // text.
                var result = new ValidateResult(GetDDKName(item.GetID(), deviceSettings), string.Format(CustomValidateMessage.InvalidTimeStep, item.GetTimeInMin(), "{0}"), true);
                invalidResults.Add(result);
            }

            return invalidResults;
        }

        private string GetDDKName(string ddkKey, IDeviceSettings deviceSettings)
        {
            // Keys that are not signal-scoped are returned as they are.
            if (!ddkKey.StartsWith("@Signal"))
            {
                return ddkKey;
            }

            // Example: "@Signal#2.AcqOff" splits into "@Signal#2" and "AcqOff", and the signal ID
            // is "2". If the signal with ID "2" is named Ch2, the result is "Ch2.AcqOff".
            string[] works = ddkKey.Split('.');
            // A key with no dot has no property part, so it is returned unchanged.
            if (works.Count() < 2)
            {
                return ddkKey;
            }

            var signalID = works.First().Substring("@Signal#".Length);
            var signal = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);
            // A signal ID that matches no configured signal leaves the key unchanged.
            if (signal == null)
            {
                return ddkKey;
            }

            // Everything from the first dot onward is kept, so any deeper segments survive.
            return signal.Name + ddkKey.Substring(works.First().Length);
        }
    }
}
