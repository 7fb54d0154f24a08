/*
 * A text editor for numbers where Text is the stored form and Value is parsed from it anew on
 * every read according to NumericType, so a read can rewrite Text and clear the shown error.
 * Setting Value formats it back into Text. MaskInput fixes how many decimals double values show
 * and may carry. ValidateValue compares the parsed value with a range and puts any error on an
 * ErrorProvider that the control owns. When focus leaves the control, a double value is rounded or
 * zero-padded to the mask's decimal count.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.Properties;

namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// 数値入力エディタ。Valueは入力テキストをNumericTypeの型(int/double/decimal)に変換した値(変換できなければnull)、
    /// ValidateValueで範囲と桁数(MaskInputの小数点以下の桁数)をチェックし、エラーを表示します。
    /// </summary>
    public class CalvetixNumericEditor : UltraTextEditor
    {
        /// <summary> 小数点以下の桁数(MaskInputから) </summary>
        private int _maskDigit;
        /// <summary>
        /// Never holds null, because the setter turns null into an empty string before the digit
        /// count is taken from it.
        /// </summary>
        private string _maskInput = string.Empty;
        /// <summary>
        /// Last parsed or assigned value; it only matches Text right after UpdateValue or SetText,
        /// since Text can change in between.
        /// </summary>
        private object _value;
        /// <summary>
        /// Owned by this control and disposed with it in Dispose.
        /// </summary>
        private readonly ErrorProvider _errorProvider = new ErrorProvider();

        public CalvetixNumericEditor()
        {
            PromptChar = ' ';
            NumericType = NumericType.Integer;
            TabNavigation = MaskedEditTabNavigation.NextControl;
            MaxLength = 15;
            this.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            this.Leave += new EventHandler(this.CalvetixNumericEditor_Leave);
        }

        /// <summary> 数値の種別 </summary>
        [DefaultValue(NumericType.Integer)]
        public NumericType NumericType { get; set; }

        /// <summary>
        /// PromptChar and TabNavigation are plain stored values here; nothing in this class reads
        /// them after the constructor sets them.
        /// </summary>
        [DefaultValue(' ')]
        public char PromptChar { get; set; }

        [DefaultValue(MaskedEditTabNavigation.NextControl)]
        public MaskedEditTabNavigation TabNavigation { get; set; }

        /// <summary> 入力可能な最大値/最小値(NumericTypeと同じ型) </summary>
        public object MaxValue { get; set; }
        /// <summary>
        /// Neither MinValue nor MaxValue is read inside this class; ValidateValue takes its bounds
        /// as arguments.
        /// </summary>
        public object MinValue { get; set; }

        /// <summary> 値をMaskInputの桁数に丸めて保持する </summary>
        public bool IsRoundDigit { get; set; }

        /// <summary>
        /// マスク文字列("n.nn"なら小数点以下2桁)
        /// </summary>
        [DefaultValue("")]
        public string MaskInput
        {
            get { return _maskInput; }
            set
            {
                _maskInput = value ?? string.Empty;
                // The mask is always split on the invariant ".", so "n.nn" gives 2 and "n" gives
                // 0. A mask with two dots, such as "n.n.n", makes GetDigit throw from this setter.
                _maskDigit = _maskInput.Length == 0 ? 0 : GetDigit(_maskInput, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
            }
        }

        /// <summary>
        /// 数値(読むたびにテキストから変換する)。設定するとNumericTypeの書式でテキストにします(型が違えば空)。
        /// </summary>
        [Browsable(true)]
        public new object Value
        {
            get
            {
                // Because each read reparses, a read has side effects: on success the error text
                // is cleared, and for Integer and Decimal the Text is rewritten in normalized
                // form.
                UpdateValue();
                return _value;
            }
            set
            {
                _value = value;
                // A value whose type differs from NumericType's type, such as an int while
                // NumericType is Double, is dropped: SetText clears both Text and _value.
                SetText();
            }
        }

        /// <summary> 表示中のエラー </summary>
        [DefaultValue("")]
        public string ErrorText
        {
            get { return _errorProvider.GetError(this); }
            set { _errorProvider.SetError(this, value); }
        }

        /// <summary>
        /// 入力値が min～max (NumericTypeと同じ型)にあり、Doubleでは桁数がMaskInput以内(IsRoundDigitなら問わない)ならtrue。
        /// そうでなければ範囲と刻みのエラーを表示します。
        /// </summary>
        public bool ValidateValue(object minValue, object maxValue)
        {
            // Both bounds must be non-null and of exactly the type TypeOf gives for NumericType
            // (double for Double, decimal for Decimal, int otherwise). An int bound for a Double
            // editor therefore throws rather than being converted.
            if (minValue == null || maxValue == null || minValue.GetType() != maxValue.GetType()
                || minValue.GetType() != TypeOf(NumericType))
            {
                throw ExceptionHelper.CreateArgumentException(
                    string.Format("argument is not same type as NumericType {0}", NumericType), true);
            }

            // Reading Value reparses Text here, so validation always sees what is typed at this
            // moment.
            object value = Value;
            bool isValid;
            string message;
            if (NumericType == NumericType.Double)
            {
                double min = (double)minValue, max = (double)maxValue;
                // Example: with _maskDigit 2, min 0.0 and max 10.0, the message receives "0.00",
                // "10.00" and a step of 0.01.
                string format = "{0:f" + _maskDigit + "}";
                message = string.Format(Resources.ErrorMessage_InvalidRange, string.Format(format, min),
                    string.Format(format, max), Math.Pow(10, -_maskDigit));
                // The bounds allow an error of LC_Constant.DoubleEpsilon either way. Decimals are
                // counted on the value's current-culture ToString, so 1.234 has 3 and fails
                // against a mask of 2 unless IsRoundDigit is set. A null value (unparseable text)
                // fails at the is-check.
                isValid = value is double
                    && min - (double)value < LC_Constant.DoubleEpsilon
                    && (double)value - max < LC_Constant.DoubleEpsilon
                    && (IsRoundDigit || GetDigit(value.ToString(), CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) <= _maskDigit);
            }
            else
            {
                IComparable comparable = value as IComparable;
                message = string.Format(Resources.ErrorMessage_InvalidRange, minValue, maxValue, 1.0);
                // CompareTo runs on the parsed value against a bound of the same boxed type, which
                // the check above guarantees; null from unparseable text is invalid.
                isValid = comparable != null && comparable.CompareTo(minValue) >= 0 && comparable.CompareTo(maxValue) <= 0;
            }

            // An empty string removes the error icon, so the message only shows while the check
            // fails.
            _errorProvider.SetError(this, isValid ? string.Empty : message);
            return isValid;
        }

        private static Type TypeOf(NumericType numericType)
        {
            switch (numericType)
            {
                case NumericType.Double: return typeof(double);
                case NumericType.Decimal: return typeof(decimal);
                // Integer, and any other NumericType value, map to int.
                default: return typeof(int);
            }
        }

        /// <summary>
        /// テキストに値を設定します。nullならテキストは空です。
        /// </summary>
        private void SetText()
        {
            if (_value == null)
            {
                Text = string.Empty;
                return;
            }

            if (_value.GetType() != TypeOf(NumericType))
            {
                Text = string.Empty;
                // Clearing _value keeps it consistent with the now empty Text.
                _value = null;
                return;
            }

            if (NumericType == NumericType.Double)
            {
                double doubleValue = (double)_value;
                if (IsRoundDigit)
                {
                    // Only with IsRoundDigit is the value itself rounded first; in both cases the
                    // text shows exactly _maskDigit decimals.
                    MathRound(ref doubleValue, _maskDigit);
                }
                Text = string.Format("{0:f" + _maskDigit + "}", doubleValue);
            }
            else
            {
                Text = string.Format("{0}", _value);
            }
        }

        /// <summary>
        /// テキストから値を取得します。整数・固定小数点は変換できればテキストを整えます。
        /// </summary>
        private void UpdateValue()
        {
            switch (NumericType)
            {
                case NumericType.Decimal:
                    decimal decValue;
                    // Accepts a decimal point and leading sign in the current culture (null
                    // provider), but no surrounding white space or thousands separators; on
                    // success Text is rewritten from the parsed value.
                    if (decimal.TryParse(Text, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign,
                            null, out decValue))
                    {
                        _errorProvider.SetError(this, string.Empty);
                        _value = decValue;
                        Text = decValue.ToString();
                    }
                    else
                    {
                        // On failure the previous error stays shown; only a successful parse
                        // clears it.
                        _value = null;
                    }
                    break;

                case NumericType.Double:
                    double doubleValue;
                    // Uses the default current-culture parse and, unlike the other two cases,
                    // leaves Text as typed, so extra decimals stay visible to ValidateValue and
                    // the Leave handler.
                    if (double.TryParse(Text, out doubleValue))
                    {
                        _errorProvider.SetError(this, string.Empty);
                        _value = doubleValue;
                    }
                    else
                    {
                        _value = null;
                    }
                    break;

                default:
                    int intValue;
                    // AllowDecimalPoint lets "12.0" parse as 12 and be rewritten to "12", while
                    // "12.5" fails because int parsing rejects non-zero fractional digits.
                    if (int.TryParse(Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                            | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, null, out intValue))
                    {
                        _errorProvider.SetError(this, string.Empty);
                        _value = intValue;
                        Text = intValue.ToString();
                    }
                    else
                    {
                        _value = null;
                    }
                    break;
            }
        }

        /// <summary>
        /// 小数点以下の桁数("12.5"なら1)。区切りが2つ以上なら例外です。
        /// </summary>
        private static int GetDigit(string valueText, string separator)
        {
            string[] parts = valueText.Split(new string[] { separator }, StringSplitOptions.None);
            // For example, "12" gives one part and 0, while "1.2.3" gives three parts and throws.
            if (parts.Length > 2)
            {
                throw ExceptionHelper.CreateArgumentException("not corrected double text.", true);
            }
            return parts.Length == 2 ? parts[1].Length : 0;
        }

        /// <summary>
        /// フォーカスが外れたとき、実数をマスクの桁数に整えます(IsRoundDigitなら丸め、そうでなければ足りない桁を0で埋める)。
        /// </summary>
        private void CalvetixNumericEditor_Leave(object sender, EventArgs e)
        {
            // Only double values are reformatted here; Integer and Decimal text is normalized by
            // UpdateValue whenever Value is read.
            if (NumericType != NumericType.Double)
            {
                return;
            }

            // Reading Value reparses the text; unparseable text is left untouched.
            double? value = Value as double?;
            if (!value.HasValue)
            {
                return;
            }

            if (IsRoundDigit)
            {
                // Passing the parsed value back through SetText rounds it and formats it to the
                // mask's decimals.
                _value = value.Value;
                SetText();
            }
            else if (GetDigit(value.Value.ToString(), CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) < _maskDigit)
            {
                // This only pads: with a mask of 2, "1.5" becomes "1.50". Text with more decimals
                // than the mask is left alone for ValidateValue to reject.
                Text = string.Format("{0:f" + _maskDigit + "}", value.Value);
            }
        }

        /// <summary>
        /// double値を四捨五入します(2.345を2桁なら2.35)。失敗したら値は-1でfalseです。
        /// </summary>
        public static bool MathRound(ref double value, int decimals)
        {
            try
            {
                // Rounding goes through decimal, so it works on decimal digits. The cast throws
                // OverflowException for NaN, infinities and values outside decimal's range, and
                // that lands in the catch.
                value = (double)Decimal.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);
                return true;
            }
            catch (Exception)
            {
                value = -1;
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
