/*
 * Base for screen data: it raises property-change notifications, tracks whether anything changed
 * since the last ClearDirty, and keeps one error message per key in insertion order. The Validate
 * methods parse a text, check it against a UIKeyDescription's range and decimal places, and set or
 * remove that key's error. Bound controls then read errors per key through IDataErrorInfo and the
 * first error through ErrorText. Formatting helpers write doubles in the current or the invariant
 * culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.Properties;
using Calvetix.LCDriver.LCBaseUI.UIData;

namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// 画面データの基底クラス。入力文字列の範囲チェックと、項目(プロパティ名)毎のエラーを持ちます。
    /// エラーは IDataErrorInfo として ErrorProvider に表示されます。
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary> 項目毎のエラー(登録順) </summary>
        private readonly List<KeyValuePair<string, string>> _errors = new List<KeyValuePair<string, string>>();

        private bool _dirty;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの変更を通知します。nullは全プロパティの変更です。ErrorText以外の通知で編集済みになります。
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // Changes to ErrorText are not counted as edits; any other name, and null, sets the
            // dirty flag.
            if (propertyName != "ErrorText")
            {
                _dirty = true;
            }
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 最後のClearDirty以降に変更が通知されたか
        /// </summary>
        protected bool Dirty
        {
            get { return _dirty; }
        }

        protected void ClearDirty()
        {
            _dirty = false;
        }

        #region エラー

        /// <summary>
        /// 表示するエラー文字列(空ならエラーなし)
        /// </summary>
        public string ErrorText
        {
            // Subclasses may override OnGetErrorText, and a null result is shown as empty. With no
            // errors, the default pair from GetFirstError has a null value, which also becomes
            // empty.
            get { return OnGetErrorText() ?? string.Empty; }
        }

        protected virtual string OnGetErrorText()
        {
            return GetFirstError().Value;
        }

        string IDataErrorInfo.Error
        {
            get { return ErrorText; }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                // An unknown key reports no error as an empty string rather than null.
                int index = _errors.FindIndex(e => e.Key == columnName);
                return index < 0 ? string.Empty : _errors[index].Value;
            }
        }

        /// <summary>
        /// 項目のエラーを設定します。空のメッセージはエラーの除去です。
        /// </summary>
        protected void SetError(string key, string message)
        {
            // There is one entry per key, and replacing keeps the entry's position. After
            // SetError("A","x"), SetError("B","y") and SetError("A","z"), ErrorText still shows
            // A's message, now "z".
            int index = _errors.FindIndex(e => e.Key == key);
            if (string.IsNullOrEmpty(message))
            {
                if (index >= 0) _errors.RemoveAt(index);
            }
            else if (index >= 0)
            {
                _errors[index] = new KeyValuePair<string, string>(key, message);
            }
            else
            {
                _errors.Add(new KeyValuePair<string, string>(key, message));
            }
        }

        /// <summary>
        /// 項目のエラーを除去します。nullなら全項目です。
        /// </summary>
        protected void ClearError(string key)
        {
            if (key == null)
            {
                _errors.Clear();
            }
            else
            {
                SetError(key, null);
            }
        }

        protected bool HasError()
        {
            return _errors.Count > 0;
        }

        /// <summary>
        /// 最初に登録されたエラー(なければKey,Valueともnull)
        /// </summary>
        protected KeyValuePair<string, string> GetFirstError()
        {
            return _errors.FirstOrDefault();
        }

        #endregion

        #region 値チェック

        /// <summary>
        /// 整数の入力文字列を範囲チェックし、項目のエラーを更新します。範囲外・変換不可ならresultはnullです。
        /// </summary>
        protected bool ValidateIntData(string key, string text, UIKeyDescription<int> desc, out int? result)
        {
            int value;
            result = null;
            // NumberStyles.Integer allows surrounding white space and a leading sign but no
            // decimal point or thousands separator, so "1.0" fails. Example: with desc 1..10, the
            // text "11" sets a range message with 1, 10 and step 1.
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value)
                && desc != null && desc.Min <= value && value <= desc.Max)
            {
                result = value;
                SetError(key, null);
                return true;
            }
            // A null desc gives the generic invalid-value message instead of a range.
            SetError(key, desc == null ? Resources.ErrorMessage_InvalidValue
                : string.Format(Resources.ErrorMessage_InvalidRange, desc.Min, desc.Max, 1));
            return false;
        }

        /// <summary>
        /// 実数の入力文字列を範囲と小数点以下桁数(desc.DecimalPoint以内)でチェックし、項目のエラーを更新します。
        /// isShowStepInErrorなら範囲と刻みを桁数付きで、そうでなければ範囲だけを表示します。
        /// </summary>
        protected bool ValidateDoubleData(string key, string text, UIKeyDescription<double> desc, out double? result, bool isShowStepInError)
        {
            double value;
            result = null;
            // The bounds allow LC_Constant.DoubleEpsilon either way. Decimals are counted on the
            // trimmed text as typed, so with DecimalPoint 2, "1.234" fails while "1.2" and "1"
            // pass.
            if (desc != null && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                && desc.Min - value < LC_Constant.DoubleEpsilon && value - desc.Max < LC_Constant.DoubleEpsilon
                && GetDigit(text.Trim(), CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) <= desc.DecimalPoint)
            {
                result = value;
                SetError(key, null);
                return true;
            }
            if (desc == null)
            {
                SetError(key, Resources.ErrorMessage_InvalidValue);
            }
            else if (isShowStepInError)
            {
                // Example: Min 0, Max 100 and DecimalPoint 2 give "0.00", "100.00" and step
                // "0.01".
                string format = "{0:f" + desc.DecimalPoint + "}";
                SetError(key, string.Format(Resources.ErrorMessage_InvalidRange, string.Format(format, desc.Min),
                    string.Format(format, desc.Max), string.Format(format, Math.Pow(10, -desc.DecimalPoint))));
            }
            else
            {
                // Without the step, min and max are passed unformatted.
                SetError(key, string.Format(Resources.ErrorMessage_InvalidRange_NoStep, desc.Min, desc.Max));
            }
            return false;
        }

        /// <summary>
        /// 固定小数点の入力文字列を範囲チェックし、項目のエラーを更新します。
        /// </summary>
        protected bool ValidateDecimalData(string key, string text, UIKeyDescription<decimal> desc, out decimal? result)
        {
            decimal value;
            result = null;
            // NumberStyles.Number accepts thousands separators but no exponent; the digit count is
            // taken from the text, not from the parsed value.
            if (desc != null && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                && desc.Min <= value && value <= desc.Max
                && GetDigit(text.Trim(), CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) <= desc.DecimalPoint)
            {
                result = value;
                SetError(key, null);
                return true;
            }
            SetError(key, desc == null ? Resources.ErrorMessage_InvalidValue
                : string.Format(Resources.ErrorMessage_InvalidRange, desc.Min, desc.Max, Math.Pow(10, -desc.DecimalPoint)));
            return false;
        }

        /// <summary>
        /// 小数点以下の桁数("1.25"なら2)
        /// </summary>
        protected static int GetDigit(string text, string separator)
        {
            int index = text.IndexOf(separator, StringComparison.Ordinal);
            // Counts the characters after the first separator and allows separators longer than
            // one character. Unlike the editor's GetDigit it never throws, so "1.2.3" gives 3.
            return index < 0 ? 0 : text.Length - index - separator.Length;
        }

        /// <summary>
        /// 現在のCultureで小数点以下decimalPoint桁の文字列(1.236を2桁なら"1.24")
        /// </summary>
        protected static string GetDoubleFormat(double? data, int decimalPoint)
        {
            // data must have a value; a null argument makes .Value throw
            // InvalidOperationException.
            return data.Value.ToString("F" + decimalPoint);
        }

        /// <summary>
        /// InvariantCultureで小数点以下decimalPoint桁の文字列(パラメータファイル用)
        /// </summary>
        protected static string GetInvariantDoubleFormat(double data, int decimalPoint)
        {
            // The invariant culture always writes "." as the separator, so 1.5 at 2 digits is
            // "1.50" on every system.
            return data.ToString("F" + decimalPoint, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
