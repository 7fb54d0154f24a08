/*
 * Holds one integer setting: id, display name, unit, default and current value, and a min, max and
 * increment. The current value changes in place through Update or UpdateByIntValue, or
 * CreateChanged builds a modified copy. Availability and read-only flags can be toggled with their
 * setters. Validation checks only the min–max range, while GetRangeInformation and GetIncrement
 * expose the step for display and input.
 */
using System.Diagnostics.CodeAnalysis;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class IntData : IIDData, IMetaDataUnit, IMetaDataMinMaxInt, IMetaDataIncrementInt, IUpdatableMetaData
    {
        private string _id = string.Empty;
        /// <summary>
        /// Current value; unlike the other fields it has no initializer, and both constructors set
        /// it.
        /// </summary>
        int _value;
        private string _displayName = string.Empty;
        private int _defaultValue;
        private string _unit = string.Empty;
        /// <summary>
        /// Both constructors overwrite these initializers, so an instance always carries the bounds
        /// it was given.
        /// </summary>
        private int _minValue = int.MinValue;
        private int _maxValue = int.MaxValue;
        private int _increment = 1;
        private bool _available = true;
        private bool _isReadonly = false;

        public IntData(string id, string displayName, int defaultValue, string unit, int min, int max, int increment,
                       bool available, bool isReadonly)
        {
            _id = id;
            // A null or empty display name falls back to the id, and a null unit becomes an empty
            // string.
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = (unit != null) ? unit : string.Empty;
            _minValue = min;
            _maxValue = max;
            _increment = increment;
            _available = available;
            _isReadonly = isReadonly;
            // This overload starts the current value at the default.
            _value = _defaultValue;
        }
        /// <summary>
        /// Overload taking an explicit current value; CreateChanged uses it to build copies.
        /// </summary>
        public IntData(string id, string displayName, int defaultValue, string unit, int min, int max, int increment,
                        bool available, bool isReadonly, int value)
        {
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = (unit != null) ? unit : string.Empty;
            _minValue = min;
            _maxValue = max;
            _increment = increment;
            _available = available;
            _isReadonly = isReadonly;
            _value = value;
        }

        #region IMetaDataUnit メンバー

        /// <summary>
        /// ユーザデータを取得する
        /// </summary>
        /// <returns>ユーザ設定値</returns>
        public IValueAbstruct GetValue()
        {
            // A new IntValue carrying the id and current value is built on every call.
            IntValue keyvalue = new IntValue(_id, _value);
            return keyvalue;
        }

        /// <summary>
        /// 更新する
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>結果</returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // The id is compared before the type, so a wrong id reports InvalidID even if the
            // type is also wrong.
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }
            IValueInt valueIdInt = value as IValueInt;
            if (valueIdInt == null)
            {
                return EUpdateResult.InvalidType;
            }
            // Stores the value without range or read-only checks; Validate() can check it
            // afterwards.
            _value = valueIdInt.GetValue();
            return EUpdateResult.Success;
        }

        /// <summary>
        /// 同じ古いIIDData型を持つ新しいIIDDataを作る
        /// </summary>
        /// <param name="newValue">新しい値</param>
        /// <returns>新しいIIDData型を返却</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Returns a new instance and leaves this one unchanged. The id of newValue is not
            // compared, and a value that is not an int leaves the copy with the current value.
            IValueInt valueIdInt = newValue as IValueInt;
            if (valueIdInt == null)
            {
                return new IntData(_id, _displayName, _defaultValue, _unit, _minValue, _maxValue, _increment, _available, _isReadonly, _value);
            }
            int newIntValue = valueIdInt.GetValue();
            return new IntData(_id, _displayName, _defaultValue, _unit, _minValue, _maxValue, _increment, _available, _isReadonly, newIntValue);
        }

        #endregion

        #region IIDDataValue メンバー

        /// <summary>
        /// IDを返却する
        /// </summary>
        /// <returns>ID</returns>
        public string GetID()
        {
            return _id;
        }

        #endregion

        #region IIDMetaData メンバー

        /// <summary>
        /// 名称を返却する
        /// </summary>
        /// <returns>名称</returns>
        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>
        /// デフォルト値を返却する
        /// </summary>
        /// <returns>デフォルト値</returns>
        public IValueAbstruct GetDefault()
        {
            // Built fresh on each call from the default, independent of the current value.
            IntValue defaultvalue = new IntValue(_id, _defaultValue);
            return defaultvalue;
        }

        #endregion

        #region IIDMetaData メンバー

        /// <summary>
        /// 編集可能か
        /// </summary>
        /// <returns>編集可能ならばTrue　編集不可能ならばFalse</returns>
        public bool IsAvailable()
        {
            return _available;
        }

        #endregion

        #region IMetaDataUnit メンバー

        /// <summary>
        /// 値チェックを行う
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>値チェック結果</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            // A value that is not an int fails with the type message before any range check.
            IValueInt valueIdInt = value as IValueInt;
            if (valueIdInt == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            int intValue = valueIdInt.GetValue();

            return ValidateValue(intValue);
        }

        /// <summary>
        /// 値をチェックする
        /// </summary>
        /// <returns>値チェック結果</returns>
        public IValidationResult Validate()
        {
            return ValidateValue(_value);
        }

        private IValidationResult ValidateValue(int intvalue)
        {
            // Min and max themselves pass. Only the range is checked here; a value off the
            // increment grid, such as 5 with min 0 and step 2, still passes.
            bool isValid = (_minValue <= intvalue) && (intvalue <= _maxValue);
            if (isValid == false)
            {
                // 範囲外の場合
                return new ValidationResult(
                    false,
                    string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation()));
            }
            return new ValidationResult(true);
        }

        /// <summary>
        /// 書き込み禁止か
        /// </summary>
        /// <returns>書き込み禁止ならばTrue　書き込み許可ならばFalse</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// 範囲情報を返却する
        /// </summary>
        /// <returns>範囲情報</returns>
        public string GetRangeInformation()
        {
            // Lists min, max and increment for the validation message, even though ValidateValue
            // compares only min and max.
            return string.Format(GenericDataResource.Range_MinMaxIncrement, _minValue, _maxValue, _increment);
        }

        #endregion

        #region IMetaDataInt メンバー

        /// <summary>
        /// 単位を返却する
        /// </summary>
        /// <returns>単位</returns>
        public string GetUnitString()
        {
            return _unit;
        }

        /// <summary>
        /// 最大値を返却する
        /// </summary>
        /// <returns>最大値</returns>
        public int GetMax()
        {
            // The bounds are returned exactly as given; unlike the double data, there is no
            // allowed list to widen them.
            return _maxValue;
        }

        /// <summary>
        /// 最小値を返却する
        /// </summary>
        /// <returns>最小値</returns>
        public int GetMin()
        {
            return _minValue;
        }

        #endregion

        #region IMetaDataIncrementInt メンバー

        /// <summary>
        /// インクリメントを返却する
        /// </summary>
        /// <returns>インクリメット</returns>
        public int GetIncrement()
        {
            return _increment;
        }

        #endregion

        #region IIDDataValue メンバー

        public int GetIntValue()
        {
            return _value;
        }

        #endregion

        #region IMetaDataInt メンバー

        public int GetDefaultIntValue()
        {
            return _defaultValue;
        }

        #endregion

        #region IMetaDataInt メンバー
        public EUpdateResult UpdateByIntValue(int value)
        {
            // Stores the value with no checks and always reports Success.
            _value = value;
            return EUpdateResult.Success;
        }
        #endregion

        #region IMetaDataInt メンバー

        public void SetAvailable(bool available)
        {
            // Changes availability in place; instances built earlier by CreateChanged keep their
            // own flag.
            _available = available;
        }

        #endregion

        #region IMetaDataInt メンバー

        public void SetReadonly(bool isReadonly)
        {
            // Changes the read-only flag in place; Update and UpdateByIntValue don't consult it.
            _isReadonly = isReadonly;
        }

        #endregion
    }
}
