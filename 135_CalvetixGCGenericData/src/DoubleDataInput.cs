/*
 * Describes one numeric double input item for a designer: its ID, display name, unit, minimum and
 * maximum, increment, decimal places derived from the increment, and the current and default
 * values. Values arrive through Update, UpdateByDoubleValue or CreateChanged without range checks;
 * checking is separate. Validate tests only the widened min–max range, while ValidateInputValue
 * also checks decimal places and the increment step. CreateRounded rounds values to the derived
 * decimal places. A hide-max flag, set by the constructor without a max argument, switches the
 * range text shown to users to a minimum-and-increment form.
 */
using System;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// 入力クリッピング用のDouble値入力クラス
    /// デザイナー用
    /// </summary>
    public class DoubleDataInput : IIDDataInputExpressionDouble, IUpdatableMetaData
    {
        private double _defaultValue;
        private bool _isReadonly;
        /// <summary>
        /// Number of decimal places, computed once from the increment by DecimalPlacesService. It
        /// drives GetValue, rounding and the input digit check.
        /// </summary>
        private int _decimalPlaces;
        /// <summary>
        /// When true, the user-facing range text leaves out the maximum. Only the constructor
        /// without a max argument sets it, and CreateChanged copies it across.
        /// </summary>
        private bool _hideMaxValue;

        private string _id = string.Empty;
        /// <summary>
        /// The current value is kept in an AtomicAccessValue and read and written only through its
        /// Value property.
        /// </summary>
        private AtomicAccessValue<double> _value = new AtomicAccessValue<double>(0.0);
        private string _displayName = string.Empty;
        private string _unit = string.Empty;
        /// <summary>
        /// Double.MinValue is the most negative finite double, not the smallest positive one, so
        /// the field default puts no lower limit in place.
        /// </summary>
        private double _minValue = Double.MinValue;
        private double _maxValue = Double.MaxValue;
        private bool _available = true;
        private double _increment = 0.1;

        /// <summary>
        /// DoubleDataInput クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">メタ情報の表示名</param>
        /// <param name="defaultValue">デフォルトの値</param>
        /// <param name="unit">単位</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="increment">入力時の増減単位</param>
        /// <param name="available">有効無効。無効な場合はテキストボックスはDisable表示</param>
        /// <param name="isReadonly">Readonlyであるかどうか</param>
        public DoubleDataInput(
            string id,
            string displayName,
            double defaultValue,
            string unit,
            double min,
            double max,
            double increment,
            bool available,
            bool isReadonly)
        {
            _id = id;
            // An empty or null display name falls back to the ID, so GetDisplayName never returns
            // empty for a non-empty ID.
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = unit != null ? unit : string.Empty;
            _minValue = min;
            _maxValue = max;
            _hideMaxValue = false;
            // The current value starts at the default; only the last constructor takes a separate
            // starting value.
            _value.Value = _defaultValue;
            _decimalPlaces = new DecimalPlacesService().GetDecimalPlaces(increment);
            _available = available;
            _isReadonly = isReadonly;
            _increment = increment;
        }

        /// <summary>
        /// DoubleDataInput クラスの新しいインスタンスを初期化します。最大値を強制的に float.MaxValue に設定し非表示にするコン
        /// ストラクタです。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">メタ情報の表示名</param>
        /// <param name="defaultValue">デフォルトの値</param>
        /// <param name="unit">単位</param>
        /// <param name="min">最小値</param>
        /// <param name="increment">入力時の増減単位</param>
        /// <param name="available">有効無効。無効な場合はテキストボックスはDisable表示</param>
        /// <param name="isReadonly">Readonlyであるかどうか</param>
        public DoubleDataInput(
            string id,
            string displayName,
            double defaultValue,
            string unit,
            double min,
            double increment,
            bool available,
            bool isReadonly)
        {
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = unit != null ? unit : string.Empty;
            _minValue = min;
            // The maximum is float's largest value widened to double, which is far below
            // Double.MaxValue but still effectively unbounded for input.
            _maxValue = Convert.ToDouble(float.MaxValue);
            _hideMaxValue = true;
            _value.Value = _defaultValue;
            _decimalPlaces = new DecimalPlacesService().GetDecimalPlaces(increment);
            _available = available;
            _isReadonly = isReadonly;
            _increment = increment;
        }
        /// <summary>
        /// DoubleDataInput クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">メタ情報の表示名</param>
        /// <param name="defaultValue">デフォルトの値</param>
        /// <param name="unit">単位</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="increment">入力時の増減単位</param>
        /// <param name="available">有効無効。無効な場合はテキストボックスはDisable表示</param>
        /// <param name="isReadonly">Readonlyであるかどうか</param>
        /// <param name="value">初期時の値</param>
        public DoubleDataInput(
            string id,
            string displayName,
            double defaultValue,
            string unit,
            double min,
            double max,
            double increment,
            bool available,
            bool isReadonly,
            double value)
        {
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = unit != null ? unit : string.Empty;
            _minValue = min;
            _maxValue = max;
            _hideMaxValue = false;
            _value.Value = value;
            _decimalPlaces = new DecimalPlacesService().GetDecimalPlaces(increment);
            _available = available;
            _isReadonly = isReadonly;
            _increment = increment;
        }

        #region IIDDataValue メンバ

        /// <summary>
        /// 値を取得します。
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetValue()
        {
            // The value carries the decimal places, whereas GetDefault builds a DoubleValue
            // without them.
            return new DoubleValue(_id, _value.Value, GetInputDecimalPlaces());
        }

        /// <summary>
        /// 値から、表示データを更新します。
        /// </summary>
        /// <param name="value">更新値</param>
        /// <returns>更新結果</returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // The ID is checked before the type, so a value for another item is reported as
            // InvalidID even if it is a double.
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }

            // A value with the right ID but not of double type is reported as InvalidType after
            // the ID check passes.
            IValueDouble doubleValue = value as IValueDouble;

            if (doubleValue == null)
            {
                return EUpdateResult.InvalidType;
            }

            // The new value is stored without any range or step check; Validate must be called
            // separately to check it.
            _value.Value = doubleValue.GetValue();

            return EUpdateResult.Success;
        }

        /// <summary>
        /// 値から新しいメタデータを作成します
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            // CreateChanged does not compare IDs. Any double value is accepted, and a non-double
            // keeps the current value in the copy.
            IValueDouble doubleValue = newValue as IValueDouble;

            if (doubleValue == null)
            {
                // CreateChanged always uses the explicit-max constructor, then carries over the
                // hide flag so a hidden-max instance keeps the max hidden.
                DoubleDataInput unchanged = new DoubleDataInput(_id, _displayName, _defaultValue, _unit, _minValue, _maxValue, _increment, _available, _isReadonly, _value.Value);
                unchanged._hideMaxValue = _hideMaxValue;
                return unchanged;
            }

            double value = doubleValue.GetValue();

            // The copy keeps every setting of this instance and takes only the new value, so this
            // instance is left unchanged.
            DoubleDataInput createdData = new DoubleDataInput(_id, _displayName, _defaultValue, _unit, _minValue, _maxValue, _increment, _available, _isReadonly, value);
            createdData._hideMaxValue = _hideMaxValue;

            return createdData;
        }

        #endregion


        #region IIDData メンバ

        /// <summary>
        /// ID取得
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// 表示名取得
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>
        /// バリューオブジェクトの生成
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetDefault()
        {
            return new DoubleValue(_id, _defaultValue);
        }

        /// <summary>
        /// Availability
        /// </summary>
        /// <returns></returns>
        public bool IsAvailable()
        {
            return _available;
        }


        #endregion

        #region　IIDMetaDataValidate メンバ
        /// <summary>
        /// バリデーションを行います。
        /// </summary>
        /// <param name="value">バリデーションを行う値</param>
        /// <returns>検証結果</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueDouble doubleValue = value as IValueDouble;

            if (doubleValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            double srcValue = doubleValue.GetValue();

            return ValidateValue(srcValue);
        }

        /// <summary>
        /// バリデーションを行います。
        /// </summary>
        /// <returns>検証結果</returns>
        public IValidationResult Validate()
        {
            return ValidateValue(_value.Value);
        }

        private IValidationResult ValidateValue(double doublevalue)
        {
            // The range is widened by RANGE_CHECK_EPSILON on each side, so with a positive epsilon
            // a value exactly equal to min or max still passes even though the comparisons are
            // strict.
            bool isRangeValid = (_minValue < doublevalue + DecimalPlacesService.RANGE_CHECK_EPSILON) && ((doublevalue - DecimalPlacesService.RANGE_CHECK_EPSILON) < _maxValue);
            if (!isRangeValid)
            {
                // The failure text uses the plain min–max range, not the display range with
                // increment used by ValidateInputValue.
                return new ValidationResult(false, string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation()));
            }
            return new ValidationResult(true);

        }

        /// <summary>
        /// リードオンリー情報
        /// </summary>
        /// <returns></returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// 検証に利用をされている範囲情報
        /// </summary>
        /// <returns></returns>
        public string GetRangeInformation()
        {
            return GetRangeInformation(_minValue, _maxValue);
        }


        /// <summary>
        /// 検証に利用をされている範囲情報
        /// </summary>
        /// <returns></returns>
        protected virtual string GetRangeInformation(double minValue, double maxValue)
        {
            // Formats the raw doubles with the Range_MinMax resource, without the digit formatting
            // used for the display range.
            return string.Format(GenericDataResource.Range_MinMax, minValue, maxValue);
        }

        #endregion

        #region IIDMetaDataNumericalAttribute メンバ

        /// <summary>
        /// 単位
        /// </summary>
        /// <returns></returns>
        public string GetUnitString()
        {
            return _unit;
        }

        /// <summary>
        /// 最大値取得
        /// </summary>
        /// <returns></returns>
        public double GetMax()
        {
            return _maxValue;
        }

        /// <summary>
        /// 最小値取得
        /// </summary>
        /// <returns></returns>
        public double GetMin()
        {
            return _minValue;
        }

        /// <summary>
        /// 現在の値
        /// </summary>
        /// <returns></returns>
        public double GetDoubleValue()
        {
            return _value.Value;
        }

        /// <summary>
        /// デフォルト値を取得する
        /// </summary>
        /// <returns></returns>
        public double GetDefaultDoubleValue()
        {
            return _defaultValue;
        }

        /// <summary>
        /// 値を更新する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public EUpdateResult UpdateByDoubleValue(double value)
        {
            // Sets the value directly, bypassing the ID and type checks of Update, and reports
            // success for any double.
            _value.Value = value;
            return EUpdateResult.Success;
        }
        #endregion

        #region IIDMetaDataAvailable メンバ

        /// <summary>
        /// Available制御
        /// </summary>
        /// <param name="available"></param>
        public void SetAvailable(bool available)
        {
            _available = available;
        }

        /// <summary>
        /// Readonly制御
        /// </summary>
        /// <param name="isReadonly"></param>
        public void SetReadonly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        #endregion

        #region IIDMetaDataInputValidate メンバ

        /// <summary>
        /// 少数桁数取得
        /// </summary>
        /// <returns></returns>
        public int GetInputDecimalPlaces()
        {
            return _decimalPlaces;
        }

        /// <summary>
        /// 入力時の増減単位
        /// </summary>
        /// <returns></returns>
        public double GetInputIncrement()
        {
            return _increment;
        }

        /// <summary>
        /// 入力値のバリデーションを行います。
        /// </summary>
        /// <param name="value">バリデーションを行う値</param>
        /// <returns>検証結果</returns>
        public IValidationResult ValidateInputValue(IValueAbstruct value)
        {
            IValueDouble doubleValue = value as IValueDouble;

            if (doubleValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            // Three checks must all pass: the value has no more decimal places than the increment,
            // it lies within the range widened by epsilon, and it sits on a step of the increment
            // counted from the minimum.
            double srcValue = doubleValue.GetValue();
            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            // The decimal places of the entered value itself are counted. For example, 1.25
            // exceeds the allowed digits when the increment gives one place.
            int decimalPlaces = decimalPlacesService.GetDecimalPlaces(srcValue);
            bool isDecimalPlacesValid = decimalPlaces <= _decimalPlaces;
            bool isRangeValid = (_minValue - DecimalPlacesService.RANGE_CHECK_EPSILON < srcValue) && (srcValue < _maxValue + DecimalPlacesService.RANGE_CHECK_EPSILON);
            // The increment grid is anchored at the minimum, so the allowed values are min, min +
            // increment, min + 2 × increment, and so on.
            IncrementCheckService incrementCheckService = new IncrementCheckService(_minValue, _increment);
            bool isIncrementValid = incrementCheckService.Check(srcValue);
            bool result = isDecimalPlacesValid && isRangeValid && isIncrementValid;

            if (!result)
            {
                // The failure text shows the display range, including the increment and, unless
                // hidden, the maximum.
                return new ValidationResult(false, string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetDisplayRangeInformation()));
            }

            return new ValidationResult(true);
        }

        /// <summary>
        /// 入力時バリデーションメッセージ作成用
        /// </summary>
        /// <param name="rangeInfo">範囲情報</param>
        protected string CreateValidationFailedMessage(string rangeInfo)
        {
            // Builds the same failure text as ValidateInputValue from a range text that the caller
            // supplies.
            return string.Format(GenericDataResource.Message_ValueIsNotCorrect, rangeInfo);
        }

        /// <summary>
        /// ユーザ入力表示用範囲情報文字列作成
        /// </summary>
        /// <returns></returns>
        public string GetDisplayRangeInformation()
        {
            return GetDisplayRangeInformation(_minValue, _maxValue, _increment);
        }

        /// <summary>
        /// ユーザ入力表示用範囲情報文字列作成
        /// </summary>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="increment">増減値</param>
        /// <returns></returns>
        protected virtual string GetDisplayRangeInformation(double minValue, double maxValue, double increment)
        {
            // Bounds are printed with as many digits as the increment has. For example, two places
            // give format F2, so a minimum of 0 is shown as 0.00. The increment itself is passed
            // unformatted.
            int decimalPlaces = new DecimalPlacesService().GetDecimalPlaces(increment);
            string displayFormat = "F" + decimalPlaces.ToString();
            // The choice follows the instance's _hideMaxValue field, not the maxValue argument.
            if (_hideMaxValue)
            {
                return string.Format(GenericDataResource.Range_MinIncrement, minValue.ToString(displayFormat), increment);
            }
            else
            {
                return string.Format(GenericDataResource.Range_MinMaxIncrement, minValue.ToString(displayFormat), maxValue.ToString(displayFormat), increment);
            }
        }

        #endregion

        #region IIDMetaDataCalcDigits メンバ

        /// <summary>
        /// バリューの丸め計算桁数
        /// </summary>
        /// <returns></returns>
        public int GetDecimalPlaces()
        {
            return _decimalPlaces;
        }

        /// <summary>
        /// バリューの丸めを行います。
        /// </summary>
        /// <param name="srcValue">バリュー</param>
        /// <returns>丸められた新しいバリュー</returns>
        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            IValueDouble doubleValue = srcValue as IValueDouble;

            if (doubleValue == null)
            {
                // A value that is not a double is returned as it is, without rounding.
                return srcValue;
            }

            double value = doubleValue.GetValue();
            // Midpoints round away from zero. For example, with one decimal place 2.25 becomes 2.3
            // and −2.25 becomes −2.3.
            double decimalPlaceAdjusted = Math.Round(value, GetDecimalPlaces(), MidpointRounding.AwayFromZero);

            // The rounded number is put into a new value through the source value's own
            // CreateChanged, so its ID and value type come from the source value.
            return doubleValue.CreateChanged(decimalPlaceAdjusted);
        }

        #endregion

        #region IIDMetaDataChangePoint メンバ

        /// <summary>
        /// 増減値取得
        /// </summary>
        /// <returns></returns>
        public double GetIncrement()
        {
            return _increment;
        }
        #endregion
    }
}
