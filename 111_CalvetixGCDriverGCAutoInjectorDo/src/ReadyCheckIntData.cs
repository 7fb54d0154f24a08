/*
 * An integer Ready-check setting whose validation and visibility depend on two other boolean
 * settings, looked up by key in a list of related values. IsEnabled first compares the
 * overlap-injection flag with the isConfig flag given at construction. It then defers to the
 * enable/disable flag, and finally to the base availability. Validate skips the range check
 * whenever IsEnabled is false, and GetRelatedIDs reports both keys so the caller can supply those
 * values. CreateChanged copies the metadata and both keys into a new instance, replacing only the
 * value.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
    /// <summary>
    /// Readyチェック項目クラス
    /// </summary>
    public class ReadyCheckIntData : IntData, IMetaDataDependentValidate
    {
        /// <summary>
        /// Key of the boolean setting that turns this check on or off; when no such value is
        /// supplied, IsAvailable decides.
        /// </summary>
        private string _enabledOrNotID;
        /// <summary>
        /// Selects which state of the overlap-injection flag this item belongs to; both
        /// constructors overwrite this initial true.
        /// </summary>
        bool _isConfig = true;
        /// <summary>
        /// Key of the overlap-injection boolean that IsEnabled compares against _isConfig.
        /// </summary>
        string _enableOverlapinjectionID = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">キー文字列</param>
        /// <param name="displayName">表示用名称</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="increment">増減値</param>
        /// <param name="available">有効/無効</param>
        /// <param name="isReadonly">読み取り専用か</param>
        /// <param name="enabledOrNotID">有効無効キー文字列</param>
        /// <param name="isConfig">注入口設定チェックの有無</param>
        /// <param name="enableOverlapinjectionID">設定注入口重複チェックの有効無効キー文字列</param>
        public ReadyCheckIntData(
            string id,
            string displayName,
            int defaultValue,
            string unit,
            int min,
            int max,
            int increment,
            bool available,
            bool isReadonly,
            string enabledOrNotID,
            bool isConfig,
            string enableOverlapinjectionID)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            this._enableOverlapinjectionID = enableOverlapinjectionID;
            this._enabledOrNotID = enabledOrNotID;
            this._isConfig = isConfig;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">キー文字列</param>
        /// <param name="displayName">表示用名称</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="increment">増減値</param>
        /// <param name="available">有効/無効</param>
        /// <param name="isReadonly">読み取り専用か</param>
        /// <param name="value">値</param>
        /// <param name="enabledOrNotID">有効無効キー文字列</param>
        /// <param name="isConfig">注入口設定チェックの有無</param>
        /// <param name="enableOverlapinjectionID">設定注入口重複チェックの有効無効キー文字列</param>
        public ReadyCheckIntData(
            string id,
            string displayName,
            int defaultValue,
            string unit,
            int min,
            int max,
            int increment,
            bool available,
            bool isReadonly,
            int value,
            string enabledOrNotID,
            bool isConfig,
            string enableOverlapinjectionID)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            this._enableOverlapinjectionID = enableOverlapinjectionID;
            this._enabledOrNotID = enabledOrNotID;
            this._isConfig = isConfig;
        }

        /// <summary>
        /// 変更した値のメタデータを作成する
        /// </summary>
        /// <param name="newValue">新しい値</param>
        /// <returns>メタデータ</returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The default is carried over from this instance rather than taken from newValue.
            var defaultValue = base.GetDefaultIntValue();
            var intValue = newValue as IValueInt;

            // A newValue that is not an int keeps the current value, so a change of the wrong type
            // yields a copy rather than an error.
            var newOneValue = intValue != null ? intValue.GetValue() : base.GetIntValue();

            return new ReadyCheckIntData(
                base.GetID(),
                base.GetDisplayName(),
                defaultValue,
                base.GetUnitString(),
                base.GetMin(),
                base.GetMax(),
                base.GetIncrement(),
                base.IsAvailable(),
                base.IsReadonly(),
                newOneValue,
                this._enabledOrNotID,
                this._isConfig,
                this._enableOverlapinjectionID);
        }

        /// <summary>
        /// 依存関係にあるIDリストを取得する
        /// </summary>
        /// <returns>依存関係にあるIDリスト</returns>
        public List<string> GetRelatedIDs()
        {
            // Both keys are returned even when one is empty, so the list has two entries.
            return new List<string>() {this._enabledOrNotID, this._enableOverlapinjectionID};
        }

        /// <summary>
        /// 検証する
        /// </summary>
        /// <param name="relatedValues">依存関係にある項目の値のメタデータのリスト</param>
        /// <param name="value">検証する値</param>
        /// <returns>検証結果</returns>
        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            // A disabled item reports success without looking at value, so out-of-range numbers
            // are accepted while the check is off.
            if (!this.IsEnabled(relatedValues)) return new ValidationResult(true);

            return base.Validate(value);
        }

        /// <summary>
        /// 表示するかを取得する
        /// </summary>
        /// <param name="relatedValues">依存関係にある項目の値のメタデータのリスト</param>
        /// <returns>表示するか否か</returns>
        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
            var kriteriumValue =
                relatedValues.FirstOrDefault(one => one.GetID() == this._enableOverlapinjectionID) as IValueBool;

            if (kriteriumValue != null)
            {
                // This is true exactly when the flag differs from _isConfig. With isConfig true
                // the item is disabled when the flag is false, and with isConfig false it is
                // disabled when the flag is true.
                if ((!kriteriumValue.GetValue() && this._isConfig) || (kriteriumValue.GetValue() && !this._isConfig))
                {
                    return false;
                }
            }

            // Reached only when the overlap flag is absent, not boolean, or agrees with _isConfig.
            // Example: overlap flag true, isConfig true and enable flag false gives false. With no
            // enable flag in the list, the result falls back to IsAvailable.
            var valueBool = relatedValues.FirstOrDefault(one => one.GetID() == this._enabledOrNotID) as IValueBool;

            if (valueBool != null) return valueBool.GetValue();

            return this.IsAvailable();
        }
    }
}
