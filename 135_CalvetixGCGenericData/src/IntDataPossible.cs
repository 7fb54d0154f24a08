/*
 * Holds one integer setting whose allowed values are a fixed list of named integers, each pairing
 * a number with a display string. The constructor copies that list and derives minimum, maximum
 * and step from it once, and the list and these three values do not change afterwards. The current
 * value is changed in place by Update or UpdateByIntValue, or carried into a new instance by
 * CreateChanged. None of these paths checks the value against the list; membership is tested only
 * by the Validate overloads. Lookups between numbers and display strings all scan the same list
 * and take the first match.
 */
using Calvetix.GCKeyValueMetaData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// 本クラスは、nominallty unacceptable value依存対策のためにPossibleValues専用で追加されたクラスです。
    /// 非推奨ということは認識していますが、切り離し時間が取れないので本クラスを追加して対応しました。
    /// </summary>
    public class IntDataPossible : IIDData, IMetaDataUnit, IMetaDataMinMaxInt, IMetaDataIncrementInt, IUpdatableMetaData, IMetaDataPossibleInt, IMetaDataDisplayValue
    {
        /// <summary>
        /// Current value. It may hold a number that is not in the list, because neither the
        /// constructor nor either update method checks membership.
        /// </summary>
        private int _value;
        private int _defaultValue;
        private bool _isReadonly;
        /// <summary>
        /// Min, max and step are fixed in the constructor from the list and are only reported by
        /// GetMin, GetMax and GetIncrement. Validation ignores them and tests list membership only.
        /// </summary>
        private readonly int _minValue;
        private readonly int _maxValue;
        private readonly int _increment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">名前</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位</param>
        /// <param name="available">利用状態</param>
        /// <param name="isReadonly">Readonly</param>
        /// <param name="possibleIntList">取り得る値のリスト</param>
        public IntDataPossible(
            string id, string displayName, int defaultValue, string unit,
            bool available, bool isReadonly,
            List<INamedInt> possibleIntList
            )
            : this(id, displayName, defaultValue, unit, available, isReadonly, possibleIntList, defaultValue)
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">名前</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位</param>
        /// <param name="available">利用状態</param>
        /// <param name="isReadonly">Readonly</param>
        /// <param name="possibleIntList">取り得る値のリスト</param>
        /// <param name="value">値</param>
        public IntDataPossible(
            string id, string displayName, int defaultValue, string unit,
            bool available, bool isReadonly,
            List<INamedInt> possibleIntList,
            int value
            )
        {
            // The ID is stored as given. An empty or null display name falls back to the ID, and a
            // null unit becomes an empty string.
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = unit == null ? "" : unit;
            _available = available;
            _isReadonly = isReadonly;
            // The entries are copied into this object's own list, so later changes to the caller's
            // list do not reach it, though the entry objects are shared. A null list makes
            // AddRange throw ArgumentNullException.
            _possibleIntList.AddRange(possibleIntList);
            // The initial value is taken as given, without checking it against the list. The
            // shorter constructor passes the default here.
            _value = value;

            // An empty list gives min and max of 0 and a step of 1.
            if (_possibleIntList.Count() == 0)
            {
                _maxValue = 0;
                _minValue = 0;
                _increment = 1;
            }
            else
            {
                // Min and max start at the first entry and are widened by the loop below. With
                // exactly one entry, both equal that entry and the step is 1.
                _maxValue = _possibleIntList.First().GetValue();
                _minValue = _possibleIntList.First().GetValue();
                if (_possibleIntList.Count() <= 1)
                {
                    _increment = 1;
                }
                else
                {
                    // The step is the smallest difference between a later entry and the first
                    // entry, not between neighbours. Example: for values 0, 2, 5 the step starts
                    // at 2; i=1 gives 2 and i=2 gives 5, so the step stays 2, while min is 0 and
                    // max is 5.
                    var firstValue = _possibleIntList[0].GetValue();
                    _increment = _possibleIntList[1].GetValue() - firstValue;
                    for (int i = 1; i < _possibleIntList.Count(); i++)
                    {
                        int value1 = _possibleIntList[i].GetValue();
                        //最大
                        _maxValue = _maxValue < value1 ? value1 : _maxValue;
                        //最小
                        _minValue = value1 < _minValue ? value1 : _minValue;
                        //インクリメント
                        int increment = _possibleIntList[i].GetValue() - firstValue;
                        _increment = increment < _increment ? increment : _increment;
                    }
                }
            }
        }

        

        /// <summary>
        /// 値の取得
        /// </summary>
        /// <returns>値</returns>
        public IValueAbstruct GetValue()
        {
            // A new IntValue is built on each call, tagged with this object's ID.
            return new IntValue(_id, _value);
        }

        /// <summary>
        /// 値の更新
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>更新結果</returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // A value for another ID is rejected before the type check. An int value is then
            // stored without checking the list, so Validate can fail afterwards.
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }

            var intValue = value as IValueInt;
            if (intValue == null)
            {
                return EUpdateResult.InvalidType;
            }
            _value = intValue.GetValue();
            return EUpdateResult.Success;
        }

        /// <summary>
        /// 変更時の新しいオブジェクトを生成しないと、内部のID配列を更新したHashも新しくできない。
        /// </summary>
        /// <param name="newValue">新しい値</param>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            // A value that is not an int leaves the copy with the current value, and the ID of the
            // new value is not compared. The copy re-derives min, max and step from the same
            // entries, while this object stays unchanged.
            var intValue = newValue as IValueInt;
            if (intValue == null)
            {
                return new IntDataPossible(_id, _displayName, _defaultValue, _unit, _available, _isReadonly, _possibleIntList, _value);
            }
            int value = intValue.GetValue();
            return new IntDataPossible(_id, _displayName, _defaultValue, _unit, _available, _isReadonly, _possibleIntList, value);
        }


        private string _id = string.Empty;

        /// <summary>
        /// IDを返す
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return this._id;
        }

        /// <summary>
        /// 表示名を返す
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return this._displayName;
        }


        private string _displayName = string.Empty;

        /// <summary>
        /// 既定値を返す
        /// </summary>
        public IValueAbstruct GetDefault()
        {
            return new IntValue(_id, _defaultValue);
        }

        private bool _available = true;

        /// <summary>
        /// 利用可否を返す
        /// </summary>
        /// <returns>利用可能な時trueを返す</returns>
        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary>
        /// バリデート処理
        /// </summary>
        /// <param name="value">バリデート対象の値</param>
        /// <returns>バリデートの結果</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            // Non-int values fail with the type error message before any list lookup.
            var intValue = value as IValueInt;
            if (intValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            var intvalue = intValue.GetValue();
            return ValidateValue(intvalue);
        }

        /// <summary>
        /// バリデート処理
        /// </summary>
        /// <returns>バリデートの結果</returns>
        public IValidationResult Validate()
        {
            return ValidateValue(_value);
        }

        private IValidationResult ValidateValue(int intvalue)
        {
            // Success needs an entry with exactly this number. On failure the message is built
            // from GetRangeInformation, so with an empty list every value fails and the message
            // carries an empty range text.
            bool isSuccess = _possibleIntList.Exists(one => one.GetValue() == intvalue);
            if (!isSuccess)
            {
                return new ValidationResult(false, string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation()));
            }

            return new ValidationResult(true);
        }


        /// <summary>
        /// Readonlyを返す
        /// </summary>
        /// <returns>Readonlyの時trueを返す</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// 入力できる値のレンジ情報を返す
        /// </summary>
        /// <returns>入力できる値のレンジ情報</returns>
        public string GetRangeInformation()
        {
            // An empty list yields an empty string rather than the formatted range text.
            if (_possibleIntList.Count() <= 0)
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            // Display strings are joined in list order, with the delimiter resource and a space
            // after each one except the last. For display values A, B and C the inner text is A,
            // delimiter, space, B, delimiter, space, C, which is then placed into the
            // Range_PossibleValue format.
            for (int i = 0; i < _possibleIntList.Count(); i++)
            {
                sb.Append(_possibleIntList[i].GetDisplayValue());
                if (i < _possibleIntList.Count() - 1)
                {
                    sb.Append(GenericDataResource.Range_PossibleValue_Delimiter);
                    sb.Append(" ");
                }
            }
            return string.Format(GenericDataResource.Range_PossibleValue, sb.ToString());
        }

        private string _unit = string.Empty;

        /// <summary>
        /// 単位を取得する。
        /// </summary>
        /// <returns></returns>
        public string GetUnitString()
        {
            return _unit;
        }

        /// <summary>
        /// 最大値を返す
        /// </summary>
        /// <returns></returns>
        public int GetMax()
        {
            return _maxValue;
        }

        /// <summary>
        /// 最小値を返す
        /// </summary>
        /// <returns></returns>
        public int GetMin()
        {
            return _minValue;
        }

        /// <summary>
        /// インクリメント値を返す
        /// </summary>
        /// <returns></returns>
        public int GetIncrement()
        {
            return _increment;
        }

        /// <summary>
        /// int値を返す
        /// </summary>
        /// <returns>int値</returns>
        public int GetIntValue()
        {
            return _value;
        }

        /// <summary>
        /// デフォルトのint値を返す
        /// </summary>
        /// <returns>デフォルト値を返す</returns>
        public int GetDefaultIntValue()
        {
            return _defaultValue;
        }

        /// <summary>
        /// int値を更新する
        /// </summary>
        /// <param name="value">int値</param>
        /// <returns>処理結果</returns>
        public EUpdateResult UpdateByIntValue(int value)
        {
            // Stores any int and always reports Success. Unlike Update, it performs no ID, type or
            // list check.
            _value = value;
            return EUpdateResult.Success;
        }

        /// <summary>
        /// Filled only by the constructor; no member adds or removes entries afterwards, which
        /// keeps min, max and step consistent with it.
        /// </summary>
        private List<INamedInt> _possibleIntList = new List<INamedInt>();

        /// <summary>
        /// 利用可否を設定する
        /// </summary>
        /// <param name="available">利用状態にするときはtrue。そうでないときはfalse</param>
        public void SetAvailable(bool available)
        {
            _available = available;
        }

        /// <summary>
        /// Readonly可否を設定する
        /// </summary>
        /// <param name="isReadonly">読み込み専用状態にするときはtrue。そうでないときはfalse</param>
        public void SetReadonly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        /// <summary>
        /// 取り得る値一覧を取得する
        /// </summary>
        /// <returns>取り得る値一覧</returns>
        public INamedInt[] GetNamedValues()
        {
            // ToArray returns a new array on each call, so callers cannot change this list through
            // it, although the entries are the same objects.
            return _possibleIntList.ToArray();
        }

        /// <summary>
        /// 引数に渡した値に対応する表示名を返す。
        /// </summary>
        /// <param name="value">表示名の表示対象となる値</param>
        /// <returns>対応する表示名。見つからない場合はnull</returns>
        public string GetDisplayValue(IValue value)
        {
            // Returns null for a non-int value or for a number not in the list. If several entries
            // share the number, the first one's display string is returned.
            var intValue = value as IValueInt;
            if (intValue == null)
            {
                return null;
            }
            var namedInt = _possibleIntList.FirstOrDefault(one => one.GetValue() == intValue.GetValue());
            if (namedInt == null)
            {
                return null;
            }
            return namedInt.GetDisplayValue();
        }

        /// <summary>
        /// 引数に渡した表示名に対応する値を返す。
        /// </summary>
        /// <param name="displayValue">対応する値を探すための表示名</param>
        /// <returns>対応する値。見つからない場合はnull</returns>
        public IValue GetInternalValue(string displayValue)
        {
            // Matching is exact string equality on display strings, and the first match wins. The
            // returned IntValue carries this object's ID.
            var namedInt = _possibleIntList.FirstOrDefault(one => one.GetDisplayValue() == displayValue);
            if (namedInt == null)
            {
                return null;
            }
            return new IntValue(_id, namedInt.GetValue());
        }

        /// <summary>
        /// 表示名を取得する
        /// </summary>
        /// <returns>表示名</returns>
        public string GetDisplayValue()
        {
            // Unlike the overload that takes a value, a current value missing from the list yields
            // an empty string, not null.
            var namedInt = _possibleIntList.FirstOrDefault(one => one.GetValue() == _value);
            return namedInt != null ? namedInt.GetDisplayValue() : string.Empty;
        }
    }
}
