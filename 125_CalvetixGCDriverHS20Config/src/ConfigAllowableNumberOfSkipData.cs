/*
 * Holds an integer limit that is checked only when two other settings make it relevant.
 * GetRelatedIDs names the values that the caller must pass to Validate and IsEnabled. When
 * IsEnabled says no, Validate passes any value, including one outside min to max. CreateChanged
 * copies the two extra fields along with the value, so a changed copy depends on the same
 * settings.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
    /// <summary>
    /// スキップ回数上限データ。
    /// 圧力プロファイルエラー時の挙動がSkipのときだけ有効になる。
    /// </summary>
    public class ConfigAllowableNumberOfSkipData : IntData, IMetaDataDependentValidate
    {
        /// <summary>
        /// This is the ID of the pressure-profile error action setting, whose value decides whether
        /// this limit applies.
        /// </summary>
        private string _actionID = string.Empty;
        /// <summary>
        /// This is compared with the EnableOverlapInjection value, so the limit applies only when
        /// that flag equals this one.
        /// </summary>
        private bool _isConfig = true;

        public ConfigAllowableNumberOfSkipData(string id, string displayName, int defaultValue, string unit,
            int min, int max, int increment, bool available, bool isReadonly, string actionID, bool isConfig)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            _actionID = actionID;
            _isConfig = isConfig;
        }

        private ConfigAllowableNumberOfSkipData(string id, string displayName, int defaultValue, string unit,
            int min, int max, int increment, bool available, bool isReadonly, int value, string actionID, bool isConfig)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            _actionID = actionID;
            _isConfig = isConfig;
        }

        /// <summary>
        /// int以外の値では現在値のまま複製する。
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            IValueInt intValue = newValue as IValueInt;
            // Besides non-int input, a null newValue also keeps the current value.
            int value = intValue != null ? intValue.GetValue() : GetIntValue();

            return new ConfigAllowableNumberOfSkipData(GetID(), GetDisplayName(), GetDefaultIntValue(), GetUnitString(),
                GetMin(), GetMax(), GetIncrement(), IsAvailable(), IsReadonly(), value, _actionID, _isConfig);
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string> { _actionID, HS20ConfigData.ENABLE_OVERLAP_INJECTION };
        }

        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            if (!IsEnabled(relatedValues)) return new ValidationResult(true);

            return base.Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
            // パラメータEnableOverlapInjectionの値(他のバッチ設定と同じ)
            IValueBool injectionOverlapValue = relatedValues.FirstOrDefault(one => one.GetID() == HS20ConfigData.ENABLE_OVERLAP_INJECTION) as IValueBool;
            // For example, if _isConfig is true and EnableOverlapInjection is false, the limit is
            // disabled. If the flag is absent or not a bool, this check is skipped.
            if (injectionOverlapValue != null && injectionOverlapValue.GetValue() != _isConfig)
            {
                return false;
            }

            // 圧力プロファイルエラー時の挙動が無いときは有効/無効に従う
            IValueString action = relatedValues.FirstOrDefault(one => one.GetID() == _actionID) as IValueString;
            // When several values share an ID, only the first one counts. A missing action falls
            // back to the available flag.
            if (action == null) return IsAvailable();

            // This compares against the enum name, so only the exact string "Skip" enables the
            // limit.
            return action.GetValue() == HS20BatchTable.PressProfileFailedActions.Skip.ToString();
        }
    }
}
