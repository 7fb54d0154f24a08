using System;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>ブール値リモート入力・出力の一行パラメータ<para>One-line parameter of remote input / output of Boolean value</para></summary>
    public class BoolData : IIDData, IMetaDataNamedBool
    {
        /// <summary>設定ID<para>Configuration ID</para></summary>
        private string _id;

        /// <summary>表示名称<para>Display name</para></summary>
        private string _displayName;

        /// <summary>初期値<para>Initial value</para></summary>
        private bool _defaultValue;

        /// <summary>値<para>Value</para></summary>
        private bool _value;

        /// <summary>初期不活性<para>Initial inactivity</para></summary>
        private bool _isReadonly;

        /// <summary>設定対象とするか<para>Do you want to set it?</para></summary>
        private bool _available = true;

        /// <summary>true時表示文字<para>At true time, displayed characters</para></summary>
        private string _trueDisplayValue = true.ToString();

        /// <summary>false表示文字<para>false Display character</para></summary>
        private string _falseDisplayValue = false.ToString();

        /// <summary>設定ID、表示名称、初期値</summary>
        /// <param name="id">設定ID<para>Configuration ID</para></param>
        /// <param name="displayName">表示名称</param>
        /// <param name="defaultValue">初期値<para>Initial value</para></param>
        /// <param name="available">設定対象とするか<para>Do you want to set it?</para></param>
        /// <param name="isReadonly">初期不活性<para>Initial inactivity</para></param>
        public BoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly)
        {
            // The id ties this parameter to the BoolValue objects it issues and accepts.
            _id = id;

            // A null or empty display name falls back to the id, so the UI always has a label.
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;

            _defaultValue = defaultValue;
            // A new parameter starts at its default until a value is given or updated.
            _value = _defaultValue;

            _available = available;
            _isReadonly = isReadonly;
        }

        /// <summary>設定ID、表示名称、初期値、値</summary>
        /// <param name="id">設定ID<para>Configuration ID</para></param>
        /// <param name="displayName">表示名称</param>
        /// <param name="defaultValue">初期値<para>Initial value</para></param>
        /// <param name="available">設定対象とするか<para>Do you want to set it?</para></param>
        /// <param name="isReadonly">初期不活性<para>Initial inactivity</para></param>
        /// <param name="value">値<para>Value</para></param>
        public BoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, bool value)
            : this(id, displayName, defaultValue, available, isReadonly)
        {
            // This runs after the chained constructor has set the default, so it overrides the
            // starting value.
            _value = value;
        }

        /// <summary>設定ID、表示名称、初期値、true時表示名称、false時表示名称</summary>
        /// <param name="id">設定ID<para>Configuration ID</para></param>
        /// <param name="displayName">表示名称</param>
        /// <param name="defaultValue">初期値<para>Initial value</para></param>
        /// <param name="available">設定対象とするか<para>Do you want to set it?</para></param>
        /// <param name="isReadonly">初期不活性<para>Initial inactivity</para></param>
        /// <param name="trueDisplayName">true表示名称</param>
        /// <param name="falseDisplayName">false表示名称</param>
        public BoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, string trueDisplayName, string falseDisplayName)
            : this(id, displayName, defaultValue, available, isReadonly)
        {
            // The labels replace true.ToString() and false.ToString(), which GetDisplayValue and
            // GetInternalValue map to and from.
            _trueDisplayValue = trueDisplayName;
            _falseDisplayValue = falseDisplayName;
        }

        /// <summary>設定ID、表示名称、初期値、true時表示名称、false時表示名称、値</summary>
        /// <param name="id">設定ID<para>Configuration ID</para></param>
        /// <param name="displayName">表示名称</param>
        /// <param name="defaultValue">初期値<para>Initial value</para></param>
        /// <param name="available">設定対象とするか<para>Do you want to set it?</para></param>
        /// <param name="isReadonly">初期不活性<para>Initial inactivity</para></param>
        /// <param name="trueDisplayName">true表示名称</param>
        /// <param name="falseDisplayName">false表示名称</param>
        /// <param name="value">値<para>Value</para></param>
        public BoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, string trueDisplayName, string falseDisplayName, bool value)
            : this(id, displayName, defaultValue, available, isReadonly, value)
        {
            // The chained constructor has already set the value; only the labels are added here.
            _trueDisplayValue = trueDisplayName;
            _falseDisplayValue = falseDisplayName;
        }

        /// <summary> 保持している値を返す<para>Returns the held value</para></summary>
        /// <returns>値<para>Value</para></returns>
        public IValueAbstruct GetValue()
        {
            // A fresh snapshot is returned, so changing it does not alter this object.
            return new BoolValue(_id, _value);
        }

        /// <summary>値を更新する<para>Update value</para></summary>
        /// <param name="value">新しい値<para>New value</para></param>
        /// <returns>更新結果<para>Update result</para></returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // The id is checked first, so a wrong id with a wrong type reports InvalidID.
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }

            var typeTgt = value as IValueBool;
            if (typeTgt == null)
            {
                return EUpdateResult.InvalidType;
            }

            // The value is changed in place only after both checks pass.
            _value = typeTgt.GetValue();
            return EUpdateResult.Success;
        }

        /// <summary>値が変更された新規インスタンスを作り返す<para>Returns a new instance with the changed value</para></summary>
        /// <param name="value">新規値<para>New value</para></param>
        /// <returns>新規インスタンス<para>New instance</para></returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            // Null is returned for a value of the wrong type, so callers must check for it.
            var converted = value as IValueBool;
            if (converted == null)
            {
                return null;
            }

            // The id, the flags and the custom true and false labels are carried over.
            return new BoolData(_id, _displayName, _defaultValue, _available, _isReadonly, _trueDisplayValue, _falseDisplayValue, converted.GetValue());
        }

        /// <summary>設定値IDを返す<para>Returns the setting value ID</para></summary>
        /// <returns>設定値ID<para>Setting value ID</para></returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>GUI表示名称を返す<para>Return GUI display name</para></summary>
        /// <returns>GUI表示名称<para>GUI Display Name</para></returns>
        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>初期値（新規作成用）を返す<para>Returns the initial value (for new creation)</para></summary>
        /// <returns>初期値<para>Initial value</para></returns>
        public IValueAbstruct GetDefault()
        {
            // The default is returned as a new value on each call.
            return new BoolValue(_id, _defaultValue);
        }

        /// <summary>渡された値が妥当かを検査する<para>Check if the passed value is valid</para></summary>
        /// <param name="value">値<para>Value</para></param>
        /// <returns>検査結果<para>Check Results</para></returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            // 常に成功（強制的にブール値の値のみ渡されるので）
            // Always succeeded (because only Boolean values ​​are passed forcibly)
            return new ValidationResult(true);
        }

        /// <summary>保持している値が妥当かを検査する<para>Check if the values ​​being held are valid</para></summary>
        /// <returns>検査結果<para>Check Results</para></returns>
        public IValidationResult Validate()
        {
            // 常に成功（強制的にブール値の値のみ渡されるので）
            // Always succeeded (because only Boolean values ​​are passed forcibly)
            return new ValidationResult(true);
        }

        /// <summary>設定対象とするかどうかを返す<para>Return whether or not to set</para></summary>
        /// <returns>設定対象とするかどうか（true：設定可能、false：設定不可能）<para>Whether to set (true: settable, false: unsettable)</para></returns>
        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary> ユーザによる値の変更を禁止しているか返す <para>Returns whether the user has prohibited changing values</para> </summary>
        /// <returns>true：禁止、false：可能<para>true: prohibited, false: possible</para> </returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>UIへ出力する範囲の説明文章を返す<para>Returns range explanation text to be output to UI</para></summary>
        /// <returns>説明文章<para>Explanation text</para></returns>
        public string GetRangeInformation()
        {
            // The range text comes from the current UI culture resources.
            return GenericDataResource.Range_BoolValue;
        }

        /// <summary>値を返す<para>Return value</para></summary>
        /// <returns>値<para>Value</para></returns>
        public bool GetBoolValue()
        {
            return _value;
        }

        /// <summary>値を更新する<para>Update value</para></summary>
        /// <param name="value">新しい値<para>New value</para></param>
        /// <returns>更新結果<para>Update result</para></returns>
        public EUpdateResult UpdateByBoolValue(bool value)
        {
            // Unlike Update, there is no id or type check, so this always succeeds.
            _value = value;
            return EUpdateResult.Success;
        }

        /// <summary>表示値をtrue表示名とfalse表示名で置き換える<para>Replaces the display value with the true display name and the false display name.</para></summary>
        /// <param name="value">表示値</param>
        /// <returns>変換後の文字列</returns>
        public string GetDisplayValue(IValue value)
        {
            // Null is returned for a non-bool value, so callers must handle it.
            var typeTgt = value as IValueBool;
            if (typeTgt == null)
            {
                return null;
            }

            if (!typeTgt.GetValue())
            {
                return _falseDisplayValue;
            }

            return _trueDisplayValue;
        }

        /// <summary>表示値を保持している情報で置き換える</summary>
        /// <param name="displayValue">true表示名／false表示名</param>
        /// <returns>変換後の値</returns>
        public IValue GetInternalValue(string displayValue)
        {
            // Matching is exact and case-sensitive; if both labels are equal, true wins.
            if (_trueDisplayValue == displayValue)
            {
                return new BoolValue(_id, true);
            }
            else if (_falseDisplayValue == displayValue)
            {
                return new BoolValue(_id, false);
            }

            // Null is returned for text that matches neither label.
            return null;
        }


        /// <summary>true表示を返します。</summary>
        /// <returns>true表示</returns>
        public string GetTrueDisplayValue()
        {
            return _trueDisplayValue;
        }

        /// <summary>false表示を返します。</summary>
        /// <returns>false表示</returns>
        public string GetFalseDisplayValue()
        {
            return _falseDisplayValue;
        }
    }
}
